using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SherpaProject
{
	internal class AUTHORITY : KeyPar
	{
		public SherpaProject.NamePar Name;

		public SherpaProject.NamePar Code;

		public AUTHORITY(SherpaProject.GeoWKT ctrl)
		{
			if (Operators.CompareString(ctrl.ReadKey(), "AUTHORITY", false) != 0)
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
			this.Code = new SherpaProject.NamePar(ctrl);
			if (ctrl.ErrIndx >= 0)
			{
				return;
			}
			ctrl.ReadDelimiter(true, false);
		}
	}
	internal class TOWGS84 : KeyPar
	{
		public SherpaProject.NumberPar[] par7;

		public TOWGS84(SherpaProject.GeoWKT ctrl)
		{
			this.par7 = new SherpaProject.NumberPar[7];
			if (Operators.CompareString(ctrl.ReadKey(), "TOWGS84", false) != 0)
			{
				ctrl.ErrIndx = ctrl.fIndx;
				return;
			}
			ctrl.fIndx = ctrl.fIndxNew;
			int num = 0;
			do
			{
				if (num > 0)
				{
					ctrl.ReadDelimiter(false, true);
					if (ctrl.ErrIndx >= 0)
					{
						return;
					}
				}
				this.par7[num] = new SherpaProject.NumberPar(ctrl);
				if (ctrl.ErrIndx >= 0)
				{
					return;
				}
				num = checked(num + 1);
			}
			while (num <= 6);
			ctrl.ReadDelimiter(true, false);
		}
	}
}
