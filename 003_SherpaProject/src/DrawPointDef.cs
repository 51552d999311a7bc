using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing;
using System.IO;

namespace SherpaProject
{
    internal abstract class DrawPointDef
    {
        public abstract void DrawPoint(Graphics Graphics, PanelDef Screen, ObsPoint OutPoint);
        public abstract void Clear();
        public abstract void PutDef(TextWriter Wrt);
        public abstract string GetDef(TextReader Rdr, string IconsPath, int StyleZoomFactor);
        public abstract Point UpperRight(PanelDef Screen, ObsPoint OutPoint);
    }

    internal partial class IconPointDef : DrawPointDef
    {
        public Icon IconImage;
        public Size TagSize;
        public int TagShiftX;
        public int TagShiftY;
        public string IconName;

        public override void Clear()
        {
            if (IconImage != null)
            {
                IconImage.Dispose();
                IconImage = null;
            }
        }

        public override void PutDef(TextWriter Wrt)
        {
            Wrt.WriteLine("Type=IconPoint");
            Wrt.WriteLine("Icon=" + Strings.Trim(IconName));
            Wrt.WriteLine("TagW=" + Strings.Trim(Conversions.ToString(TagSize.Width)));
            Wrt.WriteLine("TagH=" + Strings.Trim(Conversions.ToString(TagSize.Height)));
            Wrt.WriteLine("ShiftX=" + Strings.Trim(Conversions.ToString(TagShiftX)));
            Wrt.WriteLine("ShiftY=" + Strings.Trim(Conversions.ToString(TagShiftY)));
        }

        public override string GetDef(TextReader Rdr, string IconsPath, int StyleZoomFactor)
        {
            string ErrorTxt;
            string Name = "";
            int W = 0, H = 0;

            Clear();
            // Icon=<файл иконки в папке IconsPath>
            ErrorTxt = sRdr.Read_Name_Value(Rdr, ref Name, ref IconName, "Icon", true, true);
            if (Operators.CompareString(ErrorTxt, "", false) != 0) return ErrorTxt;
            ErrorTxt = sRdr.ReadIntValue(Rdr, "TagW", ref W, false);
            if (Operators.CompareString(ErrorTxt, "", false) != 0) return ErrorTxt;
            ErrorTxt = sRdr.ReadIntValue(Rdr, "TagH", ref H, false);
            if (Operators.CompareString(ErrorTxt, "", false) != 0) return ErrorTxt;
            ErrorTxt = sRdr.ReadIntValue(Rdr, "ShiftX", ref TagShiftX, false);
            if (Operators.CompareString(ErrorTxt, "", false) != 0) return ErrorTxt;
            ErrorTxt = sRdr.ReadIntValue(Rdr, "ShiftY", ref TagShiftY, false);
            if (Operators.CompareString(ErrorTxt, "", false) != 0) return ErrorTxt;

            string IconPath = IconsPath + "\\" + IconName;
            if (!File.Exists(IconPath)) return "Не найден файл иконки " + IconPath;
            try
            {
                IconImage = new Icon(IconPath);
            }
            catch (Exception)
            {
                return "Ошибка в файле иконки " + IconPath;
            }
            TagSize = new Size(checked(W * StyleZoomFactor), checked(H * StyleZoomFactor));
            TagShiftX = checked(TagShiftX * StyleZoomFactor);
            TagShiftY = checked(TagShiftY * StyleZoomFactor);
            return "";
        }

        public override void DrawPoint(Graphics Graphics, PanelDef Screen, ObsPoint OutPoint)
        {
            if (IconImage != null)
            {
                if (TagSize.Width > 1 && TagSize.Height > 1)
                {
                    Point pP;
                    Rectangle DstRect;

                    pP = Screen.get_ij_PanelPxlsWithoutTranc(OutPoint); // Центр pP - в пикселах
                    pP.X = (int)Math.Round(pP.X - (TagSize.Width / 2d + TagShiftX));
                    pP.Y = (int)Math.Round(pP.Y - (TagSize.Height / 2d + TagShiftY));
                    DstRect = new Rectangle(pP, TagSize);
                    Graphics.DrawIcon(IconImage, DstRect);
                }
            }
        }

        public override Point UpperRight(PanelDef Screen, ObsPoint OutPoint)
        {
            Point pTxt = Screen.get_ij_PanelPxlsWithoutTranc(OutPoint);    // Центр pTxt - в пикселах
            pTxt.X = (int)Math.Round(pTxt.X + (TagSize.Width / 2d - TagShiftX));
            pTxt.Y = (int)Math.Round(pTxt.Y - (TagSize.Height / 2d + TagShiftY));
            return pTxt;
        }
    }

    internal class CirclePointDef : DrawPointDef
    {
        public int R;
        public Pen rPen;

        public CirclePointDef()
        {
            this.R = 0;
            this.rPen = null;
        }

        public CirclePointDef(int MyR, Pen MyrPen)
        {
            this.R = MyR;
            this.rPen = MyrPen;
        }

        public override void Clear()
        {
            if (this.rPen != null)
            {
                this.rPen.Dispose();
                this.rPen = null;
            }
            this.R = 0;
        }

        public override void PutDef(TextWriter Wrt)
        {
            Wrt.WriteLine("Type=CirclePoint");
            sRdr.PutPen(Wrt, rPen);
            Wrt.WriteLine("R=" + Strings.Trim(Conversion.Str(R)));
        }

        public override string GetDef(TextReader Rdr, string IconsPath, int StyleZoomFactor)
        {
            string ErrorTxt;
            object GetObj;

            Clear();
            // rPen = "",PenDash = "",PenColor = 123 123 123,10,0,0"
            GetObj = sRdr.GetPen(Rdr, StyleZoomFactor);
            if (GetObj == null)
            {
                return "Ошибка в задании значения rPen";
            }
            this.rPen = (Pen)GetObj;

            // R=<int>
            ErrorTxt = sRdr.ReadIntValue(Rdr, "R", ref this.R, false);       // Radius in pxls
            if (Operators.CompareString(ErrorTxt, "", false) != 0)
            {
                return ErrorTxt;
            }

            this.R = checked(this.R * StyleZoomFactor);
            return "";
        }

        public override void DrawPoint(Graphics Graphics, PanelDef Screen, ObsPoint OutPoint)
        {
            if ((this.R > 0) && (this.rPen != null))
            {
                Point pP;
                Rectangle DstRect;

                pP = Screen.get_ij_PanelPxlsWithoutTranc(OutPoint); // Центр pP - в пикселах
                pP.X = pP.X - this.R;
                pP.Y = pP.Y - this.R;
                DstRect = new Rectangle(pP, new Size(checked(this.R * 2), checked(this.R * 2)));
                Graphics.DrawEllipse(rPen, DstRect);
            }
        }

        public override Point UpperRight(PanelDef Screen, ObsPoint OutPoint)
        {
            Point pTxt = Screen.get_ij_PanelPxlsWithoutTranc(OutPoint);    // Центр pTxt - в (i,j)PanelPxlsWithoutTranc
            pTxt.X = (int)Math.Round(pTxt.X + (R / 2d));
            pTxt.Y = (int)Math.Round(pTxt.Y - (R / 2d));
            return pTxt;
        }
    }
}
