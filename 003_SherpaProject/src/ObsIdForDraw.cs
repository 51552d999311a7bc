using System.Drawing;

namespace SherpaProject
{
    internal class ObsIdForDraw
    {
        private const int hD = 0;
        private const int wD = 0;
        private const int hB = 0;
        private const int wB = 0;
        private textForDraw txt;
        private Point PointSymbolUpperRight;

        public ObsIdForDraw(textForDraw _txt, Point _PointSymbolUpperRight)
        {
            txt = _txt;
            PointSymbolUpperRight = _PointSymbolUpperRight;
        }

        public void Draw(Graphics Graphics, Brush Brush, textForDraw.BackgroundColor TxtBackground)
        {
            Point top_left;
            top_left = new Point(checked(PointSymbolUpperRight.X + wD), checked(PointSymbolUpperRight.Y - hD - hB - txt[Graphics].Height));
            txt.Draw(Graphics, Brush, top_left, TxtBackground);
        }
    }
}
