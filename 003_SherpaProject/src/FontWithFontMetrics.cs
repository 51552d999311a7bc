// Класс, содержащий параметры шрифтов с их метриками

using System.Drawing;

namespace SherpaProject
{
    internal class FontWithFontMetrics
    {
        // Общие параметры выводимого текста
        internal Font MyFont;
        internal FontMetrics Metrics;

        public FontWithFontMetrics(Font _MyFont)
        {
            // Ввод параметров конструктора класса
            // --------------------------------------------
            this.MyFont = _MyFont;

            // Вычисление метрик заданного шрифта
            // ----------------------------------
            Metrics = new FontMetrics(MyFont);
        }
    }
}
