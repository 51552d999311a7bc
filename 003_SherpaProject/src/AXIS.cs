using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;

namespace SherpaProject
{
	internal class AXIS : KeyPar
	{
		public SherpaProject.NamePar Name;

		public string Spec;

		public AXIS(SherpaProject.GeoWKT ctrl)
		{
			if (Operators.CompareString(ctrl.ReadKey(), "AXIS", false) != 0)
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
			int num = ctrl.WKTString.IndexOf("]", ctrl.fIndx);
			if (num < 0)
			{
				ctrl.ErrIndx = ctrl.fIndx;
				return;
			}
			this.Spec = ctrl.WKTString.Substring(ctrl.fIndx, checked(num - ctrl.fIndx));
			string spec = this.Spec;
			if (Operators.CompareString(spec, "NORTH", false) == 0 || Operators.CompareString(spec, "SOUTH", false) == 0 || Operators.CompareString(spec, "EAST", false) == 0 || Operators.CompareString(spec, "WEST", false) == 0 || Operators.CompareString(spec, "UP", false) == 0 || Operators.CompareString(spec, "DOWN", false) == 0 || Operators.CompareString(spec, "OTHER", false) == 0)
			{
				ctrl.fIndx = checked(num + 1);
				return;
			}
			ctrl.ErrIndx = ctrl.fIndx;
		}
	}
}
