// Класс, содержащий некоторые стандартные метрики шрифтов
// Все размеры - в мм

using System.Drawing;

namespace SherpaProject
{
    // Измеряет размеры шрифта и размеры текста по данному тексту, измеренному в данном контексте
    // Returns a size proportional to the font.
    internal class FontMetrics
    {
        // Все эти размеры, характерные для данного шрифта, определяем в мм
        public float emHeight_mm;
        public float Ascent_mm;
        public float Descent_mm;
        public float LineSpacing_mm;
        public float CellHeight_mm;
        public float InternalLeading_mm;
        public float ExternalLeading_mm;

        // Размер шрифта и смещения для maths-строк
        public float SubSupHeight_mm;
        public float SupPos_mm;
        public float SubPos_mm;


        public FontMetrics(Font Font)
        {
            int emHeightMetric, CellAsc, CellDesc, LineSpMetric, CellHeightMetric, IntLeadMetric;
            FontFamily MyFamily = Font.FontFamily;
            FontStyle MyStyle = Font.Style;

            // Получаем величины выбранного стиля шрифтов семейства MyFamily
            emHeightMetric = MyFamily.GetEmHeight(MyStyle);     // "кегель" шрифта
            CellAsc = MyFamily.GetCellAscent(MyStyle);          // "верхний кегль" шрифта
            CellDesc = MyFamily.GetCellDescent(MyStyle);        // "нижний кегль" шрифта
            LineSpMetric = MyFamily.GetLineSpacing(MyStyle);    // расстояние между базовыми линиями соседних строк
            CellHeightMetric = checked(CellAsc + CellDesc);     // высота выбранного стиля данного семейства шрифтов
            IntLeadMetric = checked(CellHeightMetric - emHeightMetric);  // Визуально выделенная полоска вверху букв обычной строки

            // external leading and LineSpacing are contains in "notes" section of GetLineSpacing documentation
            int ExtLeadMetric = checked(LineSpMetric - CellHeightMetric);

            // Переводим все эти размеры в мм

            emHeight_mm = (float)(Font.SizeInPoints / 72f * 25.4d);
            float Point_mm;
            Point_mm = emHeight_mm / emHeightMetric;

            Ascent_mm = CellAsc * Point_mm;
            Descent_mm = CellDesc * Point_mm;
            LineSpacing_mm = LineSpMetric * Point_mm;
            CellHeight_mm = CellHeightMetric * Point_mm;
            InternalLeading_mm = IntLeadMetric * Point_mm;
            ExternalLeading_mm = ExtLeadMetric * Point_mm;

            // Математические строки
            // ---------------------
            // Размер скобок, обозначающих математическую строку
            //
            // Высоту (кегль) скобок примем х от высоты зоны основной части текста
            float AscentWithoutLead = Ascent_mm - InternalLeading_mm;
            float x = 0.60f;

            SubSupHeight_mm = emHeight_mm * x;

            SubPos_mm = 0 - AscentWithoutLead * x / 2;              // - это расстояние от базового уровня до нижних разъёмов
            SupPos_mm = AscentWithoutLead - AscentWithoutLead * x / 2;  // Расстояние от базового уровня до верхних разъёмов
        }

        public float DescentPlus_mm
        {
            get { return Descent_mm + ExternalLeading_mm; }
        }

        public float SubSup_emHeight
        {
            // Высота шрифта maths-строк в пунктах
            get { return (float)(SubSupHeight_mm / 25.4d * 72d); }
        }
    }
}
