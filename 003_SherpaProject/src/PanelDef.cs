using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace SherpaProject
{
	internal class PARAMETER : KeyPar
	{
		public SherpaProject.NamePar Name;

		public SherpaProject.NumberPar Value;

		public PARAMETER(SherpaProject.GeoWKT ctrl)
		{
			if (Operators.CompareString(ctrl.ReadKey(), "PARAMETER", false) != 0)
			{
				ctrl.ErrIndx = ctrl.fIndx;
				return;
			}
			ctrl.fIndx = ctrl.fIndxNew;
			this.Name = new SherpaProject.NamePar(ctrl);
			if (ctrl.ErrIndx >= 0)
			{
				return;
			}
			ctrl.ReadDelimiter(false, true);
			if (ctrl.ErrIndx >= 0)
			{
				return;
			}
			this.Value = new SherpaProject.NumberPar(ctrl);
			if (ctrl.ErrIndx >= 0)
			{
				return;
			}
			ctrl.ReadDelimiter(true, false);
		}
	}
	internal class PanelDef
	{
		public Size PanelSize;

		public PointD PanelPosUp;

		public double Scale;

		private SherpaProject.CoordPar CoordDef;

		private double dpiX;

		private double dpiY;

		public double kPx2X;

		public double kPx2Y;

		public PanelDef(Size _PanelSize, PointD _PanelPosUp, double _Scale, double _dpiX, double _dpiY, SherpaProject.CoordPar _CoordDef)
		{
			this.PanelSize = _PanelSize;
			this.PanelPosUp = _PanelPosUp.Clone();
			this.dpiX = _dpiX;
			this.dpiY = _dpiY;
			this.CoordDef = _CoordDef;
			this.newScale(_Scale);
		}

		public SizeD pxlSize
		{
			get
			{
				return new SizeD(this.kPx2X, this.kPx2Y);
			}
		}

		[IndexerName("XY_PanelPxls")]
		public PointD this[Point IJpoint]
		{
			get
			{
				PointD pointD = new PointD(-999, -999);
				rRectangleD myRegion = this.MyRegion;
				pointD.x = myRegion.xLeft + (double)IJpoint.X * this.kPx2X;
				pointD.y = myRegion.yTop - (double)IJpoint.Y * this.kPx2Y;
				return pointD;
			}
		}

		public Point get_ij_PanelPxls(PointD XYpoint)
		{
			Point point = new Point(-999, -999);
			rRectangleD myRegion = this.MyRegion;
			if (XYpoint.x >= myRegion.xLeft && XYpoint.x <= myRegion.xRight)
			{
				point.X = checked((int)Math.Round((XYpoint.x - myRegion.xLeft) / this.kPx2X));
			}
			if (XYpoint.y >= myRegion.yBottom && XYpoint.y <= myRegion.yTop)
			{
				point.Y = checked((int)Math.Round((double)this.PanelSize.Height - (XYpoint.y - myRegion.yBottom) / this.kPx2Y));
			}
			return point;
		}

		public Point get_ij_PanelPxlsWithoutTranc(PointD XYpoint)
		{
			Point point = new Point(-999, -999);
			rRectangleD myRegion = this.MyRegion;
			point.X = checked((int)Math.Round((XYpoint.x - myRegion.xLeft) / this.kPx2X));
			point.Y = checked((int)Math.Round((double)this.PanelSize.Height - (XYpoint.y - myRegion.yBottom) / this.kPx2Y));
			return point;
		}

		public PointD xyCenter
		{
			get
			{
				return new PointD(this.PanelPosUp.x - (double)this.PanelSize.Width / 2 * this.kPx2X, this.PanelPosUp.y - (double)this.PanelSize.Height / 2 * this.kPx2Y);
			}
			set
			{
				this.PanelPosUp.x = value.x + (double)this.PanelSize.Width / 2 * this.kPx2X;
				this.PanelPosUp.y = value.y + (double)this.PanelSize.Height / 2 * this.kPx2Y;
			}
		}

		public rRectangleD MyRegion
		{
			get
			{
				PointD pointD = checked(new PointD(this.PanelPosUp.x - (double)(this.PanelSize.Width - 1) * this.kPx2X, this.PanelPosUp.y - (double)(this.PanelSize.Height - 1) * this.kPx2Y));
				return new rRectangleD(pointD.x, pointD.y, this.PanelPosUp.x - pointD.x, this.PanelPosUp.y - pointD.y);
			}
		}

		public Rectangle get_FillRegion(rRectangleD TargetRect)
		{
			PointD lowerLeft = checked(new PointD(this.PanelPosUp.x - (double)(this.PanelSize.Width - 1) * this.kPx2X, this.PanelPosUp.y - (double)(this.PanelSize.Height - 1) * this.kPx2Y));
			int left = checked((int)Math.Round(Math.Round((TargetRect.xLeft - lowerLeft.x) / this.kPx2X)));
			int right = checked((int)Math.Round(Math.Round((TargetRect.xRight - lowerLeft.x) / this.kPx2X)));
			int top = checked((int)Math.Round(Math.Round((TargetRect.yTop - lowerLeft.y) / this.kPx2Y)));
			int bottom = checked((int)Math.Round(Math.Round((TargetRect.yBottom - lowerLeft.y) / this.kPx2Y)));
			int width = Math.Max(0, checked(right - left + 1));
			int height = Math.Max(0, checked(top - bottom + 1));
			return new Rectangle(left, checked(this.PanelSize.Height - top - 1), width, height);
		}

		public rRectangleD get_TagRegion(Rectangle PanelArea)
		{
			PointD lowerLeft = checked(new PointD(this.PanelPosUp.x - (double)(this.PanelSize.Width - 1) * this.kPx2X, this.PanelPosUp.y - (double)(this.PanelSize.Height - 1) * this.kPx2Y));
			double x = lowerLeft.x + (double)PanelArea.X * this.kPx2X;
			double width = (double)checked(PanelArea.Width - 1) * this.kPx2X;
			double y = lowerLeft.y + (double)checked(this.PanelSize.Height - (PanelArea.Y + PanelArea.Height)) * this.kPx2Y;
			double height = (double)checked(PanelArea.Height - 1) * this.kPx2Y;
			return new rRectangleD(x, y, width, height);
		}

		public void newScale(double _Scale)
		{
			this.Scale = _Scale;
			this.kPx2X = 0.0254 / (this.dpiX * this.Scale * this.CoordDef.x2m);
			this.kPx2Y = 0.0254 / (this.dpiY * this.Scale * this.CoordDef.y2m);
		}
	}
}
