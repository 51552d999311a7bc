using Microsoft.VisualBasic.CompilerServices;

namespace SherpaProject
{
	internal class PRIMEM : KeyPar
	{
		public SherpaProject.NamePar Name;

		public SherpaProject.NumberPar Longitude;

		public SherpaProject.AUTHORITY Authority;

		public PRIMEM(SherpaProject.GeoWKT ctrl)
		{
			if (Operators.CompareString(ctrl.ReadKey(), "PRIMEM", false) != 0)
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
			this.Longitude = new SherpaProject.NumberPar(ctrl);
			if (ctrl.ErrIndx >= 0)
			{
				return;
			}
			bool flag = ctrl.ReadDelimiter(true, true);
			if (ctrl.ErrIndx >= 0)
			{
				return;
			}
			if (!flag)
			{
				this.Authority = new SherpaProject.AUTHORITY(ctrl);
				if (ctrl.ErrIndx >= 0)
				{
					return;
				}
				ctrl.ReadDelimiter(true, false);
			}
		}
	}
	internal class UNIT : KeyPar
	{
		public SherpaProject.NamePar Name;

		public SherpaProject.NumberPar ConversionFactor;

		public SherpaProject.AUTHORITY Authority;

		public UNIT(SherpaProject.GeoWKT ctrl)
		{
			if (Operators.CompareString(ctrl.ReadKey(), "UNIT", false) != 0)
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
			this.ConversionFactor = new SherpaProject.NumberPar(ctrl);
			if (ctrl.ErrIndx >= 0)
			{
				return;
			}
			bool flag = ctrl.ReadDelimiter(true, true);
			if (ctrl.ErrIndx >= 0)
			{
				return;
			}
			if (!flag)
			{
				this.Authority = new SherpaProject.AUTHORITY(ctrl);
				if (ctrl.ErrIndx >= 0)
				{
					return;
				}
				ctrl.ReadDelimiter(true, false);
			}
		}
	}
}
