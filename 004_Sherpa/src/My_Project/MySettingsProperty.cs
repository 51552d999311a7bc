namespace Sherpa.My
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System.ComponentModel.Design;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    [HideModuleName, DebuggerNonUserCode, StandardModule]
    internal sealed class MySettingsProperty
    {
        [HelpKeyword("My.Settings")]
        internal static Sherpa.My.MySettings Settings
        {
            get
            {
                return MySettings.Default;
            }
        }
    }
}
