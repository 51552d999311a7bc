using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Reflection;
using DocumentFormat.OpenXml.Packaging;
using DotSpatial.Topology;
using MapTools;
using Sherpa.Data;
using Sherpa.Data.Models;
using SherpaProject;
using Xunit;
using static Sherpa.Tests.Form1Tests;
using static Sherpa.Tests.ShapeTests;
using Point = Sherpa.Data.Models.Point;
using Route = Sherpa.Data.Models.Route;

namespace Sherpa.Tests
{
    // Из окна SherpaProject: точки-задания из shape, выгрузка в БД BPM (+ shape-файлы, легенда, протокол Word)
    // и импорт этой выгрузки в другой проект; обработчики кнопок вызываются, как в Form1Tests
    public class ExchangeJobTests : IDisposable
    {
        public ExchangeJobTests()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
        }

        public void Dispose() => SetDefaultForm(null);

        static Form1 Open(out SherpaClass prj)
        {
            var form = NewProject(out _);
            SetDefaultForm(form);
            prj = (SherpaClass)Field(form, "MyProject");
            return form;
        }

        // маршрут: т.н. 1 (шлиф, залегание), вершина, интервал, т.н. 2 и 3; пользовательские точка, линия, полигон
        static void FillProject(SherpaClass prj)
        {
            var ctx = prj.MyDbLib.Context;
            var date = new DateTimeOffset(2026, 7, 12, 9, 0, 0, TimeSpan.Zero);
            var author = ctx.GetAuthor("Петров");
            var route = Route.CreateRoute();
            route.Author = author;
            route.RouteNum = 5;
            route.RouteDate = date;
            route.RouteType = ctx.RouteTypes.First();
            route.RoutePoints = new List<RoutePoint>();
            ctx.Routes.Add(route);
            int n = 0;
            Point P(PointTypeEnum t) { var p = new Point { PointType = t, Lon = 30.1 + 0.01 * n, Lat = 60.2 + 0.005 * n++, Created = date }; route.AddPoint(p, true); return p; }
            ObservationPoint Obs(string num, string desc) => ctx.ObservationPoints.Add(new ObservationPoint(P(PointTypeEnum.Observation)) { PointNum = num, Description = desc, ObservationPointType = ctx.ObservationPointTypes.First() });
            var p1 = Obs("1", "гранит").Point;
            ctx.StrikeDips.Add(new StrikeDip { Id = Guid.NewGuid(), Point = p1, Direction = 120, Angle = 45, Type = ctx.StrikeDipTypes.First() });
            var sample = new Sample { Id = Guid.NewGuid(), Point = p1, SampleNum = "5/1" };
            sample.SampleTypes.Add(ctx.SampleTypes.Find(3));
            ctx.Samples.Add(sample);
            P(PointTypeEnum.Vertex);
            ctx.Intervals.Add(new Interval(P(PointTypeEnum.Interval)) { Description = "граниты" });
            Obs("2", "диорит");
            Obs("3", "");
            // т.н. 4 и 5 - вне маршрута; у т.н. 1-5 все пять типов (выгрузка пишет код каждого)
            foreach (string num in new[] { "4", "5" })
            {
                var p = new Point { PointType = PointTypeEnum.Observation, Lon = 30.2 + 0.01 * n++, Lat = 60.3, Created = date };
                ctx.OffRoutePoints.Add(new OffRoutePoint(p, author));
                ctx.ObservationPoints.Add(new ObservationPoint(p) { PointNum = num });
            }
            string[] types = { "В коренных выходах", "Тип не определен", "В перемещенных отложениях", "В элювиальных образованиях", "В рыхлых отложениях" };
            foreach (var o in ctx.ObservationPoints.Local)
                o.ObservationPointType = ctx.ObservationPointTypes.ToList().Single(t => t.Name == types[int.Parse(o.PointNum) - 1]);
            UserObject U(FeatureType t, params double[] xy) => ctx.UserObjects.Add(new UserObject { Id = Guid.NewGuid(), Author = author, Created = date, Modified = date, GeomType = t, Description = t.ToString(),
                Points = Enumerable.Range(0, xy.Length / 2).Select(i => new Coord(xy[2 * i], xy[2 * i + 1])).ToList() });
            U(FeatureType.Point, 30.5, 60.5);
            U(FeatureType.Line, 30.5, 60.5, 30.6, 60.6);
            U(FeatureType.Polygon, 30.5, 60.5, 30.6, 60.6, 30.7, 60.5, 30.5, 60.5);
            ctx.SaveChanges();
            string folder = prj.ProjectFolder;
            prj.Close();
            Assert.Equal("", prj.Open(folder, true));
        }

        // записи shape-файла: вершины "x y;x y" и значения полей
        static List<string[]> ReadShape(string path, params string[] fields)
        {
            var shp = new SimpleShapeFile(path, false, false, "EPSG:4284");
            Assert.True(shp.Open(false), shp.ErrTxt);
            var res = Enumerable.Range(0, shp.kObjects).Select(r => new[] { string.Join(";", shp.ReadSimpleShp(r).Select(p => p.x + " " + p.y)) }
                .Concat(fields.Select(f => Convert.ToString(shp.ReadAttr(shp.FindAttr(f), r, true)).Trim())).ToArray()).ToList();
            shp.Close();
            return res;
        }

        // JPEG width x height с EXIF Orientation=6 (снимали боком) в порядке байтов "MM", как пишут exiftool и многие камеры
        internal static void WriteTurnedJpeg(string path, int width, int height)
        {
            using (var bmp = new System.Drawing.Bitmap(width, height))
            using (var ms = new MemoryStream())
            {
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] jpg = ms.ToArray(), app1 = { 0xFF, 0xE1, 0, 34, (byte)'E', (byte)'x', (byte)'i', (byte)'f', 0, 0, (byte)'M', (byte)'M', 0, 42, 0, 0, 0, 8, 0, 1, 1, 0x12, 0, 3, 0, 0, 0, 1, 0, 6, 0, 0, 0, 0, 0, 0 };
                File.WriteAllBytes(path, jpg.Take(2).Concat(app1).Concat(jpg.Skip(2)).ToArray());
            }
        }

        // точки маршрута проекта: "тип:долгота/широта"
        static string RoutePoints(RoutesContext ctx)
        {
            return string.Join(",", ctx.Routes.Include(x => x.RoutePoints.Select(p => p.Point)).Single().RoutePoints.OrderBy(p => p.PointOrder).Select(p => p.Point.PointType + ":" + p.Point.Lon + "/" + p.Point.Lat));
        }

        // выгрузка проекта и импорт этой выгрузки во второй, пустой проект
        [Fact]
        public void ExportThenImportIntoAnotherProject()
        {
            var form = Open(out var prj);
            FillProject(prj);
            string source = RoutePoints(prj.MyDbLib.Context);
            // снимок т.н. 1 40x20 с EXIF Orientation=6 (планшет держали боком; порядок байтов "MM") и его миниатюра, как их пишет Sherpa
            var set = prj.MyDbLib.Context.PhotoSets.Add(new PhotoSet { Id = Guid.NewGuid(), Description = "обнажение", Point = prj.MyDbLib.Context.ObservationPoints.First(o => o.PointNum == "1").Point });
            prj.MyDbLib.Context.SaveChanges();
            string photo = Path.Combine(prj.MyDbLib.ImagesPath, "IMG1_" + set.Id.ToString("N"));
            WriteTurnedJpeg(photo + ".jpg", 40, 20);
            File.Copy(photo + ".jpg", photo + "_thm.jpg");
            string outDir = Path.Combine(Path.GetTempPath(), "sherpa-xch-" + Path.GetRandomFileName());
            Directory.CreateDirectory(outDir);
            form.ExportFolderTextBox.Text = outDir;
            form.ExportAllDatesCheckBox.Checked = true;
            form.ListNameTextBox.Text = "";
            Assert.Contains("Не задано наименование листа ГГК", Click(form, "ExportDoButton_Click"));
            form.ListNameTextBox.Text = "N47";
            var msgs = Click(form, "ExportDoButton_Click");
            Assert.True(msgs.Any(m => m.StartsWith("Экпорт выполнен")), string.Join("\n", msgs));
            Assert.Equal("Папка " + outDir + "\\N47_USEROBJ уже существует", Click(form, "ExportDoButton_Click").Single());
            form.Dispose();

            // shape-файлы: геометрия и поля; Id_Obj - ключи записей базы
            string db = Path.Combine(outDir, "N47_DB"), kfm = Path.Combine(db, "FACT", "KFM", "KFM_GEOL");
            var obsp = ReadShape(Path.Combine(kfm, "OOBS", "OOBSP.shp"), "L_code", "Name", "Author", "Id_Obj");
            Assert.Equal(new[] { "1", "1-1", "2", "3" }, obsp.Take(4).Select(r => r[2]));
            // код по типу точки: в коренных выходах, без описания (тип не определен), в перемещенных, элювиальных, рыхлых отложениях
            Assert.Equal(new[] { "1 499031", "2 499035", "3 499033", "4 499032", "5 499034" }, obsp.Where(r => r[2] != "1-1").Select(r => r[2] + " " + r[1]).OrderBy(s => s));
            Assert.Equal(obsp.Select(r => r[2]), obsp.Select(r => r[4]));
            Assert.Equal(new[] { "30,12 60,21", "499202", "1-1", "Петров", "1-1" }, obsp[1]);
            var oobsl = ReadShape(Path.Combine(kfm, "OOBS", "OOBSL.shp"), "L_code", "N_Interval", "Obs_0", "Id_Obj");
            Assert.Equal(new[] { "30,1 60,2;30,11 60,205;30,12 60,21", "499201", "1-1", "граниты", "1-1" }, oobsl[0]);
            Assert.Equal(new[] { "1-2", "2-1" }, oobsl.Skip(1).Select(r => r[2]));
            var line = ReadShape(Path.Combine(kfm, "OOBS", "OOBSL_R.shp"), "N", "Author").Single();
            Assert.Equal(new[] { "30,1 60,2;30,11 60,205;30,12 60,21;30,13 60,215;30,14 60,22", "5", "Петров" }, line);
            var shl = ReadShape(Path.Combine(kfm, "OOPR", "SHL_OOPRP.shp"), "L_code", "Name", "Id_Obj").Single();
            Assert.Equal(new[] { "30,1 60,2", "499019", "5/1", "5/1" }, shl);
            var bedd = ReadShape(Path.Combine(kfm, "OOPR", "BEDD_OOPRP.shp"), "L_code", "Ug_pad", "Azimut", "Id_Obj").Single();
            Assert.Equal(new[] { "45", "120", "1-001" }, bedd.Skip(2));
            Assert.Equal(new[] { "30,5 60,5", "30,5 60,5;30,6 60,6", "30,5 60,5;30,6 60,6;30,7 60,5;30,5 60,5" },
                new[] { "USEROBJP", "USEROBJL", "USEROBJA" }.Select(f => ReadShape(Path.Combine(outDir, "N47_USEROBJ", f + ".shp"), "Name").Single()[0]));

            // легенда - по строке на каждый L_code выгруженных объектов
            var codes = obsp.Concat(oobsl).Select(r => r[1]).Concat(new[] { shl[1], bedd[1] }).Distinct().OrderBy(c => c).ToList();
            IntPtr leg = ShapeLib.DBFOpen(Path.Combine(kfm, "leg_KFM.dbf"), "rb");
            Assert.Equal(codes, Enumerable.Range(0, codes.Count).Select(i => ShapeLib.DBFReadIntegerAttribute(leg, i, 0).ToString()).OrderBy(c => c));
            ShapeLib.DBFClose(leg);
            using (var doc = WordprocessingDocument.Open(Path.Combine(db, "Протокол выгрузки.doc"), false))
                Assert.Contains("Маршрут # 5, автор: Петров", doc.MainDocumentPart.Document.Body.InnerText);
            // снимок повернут по EXIF
            using (var img = System.Drawing.Image.FromFile(Path.Combine(db, "FACT", "BPD", "SDB", "TRIP_PK", "Петров_TRIP_2026", "Маршрут5", "IMG1.jpg")))
                Assert.Equal("20x40", img.Width + "x" + img.Height);

            // импорт во второй проект: сначала неверный лист - нет папки выгрузки
            var form2 = Open(out var prj2);
            form2.ImportFolderTextBox.Text = outDir;
            form2.ImportAllDatesCheckBox.Checked = true;
            form2.ImportListNameTextBox.Text = "N48";
            Assert.Equal("Папка " + outDir + "\\N48_DB не существует", Click(form2, "ImportDoButton_Click").Single());
            form2.ImportListNameTextBox.Text = "N47";
            msgs = Click(form2, "ImportDoButton_Click");
            Assert.True(msgs.Any(m => m.StartsWith("Импорт выполнен")), string.Join("\n", msgs));

            // маршрут с теми же точками (вершина - из линии интервала OOBSL), описания, проба, залегание
            var ctx = prj2.MyDbLib.Context;
            Assert.Equal(source, RoutePoints(ctx));
            Assert.Equal("Петров", ctx.Routes.Single().Author.Name);
            Assert.Equal(new[] { "1 гранит", "2 диорит", "3 " }, ctx.ObservationPoints.ToList().Select(o => o.PointNum + " " + o.Description).OrderBy(s => s));
            Assert.Equal("граниты", ctx.Intervals.Single().Description);
            Assert.Equal("5/1 Шлиф", ctx.Samples.Include(x => x.SampleTypes).ToList().Select(s => s.SampleNum + " " + s.SampleTypes.Single().Name).Single());
            Assert.Equal(new double?[] { 120, 45 }, ctx.StrikeDips.ToList().Select(s => new[] { s.Direction, s.Angle }).Single());
            Assert.Equal(4, prj2.ObsPoints.Count);
            // снимок и его миниатюра - в BASE/images второго проекта
            var set2 = ctx.PhotoSets.Single(s => s.Description == "обнажение");
            Assert.Equal(new[] { "IMG1_" + set2.Id.ToString("N") + ".jpg", "IMG1_" + set2.Id.ToString("N") + "_thm.jpg" },
                Directory.GetFiles(prj2.MyDbLib.ImagesPath).Select(Path.GetFileName).OrderBy(f => f.Length));
            form2.Dispose();
        }

        // точки-задания из точечного shape; текстовый IND длиннее 10 знаков обрезается; пустой путь и линейный shape - сообщения
        [Fact]
        public void TaskPointsFromShapeFile()
        {
            var form = Open(out var prj);
            string dir = Path.GetDirectoryName(prj.ProjectFolder);
            form.ReadTaskPointsPathTextBox.Text = "";
            Assert.Equal("Не задан Shape-файл для ввода", Click(form, "ExecuteReadTaskPointsOperationButton_Click").Single());
            form.ReadTaskPointsPathTextBox.Text = WriteShape(dir, "line", ShapeLib.ShapeType.Arc, new[] { "IND" }, new[] { Int }, (new[] { 30.0, 30.1 }, new[] { 60.0, 60.1 }, new object[] { 1 }));
            Assert.Equal("Операция не выполнена\r\nShape не точечного типа", Click(form, "ExecuteReadTaskPointsOperationButton_Click").Single());
            form.ReadTaskPointsPathTextBox.Text = WriteShape(dir, "tasks", ShapeLib.ShapeType.Point, new[] { "IND", "TXT" }, new[] { Str, Str },
                (new[] { 30.2 }, new[] { 60.3 }, new object[] { "К-12345678901", " Осмотреть обнажение " }),
                (new[] { 30.4 }, new[] { 60.1 }, new object[] { "7", "Отобрать пробу" }));
            Assert.StartsWith("Операция выполнена", Click(form, "ExecuteReadTaskPointsOperationButton_Click").Single());

            var tasks = prj.MyDbLib.Context.TaskPoints.Include(t => t.Point).OrderBy(t => t.Point.Lon).ToList();
            Assert.Equal(new[] { "К-12345678 Осмотреть обнажение 30,2 60,3", "7 Отобрать пробу 30,4 60,1" },
                tasks.Select(t => t.PointTag + " " + t.Description + " " + t.Point.Lon + " " + t.Point.Lat));
            form.Dispose();
        }
    }
}
