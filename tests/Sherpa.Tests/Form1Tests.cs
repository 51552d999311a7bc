using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SherpaProject;
using Xunit;

namespace Sherpa.Tests
{
    // Окно SherpaProject (Form1): поля заполняются, как это делает пользователь, и вызывается обработчик кнопки;
    // окна сообщений (MsgBox) закрываются таймером, их текст проверяется (нужны MONO_IOMAP=all и Xvfb)
    public class Form1Tests
    {
        public Form1Tests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
        }

        // выполняет действие, закрывая все модальные окна, которые оно открыло (или отвечая в них через answer); возвращает их тексты
        internal static List<string> Run(Action action, Func<Form, bool> answer = null)
        {
            var texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (answer != null && answer(f))
                        continue;
                    var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    texts.Add(text == null ? f.Text : (string)text.GetValue(f));
                    f.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        internal static object Field(Form1 form, string name)
        {
            return typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // задания окна (ImportJob, ExportJob, DocumentsJob, AddDataJob) читают поля окна по умолчанию My.MyProject.Forms.Form1 - им становится окно теста
        internal static void SetDefaultForm(Form1 form)
        {
            typeof(SherpaProject.My.MyProject.MyForms).GetField("_Form1", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(SherpaProject.My.MyProject.Forms, form);
        }

        internal static List<string> Click(Form1 form, string handler)
        {
            var m = typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            return Run(() => m.Invoke(form, new object[] { form, EventArgs.Empty }));
        }

        static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sherpa-form1-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        // новый проект из заготовки StartProject (обработчик берёт её рядом с программой - здесь рядом с testhost);
        // сначала без имени - сообщение и ничего не создано
        internal static Form1 NewProject(out string folder, Form1 form = null)
        {
            string template = Path.Combine(Application.StartupPath, "StartProject");
            if (!Directory.Exists(template) || Directory.GetFiles(template, "*.txt", SearchOption.AllDirectories).Length == 0)
                Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StartProject"), template);
            foreach (string d in new[] { "BASE/db", "BASE/images", "Rasters" })
                Directory.CreateDirectory(Path.Combine(template, d));
            if (form == null)
                Run(() => form = new Form1());
            string dir = NewFolder();
            form.NewProjectPathTextBox.Text = dir;
            form.CentralMeridian_TextBox.Text = "30";
            form.NewProjectNameTextBox.Text = "";
            Assert.Contains("Не задано имя формируемого проекта", Click(form, "CreateNewProjectButton_Click"));
            Assert.Empty(Directory.GetDirectories(dir));

            form.NewProjectNameTextBox.Text = "p1";
            var msgs = Click(form, "CreateNewProjectButton_Click");
            folder = Path.Combine(dir, "p1");
            Assert.True(msgs.Any(m => m.StartsWith("Сформирован новый (пустой) проект")), string.Join("\n", msgs));
            return form;
        }

        [Fact]
        public void CreateNewProject()
        {
            var form = NewProject(out string folder);
            Assert.True(File.Exists(Path.Combine(folder, "BASE", "db", "routes2.sqlite")));
            var p = new SherpaClass();
            Assert.Equal("", p.Open(folder, false));
            Assert.Equal(2000000, 1.0 / p.MinScale, 6);
            p.Close();
            form.Dispose();
        }

        // масштабы и склонение сохраняются в проекте и остаются после его повторного открытия
        [Fact]
        public void ScalesAndDeclinationSaved()
        {
            var form = NewProject(out string folder);
            form.ProjectMinScaleTextBox.Text = "1000";
            form.ProjectMaxScaleTextBox.Text = "50000";
            Assert.Contains("Ошибка в соотношении заданных значений (MinScale, MaxScale) текущего проекта", Click(form, "ChangeScalesButton_Click"));
            form.ProjectMinScaleTextBox.Text = "100000";
            form.ProjectMaxScaleTextBox.Text = "2000";
            Click(form, "ChangeScalesButton_Click");
            form.ProjectMagneticDeclTextBox.Text = "7,5";
            Click(form, "ChangeMagneticDeclButton_Click");
            ((SherpaClass)Field(form, "MyProject")).Close();

            var p = new SherpaClass();
            Assert.Equal("", p.Open(folder, false));
            Assert.Equal(100000, 1.0 / p.MinScale, 6);
            Assert.InRange(1.0 / p.MaxScale, 1500, 2000);  // проект округляет MaxScale до деления шкалы масштабов
            Assert.Equal(7.5, p.MagneticDeclInDegrees, 6);
            p.Close();
            form.Dispose();
        }
    }
}
