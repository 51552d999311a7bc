using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using MapTools;
using Sherpa.Data;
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

        // J15: точки-задания из точечного shape (поля IND и TXT) ложатся в базу проекта, как в ExecuteReadTaskPointsOperationButton_Click
        [Fact]
        public void TaskPointsFromPointShape()
        {
            var dir = NewDir();
            var shp = WriteShape(dir, "tasks", ShapeLib.ShapeType.Point, new[] { "IND", "TXT" }, new[] { Int, Str },
                (new[] { 60.5 }, new[] { 55.25 }, new object[] { 12, "Осмотреть обнажение" }),
                (new[] { 61.0 }, new[] { 56.0 }, new object[] { 123456, "Отобрать пробу" }));
            var b = Path.Combine(dir, "BASE");
            Directory.CreateDirectory(Path.Combine(b, "db"));
            Directory.CreateDirectory(Path.Combine(b, "images"));
            var lib = RoutesLibrary.CreateDatabase(b);

            var MyFile = new SimpleShapeFile(shp, false, false, "EPSG:4284");
            Assert.True(MyFile.Open(false), MyFile.ErrTxt);
            Assert.Equal(1, MyFile.TypeShp);
            Assert.Equal(2, MyFile.kObjects);
            int ind = MyFile.FindAttr("IND"), txt = MyFile.FindAttr("TXT");
            Assert.Equal(ShapeLib.DBFFieldType.FTInteger, MyFile[ind]);
            Assert.Equal(ShapeLib.DBFFieldType.FTString, MyFile[txt]);
            for (int i = 0; i < MyFile.kObjects; i++)
            {
                var pnt = MyFile.ReadSimpleShp(i);
                string Name = Convert.ToInt32(MyFile.ReadAttr(ind, i, false)).ToString();
                lib.AddTaskOffRoutePoint(null, pnt[0].x, pnt[0].y, null, ((string)MyFile.ReadAttr(txt, i, false)).Trim(), Name);
            }
            MyFile.Close();
            lib.Context.SaveChanges();
            lib.Close();

            lib = new RoutesLibrary(b, false, true);
            var tasks = lib.Context.TaskPoints.Include(t => t.Point).OrderBy(t => t.Point.Lon).ToList();
            Assert.Equal(2, tasks.Count);
            Assert.Equal(new[] { 60.5, 55.25 }, new[] { tasks[0].Point.Lon, tasks[0].Point.Lat });
            Assert.Equal("Осмотреть обнажение", tasks[0].Description);
            Assert.Equal("123456", tasks[1].PointTag);
            lib.Close();
        }

        // ошибки, которые обработчик J15 показывает пользователю: нет файла, не точки, пусто, недопустимый тип поля
        [Fact]
        public void TaskShapeErrors()
        {
            var dir = NewDir();
            var missing = new SimpleShapeFile(Path.Combine(dir, "none.shp"), false, false, "EPSG:4284");
            Assert.False(missing.Open(false));
            Assert.NotEqual("", missing.ErrTxt);
            missing.Close();

            var line = new SimpleShapeFile(WriteShape(dir, "line", ShapeLib.ShapeType.Arc, new[] { "IND" }, new[] { Int },
                (new[] { 0.0, 1 }, new[] { 0.0, 1 }, new object[] { 1 })), false, false, "EPSG:4284");
            Assert.True(line.Open(false));
            Assert.Equal(3, line.TypeShp);
            line.Close();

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

        // J16: координаты точек и интервалов BPM по Id_Obj из OOBSP.SHP и OOBSL.SHP
        [Fact]
        public void MdbShapeReadersById()
        {
            var dir = NewDir();
            string[] f = { "Id", "Id_Obj" };
            var t = new[] { Int, Str };
            WriteShape(dir, "OOBSP", ShapeLib.ShapeType.Point, f, t,
                (new[] { 60.5 }, new[] { 55.25 }, new object[] { 1, "R1_1" }),
                (new[] { 60.75 }, new[] { 55.5 }, new object[] { 2, "R1_2" }));
            WriteShape(dir, "OOBSL", ShapeLib.ShapeType.Arc, f, t,
                (new[] { 60.5, 60.6, 60.75 }, new[] { 55.25, 55.3, 55.5 }, new object[] { 1, "R1_2" }));

            var pts = new PointShapeReader(dir + "/OOBSP.SHP", "Id_Obj", "EPSG:4284");
            pts.FillData();
            Assert.False(pts.FlagFatalErrors);
            var p = (PointD)pts.GetCoordinates("R1_2");
            Assert.Equal(new[] { 60.75, 55.5 }, new[] { p.x, p.y });
            Assert.Null(pts.GetCoordinates("R9_9"));
            pts.Close();

            var lns = new LineShapeReader(dir + "/OOBSL.SHP", "Id_Obj", "EPSG:4284");
            lns.FillData();
            var ln = (List<PointD>)lns.GetCoordinates("R1_2");
            Assert.Equal(new[] { 60.5, 60.6, 60.75 }, ln.Select(v => v.x));
            lns.Close();

            // точечный читатель на линейном shape и shape без Id_Obj - фатальные ошибки
            var wrong = new PointShapeReader(dir + "/OOBSL.SHP", "Id_Obj", "EPSG:4284");
            Assert.True(wrong.FlagFatalErrors);
            wrong.Close();
            var noId = new PointShapeReader(dir + "/OOBSP.SHP", "Nomer", "EPSG:4284");
            Assert.True(noId.FlagFatalErrors);
            Assert.NotEmpty(noId.Errors);
            noId.Close();
        }
    }
}
