using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SherpaProject;
using Xunit;
using static Sherpa.Tests.Form1Tests;

namespace Sherpa.Tests
{
    // Вкладка "Управление растрами": узлы дерева выделяются и помечаются, операция выбирается в списке,
    // обработчики вызываются, как их вызывает окно. Окно - экземпляр по умолчанию (My.Forms.Form1): его читает окно просмотра.
    public class RasterJobTests
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public RasterJobTests()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
        }

        // GeoTIFF 300 x 200, точка 10 м, левый верхний угол (x0, y0) в Гауссе-Крюгере проекта (меридиан 30); gdal_translate из gdal-bin
        static string MakeTiff(string dir, string name, double x0, double y0)
        {
            var ppm = Path.Combine(dir, name + ".ppm");
            using (var f = File.Create(ppm))
            {
                var head = System.Text.Encoding.ASCII.GetBytes("P6\n300 200\n255\n");
                f.Write(head, 0, head.Length);
                for (int row = 0; row < 200; row++)
                    for (int col = 0; col < 300; col++)
                    {
                        var c = Src(col, row);
                        f.WriteByte(c.R); f.WriteByte(c.G); f.WriteByte(c.B);
                    }
            }
            var tif = Path.Combine(dir, name + ".tif");
            var p = Process.Start(new ProcessStartInfo("gdal_translate", string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "-q -a_srs \"+proj=tmerc +lat_0=0 +lon_0=30 +k=1 +x_0=500000 +y_0=0 +ellps=krass +towgs84=23.92,-141.27,-80.9,0,0.35,0.82,-0.12 +units=m +no_defs\" -a_ullr {0} {1} {2} {3} \"{4}\" \"{5}\"",
                x0, y0, x0 + 3000, y0 - 2000, ppm, tif)) { UseShellExecute = false });
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
            return tif;
        }

        // красный - столбец, зелёный - строка, синий - шахматка 20 x 20
        static Color Src(int col, int row) => Color.FromArgb(col * 255 / 299, row, (col / 20 + row / 20) % 2 == 1 ? 120 : 30);

        static object Get(object o, string name) => o.GetType().GetField(name, Any).GetValue(o);
        static void Set(object o, string name, object v) => o.GetType().GetField(name, Any).SetValue(o, v);
        static object Call(Form1 form, string name, params object[] args) => typeof(Form1).GetMethod(name, Any).Invoke(form, args);
        static SherpaClass Project(Form1 form) => (SherpaClass)Field(form, "MyProject");
        static Panel MapPanel(Form1 form) => (Panel)typeof(Form1).GetProperty("PreViewMapPanel", Any).GetValue(form);
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        // ответ пользователя: Yes в MessageBox, OK в SelectRasterDialog, папка folder в окне выбора папки; прочие окна закрывает Run
        static Func<Form, bool> Reply(string folder = null)
        {
            bool pending = false;
            return f =>
            {
                if (pending) return true;
                var tree = All(f).OfType<TreeView>().FirstOrDefault();
                Button b;
                if (folder != null && tree != null)
                {
                    ((FolderBrowserDialog)tree.GetType().GetField("parentDialog", Any).GetValue(tree)).SelectedPath = folder;
                    b = (Button)f.AcceptButton;
                }
                else
                    b = All(f).OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == "Yes" || f is SelectRasterDialog && x.Text == "OK");
                if (b == null) return false;
                pending = true;
                f.BeginInvoke((Action)(() => { b.PerformClick(); pending = false; }));
                return true;
            };
        }

        static string Msgs(List<string> m) => string.Join("\n", m);

        static List<string> Do(Form1 form, string handler, string folder = null) =>
            Run(() => Call(form, handler, form, EventArgs.Empty), Reply(folder));

        static TreeNode Node(Form1 form, string name) =>
            form.RastersTreeView.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>().SelectMany(c => new[] { c }.Concat(c.Nodes.Cast<TreeNode>()))))
                .First(n => name == null ? n.Parent == null : n.Text == name);

        // щелчок по узлу и по его флажку
        static void Select(Form1 form, string name) => Call(form, "RastersTreeView_AfterSelect", form.RastersTreeView, new TreeViewEventArgs(Node(form, name), TreeViewAction.ByMouse));
        static void Check(Form1 form, string name)
        {
            var n = Node(form, name);
            Call(form, "RastersTreeView_BeforeCheck", form.RastersTreeView, new TreeViewCancelEventArgs(n, false, TreeViewAction.ByMouse));
            n.Checked = true;
            Call(form, "RastersTreeView_AfterCheck", form.RastersTreeView, new TreeViewEventArgs(n, TreeViewAction.ByMouse));
        }

        static void Edit(Form1 form, string name, string file, string transparency = "100")
        {
            form.RasterDefEditNameTextBox.Text = name;
            form.RasterDefEditFileTextBox.Text = file;
            form.RasterDefEditTrasparentTextBox.Text = transparency;
        }

        // новый проект в окне по умолчанию, вкладка растров (режим базовой основы)
        static Form1 RasterTab(out string folder)
        {
            Form1 form = null;
            Run(() => form = SherpaProject.My.MyProject.Forms.Form1);
            NewProject(out folder, form);
            Set(form, "TmpFolder", Directory.CreateDirectory(Path.Combine(folder, "..", "tmp")).FullName);
            Run(() => Call(form, "TabControl1_Selected", form.TabControl1, new TabControlEventArgs(form.TabControl1.TabPages[2], 2, TabControlAction.Selected)));
            return form;
        }

        // импорт: корень помечен, операция "Импортировать новый растр"
        static void Import(Form1 form, string tif, string name)
        {
            Check(form, null);
            form.RasterOperationComboBox.SelectedIndex = 6;
            form.NewRasterImportPathTextBox.Text = tif;
            Edit(form, name, name);
            Assert.Contains("Операция выполнена", Msgs(Do(form, "RasterOperationDoButton_Click")));
        }

        // окно просмотра рисуется в картинку; точки растра (центры клеток шахматки, в обеих плитках) должны быть на своих местах
        static void AssertDrawnInPlace(Form1 form, double x0, double y0)
        {
            var panel = MapPanel(form);
            var bmp = new Bitmap(panel.Width, panel.Height);
            using (var g = Graphics.FromImage(bmp))
            {
                Call(form, "PreViewMapPanel_Paint", panel, new PaintEventArgs(g, new Rectangle(0, 0, panel.Width, panel.Height)));
                var pars = Field(form, "PreViewPanelPars");
                var scr = new PanelDef(panel.Size, (PointD)Get(pars, "PanelPos"), (double)Get(pars, "Scale"), g.DpiX, g.DpiY, Project(form).CoordDef);
                foreach (var pt in new[] { new Point(10, 10), new Point(150, 70), new Point(250, 110), new Point(290, 190) })
                {
                    var p = scr.get_ij_PanelPxls(new PointD(x0 + (pt.X + 0.5) * 10, y0 - (pt.Y + 0.5) * 10));
                    Color c = bmp.GetPixel(p.X, p.Y), e = Src(pt.X, pt.Y);
                    Assert.True(Math.Abs(c.R - e.R) <= 12 && Math.Abs(c.G - e.G) <= 12 && Math.Abs(c.B - e.B) <= 12, pt + ": " + c + " вместо " + e);
                }
            }
        }

        // импорт GeoTIFF (WriteVariants/WriteVariant пишут .tlbmp, TiledImageClass читает и рисует его на месте); масштаб просмотра
        [Fact]
        public void ImportGeoTiff_DrawnInPlace()
        {
            var form = RasterTab(out string folder);
            var tif = MakeTiff(Path.Combine(folder, ".."), "a", 500000, 6200000);
            form.RasterOperationComboBox.SelectedIndex = 6;
            Assert.Contains("Не помечен элемент в дереве навигационной основы", Msgs(Do(form, "RasterOperationDoButton_Click")));
            Check(form, null);
            Edit(form, "a", "a");
            Assert.Contains("Не задано пути к импортируемому растру", Msgs(Do(form, "RasterOperationDoButton_Click")));
            Import(form, tif, "a");
            Assert.True(File.Exists(Path.Combine(folder, "Rasters", "a.tlbmp")));
            Assert.Equal("a", Project(form).layers.Single().Name);

            Select(form, "a");
            AssertDrawnInPlace(form, 500000, 6200000);
            for (int i = 0; i < 3; i++)
                Do(form, "RasterMinusButton_Click");   // точка экрана крупнее точки растра: рисуется уменьшенный вариант
            AssertDrawnInPlace(form, 500000, 6200000);
            form.Dispose();
        }

        // окно просмотра не закрыто панелями кнопок и координат; рука двигает вид, точка даёт координаты, выбор - слой под мышью
        [Fact]
        public void PreviewPanPointSelect()
        {
            var form = RasterTab(out string folder);
            string dir = Path.Combine(folder, "..");
            Import(form, MakeTiff(dir, "a", 500000, 6200000), "a");
            Import(form, MakeTiff(dir, "b", 502000, 6200000), "b");   // перекрывает a на 1 км
            var panel = MapPanel(form);
            Assert.False(panel.Bounds.IntersectsWith(form.PreViewCoordPanel.Bounds) || panel.Bounds.IntersectsWith(form.PreViewButtonsPanel.Bounds));

            Select(form, null);
            AssertDrawnInPlace(form, 502000, 6200000);   // b - поверх a
            var pars = Field(form, "PreViewPanelPars");
            var pos = ((PointD)Get(pars, "PanelPos")).Clone();
            double k = ((PanelDef)MakeScreen(form)).kPx2X;
            Do(form, "RasterMoveButton_Click");
            Call(form, "MyMouseDown", panel, new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
            Call(form, "MyMouseMove", panel, new MouseEventArgs(MouseButtons.Left, 0, 80, 90, 0));
            Call(form, "MyMouseUp", panel, new MouseEventArgs(MouseButtons.Left, 0, 60, 80, 0));
            var moved = (PointD)Get(pars, "PanelPos");   // вид сдвинут на 40 точек к востоку и 20 к югу
            Assert.Equal(pos.x + 40 * k, moved.x, 3);
            Assert.Equal(pos.y - 20 * k, moved.y, 3);
            AssertDrawnInPlace(form, 502000, 6200000);

            Do(form, "RasterPointButton_Click");
            var scr = MakeScreen(form);
            var at = scr.get_ij_PanelPxls(new PointD(502005, 6199995));
            Call(form, "MyMouseDown", panel, new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
            var target = (PointD)Get(pars, "TargetPointXY");
            Assert.InRange(target.x, 502005 - 2 * k, 502005 + 2 * k);
            Assert.Matches(@"^X,Y: \d+,\d+ , \d+,\d+$", form.PreViewXYPanel_XY_Label.Text);

            Do(form, "SelectRasterButton_Click");
            foreach (var (x, name) in new[] { (500500.0, "a"), (504500.0, "b"), (502500.0, "a") })   // в третьей точке оба слоя: окно выбора, OK - первый
            {
                Select(form, null);
                scr = MakeScreen(form);
                at = scr.get_ij_PanelPxls(new PointD(x, 6199000));
                Call(form, "MyMouseDown", panel, new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
                Run(() => Call(form, "MyMouseUp", panel, new MouseEventArgs(MouseButtons.Left, 0, at.X, at.Y, 0)), Reply());
                Assert.Equal(name, ((RasterTreeViewTag)Field(form, "selectedRasterDef")).RasterDef.Name);
            }
            form.Dispose();
        }

        static PanelDef MakeScreen(Form1 form)
        {
            var pars = Field(form, "PreViewPanelPars");
            pars.GetType().GetMethod("DefineScreen").Invoke(pars, new object[] { MapPanel(form), Project(form) });
            return (PanelDef)Get(pars, "Screen");
        }

        // правка, группа, перенос в группу, разгруппировка, удаление; всё остаётся после повторного открытия проекта
        [Fact]
        public void EditGroupMoveUngroupDelete()
        {
            var form = RasterTab(out string folder);
            string dir = Path.Combine(folder, "..");
            Import(form, MakeTiff(dir, "a", 500000, 6200000), "a");
            Import(form, MakeTiff(dir, "b", 502000, 6200000), "b");
            var p = Project(form);

            Select(form, "b");
            form.RasterOperationComboBox.SelectedIndex = 1;
            Assert.Contains("Не обнаружено изменений", Msgs(Do(form, "RasterOperationDoButton_Click")));
            Edit(form, "b2", "bb", "50");
            Do(form, "RasterOperationDoButton_Click");
            Assert.True(File.Exists(Path.Combine(folder, "Rasters", "bb.tlbmp")) && !File.Exists(Path.Combine(folder, "Rasters", "b.tlbmp")));

            Check(form, "a");
            form.RasterOperationComboBox.SelectedIndex = 4;
            Edit(form, "a", "");
            Assert.Contains("Задано повторяющееся имя элемента навигационной основы", Msgs(Do(form, "RasterOperationDoButton_Click")));
            Edit(form, "g", "");
            Do(form, "RasterOperationDoButton_Click");
            Assert.IsType<RasterGroup>(p.layers[0]);

            Select(form, "b2");
            Check(form, "g");
            form.RasterOperationComboBox.SelectedIndex = 3;
            Do(form, "RasterOperationDoButton_Click");   // группа пуста: "Разместить ВНУТРИ группы?" - Yes
            Assert.Equal("b2", ((RasterGroup)p.layers[0]).Layers.Single().Name);

            Select(form, "g");
            form.RasterOperationComboBox.SelectedIndex = 5;
            Do(form, "RasterOperationDoButton_Click");
            Assert.Equal(new[] { "b2", "a" }, p.layers.Select(l => l.Name));

            Select(form, "a");
            form.RasterOperationComboBox.SelectedIndex = 2;
            Do(form, "RasterOperationDoButton_Click");   // "Вы уверены?" - Yes
            Assert.False(File.Exists(Path.Combine(folder, "Rasters", "a.tlbmp")));
            p.Close();
            form.Dispose();

            var q = new SherpaClass();
            Assert.Equal("", q.Open(folder, false));
            var b2 = (RasterLayer)q.layers.Single();
            Assert.Equal("bb.tlbmp", b2.FileRelPath);
            Assert.Equal(0.5, b2.Transparency, 2);
            q.Close();
        }

        // копирование слоя из другого проекта (его папку выбирает пользователь)
        [Fact]
        public void CopyFromAnotherProject()
        {
            var other = NewProject(out string otherFolder);
            Set(other, "TmpFolder", Path.GetTempPath());
            Run(() => Call(other, "TabControl1_Selected", other.TabControl1, new TabControlEventArgs(other.TabControl1.TabPages[2], 2, TabControlAction.Selected)));
            Import(other, MakeTiff(Path.Combine(otherFolder, ".."), "c", 500000, 6200000), "c");
            Project(other).Close();
            other.Dispose();

            var form = RasterTab(out string folder);
            Check(form, null);
            form.RasterOperationComboBox.SelectedIndex = 7;
            Assert.Contains("Не задано значение имени элемента навигационной основы", Msgs(Do(form, "RasterOperationDoButton_Click")));
            Assert.Contains("Выбранная папка не является папкой Sherpa-проекта", Msgs(Do(form, "Project2RasterLayersFindButton_Click", folder + "/BASE")));
            Do(form, "Project2RasterLayersFindButton_Click", otherFolder);
            Assert.Equal(new object[] { "c" }, form.Project2RasterLayersComboBox.Items.Cast<object>());
            form.Project2RasterLayersComboBox.SelectedIndex = 0;
            Do(form, "RasterOperationDoButton_Click");
            Assert.Equal("c", Project(form).layers.Single().Name);
            Select(form, "c");
            AssertDrawnInPlace(form, 500000, 6200000);
            form.Dispose();
        }

        // режим рабочей (отображаемой) основы: слои базовой основы копируются в рабочий набор, он сохраняется и рисуется
        [Fact]
        public void WorkLayersMode()
        {
            var form = RasterTab(out string folder);
            Import(form, MakeTiff(Path.Combine(folder, ".."), "a", 500000, 6200000), "a");
            form.RasterEditTypeComboBox.SelectedIndex = 1;
            Assert.Equal("WorkRastersMode", Field(form, "RastersEditMode").ToString());
            Assert.Same(MapPanel(form), Get(Field(form, "ActiveLayersControl"), "tPanel"));   // перерисовывается окно просмотра, а не его рамка
            typeof(Button).GetMethod("OnClick", Any).Invoke(form.workRastersResetAll_Button, new object[] { EventArgs.Empty });
            Assert.Equal("a", Project(form).workLayers.WorkLayers.Single().BaseElRef.Name);
            AssertDrawnInPlace(form, 500000, 6200000);

            form.RasterEditTypeComboBox.SelectedIndex = 0;
            Assert.Equal("BaseRastersMode", Field(form, "RastersEditMode").ToString());
            Project(form).Close();
            var q = new SherpaClass();
            Assert.Equal("", q.Open(folder, false));
            Assert.Equal("a", q.workLayers.WorkLayers.Single().BaseElRef.Name);
            q.Close();
            form.Dispose();
        }
    }
}
