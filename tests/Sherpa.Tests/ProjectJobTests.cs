using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using Sherpa.Data.Models;
using SherpaProject;
using Xunit;
using static Sherpa.Tests.Form1Tests;
using Route = Sherpa.Data.Models.Route;

namespace Sherpa.Tests
{
    // Вкладки "Открыть существующий проект", "Документы", "Рабочая папка": обработчик кнопки вызывается,
    // а открытые им окна (выбор папки Mono, окно экстента) заполняются и закрываются кнопкой OK, как это делает пользователь
    public class ProjectJobTests
    {
        public ProjectJobTests()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
        }

        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        // нажимает OK окна, когда в нём выбрано то, что задаёт fill (false - окно не то, его закрывает Run)
        static Func<Form, bool> Answer(Func<Form, bool> fill)
        {
            bool pending = false;
            return f =>
            {
                if (pending) return true;
                if (!fill(f)) return false;
                pending = true;
                f.BeginInvoke((Action)(() => { f.AcceptButton.PerformClick(); pending = false; }));
                return true;
            };
        }

        // окно выбора папки (под Mono - дерево папок своего FolderBrowserDialog): выбрана папка path
        static Func<Form, bool> PickFolder(string path) => Answer(f =>
        {
            var tree = All(f).OfType<TreeView>().FirstOrDefault();
            if (tree != null)
                ((FolderBrowserDialog)tree.GetType().GetField("parentDialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tree)).SelectedPath = path;
            return tree != null;
        });

        static List<string> Click(Form1 form, string handler, Func<Form, bool> answer = null)
        {
            var m = typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            return Run(() => m.Invoke(form, new object[] { form, EventArgs.Empty }), answer);
        }

        static string TempDir(string name = "")
        {
            string dir = Path.Combine(Path.GetTempPath(), "sherpa-pj-" + Path.GetRandomFileName(), name);
            Directory.CreateDirectory(dir);
            return dir;
        }

        // папка не проекта - сообщение; папка проекта - проект открыт, его масштабы в окне
        [Fact]
        public void OpenProject()
        {
            var form = NewProject(out string folder);
            Assert.Contains("Выбранная папка не является папкой Sherpa-проекта", Click(form, "FindProjectButton_Click", PickFolder(TempDir())));
            Assert.Equal("", form.ProjectTextBox.Text);
            Click(form, "FindProjectButton_Click", PickFolder(folder));
            Assert.Equal("p1", form.ProjectTextBox.Text);
            Assert.Equal(folder, form.ProjectPathTextBox.Text);
            Assert.Equal("2000000", form.ProjectMinScaleTextBox.Text);
            form.Dispose();
        }

        static bool SetExtent(Form f, params string[] westEastNorthSouth)
        {
            var boxes = new[] { "UserExtentWestTextBox", "UserExtentEastTextBox", "UserExtentNorthTextBox", "UserExtentSouthTextBox" };
            for (int i = 0; i < 4; i++)
                All(f).Single(c => c.Name == boxes[i]).Text = westEastNorthSouth[i];
            return true;
        }

        // граница дальше 15° от центрального меридиана - сообщение окна экстента; верный экстент сохранён и прочитан из проекта заново
        [Fact]
        public void UserExtentSaved()
        {
            var dlg = new UserExtentDialog(15, 15, 30, null, null);
            SetExtent(dlg, "10", "32", "56", "54,5");
            var ok = typeof(UserExtentDialog).GetMethod("OK_Button_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(new[] { "Западная граница экстента пользователя отстоит от центрального меридиана более чем на 15°" },
                Run(() => ok.Invoke(dlg, new object[] { dlg, EventArgs.Empty })));
            Assert.Null(dlg.UserExtentValue);

            var form = NewProject(out string folder);
            var msgs = Click(form, "ChangeUserExtentButton_Click", Answer(f => f is UserExtentDialog && SetExtent(f, "28", "32", "56", "54,5")));
            Assert.StartsWith("Изменен экстент пользователя", Assert.Single(msgs));
            ((SherpaClass)Field(form, "MyProject")).Close();

            var p = new SherpaClass();
            Assert.Equal("", p.Open(folder, false));
            var e = p.UserGeographExtent_value;
            Assert.Equal(new[] { 28, 54.5, 4, 1.5 }, new[] { e.x, e.y, e.width, e.height });
            p.Close();
            form.Dispose();
        }

        // полевые журналы по авторам без фото с отбором авторов - пустой список отвергнут, журнал только отмеченного автора
        [Fact]
        public void FieldObsJournalsHonourAuthorFilter()
        {
            var form = NewProject(out string folder);
            SetDefaultForm(form);
            var prj = (SherpaClass)Field(form, "MyProject");
            var ctx = prj.MyDbLib.Context;
            foreach (var author in new[] { "Иванов", "Петров" })
            {
                var route = Route.CreateRoute();
                route.Author = ctx.GetAuthor(author);
                route.RouteNum = 1;
                route.RouteDate = DateTimeOffset.Now;
                route.RouteType = ctx.RouteTypes.First();
                route.RoutePoints = new List<RoutePoint>();
                ctx.Routes.Add(route);
                var p = new Sherpa.Data.Models.Point { PointType = PointTypeEnum.Observation, Lon = 30.1, Lat = 60.2, Created = route.RouteDate };
                route.AddPoint(p, true);
                ctx.ObservationPoints.Add(new ObservationPoint(p) { PointNum = "5", Description = "точка " + author, ObservationPointType = ctx.ObservationPointTypes.First() });
            }
            ctx.SaveChanges();
            prj.Close();
            Assert.Equal("", prj.Open(folder, true));

            string outDir = TempDir();
            form.DocumentsFolderTextBox.Text = outDir;
            form.DocumentsPrefixTextBox.Text = "t";
            form.SplitByAuthorsDocumentsCheckBox.Checked = true;
            form.FieldObsDocFormCheckBox.Checked = true;
            form.FieldObsPhotoNoRadioButton.Checked = true;
            form.SamplesDocFormCheckBox.Checked = false;
            form.DocumentsAllDatesCheckBox.Checked = true;
            form.DocumentsAllAuthorsCheckBox.Checked = true;
            form.DocumentsAllAuthorsCheckBox.Checked = false;
            var list = form.DocumentsAuthorsCheckedListBox;
            for (int i = 0; i < list.Items.Count; i++)
                list.SetItemChecked(i, false);
            Assert.Contains("Задан пустой список авторов для отбора данных", Click(form, "DocumentsDoButton_Click"));

            list.SetItemChecked(list.Items.IndexOf("Петров"), true);
            Assert.Equal(new[] { "Операция завершена" }, Click(form, "DocumentsDoButton_Click"));
            string doc = Directory.GetFiles(outDir).Single();
            Assert.Equal("t_Полевой журнал_Петров.doc", Path.GetFileName(doc));
            using (var d = WordprocessingDocument.Open(doc, false))
                Assert.Contains("точка Петров", d.MainDocumentPart.Document.Body.InnerText);
            form.Dispose();
        }

        // папка с русскими буквами отвергнута (TmpFolder.txt пуст); выбранная папка записана и прочитана новым окном
        [Fact]
        public void TempFolderChosen()
        {
            string file = Path.Combine(Application.StartupPath, "TmpFolder.txt");
            var enc = Encoding.GetEncoding(1251);
            string was = File.Exists(file) ? File.ReadAllText(file, enc) : null;
            try
            {
                Form1 form = null;
                Run(() => form = new Form1());
                string good = TempDir(), bad = TempDir("временная");
                Assert.Contains(Click(form, "CommonTempFolderFindButton_Click", PickFolder(bad)), m => m.Contains("не может содержать русские буквы или пробелы"));
                Assert.Equal("", File.ReadAllText(file, enc).Trim());
                Click(form, "CommonTempFolderFindButton_Click", PickFolder(good));
                Assert.Equal(good, form.CommonTempFolderPathTextBox.Text);
                Assert.Equal(good, File.ReadAllText(file, enc).Trim());
                form.Dispose();
                Run(() => form = new Form1());
                Assert.Equal(good, Field(form, "TmpFolder"));
                form.Dispose();
            }
            finally
            {
                if (was == null) File.Delete(file); else File.WriteAllText(file, was, enc);
            }
        }
    }
}
