namespace Sherpa
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;

    internal class PanelDef
    {
        public Size PanelSize;
        public PointD PanelPosUp;
        public double Scale;
        private CoordPar CoordDef;
        private double dpiX;
        private double dpiY;
        public double kPx2X;
        public double kPx2Y;

        public Sherpa.rRectangleD MyRegion
        {
            get
            {
                Sherpa.PointD ptDn = new Sherpa.PointD(this.PanelPosUp.x - (double) ((this.PanelSize.Width - 1) * this.kPx2X), checked(this.PanelPosUp.y - (double) ((this.PanelSize.Height - 1) * this.kPx2Y)));
                return new Sherpa.rRectangleD(ptDn.x, ptDn.y, this.PanelPosUp.x - ptDn.x, this.PanelPosUp.y - ptDn.y);
            }
        }

        [SpecialName]
        public Rectangle get_FillRegion(rRectangleD TargetRect)
        {
            PointD ptDn = new PointD(this.PanelPosUp.x - (double) ((this.PanelSize.Width - 1) * this.kPx2X), checked(this.PanelPosUp.y - (double) ((this.PanelSize.Height - 1) * this.kPx2Y)));
            int num = checked((int) Math.Round(Math.Round((double) ((TargetRect.xLeft - ptDn.x) / this.kPx2X))));
            int num2 = checked((int) Math.Round(Math.Round((double) ((TargetRect.xRight - ptDn.x) / this.kPx2X))));
            int num3 = checked((int) Math.Round(Math.Round((double) ((TargetRect.yTop - ptDn.y) / this.kPx2Y))));
            int num4 = checked((int) Math.Round(Math.Round((double) ((TargetRect.yBottom - ptDn.y) / this.kPx2Y))));
            int num5 = Math.Max(0, checked((int) (num2 - num + 1)));
            int num6 = Math.Max(0, checked((int) (num3 - num4 + 1)));
            return new Rectangle(num, checked((int) (this.PanelSize.Height - num3 - 1)), num5, num6);
        }

        [SpecialName]
        public Point get_ij_PanelPxls(PointD XYpoint)
        {
            Point point = new Point(-999, -999);
            Sherpa.rRectangleD myRegion = this.MyRegion;
            if ((XYpoint.x >= myRegion.xLeft) && (XYpoint.x <= myRegion.xRight))
            {
                point.X = checked((int) Math.Round((double) ((XYpoint.x - myRegion.xLeft) / this.kPx2X)));
            }
            if ((XYpoint.y >= myRegion.yBottom) && (XYpoint.y <= myRegion.yTop))
            {
                double height = this.PanelSize.Height;
                double kPx2Y = this.kPx2Y;
                double yBottom = myRegion.yBottom;
                point.Y = checked((int) Math.Round((double) (height - ((XYpoint.y - yBottom) / kPx2Y))));
            }
            return point;
        }

        [SpecialName]
        public Point get_ij_PanelPxlsWithoutTranc(PointD XYpoint)
        {
            Point point = new Point(-999, -999);
            Sherpa.rRectangleD myRegion = this.MyRegion;
            double xLeft = myRegion.xLeft;
            double kPx2X = this.kPx2X;
            point.X = checked((int) Math.Round((double) ((XYpoint.x - xLeft) / kPx2X)));
            double height = this.PanelSize.Height;
            double kPx2Y = this.kPx2Y;
            double yBottom = myRegion.yBottom;
            point.Y = checked((int) Math.Round((double) (height - ((XYpoint.y - yBottom) / kPx2Y))));
            return point;
        }

        [IndexerName("XY_PanelPxls")]
        public PointD this[Point IJpoint]
        {
            get
            {
                PointD xy = new PointD(-999.0, -999.0);
                Sherpa.rRectangleD myRegion = this.MyRegion;
                xy.x = myRegion.xLeft + (IJpoint.X * this.kPx2X);
                xy.y = myRegion.yTop - (IJpoint.Y * this.kPx2Y);
                return xy;
            }
        }

        public SizeD pxlSize
        {
            get
            {
                return new SizeD(this.kPx2X, this.kPx2Y);
            }
        }

        public PointD xyCenter
        {
            get
            {
                return new PointD(this.PanelPosUp.x - ((((double) this.PanelSize.Width) / 2.0) * this.kPx2X), this.PanelPosUp.y - ((((double) this.PanelSize.Height) / 2.0) * this.kPx2Y));
            }
            set
            {
                this.PanelPosUp.x = value.x + ((((double) this.PanelSize.Width) / 2.0) * this.kPx2X);
                this.PanelPosUp.y = value.y + ((((double) this.PanelSize.Height) / 2.0) * this.kPx2Y);
            }
        }

        [SpecialName]
        public Sherpa.rRectangleD get_TagRegion(Rectangle PanelArea)
        {
            PointD ptDn = new PointD(this.PanelPosUp.x - (double) ((this.PanelSize.Width - 1) * this.kPx2X), this.PanelPosUp.y - (double) ((this.PanelSize.Height - 1) * this.kPx2Y));
            double xLeft = ptDn.x + (PanelArea.X * this.kPx2X);
            double width = checked(PanelArea.Width - 1) * this.kPx2X;
            double yBottom = ptDn.y + (checked(this.PanelSize.Height - (PanelArea.Y + PanelArea.Height)) * this.kPx2Y);
            double height = checked(PanelArea.Height - 1) * this.kPx2Y;
            return new rRectangleD(xLeft, yBottom, width, height);
        }

        public void newScale(double _Scale)
        {
            this.Scale = _Scale;
            this.kPx2X = 0.0254 / (this.dpiX * this.Scale * this.CoordDef.x2m);
            this.kPx2Y = 0.0254 / (this.dpiY * this.Scale * this.CoordDef.y2m);
        }
    }
}
