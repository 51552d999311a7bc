// сборка Sherpa.exe подключена с псевдонимом: её Sherpa.Form1 не заслоняет SherpaProject.Form1 в других тестах
extern alias Sherpa004;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Sherpa.Data;
using Sherpa.Data.Models;
using SherpaProject;
using Xunit;
using Route = Sherpa.Data.Models.Route;
using DbPoint = Sherpa.Data.Models.Point;
using Form1 = Sherpa004::Sherpa.Form1;
using DistAzForm = Sherpa004::Sherpa.DistAzForm;

namespace Sherpa.Tests
{
    // Программа Sherpa (004): окно Form1 над проектом, созданным SherpaClass (нужны MONO_IOMAP=all и Xvfb)
    public class SherpaTests
    {
        const string Wkt = "PROJCS[\"Pulkovo_1942_30\",GEOGCS[\"GCS_Pulkovo_1942\",DATUM[\"D_Pulkovo_1942\",SPHEROID[\"Krasovsky_1940\",6378245.0,298.3]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]],PROJECTION[\"Gauss_Kruger\"],PARAMETER[\"False_Easting\",500000],PARAMETER[\"False_Northing\",0],PARAMETER[\"Central_Meridian\",30],PARAMETER[\"Scale_Factor\",1.0],PARAMETER[\"Latitude_Of_Origin\",0.0],UNIT[\"Meter\",1.0]]";
        static readonly Color RasterColor = Color.FromArgb(0, 200, 0);
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public SherpaTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
        }

        // проект: маршрут из двух точек наблюдения, линия пользователя, растр - зелёный прямоугольник
        static string MakeProject()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sherpa-app-" + Path.GetRandomFileName());
            Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StartProject"), dir);
            foreach (string sub in new[] { "BASE/db", "BASE/images", "Rasters" })
                Directory.CreateDirectory(Path.Combine(dir, sub));
            Assert.Equal("", SherpaClass.Create_dB2(dir));
            var lib = new RoutesLibrary(Path.Combine(dir, "BASE"));
            var author = new Author { Id = Guid.NewGuid(), Name = "Иванов", Code = "IV" };
            Route route = Route.CreateRoute();
            route.RouteNum = 1;
            route.Author = author;
            route.RoutePoints = new List<RoutePoint>();
            lib.Context.Routes.Add(route);
            foreach (double lon in new[] { 30.10, 30.14 })
            {
                var p = new DbPoint { Lon = lon, Lat = 60.10, PointType = PointTypeEnum.Observation };
                route.AddPoint(p, true);
                lib.Context.ObservationPoints.Add(new ObservationPoint(p) { PointNum = lon.ToString() });
            }
            lib.Context.UserObjects.Add(new UserObject { Id = Guid.NewGuid(), Created = DateTimeOffset.Now, Modified = DateTimeOffset.Now, Author = author,
                GeomType = DotSpatial.Topology.FeatureType.Line, Points = new[] { new Coord(30.09, 60.08), new Coord(30.17, 60.08) } });
            lib.Context.SaveChanges();
            lib.Close();

            var coord = new CoordPar(new GeoWKT(Wkt));
            PointD ll = coord.myLonLat_myXY(new PointD(30.09, 60.085));
            var img = new TiledImageClass();
            Assert.Equal("", img.OpenForCreate(Path.Combine(dir, "Rasters", "r.tlbmp"), PixelFormat.Format24bppRgb, 64, 64, 4));
            Assert.Equal("", img.AddMainVariantForWrite(64, 32, ll.y + 1000, ll.y, ll.x, ll.x + 2000));
            using (var tile = new Bitmap(64, 32, PixelFormat.Format24bppRgb))
            {
                using (var g = Graphics.FromImage(tile)) g.Clear(RasterColor);
                Assert.True(img.WriteTileBitmap(tile));
            }
            img.Close();
            var created = new SherpaClass(dir, coord, 1.0 / 200000, 1.0 / 1000, "blue");
            created.layers.Add(new RasterLayer("r", 1f, true, "r.tlbmp", ""));
            created.workLayers.Add(created.layers[0], 1f, true);
            created.dbAccordStatus = 2;
            Assert.Equal("", created.Save());
            created.Close();
            return dir;
        }

        // контекст потока окна: то, что приёмник GPS передаёт окну, выполняет цикл теста (Wait)
        class Pump : SynchronizationContext
        {
            public readonly System.Collections.Concurrent.ConcurrentQueue<Action> Posted = new System.Collections.Concurrent.ConcurrentQueue<Action>();
            public override void Post(SendOrPostCallback d, object state) => Posted.Enqueue(() => d(state));
        }

        [ThreadStatic] static Pump pump;

        static void Wait(Func<bool> done)
        {
            for (var until = DateTime.Now.AddSeconds(10); !done() && DateTime.Now < until; Thread.Sleep(20))
                while (pump.Posted.TryDequeue(out Action a)) a();
        }

        // окно, открывшее последний проект (LastRef.txt), в своём потоке STA
        static void WithForm(string project, Action<Form1> body)
        {
            Exception error = null;
            var t = new Thread(() =>
            {
                try
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                    SynchronizationContext.SetSynchronizationContext(pump = new Pump());
                    Form1 f = null;
                    // LastRef.txt пишет и SherpaClass.Open других тестов: окно открывается заново, если ссылку перебили
                    for (int i = 0; f == null || i < 5 && Project(f).ProjectFolder != (File.Exists(Path.Combine(project, "config.xml")) ? project : ""); i++)
                    {
                        f?.Dispose();
                        File.WriteAllText(Path.Combine(Application.StartupPath, "LastRef.txt"), project + "\r\n");
                        f = new Form1 { Size = new Size(1000, 700) };
                    }
                    WindowsFormsSynchronizationContext.AutoInstall = true;
                    f.Show();
                    Application.DoEvents();
                    try { body(f); } finally { if (!f.IsDisposed) f.Dispose(); }
                }
                catch (Exception e) { error = e; }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (error != null) throw new Exception(error.ToString());
        }

        static object Get(object o, string name)
        {
            var f = o.GetType().GetField(name, Any);
            return f != null ? f.GetValue(o) : o.GetType().GetProperty(name, Any).GetValue(o);
        }

        static void Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);

        static SherpaClass Project(Form1 f) => (SherpaClass)Get(f, "MyProject");
        static Panel Map(Form1 f) => (Panel)Get(f, "tPanel");

        static void Mouse(Form1 f, params System.Drawing.Point[] path)
        {
            f.MyMouseDown(null, new MouseEventArgs(MouseButtons.Left, 1, path[0].X, path[0].Y, 0));
            foreach (var p in path.Skip(1))
                f.MyMouseMove(null, new MouseEventArgs(MouseButtons.Left, 0, p.X, p.Y, 0));
            var last = path[path.Length - 1];
            f.MyMouseUp(null, new MouseEventArgs(MouseButtons.Left, 1, last.X, last.Y, 0));
        }

        // число точек цвета c на карте, нарисованной обработчиком Paint окна
        static int Pixels(Form1 f, Color c)
        {
            Panel map = Map(f);
            using (var bmp = new Bitmap(map.Width, map.Height))
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                Call(f, "tPanel_Paint", map, new PaintEventArgs(g, new Rectangle(0, 0, map.Width, map.Height)));
                int n = 0;
                for (int x = 0; x < bmp.Width; x++)
                    for (int y = 0; y < bmp.Height; y++)
                        if (bmp.GetPixel(x, y).ToArgb() == c.ToArgb()) n++;
                return n;
            }
        }

        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        [Fact]
        public void StartReopensLastProjectAndDrawsIt()
        {
            string dir = MakeProject();
            WithForm(dir, f =>
            {
                Assert.Equal(dir, Project(f).ProjectFolder);
                Assert.EndsWith(dir, f.Text);
                Assert.True(f.RulerButton.Visible);
                f.AllViewButton.PerformClick();
                Assert.True(Pixels(f, RasterColor) > 100);
                Assert.True(Pixels(f, Color.FromArgb(255, 0, 0)) > 10); // маршрут
                Assert.True(Pixels(f, Color.FromArgb(0, 0, 255)) > 10); // линия пользователя
            });
            // папка не проекта: ссылка стирается, окно без проекта
            WithForm(Path.GetTempPath(), f =>
            {
                Assert.Equal("", Project(f).ProjectFolder);
                Assert.False(File.Exists(Path.Combine(Application.StartupPath, "LastRef.txt")));
                Assert.False(f.RulerButton.Visible);
            });
        }

        [Fact]
        public void CommandPanelOpensAtItsWidthAndSaveAndStopKeepTheView()
        {
            string dir = MakeProject();
            double scale = 0;
            WithForm(dir, f =>
            {
                f.CmdsButton.PerformClick();
                Assert.False(f.MainSplitContainer.Panel1Collapsed);
                Assert.Equal(80, f.MainSplitContainer.SplitterDistance);
                f.PlusScaleButton.PerformClick();
                scale = Project(f).Scale;
                f.SaveButton.PerformClick();
                string saved = System.Xml.Linq.XDocument.Load(Path.Combine(dir, "config.xml")).Root.Element("cnfScale").Value;
                Assert.Equal(1 / scale, double.Parse(saved, CultureInfo.InvariantCulture), 3);
                f.PlusScaleButton.PerformClick();
                scale = Project(f).Scale;
                f.StopButton.PerformClick();
                Assert.True(f.IsDisposed);
            });
            WithForm(dir, f => Assert.Equal(scale, Project(f).Scale, 9));
        }

        [Fact]
        public void ZoomStepsAndViewAllKeepTheTrackBar()
        {
            WithForm(MakeProject(), f =>
            {
                SherpaClass p = Project(f);
                f.AllViewButton.PerformClick();
                int all = f.ScaleTrackBar.Value;
                Assert.Equal(p.oldScaleTrackBarValue, all);
                Assert.Equal(p.get_ScaleTrackBarValue2Scale(all), p.Scale, 12);
                f.PlusScaleButton.PerformClick();
                Assert.Equal(all + 4, f.ScaleTrackBar.Value);
                f.MinusButton.PerformClick();
                f.ScaleTrackBar.Value = all + 1; // ползунок на шаг крупнее
                Call(f, "ScaleTrackBar_ScrollBySystem", f.ScaleTrackBar, EventArgs.Empty);
                Assert.Equal(p.get_ScaleTrackBarValue2Scale(all + 1), p.Scale, 12);
            });
        }

        [Fact]
        public void HandDragPansTheMap()
        {
            WithForm(MakeProject(), f =>
            {
                SherpaClass p = Project(f);
                f.AllViewButton.PerformClick();
                PointD before = p.PanelPos.Clone();
                Mouse(f, new System.Drawing.Point(100, 100), new System.Drawing.Point(130, 120), new System.Drawing.Point(150, 140));
                var screen = (PanelDef)Get(f, "Screen");
                Assert.Equal(before.x - 50 * screen.pxlSize.Width, p.PanelPos.x, 3);
                Assert.Equal(before.y + 40 * screen.pxlSize.Height, p.PanelPos.y, 3);
            });
        }

        [Fact]
        public void RulerMeasuresDistanceAzimuthAndPath()
        {
            WithForm(MakeProject(), f =>
            {
                f.AllViewButton.PerformClick();
                f.RulerButton.PerformClick();
                Mouse(f, new System.Drawing.Point(100, 200), new System.Drawing.Point(150, 200), new System.Drawing.Point(200, 200));
                double px = ((PanelDef)Get(f, "Screen")).pxlSize.Width;
                Assert.Equal(100 * px, (double)Get(f, "dist"), 3);
                var form = (DistAzForm)Get(Get(f, "DistToolShow"), "DistForm");
                Assert.StartsWith("Азимут: 9", form.AzimuthLabel.Text); // на восток
                form.TypeComboBox.SelectedIndex = 1; // длина пути
                Mouse(f, new System.Drawing.Point(100, 200), new System.Drawing.Point(130, 240), new System.Drawing.Point(160, 200));
                Assert.Equal(100 * px, (double)Get(f, "dist"), 3);
                Assert.False(form.AzimuthLabel.Visible);
            });
        }

        [Fact]
        public void PositionIsSetByHandAndMoved()
        {
            WithForm(MakeProject(), f =>
            {
                f.AllViewButton.PerformClick();
                f.NewPointByHandButton.PerformClick();
                Mouse(f, new System.Drawing.Point(200, 150));
                var screen = (PanelDef)Get(f, "Screen");
                PointD at = screen[new System.Drawing.Point(200, 150)];
                Assert.Equal(at.x, ((PointD)Get(f, "f_XYposition")).x, 3);
                f.PositionMoveButton.PerformClick();
                Mouse(f, new System.Drawing.Point(10, 10), new System.Drawing.Point(30, 0));
                var pos = (PointD)Get(f, "f_XYposition");
                Assert.Equal(at.x + 20 * screen.pxlSize.Width, pos.x, 3);
                Assert.Equal(at.y + 10 * screen.pxlSize.Height, pos.y, 3);
                PointD lonLat = Project(f).CoordDef.myXY_myLonLat(pos);
                Assert.Equal(lonLat.x, ((PointD)Get(f, "f_GCSposition")).x, 9);
                Assert.False((bool)Get(f, "f_positionByGPS"));
            });
        }

        [Fact]
        public void GpsFixTurnsIconGreenAndIsFollowed()
        {
            string gps = Path.Combine(Path.GetTempPath(), "sherpa-gps-" + Path.GetRandomFileName());
            File.WriteAllLines(gps, new[] { "30.12 60.10", "30.12 60.10", "30.125 60.102", "30.125 60.102" });
            Environment.SetEnvironmentVariable("SHERPA_GPS_FILE", gps);
            try
            {
                WithForm(MakeProject(), f =>
                {
                    Image red = f.GpsStatusButton.BackgroundImage;
                    Wait(() => f.GpsStatusButton.BackgroundImage != red);
                    Assert.NotSame(red, f.GpsStatusButton.BackgroundImage); // GPS_Green
                    f.GpsStatusButton.PerformClick(); // следовать за GPS
                    PointD fix = Project(f).CoordDef.wgs84_myXY(new PointD(30.125, 60.102));
                    PointD pos = null;
                    Wait(() => (pos = (PointD)Get(f, "f_XYposition")) != null && Math.Abs(pos.x - fix.x) < 1);
                    Assert.Equal(fix.y, pos.y, 3);
                    Assert.True((bool)Get(f, "f_positionByGPS"));
                    Assert.Equal(fix.x, ((PanelDef)Get(f, "Screen")).xyCenter.x, 0); // карта по центру позиции
                    Wait(() => Get(f, "f_XYposition") == null); // конец файла: NoData, позиция снята
                    Assert.Null(Get(f, "f_XYposition"));
                    Assert.True(f.HandToolButton.BackColor == Color.Red);
                });
            }
            finally { Environment.SetEnvironmentVariable("SHERPA_GPS_FILE", null); }
        }

        [Fact]
        public void LayersPanelHidesTheRaster()
        {
            WithForm(MakeProject(), f =>
            {
                f.CmdsButton.PerformClick();
                f.LayersButton.PerformClick();
                Assert.Equal(80 + 467, f.MainSplitContainer.SplitterDistance);
                f.AllViewButton.PerformClick();
                Assert.True(Pixels(f, RasterColor) > 100);
                Button visible = (Button)All(f.workRasters_Panel).First(c => c.GetType().Name == "VisibleButton");
                visible.PerformClick();
                Assert.Equal(0, Pixels(f, RasterColor));
                visible.PerformClick();
                Assert.True(Pixels(f, RasterColor) > 100);
            });
        }

        [Fact]
        public void VectorOptionsHideRoutes()
        {
            WithForm(MakeProject(), f =>
            {
                f.CmdsButton.PerformClick();
                f.VectorStyleButton.PerformClick();
                f.AllViewButton.PerformClick();
                var routes = (CheckBox)All(f.ToolsSplitContainer.Panel2).First(c => c.Text == "Маршруты");
                routes.Checked = false;
                Assert.Equal(0, Project(f).RoutesSelectedCodes & 1);
                Assert.Equal(0, Pixels(f, Color.FromArgb(255, 0, 0)));
            });
        }

        [Fact]
        public void StyleEditorZoomsIconsAndSavesOnlyAtX1()
        {
            WithForm(MakeProject(), f =>
            {
                f.CmdsButton.PerformClick();
                f.StyleButton.PerformClick();
                var panel = f.ToolsSplitContainer.Panel2;
                Assert.Equal(80 + (int)Get(Get(f, "ActiveStyleCntrl"), "Width"), f.MainSplitContainer.SplitterDistance);
                var zoom = (ComboBox)All(panel).Where(c => c is ComboBox).ElementAt(1);
                Button save = (Button)All(panel).First(c => c.Text == "Сохранить стиль");
                float width = Project(f).MyDrawParameters.RouteLinePen.Width;
                zoom.SelectedIndex = 1;
                Assert.Equal(2, Project(f).StyleZoomFactor);
                Assert.Equal(2 * width, Project(f).MyDrawParameters.RouteLinePen.Width);
                Assert.False(save.Enabled);
                zoom.SelectedIndex = 0;
                Project(f).MyDrawParameters.ChangeRouteLineDef(new Pen(Color.Green, width));
                save.PerformClick();
                Assert.Contains("Color= 0,128,0", File.ReadAllText(Path.Combine(Project(f).ProjectFolder, "Styles", "blue.txt")));
                f.StyleButton.PerformClick();
                Assert.Empty(panel.Controls.Cast<Control>().Where(c => c is ComboBox));
            });
        }
    }
}
