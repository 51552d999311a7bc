using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DataTransfer;
using ImportExt.ImportClasses;
using MdbExporter;
using Sherpa.Data;
using Sherpa.Data.Models;
using SherpaProject;
using Xunit;
using Point = Sherpa.Data.Models.Point;
using Route = Sherpa.Data.Models.Route;

namespace Sherpa.Tests
{
    // Обмен с базой данных программы BPM (на месте .mdb - файл SQLite движка-замены)
    public class BpmTests
    {
        public BpmTests()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
        }

        static string NewBase()
        {
            var b = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "BASE");
            Directory.CreateDirectory(Path.Combine(b, "db"));
            Directory.CreateDirectory(Path.Combine(b, "images"));
            return b;
        }

        static string Jet(string path) => "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path;

        static DataTable ReadTable(string mdb, string table)
        {
            var ds = new DataSet();
            AccessEngine.Jet.Adapter("SELECT * FROM [" + table + "]", AccessEngine.Jet.Connection(Jet(mdb))).Fill(ds, table);
            return ds.Tables[table];
        }

        // выгрузка: дата маршрута и фото точки - ссылка в поле Foto1 и копия снимка в папке TRIP_PK
        [Fact]
        public void ExportWritesRouteDateAndPhotos()
        {
            var b = NewBase();
            var lib = RoutesLibrary.CreateDatabase(b);
            var ctx = lib.Context;
            var date = new DateTimeOffset(2026, 10, 12, 9, 0, 0, TimeSpan.Zero);
            var route = Route.CreateRoute();
            route.Author = ctx.GetAuthor("Петров");
            route.RouteNum = 5;
            route.RouteDate = date;
            route.RoutePoints = new List<RoutePoint>();
            ctx.Routes.Add(route);
            var p1 = new Point { PointType = PointTypeEnum.Observation, Lat = 55, Lon = 83, Created = date };
            route.AddPoint(p1, true);
            ctx.ObservationPoints.Add(new ObservationPoint(p1) { PointNum = "1", ObservationPointType = ctx.ObservationPointTypes.First() });
            var set = new PhotoSet { Id = Guid.NewGuid(), Point = p1, Description = "обнажение" };
            ctx.PhotoSets.Add(set);
            var photo = Path.Combine(lib.ImagesPath, "121026_090000_" + set.Id.ToString("N") + "_1");
            using (var bmp = new Bitmap(8, 8)) { bmp.Save(photo + ".jpg", ImageFormat.Jpeg); bmp.Save(photo + "_thm.jpg", ImageFormat.Jpeg); }
            // за т.н. 1 две точки отбора проб с залеганием: оба получают номер 1-1, второй - с суффиксом
            var strikes = Enumerable.Range(1, 2).Select(i =>
            {
                var sp = new Point { PointType = PointTypeEnum.Sample, Lat = 55, Lon = 83 + 0.01 * i, Created = date };
                route.AddPoint(sp, true);
                return ctx.StrikeDips.Add(new StrikeDip { Id = Guid.NewGuid(), Point = sp, Direction = 10 * i, Angle = 20 });
            }).ToList();
            ctx.SaveChanges();

            var db = Path.Combine(b, "..", "DB");
            var trip = Path.Combine(b, "..", "SDB", "TRIP_PK");
            Directory.CreateDirectory(db);
            var mdb = Path.Combine(db, "DB_BPM_N47.mdb");
            var writer = new MdbWriter(lib);
            writer.WriteToMdb(mdb, trip, @"..\SDB\TRIP_PK");

            Assert.Equal("12.10.2026", ReadTable(mdb, "TBL_MARSHRUT").Rows[0]["Data"]);
            Assert.Equal(@"обнажение#..\SDB\TRIP_PK/Петров_TRIP_2026/Маршрут5/121026_090000_1.jpg#", ReadTable(mdb, "TBL_OBJECT_N").Rows[0]["Foto1"]);
            Assert.True(File.Exists(Path.Combine(trip, "Петров_TRIP_2026", "Маршрут5", "121026_090000_1.jpg")));
            // код залегания в карте кодов (Id_Obj shape-файла) - номер его записи в базе
            Assert.Equal(ReadTable(mdb, "TBL_Zaleg").Rows.Cast<DataRow>().OrderBy(r => r["Az_Pad"]).Select(r => r["Nomer_Zlg"]), strikes.Select(x => writer.ExternalCodeMap[x.Id].Code));
        }

        // ввод: элемент залегания BPM без типа импортируется без типа
        [Fact]
        public void ImportStepKeepsStrikeDipWithoutType()
        {
            var date = new DateTime(2026, 10, 12);
            var im = new Im();
            var route = new ImRoute("152026", "N-47", "", "Петров", 5, date, "", "", ImRoute.ImRouteType.ImRouteTypeUnknown);
            im.AddRoute(route);
            var obs = new ImObsPoint(55, 83, "Петров", date) { PointNum = 1 };
            obs.AddStrike(new ImStrike("", ImStrike.ImStrikeType.ImStrikeTypeUnknow, 120, -999));
            route.AddPoint(obs);

            var b = NewBase();
            var lib = RoutesLibrary.CreateDatabase(b);
            lib.ImportIm(im);
            lib.Context.SaveChanges();
            lib.Close();

            var sd = new RoutesLibrary(b).Context.StrikeDips.Include(x => x.Type).Single();
            Assert.Null(sd.Type);
            Assert.Equal(120, sd.Direction);
            Assert.Null(sd.Angle);
        }

        [Fact]
        public void ReadingBpmTablesReportsErrors()
        {
            var mdb = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".mdb");
            new MdbWriter(null).CreateMdb(mdb);
            var con = AccessEngine.Jet.Connection(Jet(mdb));
            con.Open();
            var cmd = con.CreateCommand();
            cmd.CommandText = "INSERT INTO TBL_MARSHRUT (Code_M, Marshrut, Geolog, Data, List, Uchastok, Tsel_M, Vyvod) VALUES ('A', 0, '', '31.02.2026', '', '', '', '')";
            cmd.ExecuteNonQuery();
            var ds = new DataSet();
            var errors = new List<MdbError>();
            var fields = new List<ColumnDef> { new ColumnDef("Code_M", typeof(string), true, "", ColumnDef.SplTypeCode.StrMustDef),
                new ColumnDef("Marshrut", typeof(int), true, "", ColumnDef.SplTypeCode.IntGtNull),
                new ColumnDef("Geolog", typeof(string), true, "", ColumnDef.SplTypeCode.StrMustDef),
                new ColumnDef("Data", typeof(string), true, "", ColumnDef.SplTypeCode.Str2Date) };
            var routes = new mdbTableRoute(con, ds, "TBL_MARSHRUT", "Routes", fields, new DatesInterval(), new List<SherpaProject.Route>(), errors);
            Assert.Equal(new[] { "значение меньше или равно нулю", "пустое значение", "неверный формат даты" }, routes.Errors.Select(e => e.Message));
            Assert.Equal(0, routes.RefCount);
            var missing = new mdbTableObrzt(con, ds, "TBL_NET", "Net", new List<ColumnDef>(), errors);
            Assert.False(missing.isExist);
            Assert.Equal(MdbError.ErrorLevel.FalalError, errors.Single(e => e.TableName == "TBL_NET").Level);
        }
    }
}
