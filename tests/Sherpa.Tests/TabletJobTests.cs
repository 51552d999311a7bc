using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sherpa.Data;
using Sherpa.Data.Models;
using SherpaProject;
using Xunit;
using Point = Sherpa.Data.Models.Point;
using Route = Sherpa.Data.Models.Route;

namespace Sherpa.Tests
{
    // Работы Form1 с планшетом через её обработчики; тот же класс, что MtpTests:
    // переменная SHERPA_MTP_ROOT общая, эти тесты не должны идти параллельно
    public partial class MtpTests
    {
        // обработчик Form1; в окне выбора планшетного проекта пользователь выбирает project и нажимает OK
        static List<string> Click(Form1 form, string handler, string project = null)
        {
            var m = typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            return Form1Tests.Run(() => m.Invoke(form, new object[] { form, EventArgs.Empty }), f =>
            {
                if (!(f is ViewMtpTree v))
                    return false;
                v.ProjectListBox.SelectedItem = project;
                OK(v);
                return true;
            });
        }

        static void Set(Form1 form, string field, object value)
        {
            typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

        // значение из config.xml проекта на планшете (стилей там нет, как проект он не открывается)
        static string Config(string tab, string name)
        {
            return System.Xml.Linq.XDocument.Load(Path.Combine(tab, "config.xml")).Root.Element(name).Value;
        }

        // новый проект p1 копируется на планшет Tab1 обработчиком (сначала без места на планшете - сообщение)
        static Form1 ProjectOnTablet(out string win, out string tab)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
            var root = NewTablets();
            var form = Form1Tests.NewProject(out win);
            Set(form, "TmpFolder", NewDir());
            Assert.Contains("Не задано расположение проекта на планшете", Click(form, "ExecuteCopyToTabletOperationButton_Click"));
            var vmt = new ViewMtpTree(true, "p1");
            OK(vmt);
            Set(form, "tmpMtpFolder", vmt.MyProject);
            form.CopyToTabletMtpTextBox.Text = vmt.MyProject.MyPath;
            Assert.Contains("Операция копирования текущего проекта на планшет выполнена", Click(form, "ExecuteCopyToTabletOperationButton_Click"));
            tab = Path.Combine(root, "Tab1", "Card", Files, "p1");
            return form;
        }

        // копирование на планшет и с него (без растров), поиск проекта на планшете и на найденном проекте склонение (сохраняется на планшете) и экстент (запрещено)
        [Fact]
        public void TabletProject()
        {
            var form = ProjectOnTablet(out string win, out string tab);
            Assert.True(File.Exists(Path.Combine(tab, "BASE", "db", "routes2.sqlite")));

            var vmt = new ViewMtpTree(false, "p1");
            OK(vmt);
            Set(form, "tmpMtpFolder", vmt.MyProject);
            form.CopyFromTabletMtpTextBox.Text = vmt.MyProject.MyPath;
            form.CopyFromTabletCopyRastersCheckBox.Checked = false;
            Assert.Contains("Не задана целевая папка для копирования проекта", Click(form, "ExecuteCopyFromTabletOperationButton_Click"));
            var back = NewDir();
            form.CopyFromTabletWinTextBox.Text = back;
            Assert.Contains(Click(form, "ExecuteCopyFromTabletOperationButton_Click"), m => m.StartsWith("Выполнено частичное копирование проекта с планшета"));
            var p = new SherpaClass();
            Assert.Equal("", p.Open(back, false));
            p.Close();

            Click(form, "Find_Tablet_ProjectButton_Click", "p1");
            Assert.Equal("Tab1#Card --> p1", form.ProjectPathTextBox.Text);
            Assert.Equal("mtp_Project", form.ProjectTextBox.Text);
            form.ProjectMagneticDeclTextBox.Text = "-4,5";
            Click(form, "ChangeMagneticDeclButton_Click");
            Assert.Contains("Изменение пользовательского экстента на подключенном планшете запрещено!", Click(form, "ChangeUserExtentButton_Click"));
            Assert.Equal("-4.5", Config(tab, "magneticDeclInDegrees"));
            form.Dispose();
        }

        // в проект на планшете добавляются данные Windows-проекта, отобранные по автору и датам
        [Fact]
        public void MergeIntoTabletProjectWithFilters()
        {
            var form = ProjectOnTablet(out string win, out string tab);
            var lib = new RoutesLibrary(Path.Combine(win, "BASE"), false, true);
            var c = lib.Context;
            foreach (var (author, year) in new[] { ("Иванов", 2024), ("Иванов", 2001), ("Петров", 2024) })
            {
                var r = new Route { Id = Guid.NewGuid(), Author = c.GetAuthor(author), RouteNum = year };
                c.Routes.Add(r);
                c.SaveChanges();
                c.Entry(r).Collection(x => x.RoutePoints).Load();
                r.AddPoint(new Point { PointType = PointTypeEnum.Vertex, Lon = 30, Lat = 60, Created = new DateTimeOffset(year, 6, 1, 0, 0, 0, TimeSpan.Zero) }, true);
            }
            lib.AddTaskOffRoutePoint(null, 31, 61, c.GetAuthor("Иванов"), "вне маршрута", "T2"); // автор точки - "Импорт данных"
            c.SaveChanges();
            lib.Close();

            Click(form, "Find_Tablet_ProjectButton_Click", "p1");
            Assert.Contains("Не задан проект для пополнения", Click(form, "ExecuteAddOperationButton_Click"));
            Form1Tests.SetDefaultForm(form);
            form.AddProjectPathTextBox.Text = win;
            Set(form, "ExProjectWinPath", win);
            form.AddDataAllAuthorsCheckBox.Checked = false;
            form.AddDataAuthorsCheckedListBox.Items.Clear();
            form.AddDataAuthorsCheckedListBox.Items.Add("Петров", false);
            Assert.Contains("Задан пустой список авторов для отбора данных", Click(form, "ExecuteAddOperationButton_Click"));
            form.AddDataAuthorsCheckedListBox.Items.Add("Иванов", true);
            form.AddDataAllDatesCheckBox.Checked = false;
            form.AddDataDateTimePickerFrom.Value = new DateTime(2020, 1, 1);
            form.AddDataDateTimePickerTo.Value = DateTime.Today;
            Assert.Contains("Текущий проект пополнен", Click(form, "ExecuteAddOperationButton_Click"));
            ((SherpaClass)Form1Tests.Field(form, "MyProject")).Close();

            lib = new RoutesLibrary(Path.Combine(tab, "BASE"), false, true);
            Assert.Equal(new[] { 2024 }, lib.Context.Routes.Select(r => r.RouteNum).ToArray());
            Assert.Equal("Иванов", lib.Context.Routes.Single().Author.Name);
            Assert.Equal(1, lib.Context.Points.Count());
            lib.Close();
            form.Dispose();
        }

        // Windows-проект, связанный с копией на планшете, после смены масштабов передаёт на планшет только масштабы
        [Fact]
        public void SyncScalesToTabletCopy()
        {
            var form = ProjectOnTablet(out string win, out string tab);
            form.ProjectMinScaleTextBox.Text = "100000";
            form.ProjectMaxScaleTextBox.Text = "2000";
            Click(form, "ChangeScalesButton_Click");
            form.ProjectMagneticDeclTextBox.Text = "7,5";
            Click(form, "ChangeMagneticDeclButton_Click");

            Click(form, "FindSync_Tablet_ProjectButton_Click", "p1");
            Assert.Equal("Tab1#Card --> p1", form.SyncProjectPathTextBox.Text);
            Assert.Contains("Не задано ни одного вида данных для выполнения операции", Click(form, "ExecuteSyncOperationButton_Click"));
            form.SyncProjectScalesCheckBox.Checked = true;
            Assert.Contains("Операция выполнена", Click(form, "ExecuteSyncOperationButton_Click"));

            Assert.Equal("100000", Config(tab, "cnfMinScale"));
            Assert.Equal("0", Config(tab, "magneticDeclInDegrees"));
            form.Dispose();
        }
    }
}
