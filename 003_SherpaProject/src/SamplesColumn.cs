using System;
using System.Drawing;
using Aspose.Words;
using Font = System.Drawing.Font;

namespace SherpaProject
{
    class SamplesColumn
    {
        public enum PositionInHorMerge
        {
            FirstColumn = 0,
            NextColumn,
            NotInHorGroup
        }

        // Общие данные о столбце таблицы
        public bool IsFixed;

        // Реальные ширина одного столбца
        public double W1;

        // Данные о тексте по ширине шапки таблицы
        public double minW0_1;
        public double minH0_1;
        public string Txt0_1;
        public Font Font0_1;
        public bool FlagVertical0_1;

        // Взаиморасположение столбцов, входящих в одну группу
        public PositionInHorMerge PosInGroup;

        // Данные о тексте по совокупной ширине нескольких столбцов
        public double minW0_0;
        public double minH0_0;
        public string Txt0_0;
        public Font Font0_0;

        // Данные о "минимальных" с точки зрения заголовка и данных размерах ячейки
        public double minW1;
        public double minHdrH1;
        public double minMainH1;
        public string HdrTxt1;
        public Font HdrFont1;
        public string MainExampleTxt;
        public Font MainFont;
        public ParagraphAlignment MainAlignment;

        public SamplesColumn(Graphics g, bool _isFixed,
            string _HdrTxt1, Font _HdrFont1, string _MainExampleTxt, Font _MainFont, ParagraphAlignment _MainAlignment,
            string _Txt0_1, Font _Font0_1, bool _FlagVertical0_1,
            PositionInHorMerge _PosInGroup = PositionInHorMerge.NotInHorGroup, string _Txt0_0 = "", Font _Font0_0 = null)
        {
            IsFixed = _isFixed;

            // Для общего расчета точек, ниже которых не могут "свисать" ячейки других колонок
            HdrTxt1 = _HdrTxt1;
            HdrFont1 = _HdrFont1;
            MainExampleTxt = _MainExampleTxt;
            MainFont = _MainFont;
            MainAlignment = _MainAlignment;

            SizeF fSize = txtSize(HdrTxt1, HdrFont1, g);
            SizeF clSize = txtSize(MainExampleTxt, MainFont, g);
            minW1 = Math.Max(fSize.Width, clSize.Width);
            minHdrH1 = fSize.Height;
            minMainH1 = clSize.Height;

            W1 = minW1;

            // Для текста в верхней строке "двухуровневой головки" или "одинарной головки"
            // минимальная ширина потенциально может определятся текстом в эой ячейке
            Txt0_1 = _Txt0_1;
            Font0_1 = _Font0_1;
            FlagVertical0_1 = _FlagVertical0_1;
            fSize = txtSize(Txt0_1, Font0_1, g);
            if (FlagVertical0_1)
            {
                minW0_1 = fSize.Height;
                minH0_1 = fSize.Width;
            }
            else
            {
                minH0_1 = fSize.Height;
                minW0_1 = fSize.Width;
            }
            W1 = Math.Max(W1, minW0_1);
            
            PosInGroup = _PosInGroup;

            if (PosInGroup == PositionInHorMerge.FirstColumn)
            {
                // Текст для верхней "горизонтальной" ячейки, относящийся к нескольким колонкам
                Txt0_0 = _Txt0_0;
                Font0_0 = _Font0_0;
                fSize = txtSize(Txt0_0, Font0_0, g);
                minW0_0 = fSize.Width;
                minH0_0 = fSize.Height;
            }
            else
            {
                // Если текст шапки горизонтальный, то расчет ширины верхней ячейки в общей шапке происходит в классе группы колонок
                minW0_0 = 0;
                minH0_0 = 0;
            }
        }

        // Определение габаритов строки текста
        public static SizeF txtSize(string Txt, Font MyFont, Graphics g)
        {
            SizeF fRes;
            GraphicsUnit UnitOld;

            UnitOld = g.PageUnit;
            g.PageUnit = GraphicsUnit.Pixel;
            fRes = g.MeasureString(Txt, MyFont);
            g.PageUnit = UnitOld;
            // в миллиметрах: libgdiplus (Mono) не учитывает PageUnit в MeasureString
            return new SizeF(fRes.Width * 25.4f / g.DpiX, fRes.Height * 25.4f / g.DpiY);
        }
    }
}
