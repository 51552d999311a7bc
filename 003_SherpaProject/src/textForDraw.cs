using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing;

namespace SherpaProject
{
    internal class textForDraw
    {
        private string Txt;
        private FontWithFontMetrics MyFont;

        public enum BackgroundColor
        {
            None,
            Yellow,
            LightPink,
            LightGreen
        }

        public textForDraw(string _Txt, FontWithFontMetrics _MyFont)
        {
            Txt = _Txt;
            MyFont = _MyFont;
        }

        [IndexerName("TextSize")]
        public Size this[Graphics G]  // G - контекст, в котором измеряется длина строки 
        {
            get
            {
                SizeF MeasSpace = G.MeasureString(Txt, MyFont.MyFont);
                return checked(new Size((int)Math.Round(Math.Round((double)MeasSpace.Width)), (int)Math.Round(Math.Round((double)MeasSpace.Height))));
            }
        }

        public void Draw(Graphics Graphics, Brush Brush, Point UpperLeftTxtPoint, BackgroundColor BackGround = BackgroundColor.Yellow)
        {
            if (BackGround != BackgroundColor.None)
            {
                SolidBrush MySolidBrush;
                Rectangle BGRect = new Rectangle(UpperLeftTxtPoint, this[Graphics]);
                switch (BackGround)
                {
                    case BackgroundColor.Yellow:
                        MySolidBrush = new SolidBrush(Color.Yellow);
                        break;
                    case BackgroundColor.LightPink:
                        MySolidBrush = new SolidBrush(Color.LightPink);
                        break;
                    case BackgroundColor.LightGreen:
                        MySolidBrush = new SolidBrush(Color.LightGreen);
                        break;
                    default:
                        MySolidBrush = new SolidBrush(Color.White);
                        break;
                }

                Graphics.FillRectangle(MySolidBrush, BGRect);
                Graphics.DrawRectangle(Pens.Black, BGRect);
                MySolidBrush.Dispose();
            }

            PointF UpperLeftPointF = new PointF(UpperLeftTxtPoint.X, UpperLeftTxtPoint.Y);
            Graphics.DrawString(Txt, MyFont.MyFont, Brush, UpperLeftPointF);
        }
    }
}
