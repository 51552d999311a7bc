using System.Runtime.InteropServices;

namespace SherpaProject
{
    internal static class OEM2CHAR
    {
        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "OemToCharBuffA", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        private static extern bool OemToCharBuff([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string strr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string strw, int l);

        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "CharToOemBuffA", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        private static extern bool CharToOemBuff([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string strr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string strw, int l);

        public static string OEM2Char(string txtSrc, bool FlagEncode)
        {
            string strw = txtSrc;
            if (FlagEncode)
            {
                bool RetCode = OemToCharBuff(ref txtSrc, ref strw, Microsoft.VisualBasic.Strings.Len(txtSrc));
            }
            return strw;
        }
        public static string Char2OEM(string txtSrc, bool FlagEncode)
        {
            string strw = txtSrc;
            if (FlagEncode)
            {
                bool RetCode = CharToOemBuff(ref txtSrc, ref strw, Microsoft.VisualBasic.Strings.Len(txtSrc));
            }
            return strw;
        }
    }
}
