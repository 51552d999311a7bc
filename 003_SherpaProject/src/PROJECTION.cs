using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SherpaProject
{
	internal class PROJECTION : KeyPar
	{
		public SherpaProject.NamePar Name;

		public SherpaProject.AUTHORITY authority;

		public PROJECTION(SherpaProject.GeoWKT ctrl)
		{
			if (Operators.CompareString(ctrl.ReadKey(), "PROJECTION", false) != 0)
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
			bool flag = ctrl.ReadDelimiter(true, true);
			if (ctrl.ErrIndx >= 0)
			{
				return;
			}
			if (!flag)
			{
				this.authority = new SherpaProject.AUTHORITY(ctrl);
				if (ctrl.ErrIndx >= 0)
				{
					return;
				}
				ctrl.ReadDelimiter(true, false);
			}
		}
	}
}
