// Заглушка (stand-in) вместо Aspose.Words — платной библиотеки, которая не используется.
// Только типы и члены, которые вызывают отчёты SherpaProject (WordReport, FieldObsWordDoc, SamplesWordDoc, Report);
// документ собирается в памяти (раздел, абзацы, таблицы, рисунки) и пишется в .docx через DocumentFormat.OpenXml (DocxWriter.cs).
// Размеры, как у вызывающего кода, в пунктах (1/72 дюйма).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Aspose.Words
{
    public abstract class Node { }

    // Документ: один раздел, в теле которого один пустой абзац
    public class Document : Node
    {
        public List<Node> ChildNodes { get; } = new List<Node>();

        public Document()
        {
            var section = new Section();
            section.Body.ChildNodes.Add(new Paragraph(this));
            ChildNodes.Add(section);
        }

        // Пишет документ Word (Office Open XML) по указанному пути, какое бы ни было расширение
        public void Save(string fileName)
        {
            new DocxWriter().Save(this, fileName);
        }
    }

    public class Section : Node
    {
        public PageSetup PageSetup { get; } = new PageSetup();
        public Body Body { get; } = new Body();
    }

    public class Body
    {
        public List<Node> ChildNodes { get; } = new List<Node>();
    }

    public enum PaperSize { A4, A3 }
    public enum Orientation { Portrait, Landscape }

    public class PageSetup
    {
        public PaperSize PaperSize { get; set; } = PaperSize.A4;
        public Orientation Orientation { get; set; } = Orientation.Portrait;
        public double LeftMargin { get; set; } = 72;
        public double RightMargin { get; set; } = 72;
        public double TopMargin { get; set; } = 72;
        public double BottomMargin { get; set; } = 72;

        double ShortSide => PaperSize == PaperSize.A3 ? 841.89 : 595.28;
        double LongSide => PaperSize == PaperSize.A3 ? 1190.55 : 841.89;
        public double PageWidth => Orientation == Orientation.Landscape ? LongSide : ShortSide;
        internal double PageHeight => Orientation == Orientation.Landscape ? ShortSide : LongSide;
    }

    public enum BreakType { PageBreak }
    public enum ParagraphAlignment { Left, Center, Right, Justify, Distributed }
    public enum StyleIdentifier { Normal, Heading1, Heading2, Heading3, Heading4 }
    public enum Underline { None, Single }
    public enum TextOrientation { Horizontal, Upward }

    public class Font
    {
        public string Name { get; set; }
        public double Size { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public Color Color { get; set; }
        public Underline Underline { get; set; }

        public Font() { ClearFormatting(); }

        public void ClearFormatting()
        {
            Name = "Times New Roman";
            Size = 12;
            Bold = false;
            Italic = false;
            Color = Color.Empty;
            Underline = Underline.None;
        }

        internal Font Clone() { return (Font)MemberwiseClone(); }
    }

    public class ParagraphFormat
    {
        public ParagraphAlignment Alignment { get; set; }
        public StyleIdentifier StyleIdentifier { get; set; }
        // "Normal", "Heading 1" ... "Heading 4"
        public string StyleName
        {
            get { return StyleIdentifier.ToString(); }
            set { StyleIdentifier = (StyleIdentifier)Enum.Parse(typeof(StyleIdentifier), value.Replace(" ", ""), true); }
        }
        public double LeftIndent { get; set; }
        public double FirstLineIndent { get; set; }
        public double SpaceBefore { get; set; }
        public double SpaceAfter { get; set; }

        public void ClearFormatting()
        {
            Alignment = ParagraphAlignment.Left;
            StyleIdentifier = StyleIdentifier.Normal;
            LeftIndent = FirstLineIndent = SpaceBefore = SpaceAfter = 0;
        }

        internal ParagraphFormat Clone() { return (ParagraphFormat)MemberwiseClone(); }
    }

    public class BorderCollection
    {
        // толщина всех линий рамки, пт; 0 - без рамки
        public double LineWidth { get; set; }
    }

    public class Paragraph : Node
    {
        internal readonly List<Node> Inlines = new List<Node>();
        internal Font MarkFont;

        public Paragraph(Document doc) { Runs = new RunCollection(this); }

        public ParagraphFormat ParagraphFormat { get; internal set; } = new ParagraphFormat();
        public RunCollection Runs { get; }
    }

    public class RunCollection
    {
        readonly Paragraph par;
        internal RunCollection(Paragraph par) { this.par = par; }

        public void Add(Run run) { par.Inlines.Add(run); }
        public Run this[int index] => par.Inlines.OfType<Run>().ElementAt(index);
    }

    public class Run : Node
    {
        public Run(Document doc) : this(doc, "") { }
        public Run(Document doc, string text) { Text = text; }

        public string Text { get; set; }
        public Font Font { get; internal set; } = new Font();
    }

    // Пишет в конец документа: текущий абзац - последний, записанный построителем
    public class DocumentBuilder
    {
        readonly Document doc;
        readonly List<Node> body;
        Paragraph cur;

        public DocumentBuilder(Document doc)
        {
            this.doc = doc;
            body = ((Section)doc.ChildNodes[doc.ChildNodes.Count - 1]).Body.ChildNodes;
            cur = body.OfType<Paragraph>().Last();
        }

        public Font Font { get; } = new Font();
        public ParagraphFormat ParagraphFormat => cur.ParagraphFormat;

        public void Write(string text)
        {
            cur.Inlines.Add(new Run(doc, text) { Font = Font.Clone() });
        }

        public void Writeln(string text)
        {
            Write(text);
            Writeln();
        }

        // Конец абзаца: следующий абзац наследует его формат
        public void Writeln()
        {
            cur.MarkFont = Font.Clone();
            var next = new Paragraph(doc) { ParagraphFormat = cur.ParagraphFormat.Clone() };
            body.Insert(body.IndexOf(cur) + 1, next);
            cur = next;
        }

        public void InsertBreak(BreakType breakType)
        {
            Write("\f");
        }

        public Drawing.Shape InsertImage(Image image)
        {
            var shape = new Drawing.Shape(image);
            cur.Inlines.Add(shape);
            return shape;
        }
    }
}

namespace Aspose.Words.Drawing
{
    // Рисунок в строке текста; HRef - ссылка, открываемая щелчком по рисунку
    public class Shape : Node
    {
        internal readonly byte[] Jpeg;
        internal readonly double Width, Height;

        internal Shape(Image image)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                Jpeg = ms.ToArray();
            }
            Width = image.Width * 72.0 / (image.HorizontalResolution > 0 ? image.HorizontalResolution : 96);
            Height = image.Height * 72.0 / (image.VerticalResolution > 0 ? image.VerticalResolution : 96);
        }

        public string HRef { get; set; }
    }
}

namespace Aspose.Words.Tables
{
    public enum CellMerge { None, First, Previous }
    public enum CellVerticalAlignment { Top, Center, Bottom }

    public class Table : Node
    {
        public Table(Document doc) { }
        public List<Row> Rows { get; } = new List<Row>();
    }

    public class Row : Node
    {
        public Row(Document doc) { }
        public RowFormat RowFormat { get; } = new RowFormat();
        public List<Cell> Cells { get; } = new List<Cell>();
    }

    public class Cell : Node
    {
        public Cell(Document doc) { }
        public CellFormat CellFormat { get; } = new CellFormat();
        public List<Paragraph> Paragraphs { get; } = new List<Paragraph>();
    }

    public class RowFormat
    {
        public double Height { get; set; }
        // строка-заголовок, повторяемая на каждой странице
        public bool HeadingFormat { get; set; }
        public BorderCollection Borders { get; } = new BorderCollection();
    }

    public class CellFormat
    {
        public double Width { get; set; }
        public CellVerticalAlignment VerticalAlignment { get; set; }
        public double LeftPadding { get; set; }
        public double RightPadding { get; set; }
        public TextOrientation Orientation { get; set; }
        public CellMerge HorizontalMerge { get; set; }
        public CellMerge VerticalMerge { get; set; }
        public BorderCollection Borders { get; } = new BorderCollection();
    }
}
