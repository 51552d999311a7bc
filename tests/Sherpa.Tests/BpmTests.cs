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
    // J16/J17: обмен с базой данных программы BPM (на месте .mdb - файл SQLite движка-замены)
    public class BpmTests
    {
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

        [Fact]
        public void ExportWritesRoutesObservationsAndPhotos()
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
            Point P(PointTypeEnum t) { var p = new Point { PointType = t, Lat = 55, Lon = 83, Created = date }; route.AddPoint(p, true); return p; }
            var p1 = P(PointTypeEnum.Observation);
            ctx.ObservationPoints.Add(new ObservationPoint(p1) { PointNum = "1", Description = "гранит",
                ObservationPointType = new ObservationPointType { Id = 1, Name = "В коренных выходах" } });
            ctx.StrikeDips.Add(new StrikeDip { Id = Guid.NewGuid(), Point = p1, Direction = 120, Angle = 45, Type = new StrikeDipType { Id = 1, Name = "Кливаж" } });
            var sample = new Sample { Id = Guid.NewGuid(), Point = p1, SampleNum = "5/1" };
            sample.SampleTypes.Add(new SampleType { Id = 1, Name = "Шлиф" });
            ctx.Samples.Add(sample);
            var set = new PhotoSet { Id = Guid.NewGuid(), Point = p1, Description = "обнажение" };
            ctx.PhotoSets.Add(set);
            var photo = Path.Combine(lib.ImagesPath, "121026_090000_" + set.Id.ToString("N") + "_1");
            using (var bmp = new Bitmap(8, 8)) { bmp.Save(photo + ".jpg", ImageFormat.Jpeg); bmp.Save(photo + "_thm.jpg", ImageFormat.Jpeg); }
            ctx.Intervals.Add(new Interval(P(PointTypeEnum.Interval)) { Description = "граниты" });
            ctx.ObservationPoints.Add(new ObservationPoint(P(PointTypeEnum.Observation)) { PointNum = "2" });
            ctx.SaveChanges();

            var db = Path.Combine(b, "..", "DB");
            var trip = Path.Combine(b, "..", "SDB", "TRIP_PK");
            Directory.CreateDirectory(db);
            var mdb = Path.Combine(db, "DB_BPM_N47.mdb");
            var writer = new MdbWriter(lib);
            writer.WriteToMdb(mdb, trip, @"..\SDB\TRIP_PK");

            var r = ReadTable(mdb, "TBL_MARSHRUT").Rows.Cast<DataRow>().Single();
            Assert.Equal("152026", r["Code_M"]);
            Assert.Equal("12.10.2026", r["Data"]);
            Assert.Equal(new[] { "1", "1-1", "2" }, ReadTable(mdb, "TBL_OBJECT_N").Rows.Cast<DataRow>().Select(x => (string)x["Nomer_ON"]).OrderBy(x => x));
            Assert.Equal(@"обнажение#..\SDB\TRIP_PK/Петров_TRIP_2026/Маршрут5/121026_090000_1.jpg#",
                ReadTable(mdb, "TBL_OBJECT_N").Select("Nomer_ON = '1'")[0]["Foto1"]);
            var z = ReadTable(mdb, "TBL_Zaleg").Rows[0];
            Assert.Equal(new object[] { "1", "1-001", "Кливаж", 120, 45 }, new[] { z["Nomer_ON"], z["Nomer_Zlg"], z["Type"], z["Az_Pad"], z["Ug_Pad"] });
            var s = ReadTable(mdb, "TBL_OPROB_OBRZT").Rows[0];
            Assert.Equal(new object[] { "5/1", "1", true, false }, new[] { s["Nomer_OBR"], s["Nomer_ON"], s["Shlif"], s["Obrazets"] });
            Assert.True(File.Exists(Path.Combine(trip, "Петров_TRIP_2026", "Маршрут5", "121026_090000_1.jpg")));
        }

        [Fact]
        public void ImportStepAddsRoutesAndPoints()
        {
            var date = new DateTime(2026, 10, 12);
            var im = new Im();
            var route = new ImRoute("152026", "N-47", "", "Петров", 5, date, "", "", ImRoute.ImRouteType.ImRouteTypeUnknown);
            im.AddRoute(route);
            var obs = new ImObsPoint(55, 83, "Петров", date.AddHours(1)) { PointNum = 1, Description = "гранит" };
            obs.AddStrike(new ImStrike("", ImStrike.ImStrikeType.ImStrikeTypeUnknow, 120, -999));
            var smp = new ImSample("5/1", "", "");
            smp.AddType(ImSample.ImSampleType.ImSampleTypeObraz);
            obs.AddSample(smp);
            route.AddPoint(new ImVertexPoint(55.1, 83.1, "Петров", date));
            route.AddPoint(obs);

            var b = NewBase();
            var lib = RoutesLibrary.CreateDatabase(b);
            lib.ImportIm(im);
            lib.Context.SaveChanges();
            lib.Close();

            var ctx = new RoutesLibrary(b).Context;
            var r = ctx.Routes.Include(x => x.RoutePoints.Select(p => p.Point)).Single();
            Assert.Equal(new[] { PointTypeEnum.Vertex, PointTypeEnum.Observation }, r.RoutePoints.OrderBy(p => p.PointOrder).Select(p => p.Point.PointType).ToArray());
            Assert.Equal("Тип не определен", r.RouteType.Name);
            var o = ctx.ObservationPoints.Include(x => x.ObservationPointType).Single();
            Assert.Equal(new[] { "1", "гранит", "Тип не определен" }, new[] { o.PointNum, o.Description, o.ObservationPointType.Name });
            var sd = ctx.StrikeDips.Include(x => x.Type).Single();
            Assert.Null(sd.Type);
            Assert.Null(sd.Angle);
            Assert.Equal("Образец", ctx.Samples.Include(x => x.SampleTypes).Single().SampleTypes.Single().Name);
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
