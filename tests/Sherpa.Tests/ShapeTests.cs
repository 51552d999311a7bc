using System;
using System.IO;
using MapTools;
using SherpaProject;
using Xunit;

namespace Sherpa.Tests
{
    public class ShapeTests
    {
        static string NewDir()
        {
            var d = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(d);
            return d;
        }

        // shape-файл с полями, как их пишет экспорт (Write_*_Rec): точки и линии - списки вершин
        internal static string WriteShape(string dir, string name, ShapeLib.ShapeType type, string[] fields, ShapeLib.DBFFieldType[] types, params (double[] x, double[] y, object[] attrs)[] objs)
        {
            string f = Path.Combine(dir, name);
            IntPtr hShp = ShapeLib.SHPCreate(f, type), hDbf = ShapeLib.DBFCreate(f);
            for (int i = 0; i < fields.Length; i++)
                ShapeLib.DBFAddField(hDbf, fields[i], types[i], types[i] == ShapeLib.DBFFieldType.FTString ? 255 : types[i] == ShapeLib.DBFFieldType.FTInteger ? 6 : 12, types[i] == ShapeLib.DBFFieldType.FTDouble ? 3 : 0);
            for (int s = 0; s < objs.Length; s++)
            {
                IntPtr hObj = ShapeLib.SHPCreateSimpleObject(type, objs[s].x.Length, objs[s].x, objs[s].y, new double[objs[s].x.Length]);
                ShapeLib.SHPWriteObject(hShp, -1, hObj);
                ShapeLib.SHPDestroyObject(hObj);
                for (int i = 0; i < fields.Length; i++)
                {
                    if (objs[s].attrs[i] is int n) ShapeLib.DBFWriteIntegerAttribute(hDbf, s, i, n);
                    else ShapeLib.DBFWriteStringAttribute(hDbf, s, i, (string)objs[s].attrs[i]);
                }
            }
            ShapeLib.SHPClose(hShp);
            ShapeLib.DBFClose(hDbf);
            return f + ".shp";
        }

        internal static readonly ShapeLib.DBFFieldType Int = ShapeLib.DBFFieldType.FTInteger, Str = ShapeLib.DBFFieldType.FTString;

        // ошибки, которые обработчик ввода точек-заданий показывает пользователю: пусто, недопустимый тип поля, координаты не в градусах
        [Fact]
        public void TaskShapeErrors()
        {
            var dir = NewDir();
            var empty = new SimpleShapeFile(WriteShape(dir, "empty", ShapeLib.ShapeType.Point, new[] { "IND" }, new[] { Int }), false, false, "EPSG:4284");
            Assert.True(empty.Open(false));
            Assert.Equal(0, empty.kObjects);
            empty.Close();

            var dbl = new SimpleShapeFile(WriteShape(dir, "dbl", ShapeLib.ShapeType.Point, new[] { "IND" }, new[] { ShapeLib.DBFFieldType.FTDouble },
                (new[] { 0.0 }, new[] { 0.0 }, new object[] { 1 })), false, false, "EPSG:4284");
            Assert.True(dbl.Open(false));
            Assert.Equal(ShapeLib.DBFFieldType.FTDouble, dbl[dbl.FindAttr("IND")]);
            Assert.Equal(-1, dbl.FindAttr("TXT"));
            dbl.Close();

            File.WriteAllText(Path.Combine(dir, "proj.prj"), "PROJCS[\"Pulkovo_1942_GK_Zone_11\",GEOGCS[\"GCS_Pulkovo_1942\"]]");
            WriteShape(dir, "proj", ShapeLib.ShapeType.Point, new[] { "IND" }, new[] { Int }, (new[] { 11500000.0 }, new[] { 6100000.0 }, new object[] { 1 }));
            var proj = new SimpleShapeFile(Path.Combine(dir, "proj.shp"), false, false, "EPSG:4284");
            Assert.False(proj.Open(false));
            proj.Close();
        }

        // ввод BPM: точечный читатель на линейном shape и shape без поля Id_Obj - фатальные ошибки
        [Fact]
        public void MdbShapeReadersFatalErrors()
        {
            var dir = NewDir();
            WriteShape(dir, "OOBSP", ShapeLib.ShapeType.Point, new[] { "Id" }, new[] { Int }, (new[] { 60.5 }, new[] { 55.25 }, new object[] { 1 }));
            WriteShape(dir, "OOBSL", ShapeLib.ShapeType.Arc, new[] { "Id_Obj" }, new[] { Str }, (new[] { 60.5, 60.75 }, new[] { 55.25, 55.5 }, new object[] { "R1_2" }));
            var wrong = new PointShapeReader(dir + "/OOBSL.SHP", "Id_Obj", "EPSG:4284");
            Assert.True(wrong.FlagFatalErrors);
            wrong.Close();
            var noId = new PointShapeReader(dir + "/OOBSP.SHP", "Id_Obj", "EPSG:4284");
            Assert.True(noId.FlagFatalErrors);
            Assert.NotEmpty(noId.Errors);
            noId.Close();
        }
    }
}
