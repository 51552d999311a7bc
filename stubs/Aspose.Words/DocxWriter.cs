// Часть заглушки Aspose.Words: запись документа из памяти в .docx через DocumentFormat.OpenXml.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Words.Drawing;
using Aspose.Words.Tables;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;

namespace Aspose.Words
{
    internal class DocxWriter
    {
        MainDocumentPart main;
        uint picId;

        // пункты -> двадцатые доли пункта
        static int Tw(double pt) { return (int)Math.Round(pt * 20); }
        static string Tws(double pt) { return Tw(pt).ToString(CultureInfo.InvariantCulture); }

        public void Save(Document doc, string path)
        {
            using (var pkg = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document))
            {
                main = pkg.AddMainDocumentPart();
                main.AddNewPart<StyleDefinitionsPart>().Styles = Styles();
                var section = (Section)doc.ChildNodes[0];
                var body = new W.Body();
                foreach (Node node in section.Body.ChildNodes)
                {
                    if (node is Paragraph p) body.Append(Para(p));
                    else if (node is Table t) body.Append(Tbl(t));
                }
                var ps = section.PageSetup;
                body.Append(new W.SectionProperties(
                    new W.PageSize { Width = (uint)Tw(ps.PageWidth), Height = (uint)Tw(ps.PageHeight),
                        Orient = ps.Orientation == Orientation.Landscape ? W.PageOrientationValues.Landscape : W.PageOrientationValues.Portrait },
                    new W.PageMargin { Left = (uint)Tw(ps.LeftMargin), Right = (uint)Tw(ps.RightMargin), Top = Tw(ps.TopMargin),
                        Bottom = Tw(ps.BottomMargin), Header = 720U, Footer = 720U, Gutter = 0U }));
                main.Document = new W.Document(body);
                main.Document.Save();
            }
        }

        // Стиль "Normal" (Times New Roman 12) и заголовки 1-4: только уровень структуры, вид задаёт прямое форматирование
        static W.Styles Styles()
        {
            var styles = new W.Styles(
                new W.DocDefaults(
                    new W.RunPropertiesDefault(new W.RunPropertiesBaseStyle(
                        new W.RunFonts { Ascii = "Times New Roman", HighAnsi = "Times New Roman", ComplexScript = "Times New Roman" },
                        new W.FontSize { Val = "24" }, new W.FontSizeComplexScript { Val = "24" }, new W.Languages { Val = "ru-RU" })),
                    new W.ParagraphPropertiesDefault(new W.ParagraphPropertiesBaseStyle(new W.SpacingBetweenLines { After = "0" }))),
                new W.Style(new W.StyleName { Val = "Normal" }, new W.PrimaryStyle())
                { Type = W.StyleValues.Paragraph, StyleId = "Normal", Default = true });
            for (int i = 1; i <= 4; i++)
            {
                styles.Append(new W.Style(new W.StyleName { Val = "heading " + i }, new W.BasedOn { Val = "Normal" },
                    new W.NextParagraphStyle { Val = "Normal" }, new W.PrimaryStyle(),
                    new W.StyleParagraphProperties(new W.KeepNext(), new W.OutlineLevel { Val = i - 1 }))
                { Type = W.StyleValues.Paragraph, StyleId = "Heading" + i });
            }
            return styles;
        }

        static IEnumerable<OpenXmlElement> RunProps(Font f)
        {
            yield return new W.RunFonts { Ascii = f.Name, HighAnsi = f.Name, ComplexScript = f.Name };
            if (f.Bold) yield return new W.Bold();
            if (f.Italic) yield return new W.Italic();
            if (!f.Color.IsEmpty) yield return new W.Color { Val = f.Color.R.ToString("X2") + f.Color.G.ToString("X2") + f.Color.B.ToString("X2") };
            string hp = ((int)Math.Round(f.Size * 2)).ToString(CultureInfo.InvariantCulture);
            yield return new W.FontSize { Val = hp };
            yield return new W.FontSizeComplexScript { Val = hp };
            if (f.Underline == Underline.Single) yield return new W.Underline { Val = W.UnderlineValues.Single };
        }

        W.Paragraph Para(Paragraph p)
        {
            var f = p.ParagraphFormat;
            var pPr = new W.ParagraphProperties();
            if (f.StyleIdentifier != StyleIdentifier.Normal) pPr.Append(new W.ParagraphStyleId { Val = f.StyleIdentifier.ToString() });
            pPr.Append(new W.SpacingBetweenLines { Before = Tws(f.SpaceBefore), After = Tws(f.SpaceAfter) });
            var ind = new W.Indentation { Left = Tws(f.LeftIndent) };
            if (f.FirstLineIndent >= 0) ind.FirstLine = Tws(f.FirstLineIndent); else ind.Hanging = Tws(-f.FirstLineIndent);
            pPr.Append(ind);
            pPr.Append(new W.Justification { Val = f.Alignment == ParagraphAlignment.Center ? W.JustificationValues.Center
                : f.Alignment == ParagraphAlignment.Right ? W.JustificationValues.Right
                : f.Alignment == ParagraphAlignment.Justify ? W.JustificationValues.Both
                : f.Alignment == ParagraphAlignment.Distributed ? W.JustificationValues.Distribute : W.JustificationValues.Left });
            if (p.MarkFont != null) pPr.Append(new W.ParagraphMarkRunProperties(RunProps(p.MarkFont)));
            var para = new W.Paragraph(pPr);
            foreach (Node n in p.Inlines)
            {
                if (n is Run r) para.Append(TextRun(r.Text, r.Font));
                else if (n is Shape s) para.Append(ImageRun(s));
            }
            return para;
        }

        // '\f' - разрыв страницы, '\n' - разрыв строки, '\t' - табуляция; прочие управляющие символы XML не допускает
        static W.Run TextRun(string text, Font f)
        {
            var run = new W.Run(new W.RunProperties(RunProps(f)));
            var sb = new StringBuilder();
            foreach (char c in text ?? "")
            {
                if (c >= ' ') { sb.Append(c); continue; }
                if (sb.Length > 0) run.Append(new W.Text(sb.ToString()) { Space = SpaceProcessingModeValues.Preserve });
                sb.Clear();
                if (c == '\f') run.Append(new W.Break { Type = W.BreakValues.Page });
                else if (c == '\n') run.Append(new W.Break());
                else if (c == '\t') run.Append(new W.TabChar());
            }
            if (sb.Length > 0) run.Append(new W.Text(sb.ToString()) { Space = SpaceProcessingModeValues.Preserve });
            return run;
        }

        OpenXmlElement ImageRun(Shape s)
        {
            var part = main.AddImagePart(ImagePartType.Jpeg);
            using (var ms = new MemoryStream(s.Jpeg)) part.FeedData(ms);
            string rid = main.GetIdOfPart(part);
            long cx = (long)(s.Width * 12700), cy = (long)(s.Height * 12700);
            picId++;
            var inline = new DW.Inline(
                new DW.Extent { Cx = cx, Cy = cy },
                new DW.EffectExtent { LeftEdge = 0L, TopEdge = 0L, RightEdge = 0L, BottomEdge = 0L },
                new DW.DocProperties { Id = picId, Name = "Picture " + picId },
                new DW.NonVisualGraphicFrameDrawingProperties(new A.GraphicFrameLocks { NoChangeAspect = true }),
                new A.Graphic(new A.GraphicData(
                    new PIC.Picture(
                        new PIC.NonVisualPictureProperties(new PIC.NonVisualDrawingProperties { Id = 0U, Name = "image" + picId + ".jpg" },
                            new PIC.NonVisualPictureDrawingProperties()),
                        new PIC.BlipFill(new A.Blip { Embed = rid }, new A.Stretch(new A.FillRectangle())),
                        new PIC.ShapeProperties(new A.Transform2D(new A.Offset { X = 0L, Y = 0L }, new A.Extents { Cx = cx, Cy = cy }),
                            new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle })))
                { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" }))
            { DistanceFromTop = 0U, DistanceFromBottom = 0U, DistanceFromLeft = 0U, DistanceFromRight = 0U };
            var run = new W.Run(new W.Drawing(inline));
            if (string.IsNullOrEmpty(s.HRef)) return run;
            return new W.Hyperlink(run) { Id = main.AddHyperlinkRelationship(new Uri(s.HRef, UriKind.RelativeOrAbsolute), true).Id };
        }

        // Ячейки, объединённые по горизонтали (First + Previous...), пишутся одной ячейкой на несколько столбцов сетки
        W.Table Tbl(Table t)
        {
            var tbl = new W.Table(new W.TableProperties(new W.TableLayout { Type = W.TableLayoutValues.Fixed }));
            var gridRow = t.Rows.OrderByDescending(r => r.Cells.Count).FirstOrDefault();
            tbl.Append(new W.TableGrid(gridRow == null ? new W.GridColumn[0]
                : gridRow.Cells.Select(c => new W.GridColumn { Width = Tws(c.CellFormat.Width) }).ToArray()));
            foreach (Row row in t.Rows)
            {
                var trPr = new W.TableRowProperties();
                if (row.RowFormat.Height > 0) trPr.Append(new W.TableRowHeight { Val = (uint)Tw(row.RowFormat.Height), HeightType = W.HeightRuleValues.AtLeast });
                if (row.RowFormat.HeadingFormat) trPr.Append(new W.TableHeader());
                var tr = new W.TableRow(trPr);
                var groups = new List<List<Cell>>();
                foreach (Cell c in row.Cells)
                {
                    if (c.CellFormat.HorizontalMerge == CellMerge.Previous && groups.Count > 0) groups[groups.Count - 1].Add(c);
                    else groups.Add(new List<Cell> { c });
                }
                foreach (var g in groups) tr.Append(Tc(g, row));
                tbl.Append(tr);
            }
            return tbl;
        }

        W.TableCell Tc(List<Cell> g, Row row)
        {
            var f = g[0].CellFormat;
            var pr = new W.TableCellProperties(new W.TableCellWidth { Width = Tws(g.Sum(c => c.CellFormat.Width)), Type = W.TableWidthUnitValues.Dxa });
            if (g.Count > 1) pr.Append(new W.GridSpan { Val = g.Count });
            if (f.VerticalMerge != CellMerge.None)
                pr.Append(new W.VerticalMerge { Val = f.VerticalMerge == CellMerge.First ? W.MergedCellValues.Restart : W.MergedCellValues.Continue });
            double lw = f.Borders.LineWidth > 0 ? f.Borders.LineWidth : row.RowFormat.Borders.LineWidth;
            if (lw > 0)
            {
                uint sz = (uint)Math.Max(2, Math.Round(lw * 8));
                pr.Append(new W.TableCellBorders(
                    new W.TopBorder { Val = W.BorderValues.Single, Size = sz }, new W.LeftBorder { Val = W.BorderValues.Single, Size = sz },
                    new W.BottomBorder { Val = W.BorderValues.Single, Size = sz }, new W.RightBorder { Val = W.BorderValues.Single, Size = sz }));
            }
            if (f.LeftPadding > 0 || f.RightPadding > 0)
                pr.Append(new W.TableCellMargin(new W.LeftMargin { Width = Tws(f.LeftPadding), Type = W.TableWidthUnitValues.Dxa },
                    new W.RightMargin { Width = Tws(f.RightPadding), Type = W.TableWidthUnitValues.Dxa }));
            if (f.Orientation == TextOrientation.Upward) pr.Append(new W.TextDirection { Val = W.TextDirectionValues.BottomToTopLeftToRight });
            pr.Append(new W.TableCellVerticalAlignment { Val = f.VerticalAlignment == CellVerticalAlignment.Center ? W.TableVerticalAlignmentValues.Center
                : f.VerticalAlignment == CellVerticalAlignment.Bottom ? W.TableVerticalAlignmentValues.Bottom : W.TableVerticalAlignmentValues.Top });
            var tc = new W.TableCell(pr);
            foreach (Paragraph p in g[0].Paragraphs) tc.Append(Para(p));
            if (g[0].Paragraphs.Count == 0) tc.Append(new W.Paragraph());
            return tc;
        }
    }
}
