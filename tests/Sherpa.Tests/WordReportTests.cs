using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Aspose.Words;
using DocumentFormat.OpenXml.Packaging;
using SherpaProject;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Sherpa.Tests
{
    // Отчёты Word (J17, J18) через классы отчётов, как их вызывают задания Form1; .docx читается DocumentFormat.OpenXml
    public class WordReportTests
    {
        static string NewDir()
        {
            var d = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(d);
            return d;
        }

        static string Text(WordprocessingDocument d)
        {
            return string.Join("\n", d.MainDocumentPart.Document.Body.Descendants<W.Paragraph>().Select(p => p.InnerText));
        }

        [Fact]
        public void FieldObsJournalHoldsRoutePointsAndPhoto()
        {
            var dir = NewDir();
            var photo = Path.Combine(dir, "Иванов_20230701_0a1b_1.jpg");
            using (var bmp = new Bitmap(400, 300)) bmp.Save(photo, System.Drawing.Imaging.ImageFormat.Jpeg);

            // как CreateFieldObsDoc и ObservationExtDef.ToFieldObsReport
            var report = new FieldObsWordDoc(Path.Combine(dir, "Journal.doc"), true);
            report.Open(PaperSize.A4, Orientation.Portrait, 25d, 10d, -1d, -1d);
            report.newAuthor("Иванов");
            report.WriteLn("Автор: Иванов", Color.Black, "Left", 0d, 14d, true, false, "Hdr1");
            report.WriteLn("Маршрут № 7", Color.Black, "Center", 0d, 14d, true, false, "Hdr2");
            report.WriteLn("Точка наблюдения 12-1", Color.Black, "Left", 20d, 12d, true, false, "Hdr3");
            report.WriteLn("Песчаник серый, мелкозернистый", Color.Black, "Left", 20d, 12d, false, false, "Normal");
            report.WriteParName("Интервал наблюдения 12-1", Color.Black, "Left", 20, 12, true, true);
            report.WriteParValue("0 м - 150 м", 0d, false, false);
            report.WriteParName("Проба", Color.Black, "Left", 40, 12, false, true);
            report.WriteParValue("7/1 шлиф", 0d, false, false);
            report.WriteParName("Элементы залегания", Color.Black, "Left", 40, 12, false, true);
            report.WriteParValue("Аз.пад. 120 угол 35", 0d, false, false);
            report.newPhoto();
            report.AddPhoto(photo, report.resPhotoName(), true, 100);
            Assert.True(report.Close());

            Assert.True(File.Exists(Path.Combine(dir, "Journal_Photos", "Иванов_1.jpg")));
            using (var d = WordprocessingDocument.Open(Path.Combine(dir, "Journal.doc"), false))
            {
                var text = Text(d);
                foreach (var s in new[] { "Маршрут № 7", "Точка наблюдения 12-1", "Песчаник серый, мелкозернистый", "0 м - 150 м", "7/1 шлиф", "Аз.пад. 120 угол 35" })
                    Assert.Contains(s, text);
                Assert.Single(d.MainDocumentPart.ImageParts);
                Assert.Equal("Journal_Photos/Иванов_1.jpg", d.MainDocumentPart.HyperlinkRelationships.Single().Uri.OriginalString);
                Assert.Contains(d.MainDocumentPart.Document.Body.Descendants<W.ParagraphStyleId>(), s => s.Val == "Heading3");
            }
        }

        [Fact]
        public void SamplesJournalFitsA3AndHoldsRows()
        {
            var path = Path.Combine(NewDir(), "Samples.doc");
            // как CreateSamplesDoc
            var report = new SamplesWordDoc(path);
            report.Open(PaperSize.A3, Orientation.Landscape, 25, 10, -1, -1);
            using (var bmp = new Bitmap(10, 10))
            using (var g = Graphics.FromImage(bmp))
                report.StartColumns(new List<string> { "шлиф", "химия" }, g);
            report.CreateGroups();
            Assert.True(report.CalculateWH(report.PageWidth));
            report.WriteLn("Журнал образцов", Color.Black, "Center", 0, 18, true, false);
            report.InsertPageBreak();
            report.StartCreateTable();
            report.AddMainRow(new List<string> { "1", "12-1", "7", "Иванов", "7/1", "55 12 30.0", "93 01 02.5", "Песчаник", "", "0.00", "1.50", "X", "" });
            report.FinishCreateTable();
            Assert.True(report.Close());

            using (var d = WordprocessingDocument.Open(path, false))
            {
                var tables = d.MainDocumentPart.Document.Body.Elements<W.Table>().ToList();
                Assert.Equal(2, tables.Count);
                Assert.Contains("Координаты", tables[0].InnerText);
                var rows = tables[1].Elements<W.TableRow>().ToList();
                Assert.NotNull(rows[0].Descendants<W.TableHeader>().FirstOrDefault());
                Assert.Equal(new[] { "1", "12-1", "7", "Иванов", "7/1" }, rows[1].Elements<W.TableCell>().Take(5).Select(c => c.InnerText));
                // таблица на ширине страницы A3 без полей (381 мм)
                double widthPt = tables[1].Descendants<W.GridColumn>().Sum(c => double.Parse(c.Width.Value)) / 20;
                Assert.InRange(widthPt * 25.4 / 72, 370, 382);
            }
        }
    }
}
