using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Aspose.Words;
using Aspose.Words.Tables;
using Microsoft.VisualBasic.CompilerServices;
using System.Linq;
using Font = System.Drawing.Font;

namespace SherpaProject
{
    class SamplesWordDoc : WordReport
    {
        const double LetfRightBorders = 1.0;
        List<SamplesColumn> Columns;
        List<ColumnGr> ColumnGroups;
        double H0_0, H0_1, H1;

        // Для формирования текста ячейки
        Table tb1;
        Cell cl;
        string Txt;
        bool FlagVertical;
        Font Font;
        CellMerge H_Merge;
        CellMerge V_Merge;

        public SamplesWordDoc(string _docPath) : base(_docPath)
        {
            Columns = new List<SamplesColumn>();
            ColumnGroups = new List<ColumnGr>();
        }

        public void StartCreateTable()
        {
            Paragraph Par;
            Table tb0;
            int iRow, iClmn;
            Row Rw;

            tb0 = new Table(Doc);

            for (iRow = 0; iRow <= 1; iRow++)
            {
                if (iRow == 0)
                {
                    Rw = new Row(Doc) {RowFormat = {Height = H0_0 / pt2mm}};
                }
                else
                {
                    Rw = new Row(Doc) {RowFormat = {Height = H0_1 / pt2mm}};
                }
                Rw.RowFormat.Borders.LineWidth = LetfRightBorders;
                for (iClmn = 0; iClmn <= Columns.Count - 1; iClmn++)
                {
                    CreateHdrCell(iRow, Columns[iClmn]);
                    Rw.Cells.Add(cl);
                }
                tb0.Rows.Add(Rw);
            }
            Bd.ChildNodes.Add(tb0);
            Par = new Paragraph(Doc);
            Par.ParagraphFormat.ClearFormatting();
            Par.Runs.Add(new Run(Doc, "-"));
            Par.Runs[0].Font.Size = 1.0;
            Bd.ChildNodes.Add(Par);

            // Строка заголовков для таблицы проб
            tb1 = new Table(Doc);
            Rw = new Row(Doc) {RowFormat = {Height = H1 / pt2mm}};
            Rw.RowFormat.Borders.LineWidth = LetfRightBorders;
            for (iClmn = 0; iClmn <= Columns.Count - 1; iClmn++)
            {
                CreateHdrCell1(Columns[iClmn]);
                Rw.Cells.Add(cl);
            }
            tb1.Rows.Add(Rw);
            Bd.ChildNodes.Add(tb1);
        }


        public void FinishCreateTable()
        {
            tb1.Rows[0].RowFormat.HeadingFormat = true;
        }

        public void AddMainRow(List<string> txtRow)
        {
            int iClmn;
            Row Rw;

            Rw = new Row(Doc) {RowFormat = {Height = H1 / pt2mm}};
            Rw.RowFormat.Borders.LineWidth = LetfRightBorders;
            for (iClmn = 0; iClmn <= Columns.Count - 1; iClmn++)
            {
                string s = "";
                if (txtRow.Count > iClmn)
                {
                    s = txtRow[iClmn];
                }
                CreateCell1(Columns[iClmn], s);
                Rw.Cells.Add(cl);
            }
            tb1.Rows.Add(Rw);
        }

        public void AddColumn(SamplesColumn newColumn)
        {
            Columns.Add(newColumn);
        }

        void CreateHdrCell(int iRow, SamplesColumn Clmn)
        {
            cl = new Cell(Doc) { CellFormat = { Width = Clmn.W1 / pt2mm, VerticalAlignment = CellVerticalAlignment.Center } };

            Txt = "";
            FlagVertical = false;
            Font = null;
            H_Merge = CellMerge.None;
            V_Merge = CellMerge.None;
            if (iRow == 0)
            {
                if (Clmn.PosInGroup == SamplesColumn.PositionInHorMerge.NotInHorGroup)
                {
                    Txt = Clmn.Txt0_1;
                    FlagVertical = Clmn.FlagVertical0_1;
                    Font = Clmn.Font0_1;
                    V_Merge = CellMerge.First;
                }
                else
                {
                    if (Clmn.PosInGroup == SamplesColumn.PositionInHorMerge.FirstColumn)
                    {
                        // Для общего текста (шапка к нескольким столбцам)
                        Txt = Clmn.Txt0_0;
                        Font = Clmn.Font0_0;
                        H_Merge = CellMerge.First;
                    }
                    else
                    {
                        H_Merge = CellMerge.Previous;
                    }
                }
            }
            else
            {
                if (Clmn.PosInGroup == SamplesColumn.PositionInHorMerge.NotInHorGroup)
                {
                    V_Merge = CellMerge.Previous;
                }
                else
                {
                    Txt = Clmn.Txt0_1;
                    FlagVertical = Clmn.FlagVertical0_1;
                    Font = Clmn.Font0_1;
                }
            }
            FillCell(ParagraphAlignment.Center);
        }

        void CreateHdrCell1(SamplesColumn Clmn)
        {
            cl = new Cell(Doc) { CellFormat = { Width = Clmn.W1 / pt2mm, VerticalAlignment = CellVerticalAlignment.Center } };

            Txt = "";
            FlagVertical = false;
            Font = null;
            H_Merge = CellMerge.None;
            V_Merge = CellMerge.None;

            Txt = Clmn.HdrTxt1;
            Font =Clmn.HdrFont1;

            FillCell(ParagraphAlignment.Center);
        }

        void CreateCell1(SamplesColumn Clmn, string CellTxt)
        {
            cl = new Cell(Doc);
            cl.CellFormat.Width = Clmn.W1 / pt2mm;
            cl.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
            if (Clmn.MainAlignment != ParagraphAlignment.Center)
            {
                cl.CellFormat.LeftPadding = 72.0 / 25.4; // 1 мм        
                cl.CellFormat.RightPadding = 72.0 / 25.4; // 1 мм        
            }
            cl.CellFormat.Borders.LineWidth = LetfRightBorders;

            Txt = CellTxt;
            FlagVertical = false;
            Font = null;
            H_Merge = CellMerge.None;
            V_Merge = CellMerge.None;

            Font = Clmn.MainFont;
            FillCell(Clmn.MainAlignment);
        }

        void FillCell(ParagraphAlignment Alignment)
        {

            Txt = Strings.Trim(Txt);
            if (Operators.CompareString(Txt, "", false) != 0 && Font != null)
            {
                string FntName;
                bool FntBold;
                bool FntItalic;
                double FntSize;
                FntName = Font.Name;
                FntBold = Font.Bold;
                FntItalic = Font.Italic;
                FntSize = Font.SizeInPoints;
                string[] TxtPart;
                int i;
                TxtPart = Strings.Split(Txt, "\r\n", -1, CompareMethod.Binary);
                for (i = 0; i <= TxtPart.Count() - 1; i++)
                {
                    cl.Paragraphs.Add(new Paragraph(Doc));
                    cl.Paragraphs[i].Runs.Add(new Run(Doc));
                    cl.Paragraphs[i].Runs[0].Text = TxtPart[i];
                    cl.Paragraphs[i].ParagraphFormat.ClearFormatting();
                    cl.Paragraphs[i].ParagraphFormat.Alignment = Alignment;
                    cl.Paragraphs[i].Runs[0].Font.Size = FntSize;
                    cl.Paragraphs[i].Runs[0].Font.Name = FntName;
                    cl.Paragraphs[i].Runs[0].Font.Bold = FntBold;
                    cl.Paragraphs[i].Runs[0].Font.Italic = FntItalic;
                }
            }
            if (FlagVertical)
            {
                cl.CellFormat.Orientation = TextOrientation.Upward;
            }
            cl.CellFormat.HorizontalMerge = H_Merge;
            cl.CellFormat.VerticalMerge = V_Merge;
        }


        // *************** 
        // Задание всех столбцов таблицы
        public void StartColumns(List<string> SampleTypes, Graphics g)
        {
            Font NormalFnt = new Font("Calibri", 9);
           Font Fnt9Normal = new Font("Calibri", 9);
            Font Fnt9Bold = new Font("Calibri", 9, FontStyle.Bold);
            Font myFnt = new Font("Calibri", 9);
           AddColumn(new SamplesColumn(g, true, "1", NormalFnt, "99999", myFnt, ParagraphAlignment.Center, "№ п/п", Fnt9Normal, true));
            AddColumn(new SamplesColumn(g, true, "2", NormalFnt, "999999", Fnt9Bold, ParagraphAlignment.Center, "№ т.н.", Fnt9Normal, true));
            AddColumn(new SamplesColumn(g, true, "3", NormalFnt, "999999", Fnt9Bold, ParagraphAlignment.Center, "Номер маршрута", Fnt9Normal, true));
            AddColumn(new SamplesColumn(g, true, "4", NormalFnt, "Иванов Сергей", myFnt, ParagraphAlignment.Center, "Автор", Fnt9Normal, false));
            AddColumn(new SamplesColumn(g, true, "5", NormalFnt, "999999/99", Fnt9Bold, ParagraphAlignment.Center, "Номер\r\nпробы", Fnt9Normal, false));

            AddColumn(new SamplesColumn(g, true, "6", NormalFnt, "100_ 59_ 59.9_", myFnt, ParagraphAlignment.Left, "широта", Fnt9Normal, false, SamplesColumn.PositionInHorMerge.FirstColumn, "Координаты", Fnt9Normal));
            AddColumn(new SamplesColumn(g, true, "7", NormalFnt, "100_ 59_ 59.9_", myFnt, ParagraphAlignment.Left, "долгота", Fnt9Normal, false, SamplesColumn.PositionInHorMerge.NextColumn));

            AddColumn(new SamplesColumn(g, false, "8", NormalFnt, "Песчаник мелкозернистый с прослоями фигни", myFnt, ParagraphAlignment.Left, "полевое", Fnt9Normal, false, SamplesColumn.PositionInHorMerge.FirstColumn, "Определение породы", Fnt9Normal));
            AddColumn(new SamplesColumn(g, false, "9", NormalFnt, "Песчаник мелкозернистый с прослоями фигни", myFnt, ParagraphAlignment.Left, "окончательное", Fnt9Normal, false, SamplesColumn.PositionInHorMerge.NextColumn));

            AddColumn(new SamplesColumn(g, true, "10", NormalFnt, "990000.00", myFnt, ParagraphAlignment.Right, "от", Fnt9Normal, false, SamplesColumn.PositionInHorMerge.FirstColumn, "Интервал опробо-\r\nбования (м)", Fnt9Normal));
            AddColumn(new SamplesColumn(g, true, "11", NormalFnt, "990000.00", myFnt, ParagraphAlignment.Right, "до", Fnt9Normal, false, SamplesColumn.PositionInHorMerge.NextColumn));
            var i = 12;
            for (int j = 0; j <= SampleTypes.Count - 1; j++)
            {
                if (j == 0)
                {
                    AddColumn(new SamplesColumn(g, true, Strings.Trim(Conversion.Str(j + i)), NormalFnt, "x", Fnt9Bold, ParagraphAlignment.Center, SampleTypes[j], Fnt9Normal, true, SamplesColumn.PositionInHorMerge.FirstColumn, "Вид проб\r\n(назначение образца)", Fnt9Normal));
                }
                else
                {
                    AddColumn(new SamplesColumn(g, true, Strings.Trim(Conversion.Str(j + i)), NormalFnt, "x", Fnt9Bold, ParagraphAlignment.Center, SampleTypes[j], Fnt9Normal, true, SamplesColumn.PositionInHorMerge.NextColumn));
                }
            }


            
        }

        // ***************
        // Задание групп столбцов в "горизонтальных группах",
        // для которых задан текст "шапки" к нескольким столбцам
        // Формируется список групп столбцов - ColumnGroups
        public void CreateGroups()
        {
            int iClmn, iMax;
            iClmn = -1;
            while (iClmn < Columns.Count - 1)
            {
                iMax = iClmn + 1;
                iClmn = iMax;
                if (Columns[iMax].PosInGroup == SamplesColumn.PositionInHorMerge.FirstColumn)
                {
                    for (int j = iMax + 1; j <= Columns.Count - 1; j++)
                    {
                        if (Columns[j].PosInGroup != SamplesColumn.PositionInHorMerge.NextColumn) break;
                        iMax = j;
                    }
                    ColumnGroups.Add(new ColumnGr(iClmn, iMax));
                }
            }
        }


        // ***************
        // Расчет холщин и ширин всех ячеек
        // Если есть свободное место, то увеличиваем ширины не фиксированных колонок
        public bool CalculateWH(double wPage)
        {
            double dWidth;
            double clW;
            int i;
            int j;
            int k;
            double clW_add;
            int iMin;
            int iMax;
            int j4;

            // **********************
            // Корректировка ширины первой колонки в "горизонтальных группах"
            // колонку расширяем до требуемой ширины
            H0_1 = 0;
            H0_0 = 0;
            foreach (ColumnGr Grp in ColumnGroups)
            {
                iMin = Grp.iGrBeg;
                iMax = Grp.iGrEnd;
                H0_0 = Math.Max(H0_0, Columns[iMin].minH0_0);
                clW = 0;
                for (j = iMin; j <= iMax; j++)
                {
                    H0_1 = Math.Max(H0_1, Columns[j].minH0_1);
                    clW += Columns[j].W1;
                }
                if (clW < Columns[iMin].minW0_0)
                {
                    clW_add = (Columns[iMin].minW0_0 - clW) / (iMax - iMin + 1);
                    for(j4 = iMin; j4<=iMax; j4++)
                    {
                        Columns[j4].W1 += clW_add;
                    }
                }
            }

            // Для горизонтальных группа находим общее значение верхней строки шапки
            dWidth = H0_0 + H0_1;
            // для отдельчных групп находим максимальные высоты текста по верхней и нижней строке в одной
            for (k = 0; k <= Columns.Count - 1; k++)
            {
                if (Columns[k].PosInGroup == SamplesColumn.PositionInHorMerge.NotInHorGroup)
                {
                    dWidth = Math.Max(dWidth, Columns[k].minH0_1);
                }
            }
            // Окончательная максимальная высота шапки
            H0_0 = dWidth - H0_1;

            // **************
            // Вычисление "лишнего и не хватающего" места
            clW = 0;
            for (k = 0; k <= Columns.Count - 1; k++)
            {
                clW += Columns[k].W1;
            }

            dWidth = wPage - clW;
            if (dWidth < 0)
            {
                return false;
            }

            if (dWidth > 0)
            {
                // Если "лишнее"

                // Сначала находим число "нефиксированных" колонок и их ширину
                List<int> noFixed = new List<int>();
                for (k = 0; k <= Columns.Count - 1; k++)
                {
                    if (!Columns[k].IsFixed)
                    {
                        noFixed.Add(k);
                    }
                }
                if (noFixed.Count > 0)
                {
                    // Если есть "нефиксированные"
                    dWidth /= noFixed.Count;
                    // "Лишнее" делим между ними поровну
                    for (i = 0; i <= noFixed.Count - 1; i++)
                    {
                        Columns[noFixed[i]].W1 += dWidth;
                    }
                }
            }

            H1 = 0;
            for (k = 0; k <= Columns.Count - 1; k++)
            {
                H1 = Math.Max(H1, Columns[k].minHdrH1);
            }

            return true;
        }
    }

   
}
