using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Threading;
using Sherpa.Data;
using Sherpa.Data.Models;
using SherpaProject;
using Xunit;
using Route = Sherpa.Data.Models.Route;
using DbPoint = Sherpa.Data.Models.Point;

namespace Sherpa.Tests
{
    // Модель проекта SherpaProject (нужен MONO_IOMAP=all: код строит пути с "\")
    public class ModelTests
    {
        const string Wkt = "PROJCS[\"Pulkovo_1942_30\",GEOGCS[\"GCS_Pulkovo_1942\",DATUM[\"D_Pulkovo_1942\",SPHEROID[\"Krasovsky_1940\",6378245.0,298.3]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]],PROJECTION[\"Gauss_Kruger\"],PARAMETER[\"False_Easting\",500000],PARAMETER[\"False_Northing\",0],PARAMETER[\"Central_Meridian\",30],PARAMETER[\"Scale_Factor\",1.0],PARAMETER[\"Latitude_Of_Origin\",0.0],UNIT[\"Meter\",1.0]]";

        public ModelTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
        }

        static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sherpa-model-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        static CoordPar Coord()
        {
            return new CoordPar(new GeoWKT(Wkt));
        }

        // растр 200 x 100: левая половина красная, правая синяя
        static string WriteRaster(string path, rRectangleD xy)
        {
            var img = new TiledImageClass();
            Assert.Equal("", img.OpenForCreate(path, PixelFormat.Format24bppRgb, 64, 64, 4));
            Assert.Equal("", img.AddMainVariantForWrite(200, 100, xy.yTop, xy.yBottom, xy.xLeft, xy.xRight));
            foreach (int rf in new[] { 1, 2 })
            {
                if (rf > 1) Assert.Equal("", img.AddVariantForWrite(rf));
                for (int y = 0; y < img.ActualImage_H; y += img.TileMaxH)
                    for (int x = 0; x < img.ActualImage_W; x += img.TileMaxW)
                    {
                        int w = Math.Min(img.ActualImage_W - x, img.TileMaxW + img.Overlap);
                        int h = Math.Min(img.ActualImage_H - y, img.TileMaxH + img.Overlap);
                        using (var tile = new Bitmap(w, h, PixelFormat.Format24bppRgb))
                        {
                            for (int i = 0; i < w; i++)
                                for (int j = 0; j < h; j++)
                                    tile.SetPixel(i, j, (x + i) * img.VariantReductionFactor < 100 ? Color.Red : Color.Blue);
                            Assert.True(img.WriteTileBitmap(tile));
                        }
                    }
            }
            img.Close();
            return path;
        }

        [Fact]
        public void CoordParConvertsGaussKrugerBothWays()
        {
            CoordPar c = Coord();
            // эталон: gdaltransform, +proj=tmerc +lon_0=30 +x_0=500000 +ellps=krass
            PointD xy = c.myLonLat_myXY(new PointD(31.5, 60.25));
            Assert.Equal(583064.262, xy.x, 2);
            Assert.Equal(6682987.243, xy.y, 2);
            PointD back = c.myXY_myLonLat(xy);
            Assert.Equal(31.5, back.x, 8);
            Assert.Equal(60.25, back.y, 8);
            // зона 6: центральный меридиан 33, к 500 км приписан номер зоны
            Assert.Equal(6416935.738, c.myLonLat_zoneXY(new PointD(31.5, 60.25)).x, 2);
            // WGS84 -> Пулково 1942 (towgs84 проекта)
            Assert.Equal(31.5022612, c.wgs84_myLatLon(new PointD(31.5, 60.25)).x, 5);
        }

        [Fact]
        public void WktWithAxisIsAccepted()
        {
            var prj = new GeoWKT(Wkt.Substring(0, Wkt.Length - 1) + ",AXIS[\"X\",NORTH],AXIS[\"Y\",EAST]]");
            Assert.False(prj.wktWithErrors);
            Assert.Equal("NORTH", ((PROJCS)prj.ResPar).Twin_axes1.Spec);
        }

        // испорченный .tlbmp не открывается
        [Fact]
        public void CorruptTiledImageIsRefused()
        {
            string path = Path.Combine(NewFolder(), "bad.tlbmp");
            File.WriteAllText(path, "not a raster");
            var img = new TiledImageClass();
            Assert.NotEqual("", img.OpenForRead(path));
            Assert.Null(img.VariantXYrect_0);
        }

        [Fact]
        public void ProjectFromTemplateOpensSavesReopensAndDraws()
        {
            string dir = NewFolder();
            string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StartProject");
            Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(template, dir);
            foreach (string sub in new[] { "BASE/db", "BASE/images", "Rasters" })
                Directory.CreateDirectory(Path.Combine(dir, sub));
            string dbErr = SherpaClass.Create_dB2(dir);
            Assert.True(dbErr == "", dbErr);

            // данные: маршрут (2 точки наблюдения, вершина, задание), задание вне маршрута, линия, полигон, точка
            var lib = new RoutesLibrary(Path.Combine(dir, "BASE"));
            var author = new Author { Id = Guid.NewGuid(), Name = "Иванов", Code = "IV" };
            lib.Context.Authors.Add(author);
            Route route = Route.CreateRoute();
            route.RouteNum = 7;
            route.Author = author;
            route.RoutePoints = new List<RoutePoint>();
            lib.Context.Routes.Add(route);
            var obs = new[] { (30.10, 60.10, PointTypeEnum.Observation), (30.12, 60.11, PointTypeEnum.Vertex), (30.14, 60.10, PointTypeEnum.Observation) };
            int n = 0;
            foreach (var (lon, lat, type) in obs)
            {
                var p = new DbPoint { Lon = lon, Lat = lat, PointType = type };
                route.AddPoint(p, true);
                if (type == PointTypeEnum.Observation)
                    lib.Context.ObservationPoints.Add(new ObservationPoint(p) { PointNum = (++n).ToString() });
            }
            lib.Context.SaveChanges();
            lib.AddTaskOnRoutePoint(route.Id, 30.13, 60.09, author, "", "T1");
            lib.AddTaskOffRoutePoint(author, 30.16, 60.12, author, "", "T2");
            foreach (var (type, pts) in new[] {
                (DotSpatial.Topology.FeatureType.Line, new[] { new Coord(30.09, 60.08), new Coord(30.17, 60.08) }),
                (DotSpatial.Topology.FeatureType.Polygon, new[] { new Coord(30.15, 60.09), new Coord(30.165, 60.09), new Coord(30.165, 60.105), new Coord(30.15, 60.09) }),
                (DotSpatial.Topology.FeatureType.Point, new[] { new Coord(30.11, 60.12) }) })
                lib.Context.UserObjects.Add(new UserObject { Id = Guid.NewGuid(), Created = DateTimeOffset.Now, Modified = DateTimeOffset.Now, Author = author, GeomType = type, Points = pts });
            lib.Context.SaveChanges();
            lib.Close();

            // растры: один есть, другого нет (необязательные растры пропускаются)
            CoordPar coord = Coord();
            PointD ll = coord.myLonLat_myXY(new PointD(30.09, 60.08));
            WriteRaster(Path.Combine(dir, "Rasters", "base.tlbmp"), new rRectangleD(ll.x, ll.y, 4000, 2000));

            var created = new SherpaClass(dir, coord, 1.0 / 200000, 1.0 / 1000, "blue", 11.5);
            created.layers.Add(new RasterLayer("base", 0.5f, true, "base.tlbmp", ""));
            created.layers.Add(new RasterLayer("gone", 1f, true, "gone.tlbmp", ""));
            created.workLayers.Add(created.layers[0], 1f, true);
            created.dbAccordStatus = 2;
            Assert.Equal("", created.Save());
            created.Close();

            var project = new SherpaClass();
            Assert.Equal("", project.Open(dir, false));
            Assert.Single(project.Routes);
            Assert.Equal(4, project.Routes[0].ObsPointRef.Count);
            Assert.Equal(4, project.ObsPoints.Count); // 2 наблюдения и задание маршрута, задание вне маршрута
            Assert.Single(project.FreeLines);
            Assert.Single(project.FreePolygones);
            Assert.Single(project.FreePoints);
            Assert.Equal("2", project.Routes[0].LastObsNmb);
            Assert.NotNull(project.layers[0] is RasterLayer rl ? rl.Img : null);
            project.PanelPos = new PointD(project.PanelPos.x + 10, project.PanelPos.y);
            project.Save();
            PointD savedPos = project.PanelPos.Clone();

            using (var bmp = new Bitmap(400, 400))
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                var screen = new PanelDef(bmp.Size, new PointD(ll.x + 4650, ll.y + 4650), 1.0, g.DpiX, g.DpiY, project.CoordDef);
                screen.newScale(0.0254 / (g.DpiX * 12.0)); // 12 м в точке экрана
                project.Draw(g, screen, new Rectangle(0, 0, 400, 400));
                var colors = new HashSet<int>();
                for (int x = 0; x < bmp.Width; x++)
                    for (int y = 0; y < bmp.Height; y++)
                        colors.Add(bmp.GetPixel(x, y).ToArgb());
                Assert.Contains(Color.FromArgb(255, 0, 0).ToArgb(), colors); // линия маршрута и иконка наблюдения
                Assert.Contains(Color.FromArgb(0, 0, 255).ToArgb(), colors); // линии пользователя
                Assert.Contains(Color.FromArgb(255, 0, 255).ToArgb(), colors); // иконка задания
            }
            project.Close();

            var reopened = new SherpaClass();
            Assert.Equal("", reopened.Open(dir, false));
            Assert.Equal(1.0 / 200000, reopened.MinScale, 12);
            Assert.Equal(11.5, reopened.MagneticDeclInDegrees);
            Assert.Equal("blue", reopened.StyleName);
            Assert.Equal(savedPos.x, reopened.PanelPos.x, 3);
            Assert.Equal(2, reopened.layers.Count);
            Assert.Single(reopened.workLayers.WorkLayers);
            reopened.Close();

            // Open сохраняет проект: масштабы (1:1 000 000 - 1:10 000, 1:62 601,73), выровненные по шагам шкалы первым открытием, дальше не уходят на шаг
            Assert.Equal("", reopened.Open(dir, false));
            reopened.MinScale = 1.0 / 1000000;
            reopened.MaxScale = 1.0 / 10000;
            reopened.Scale = 1.0 / 62601.73;
            reopened.Save();
            reopened.Close();
            var opened = new List<string>();
            for (int i = 0; i < 4; i++)
            {
                Assert.Equal("", reopened.Open(dir, false));
                reopened.Close();
                var root = System.Xml.Linq.XDocument.Load(Path.Combine(dir, "config.xml")).Root;
                opened.Add(string.Join(" ", Array.ConvertAll(new[] { "cnfMinScale", "cnfMaxScale", "cnfScale" }, n => root.Element(root.Name.Namespace + n).Value)));
            }
            Assert.All(opened, s => Assert.Equal(opened[0], s));
        }
    }
}
