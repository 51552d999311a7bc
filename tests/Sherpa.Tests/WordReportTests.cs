using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using DocumentFormat.OpenXml.Packaging;
using Sherpa.Data.Models;
using SherpaProject;
using Xunit;
using static Sherpa.Tests.Form1Tests;
using Point = Sherpa.Data.Models.Point;
using Route = Sherpa.Data.Models.Route;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Sherpa.Tests
{
    // Отчёты Word (протокол выгрузки, полевые журналы и журнал образцов) на базе проекта, сделанной в тесте;
    // документы (.doc с содержимым .docx, как их пишет замена Aspose.Words) читаются DocumentFormat.OpenXml
    public class WordReportTests : IDisposable
    {
        public WordReportTests()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
        }

        public void Dispose() => SetDefaultForm(null);

        // маршрут 7 (Иванов): т.н. 12 (описание, образец 7/1, залегание, фото), интервал, т.н. 12-1
        static Form1 OpenFilledProject(out SherpaClass prj)
        {
            var form = NewProject(out string folder);
            SetDefaultForm(form);
            prj = (SherpaClass)Field(form, "MyProject");
            var ctx = prj.MyDbLib.Context;
            var date = new DateTimeOffset(2026, 7, 12, 9, 0, 0, TimeSpan.Zero);
            var route = Route.CreateRoute();
            route.Author = ctx.GetAuthor("Иванов");
            route.RouteNum = 7;
            route.RouteDate = date;
            route.RouteType = ctx.RouteTypes.First();
            route.RoutePoints = new List<RoutePoint>();
            ctx.Routes.Add(route);
            int n = 0;
            Point P(PointTypeEnum t) { var p = new Point { PointType = t, Lon = 30.1 + 0.01 * n, Lat = 60.2 + 0.005 * n++, Created = date }; route.AddPoint(p, true); return p; }
            var p1 = P(PointTypeEnum.Observation);
            ctx.ObservationPoints.Add(new ObservationPoint(p1) { PointNum = "12", Description = "песчаник серый", ObservationPointType = ctx.ObservationPointTypes.First() });
            ctx.StrikeDips.Add(new StrikeDip { Id = Guid.NewGuid(), Point = p1, Direction = 120, Angle = 35, Type = ctx.StrikeDipTypes.First() });
            var sample = new Sample { Id = Guid.NewGuid(), Point = p1, SampleNum = "7/1", FieldDesc = "песчаник" };
            sample.SampleTypes.Add(ctx.SampleTypes.Find(3));
            ctx.Samples.Add(sample);
            var photos = new PhotoSet(p1) { Description = "обнажение" };
            ctx.PhotoSets.Add(photos);
            ctx.Intervals.Add(new Interval(P(PointTypeEnum.Interval)) { Description = "граниты с жилами" });
            ctx.ObservationPoints.Add(new ObservationPoint(P(PointTypeEnum.Observation)) { PointNum = "12-1", Description = "гранит", ObservationPointType = ctx.ObservationPointTypes.First() });
            ctx.SaveChanges();
            ExchangeJobTests.WriteTurnedJpeg(Path.Combine(folder, "BASE", "images", "Иванов_20260712_" + photos.Id.ToString("N") + "_1.jpg"), 400, 300);
            prj.Close();
            Assert.Equal("", prj.Open(folder, true));
            return form;
        }

        static string Text(WordprocessingDocument d)
        {
            return string.Join("\n", d.MainDocumentPart.Document.Body.Descendants<W.Paragraph>().Select(p => p.InnerText));
        }

        // полевой журнал с фото 100 точек и журнал образцов
        [Fact]
        public void FieldObsAndSamplesJournals()
        {
            var form = OpenFilledProject(out _);
            string outDir = Path.Combine(Path.GetTempPath(), "sherpa-word-" + Path.GetRandomFileName());
            Directory.CreateDirectory(outDir);
            form.DocumentsFolderTextBox.Text = outDir;
            form.DocumentsPrefixTextBox.Text = "t";
            form.SplitByAuthorsDocumentsCheckBox.Checked = false;
            form.FieldObsDocFormCheckBox.Checked = true;
            form.FieldObsPhoto100RadioButton.Checked = true;
            form.SamplesDocFormCheckBox.Checked = true;
            form.DocumentsAllAuthorsCheckBox.Checked = true;
            form.DocumentsAllDatesCheckBox.Checked = true;
            var msgs = Click(form, "DocumentsDoButton_Click");
            Assert.Equal(new[] { "Операция завершена" }, msgs);

            using (var d = WordprocessingDocument.Open(Path.Combine(outDir, "t_Полевой журнал.doc"), false))
            {
                string text = Text(d);
                foreach (var s in new[] { "Маршрут № 7", "Точка наблюдения 12", "песчаник серый", "7/1", "граниты с жилами", "Точка наблюдения 12-1", "гранит" })
                    Assert.Contains(s, text);
                // снимок с EXIF Orientation=6 ("MM") повёрнут и в документе, и в копии
                using (var img = Image.FromStream(d.MainDocumentPart.ImageParts.Single().GetStream()))
                    Assert.True(img.Height > img.Width);
                Assert.Equal("t_Полевой журнал_Photos/Иванов_1.jpg", d.MainDocumentPart.HyperlinkRelationships.Single().Uri.OriginalString);
            }
            using (var img = Image.FromFile(Path.Combine(outDir, "t_Полевой журнал_Photos", "Иванов_1.jpg")))
                Assert.Equal(new Size(300, 400), img.Size);

            string samplesDoc = Directory.GetFiles(outDir, "*.doc").Single(f => !f.Contains("Полевой"));
            using (var d = WordprocessingDocument.Open(samplesDoc, false))
            {
                var table = d.MainDocumentPart.Document.Body.Elements<W.Table>().Last();
                var row = table.Elements<W.TableRow>().Last().Elements<W.TableCell>().Select(c => c.InnerText).ToList();
                Assert.Equal(new[] { "1", "12", "7", "Иванов", "7/1" }, row.Take(5));
                Assert.Contains("песчаник", row);
                // таблица укладывается в ширину листа A3 без полей (420 - 25 - 10 мм)
                double widthMm = table.Descendants<W.GridColumn>().Sum(c => double.Parse(c.Width.Value)) / 20 * 25.4 / 72;
                Assert.InRange(widthMm, 350, 385);
            }
            form.Dispose();
        }

        // ввод BPM, ошибка: базы BPM нет - протокол импорта называет ошибку, импорт не выполнен
        [Fact]
        public void ImportProtocolNamesMissingDatabase()
        {
            var job = (Form1.ImportJob)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(Form1.ImportJob));
            job.Db_Bpm_FilePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "bpm.mdb");
            string path = Path.Combine(Path.GetTempPath(), "sherpa-word-" + Path.GetRandomFileName() + ".doc");
            // как ImportDoButton_Click
            var report = new ImportReport(path);
            report.Open(Aspose.Words.PaperSize.A4, Aspose.Words.Orientation.Portrait, -1d, -1d, -1d, -1d);
            report.WriteImportReportHeader("/bpm", new DatesInterval(), "/prj");
            var mdb = new ReadMDB();
            Assert.Null(mdb.Fill(job, new List<SherpaProject.Route>()));
            report.PrintErrors(mdb);
            report.WriteLn("ИМПОРТ НЕ ВЫПОЛНЕН", Color.Red, "Center", 0d, 12d, true, false, "Normal");
            Assert.True(report.Close());
            using (var d = WordprocessingDocument.Open(path, false))
                Assert.Contains("ОШИБКА: Файл " + job.Db_Bpm_FilePath + " не существует", Text(d));
        }
    }
}
