// Замена обёртки MapTools.ShapeLib (C#-обёртка библиотеки shapelib, её нет ни в репозитории, ни в реестрах).
// Только то, что вызывает код проекта: объявления P/Invoke в libshp.so.2 (пакет Debian libshp2).
// Строки атрибутов DBF пишутся и читаются в кодировке windows-1251 (как .prj у проекта и у программы БПМ),
// в путях к файлам "\" заменяется на "/" вне Windows.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace MapTools
{
    public class ShapeLib
    {
        private const string Lib = "libshp.so.2";
        private static readonly Encoding Dbf1251 = Encoding.GetEncoding(1251);

        /// <summary>Типы shape-файлов (числа формата ESRI)</summary>
        public enum ShapeType
        {
            Point = 1,
            Arc = 3,
            Polygon = 5
        }

        /// <summary>Типы полей DBF; код пишет их и как String/Integer, и как FTString/FTInteger</summary>
        public enum DBFFieldType
        {
            FTString = 0,
            FTInteger = 1,
            FTDouble = 2,
            FTLogical = 3,
            FTDate = 4,
            FTInvalid = 5,
            String = FTString,
            Integer = FTInteger
        }

        /// <summary>Объект shape (struct SHPObject из shapefil.h), читается из SHPReadObject через Marshal.PtrToStructure</summary>
        [StructLayout(LayoutKind.Sequential)]
        public class SHPObject
        {
            public ShapeType nSHPType;
            public int nShapeId;
            public int nParts;
            public IntPtr paPartStart;
            public IntPtr paPartType;
            public int nVertices;
            public IntPtr padfX;
            public IntPtr padfY;
            public IntPtr padfZ;
            public IntPtr padfM;
            public double dfXMin;
            public double dfYMin;
            public double dfZMin;
            public double dfMMin;
            public double dfXMax;
            public double dfYMax;
            public double dfZMax;
            public double dfMMax;
            public int bMeasureIsUsed;
            public int bFastModeReadObject;
        }

        private static string NativePath(string FileName)
        {
            return Path.DirectorySeparatorChar == '/' ? FileName.Replace('\\', '/') : FileName;
        }

        private static byte[] Ansi(string Value)
        {
            var b = Dbf1251.GetBytes(Value ?? "");
            Array.Resize(ref b, b.Length + 1);
            return b;
        }

        // ---- SHP ----
        [DllImport(Lib, EntryPoint = "SHPCreate")]
        private static extern IntPtr _SHPCreate(string pszShapeFile, ShapeType nShapeType);
        public static IntPtr SHPCreate(string FileName, ShapeType ShpType) => _SHPCreate(NativePath(FileName), ShpType);

        [DllImport(Lib, EntryPoint = "SHPOpen")]
        private static extern IntPtr _SHPOpen(string pszShapeFile, string pszAccess);
        public static IntPtr SHPOpen(string FileName, string Access) => _SHPOpen(NativePath(FileName), Access);

        [DllImport(Lib)]
        public static extern void SHPGetInfo(IntPtr hSHP, ref int pnEntities, ref ShapeType pshpType, double[] adfMinBound, double[] adfMaxBound);

        [DllImport(Lib)]
        public static extern IntPtr SHPCreateSimpleObject(ShapeType shpType, int nVertices, double[] adfX, double[] adfY, double[] adfZ);

        [DllImport(Lib)]
        public static extern int SHPWriteObject(IntPtr hSHP, int iShape, IntPtr psObject);

        [DllImport(Lib)]
        public static extern IntPtr SHPReadObject(IntPtr hSHP, int iShape);

        [DllImport(Lib)]
        public static extern void SHPDestroyObject(IntPtr psObject);

        [DllImport(Lib)]
        public static extern void SHPClose(IntPtr hSHP);

        // ---- DBF ----
        [DllImport(Lib, EntryPoint = "DBFCreate")]
        private static extern IntPtr _DBFCreate(string pszDBFFile);
        public static IntPtr DBFCreate(string FileName) => _DBFCreate(NativePath(FileName));

        [DllImport(Lib, EntryPoint = "DBFOpen")]
        private static extern IntPtr _DBFOpen(string pszDBFFile, string pszAccess);
        public static IntPtr DBFOpen(string FileName, string Access) => _DBFOpen(NativePath(FileName), Access);

        [DllImport(Lib)]
        public static extern int DBFAddField(IntPtr hDBF, string szFieldName, DBFFieldType eType, int nWidth, int nDecimals);

        [DllImport(Lib)]
        public static extern int DBFGetFieldCount(IntPtr hDBF);

        [DllImport(Lib)]
        public static extern DBFFieldType DBFGetFieldInfo(IntPtr hDBF, int iField, StringBuilder szFieldName, ref int pnWidth, ref int pnDecimals);

        [DllImport(Lib)]
        public static extern int DBFGetFieldIndex(IntPtr hDBF, string szFieldName);

        [DllImport(Lib)]
        public static extern int DBFWriteIntegerAttribute(IntPtr hDBF, int iShape, int iField, int nFieldValue);

        [DllImport(Lib, EntryPoint = "DBFWriteStringAttribute")]
        private static extern int _DBFWriteStringAttribute(IntPtr hDBF, int iShape, int iField, byte[] pszFieldValue);
        public static int DBFWriteStringAttribute(IntPtr hDBF, int iShape, int iField, string FieldValue) => _DBFWriteStringAttribute(hDBF, iShape, iField, Ansi(FieldValue));

        [DllImport(Lib)]
        public static extern int DBFReadIntegerAttribute(IntPtr hDBF, int iShape, int iField);

        [DllImport(Lib)]
        public static extern double DBFReadDoubleAttribute(IntPtr hDBF, int iShape, int iField);

        [DllImport(Lib, EntryPoint = "DBFReadStringAttribute")]
        private static extern IntPtr _DBFReadStringAttribute(IntPtr hDBF, int iShape, int iField);
        public static string DBFReadStringAttribute(IntPtr hDBF, int iShape, int iField)
        {
            IntPtr p = _DBFReadStringAttribute(hDBF, iShape, iField);
            if (p == IntPtr.Zero) return null;
            int n = 0;
            while (Marshal.ReadByte(p, n) != 0) n++;
            var b = new byte[n];
            Marshal.Copy(p, b, 0, n);
            return Dbf1251.GetString(b);
        }

        [DllImport(Lib)]
        public static extern void DBFClose(IntPtr hDBF);
    }
}
