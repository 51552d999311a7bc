using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using DotSpatial.Topology;
using Sherpa.Data;
using Sherpa.Data.Models;
using Xunit;
using Point = Sherpa.Data.Models.Point;

namespace Sherpa.Tests
{
    // База точек проекта через RoutesLibrary, как её создаёт и открывает SherpaClass (<проект>/BASE).
    public class DataTests
    {
        static string NewBase(bool withDb = true)
        {
            var b = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "BASE");
            Directory.CreateDirectory(Path.Combine(b, "db"));
            Directory.CreateDirectory(Path.Combine(b, "images"));
            if (withDb)
                RoutesLibrary.CreateDatabase(b).Close();
            return b;
        }

        static RoutesLibrary Open(string b)
        {
            var lib = new RoutesLibrary(b, false, true);
            lib.Context.Authors.Load();
            lib.Context.ObservationPointTypes.Load();
            return lib;
        }

        static List<Coord> Ring => new List<Coord> { new Coord(30, 60), new Coord(31, 60), new Coord(31, 61), new Coord(30, 60) };

        // маршрут с точкой наблюдения (замер, фото), интервалом (проба), заданиями на маршруте и вне его, линия и полигон
        static Route Fill(RoutesLibrary lib)
        {
            var c = lib.Context;
            var a = c.GetAuthor("Иванов");
            var route = new Route { Id = Guid.NewGuid(), Author = a, RouteNum = 5, FirstPointNum = 10 };
            c.Routes.Add(route);
            c.SaveChanges();
            c.Entry(route).Collection(x => x.RoutePoints).Load();

            var op = new Point { PointType = PointTypeEnum.Observation, Lon = 30, Lat = 60 };
            route.AddPoint(op, true);
            c.ObservationPoints.Add(new ObservationPoint(op) { PointNum = "10", ObservationPointType = new ObservationPointType { Name = "В коренных выходах" } });
            c.StrikeDips.Add(new StrikeDip { Id = Guid.NewGuid(), Point = op, Type = new StrikeDipType { Name = "Кливаж" }, Direction = 120, Angle = 45 });
            c.PhotoSets.Add(new PhotoSet(op) { Description = "обнажение" });
            var ip = new Point { PointType = PointTypeEnum.Interval, Lon = 30.01, Lat = 60.01 };
            route.AddPoint(ip, true);
            c.Intervals.Add(new Interval(ip) { Description = "граниты" });
            var s = new Sample { Id = Guid.NewGuid(), Point = ip, SampleNum = "10/1" };
            s.SampleTypes.Add(new SampleType { Name = "Шлиф" });
            c.Samples.Add(s);
            lib.AddTaskOnRoutePoint(route.Id, 30.02, 60.02, a, "задание", "T1");
            lib.AddTaskOffRoutePoint(null, 31, 61, a, "вне маршрута", "T2");
            c.UserObjects.Add(new UserObject { Id = Guid.NewGuid(), Author = a, Created = DateTimeOffset.Now, Modified = DateTimeOffset.Now, Points = Ring.Take(3).ToList() });
            c.UserObjects.Add(new UserObject { Id = Guid.NewGuid(), Author = a, Created = DateTimeOffset.Now, Modified = DateTimeOffset.Now, GeomType = FeatureType.Polygon, Points = Ring });
            c.SaveChanges();
            return route;
        }

        static Point Obs(Route r) => r.RoutePoints.Single(x => x.Point.PointType == PointTypeEnum.Observation).Point;

        static int Count(RoutesLibrary lib, string table) => lib.Context.Database.SqlQuery<int>($"select count(*) from {table}").Single();

        [Fact]
        public void SavedDataReadsBackAfterReopen()
        {
            var b = NewBase();
            var lib = Open(b);
            var id = Fill(lib).Id;
            lib.Close();

            lib = Open(b);
            var c = lib.Context;
            var route = c.Routes.Single();
            Assert.Equal(id, route.Id);
            Assert.Equal("Иванов", route.Author.Name);
            var rps = route.RoutePoints.OrderBy(x => x.PointOrder).ToList();
            Assert.Equal(new[] { PointTypeEnum.Observation, PointTypeEnum.Interval, PointTypeEnum.Task }, rps.Select(x => x.Point.PointType).ToArray());
            Assert.Equal(new[] { true, true, false }, rps.Select(x => x.InLineString));
            var op = c.GetObservationPoints(route).Single();
            Assert.Equal("В коренных выходах", op.ObservationPointType.Name);
            var sd = c.GetPointStrikes(op.Point).Single();
            Assert.Equal(("Кливаж", 120.0, 45.0), (sd.Type.Name, sd.Direction.Value, sd.Angle.Value));
            Assert.Equal("обнажение", c.GetPointPhotos(op.Point).Single().Description);
            Assert.Equal("граниты", c.GetIntervalPoint(rps[1].Point).Description);
            Assert.Equal("Шлиф", c.GetPointSamples(rps[1].Point).Single().SampleTypes.Single().Name);
            Assert.Equal("T1", c.GetTaskPoint(rps[2].Point).PointTag);
            var off = c.OffRoutePoints.Single();
            Assert.Equal(("Импорт данных", "T2", "Иванов"), (off.Author.Name, c.GetTaskPoint(off.Point).PointTag, c.GetTaskPoint(off.Point).Supervisor.Name));
            Assert.Equal("Иванов", lib.GetObservation(rps[0].Point.Id).Author.Name);
            var uo = c.UserObjects.ToList().OrderBy(x => x.GeomType).ToList();
            Assert.Equal(new[] { FeatureType.Line, FeatureType.Polygon }, uo.Select(x => x.GeomType).ToArray());
            Assert.Equal(new[] { 30.0, 31, 31 }, uo[0].Points.Select(p => p.Lon));
            Assert.Equal(Ring.Select(p => p.Lat), uo[1].Points.Select(p => p.Lat));
            lib.Close();
        }

        [Fact]
        public void MergeIntoNewDatabaseTwice()
        {
            var src = NewBase();
            var lib = Open(src);
            var op = Obs(Fill(lib));
            var photo = lib.Context.GetPointPhotos(op).Single().Id;
            File.WriteAllText(Path.Combine(lib.ImagesPath, $"{photo:N}_thm.jpg"), "jpg");
            // элемент залегания без вида, как после импорта из БПМ с неопределённым видом
            lib.Context.StrikeDips.Add(new StrikeDip { Id = Guid.NewGuid(), Point = op, Direction = 10 });
            lib.Context.SaveChanges();
            lib.Close();
            var dst = NewBase(false);

            new DataMigrations(false).MergeDatabase(src, dst);
            // в источнике правят описание и залегания точки, как EditPointViewModel.updateObject: вторая передача обновляет её, не удваивая данных
            lib = Open(src);
            var p = lib.Context.Points.Find(op.Id);
            lib.Context.GetObservationPoint(p).Description = "гранит";
            lib.Context.StrikeDips.RemoveRange(lib.Context.GetPointStrikes(p));
            lib.Context.StrikeDips.Add(new StrikeDip { Id = Guid.NewGuid(), Point = p, Direction = 200 });
            lib.Context.SaveChanges();
            lib.Close();
            new DataMigrations(false).MergeDatabase(src, dst);

            lib = Open(dst);
            Assert.Equal("гранит", lib.Context.GetObservationPoint(lib.Context.Points.Find(op.Id)).Description);
            Assert.Equal(200, lib.Context.StrikeDips.Single().Direction);
            Assert.Equal(new[] { 1, 4, 3, 1, 1, 1, 1, 1, 2, 2, 1 },
                new[] { "Routes", "Points", "RoutePoints", "OffRoutePoints", "ObservationPoints", "Intervals", "Samples", "StrikeDips", "TaskPoints", "UserObjects", "PhotoSets" }.Select(t => Count(lib, t)));
            Assert.Equal("Шлиф", lib.Context.Samples.Single().SampleTypes.Single().Name);
            Assert.True(File.Exists(Path.Combine(lib.ImagesPath, $"{photo:N}_thm.jpg")));
            lib.Close();
            // правка, что лишь удаляет залегание точки или пробу интервала, тоже доходит до цели
            lib = Open(src);
            lib.Context.StrikeDips.RemoveRange(lib.Context.GetPointStrikes(lib.Context.Points.Find(op.Id)));
            lib.Context.Samples.RemoveRange(lib.Context.Samples.Include(x => x.Point));
            lib.Context.SaveChanges();
            lib.Close();
            new DataMigrations(false).MergeDatabase(src, dst);
            lib = Open(dst);
            Assert.Equal(new[] { 0, 0 }, new[] { "StrikeDips", "Samples" }.Select(t => Count(lib, t)));
            lib.Close();
        }

        [Fact]
        public void DeleteObservationThenRouteAndTruncate()
        {
            var b = NewBase();
            var lib = Open(b);
            var route = Fill(lib);
            var op = Obs(route);
            var photo = Path.Combine(lib.ImagesPath, $"{lib.Context.GetPointPhotos(op).Single().Id:N}.jpg");
            File.WriteAllText(photo, "jpg");
            var off = lib.Context.OffRoutePoints.Single().Point.Id;

            lib.DeleteObservation(off);
            Assert.Equal(new[] { 3, 0, 1 }, new[] { "Points", "OffRoutePoints", "TaskPoints" }.Select(t => Count(lib, t)));
            lib.DeleteRoute(route.Id);
            Assert.False(File.Exists(photo));
            lib.Close();
            lib = Open(b);
            Assert.All(new[] { "Routes", "Points", "RoutePoints", "ObservationPoints", "Intervals", "Samples", "SampleToSampleTypes", "StrikeDips", "PhotoSets", "TaskPoints" },
                t => Assert.Equal(0, Count(lib, t)));
            Assert.Equal(2, Count(lib, "UserObjects"));

            Fill(lib);
            lib.TruncateDatabase();
            Assert.Equal(new[] { 0, 0, 0, 2 }, new[] { "Routes", "Points", "UserObjects", "Authors" }.Select(t => Count(lib, t)));
            lib.TruncateDatabase(true);
            Assert.Equal(0, Count(lib, "Authors"));
            lib.Close();
        }

        [Fact]
        public void Schema1MigratedOnOpen()
        {
            var b = NewBase();
            var lib = Open(b);
            var route = Fill(lib);
            var interval = lib.Context.Intervals.Single().Id;
            // схема 1: без заданий, пользовательских объектов и времени создания точки
            lib.Context.Database.ExecuteSqlCommand("drop table TaskPoints; drop table UserObjects; alter table Points drop column created; PRAGMA user_version = 1;");
            lib.Close();

            lib = Open(b);
            var c = lib.Context;
            Assert.Equal(2, c.Database.SqlQuery<long>("PRAGMA user_version").Single());
            Assert.Equal(new[] { "10", "10-1" }, c.ObservationPoints.Select(x => x.PointNum).OrderBy(x => x).ToArray());
            Assert.NotEqual(interval, c.Intervals.Single().Id);
            Assert.All(c.Points.ToList(), p => Assert.Equal(p.Modified, p.Created));
            Fill(lib);
            Assert.Equal(2, Count(lib, "UserObjects"));
            lib.Close();
        }

        [Fact]
        public void V1DatabaseConverted()
        {
            var b = NewBase(false);
            var v1 = Path.Combine(b, "db", "routes.sqlite");
            using (var conn = new SQLiteConnection($"Data Source={v1}"))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = @"
create table Authors (Id text primary key, Name text, Code text);
create table RouteTypes (Id integer primary key, Name text);
create table ObservationPointTypes (Id integer primary key, Name text);
create table StrikeDipTypes (Id integer primary key, Name text);
create table SampleTypes (Id integer primary key, Name text);
create table Routes (Id text primary key, RouteDateUTC text, RouteNum int, FirstPointNum int, Nom text, Objectives text, Site text, Resume text, Author_Id text, RouteType_Id int);
create table Observations (Id text primary key, Discriminator text, Lat real, Lon real, ModifiedUTC text, Description text, Author_Id text, Route_Id text,
  PointType_Id int, PrevIntervalRef_Id text, ObservationPoint_Id text, StrikeDipSet_Id text);
create table StrikeDipSets (Id text primary key);
create table StrikeDips (Id text primary key, Reference text, Direction real, Angle real, Type_Id int, StrikeDipSet_Id text);
create table PhotoSets (Id text primary key, Description text, Observation_Id text);
create table Samples (Id text primary key, SampleNum text, FieldDesc text, PetrogDesc text, Privyzka text, Observation_Id text);
create table SampleSampleTypes (Sample_Id text, SampleType_Id int);
insert into Authors values ('a0000000-0000-0000-0000-000000000001', 'Петров', '1');
insert into SampleTypes values (3, 'Шлиф');
insert into StrikeDipTypes values (2, 'Кливаж');
insert into Routes values ('b0000000-0000-0000-0000-000000000001', '2019-07-01T10:00:00.0000000+03:00', 7, 21, null, null, null, null, 'a0000000-0000-0000-0000-000000000001', null);
insert into Observations values
 ('c0000000-0000-0000-0000-000000000001', 'ObservationPoint', 60, 30, '2019-07-01T11:00:00.0000000+03:00', 'выход', null, 'b0000000-0000-0000-0000-000000000001', null, null, null, 'd0000000-0000-0000-0000-000000000001'),
 ('c0000000-0000-0000-0000-000000000002', 'Interval', 60.1, 30.1, '2019-07-01T12:00:00.0000000+03:00', 'сланцы', null, 'b0000000-0000-0000-0000-000000000001', null, null, null, null),
 ('c0000000-0000-0000-0000-000000000003', 'ObservationPoint', 60.2, 30.2, '2019-07-01T13:00:00.0000000+03:00', null, null, 'b0000000-0000-0000-0000-000000000001', null, 'c0000000-0000-0000-0000-000000000002', null, null),
 ('c0000000-0000-0000-0000-000000000004', 'PhotoPoint', 61, 31, '2019-07-01T14:00:00.0000000+03:00', null, 'a0000000-0000-0000-0000-000000000001', null, null, null, null, null);
insert into StrikeDips values ('e0000000-0000-0000-0000-000000000001', null, 90, 30, 2, 'd0000000-0000-0000-0000-000000000001');
insert into PhotoSets values ('f0000000-0000-0000-0000-000000000001', null, 'c0000000-0000-0000-0000-000000000004');
insert into Samples values ('10000000-0000-0000-0000-000000000001', '21/1', null, null, null, 'c0000000-0000-0000-0000-000000000002');
insert into SampleSampleTypes values ('10000000-0000-0000-0000-000000000001', 3);";
                cmd.ExecuteNonQuery();
            }

            RoutesLibrary.ConvertFromRoutes1(v1, Path.Combine(b, "db", "routes2.sqlite"));

            var lib = Open(b);
            var c = lib.Context;
            var route = c.Routes.Single();
            Assert.Equal(("Петров", 2019), (route.Author.Name, route.RouteDate.Year));
            var ops = c.GetObservationPoints(route).ToList();
            Assert.Equal(new[] { "21", "22" }, ops.Select(x => x.PointNum));
            Assert.Equal(new[] { PointTypeEnum.Observation, PointTypeEnum.Interval, PointTypeEnum.Observation },
                route.RoutePoints.OrderBy(x => x.PointOrder).Select(x => x.Point.PointType).ToArray());
            Assert.Equal("Кливаж", c.GetPointStrikes(ops[0].Point).Single().Type.Name);
            var ip = c.GetMarch(ops[0]).Single();
            Assert.Equal(("сланцы", "21-1"), (c.GetIntervalPoint(ip).Description, c.GetObservationPoint(ip).PointNum));
            Assert.Equal("Шлиф", c.GetPointSamples(ip).Single().SampleTypes.Single().Name);
            var off = c.OffRoutePoints.Single();
            Assert.Equal((PointTypeEnum.Photo, "Петров"), (off.Point.PointType, off.Author.Name));
            Assert.Single(c.GetPointPhotos(off.Point));
            lib.Close();
        }

        // точки маршрута в базе лежат не по порядку (id третьей т.н. меньше id второй): ход т.н. кончается на следующей по порядку т.н.
        [Fact]
        public void MarchEndsAtNextObservationPoint()
        {
            var lib = Open(NewBase());
            var c = lib.Context;
            var route = new Route { Id = Guid.NewGuid(), Author = c.GetAuthor("Иванов"), RouteNum = 5, RoutePoints = new List<RoutePoint>() };
            c.Routes.Add(route);
            var ops = new List<ObservationPoint>();
            foreach (var id in new[] { "50000000-0000-0000-0000-000000000000", "f0000000-0000-0000-0000-000000000000", "00000000-0000-0000-0000-000000000001" })
            {
                var p = new Point { Id = Guid.Parse(id), PointType = PointTypeEnum.Observation };
                route.AddPoint(p, true);
                ops.Add(c.ObservationPoints.Add(new ObservationPoint(p) { PointNum = (ops.Count + 1).ToString() }));
                c.Samples.Add(new Sample { Id = Guid.NewGuid(), Point = p, SampleNum = $"{ops.Count}/{ops.Count}" });
                if (ops.Count < 3)
                    route.AddPoint(new Point { PointType = PointTypeEnum.Interval }, true);
            }
            c.SaveChanges();

            Assert.Equal(PointTypeEnum.Interval, c.GetMarch(ops[0]).Single().PointType);
            Assert.Equal(new[] { PointTypeEnum.Interval, PointTypeEnum.Observation }, c.GetMarch(ops[0], true).Select(p => p.PointType).ToArray());
            Assert.Equal(new[] { 1, 1 }, new[] { c.LastIntervalNum(ops[0]), c.LastSampleNum(ops[0]) });
            lib.Close();
        }

        [Fact]
        public void ErrorPaths()
        {
            var b = NewBase();
            Assert.Throws<IOException>(() => RoutesLibrary.CreateDatabase(b));
            Assert.Throws<DirectoryNotFoundException>(() => RoutesLibrary.CreateDatabase(Path.GetDirectoryName(b)));
            Assert.Throws<FileNotFoundException>(() => new RoutesLibrary(Path.GetDirectoryName(b)));
            var lib = Open(b);
            Assert.Throws<ArgumentException>(() => lib.AddTaskOnRoutePoint(Guid.NewGuid(), 30, 60, null, "", ""));
            Assert.Throws<ArgumentException>(() => lib.GetObservation(Guid.NewGuid()));
            lib.Context.Database.ExecuteSqlCommand("PRAGMA user_version = 0;");
            lib.Close();
            Assert.Throws<ApplicationException>(() => new RoutesLibrary(b).Context);
        }
    }
}
