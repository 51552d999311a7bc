using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using MapTools;

namespace SherpaProject
{
    /// <summary>
    /// Простой shape-файл (точки, линии, полигоны) с его DBF: чтение через MapTools.ShapeLib.
    /// Координаты берутся как есть - в географической системе проекта (GeoProj4Def);
    /// shape в проекции (PROJCS в .prj) не принимается.
    /// </summary>
    internal class SimpleShapeFile
    {
        public string FileName;
        public string GeoProj4Def;
        public bool ForUpdate;
        public bool ShowErrors;
        public string ErrTxt = "";
        public int TypeShp = 0;
        public int kObjects = 0;
        private IntPtr hShp = IntPtr.Zero;
        private IntPtr hDbf = IntPtr.Zero;
        private List<ShapeLib.DBFFieldType> FieldTypes = new List<ShapeLib.DBFFieldType>();

        public SimpleShapeFile(string _FileName, bool _ForUpdate, bool _ShowErrors, string _GeoProj4Def)
        {
            FileName = _FileName;
            ForUpdate = _ForUpdate;
            ShowErrors = _ShowErrors;
            GeoProj4Def = _GeoProj4Def;
        }

        /// <summary>Открыть shape (и его DBF, если не OnlyShp); при ошибке - False и ErrTxt</summary>
        public bool Open(bool OnlyShp)
        {
            Close();
            string Access = ForUpdate ? "rb+" : "rb";
            hShp = ShapeLib.SHPOpen(FileName, Access);
            if (hShp == IntPtr.Zero)
                return Fail("Не удалось открыть Shape-файл " + FileName);
            ShapeLib.ShapeType ShpType = 0;
            ShapeLib.SHPGetInfo(hShp, ref kObjects, ref ShpType, new double[4], new double[4]);
            TypeShp = (int)ShpType;
            string PrjPath = Path.ChangeExtension(FileName.Replace('\\', Path.DirectorySeparatorChar), ".prj");
            if (File.Exists(PrjPath) && File.ReadAllText(PrjPath, Encoding.GetEncoding(1251)).TrimStart().StartsWith("PROJCS", StringComparison.OrdinalIgnoreCase))
                return Fail("Shape-файл " + FileName + " не в географических координатах");
            if (OnlyShp)
                return true;
            hDbf = ShapeLib.DBFOpen(FileName, Access);
            if (hDbf == IntPtr.Zero)
                return Fail("Не удалось открыть DBF-файл " + FileName);
            for (int i = 0; i <= ShapeLib.DBFGetFieldCount(hDbf) - 1; i++)
            {
                int Width = 0, Decimals = 0;
                FieldTypes.Add(ShapeLib.DBFGetFieldInfo(hDbf, i, new StringBuilder(12), ref Width, ref Decimals));
            }
            return true;
        }

        private bool Fail(string Txt)
        {
            ErrTxt = Txt;
            if (ShowErrors)
                Microsoft.VisualBasic.Interaction.MsgBox(Txt, Microsoft.VisualBasic.MsgBoxStyle.Exclamation);
            return false;
        }

        /// <summary>Номер поля DBF по имени (без учёта регистра) или -1</summary>
        public int FindAttr(string Name)
        {
            if (hDbf == IntPtr.Zero)
                return -1;
            return ShapeLib.DBFGetFieldIndex(hDbf, Name);
        }

        /// <summary>Тип поля DBF</summary>
        public ShapeLib.DBFFieldType this[int iField]
        {
            get
            {
                if (iField < 0 || iField >= FieldTypes.Count)
                    return ShapeLib.DBFFieldType.FTInvalid;
                return FieldTypes[iField];
            }
        }

        /// <summary>Точки объекта iShape (долгота, широта) или Nothing с ErrTxt</summary>
        public List<PointD> ReadSimpleShp(int iShape)
        {
            IntPtr hObj = ShapeLib.SHPReadObject(hShp, iShape);
            if (hObj == IntPtr.Zero)
            {
                Fail("Не удалось прочитать объект " + iShape + " Shape-файла " + FileName);
                return null;
            }
            var Obj = new ShapeLib.SHPObject();
            Marshal.PtrToStructure(hObj, Obj);
            var X = new double[Obj.nVertices];
            var Y = new double[Obj.nVertices];
            if (Obj.nVertices > 0)
            {
                Marshal.Copy(Obj.padfX, X, 0, Obj.nVertices);
                Marshal.Copy(Obj.padfY, Y, 0, Obj.nVertices);
            }
            ShapeLib.SHPDestroyObject(hObj);
            if (Obj.nVertices == 0)
            {
                Fail("Пустой объект " + iShape + " Shape-файла " + FileName);
                return null;
            }
            var Res = new List<PointD>();
            for (int i = 0; i <= Obj.nVertices - 1; i++)
                Res.Add(new PointD(X[i], Y[i]));
            return Res;
        }

        /// <summary>Значение поля iField объекта iShape: строка, целое или вещественное (AsString - всегда строка)</summary>
        public object ReadAttr(int iField, int iShape, bool AsString)
        {
            var Type = this[iField];
            if (AsString || Type == ShapeLib.DBFFieldType.FTString || Type == ShapeLib.DBFFieldType.FTDate || Type == ShapeLib.DBFFieldType.FTLogical)
                return ShapeLib.DBFReadStringAttribute(hDbf, iShape, iField);
            if (Type == ShapeLib.DBFFieldType.FTInteger)
                return ShapeLib.DBFReadIntegerAttribute(hDbf, iShape, iField);
            return ShapeLib.DBFReadDoubleAttribute(hDbf, iShape, iField);
        }

        public void Close()
        {
            if (hShp != IntPtr.Zero)
                ShapeLib.SHPClose(hShp);
            if (hDbf != IntPtr.Zero)
                ShapeLib.DBFClose(hDbf);
            hShp = IntPtr.Zero;
            hDbf = IntPtr.Zero;
            FieldTypes.Clear();
        }
    }
}
