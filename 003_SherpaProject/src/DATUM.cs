using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;

namespace SherpaProject
{
	internal class DATUM : KeyPar
	{
		public SherpaProject.NamePar Name;

		public SherpaProject.SPHEROID Spheroid;

		public SherpaProject.TOWGS84 To_wgs84;

		public SherpaProject.AUTHORITY Authority;

		public DATUM(SherpaProject.GeoWKT ctrl)
		{
			if (Operators.CompareString(ctrl.ReadKey(), "DATUM", false) != 0)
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
			this.Spheroid = new SherpaProject.SPHEROID(ctrl);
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
				string str = ctrl.ReadKey();
				if (Operators.CompareString(str, "TOWGS84", false) != 0)
				{
					if (Operators.CompareString(str, "AUTHORITY", false) != 0)
					{
						ctrl.ErrIndx = ctrl.fIndx;
						return;
					}
					this.Authority = new SherpaProject.AUTHORITY(ctrl);
					if (ctrl.ErrIndx >= 0)
					{
						return;
					}
				}
				else
				{
					this.To_wgs84 = new SherpaProject.TOWGS84(ctrl);
					if (ctrl.ErrIndx >= 0)
					{
						return;
					}
					flag = ctrl.ReadDelimiter(true, true);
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
					}
				}
			}
			if (!flag)
			{
				ctrl.ReadDelimiter(true, false);
			}
		}

		public string DefineProj4Def()
		{
			double num;
			string proj4Code = "";
			if (this.Spheroid == null || this.Spheroid.Semi_major_axis == null || this.Spheroid.Inverse_flattening == null)
			{
				return "";
			}
			double num1 = Conversions.ToDouble(this.Spheroid.Semi_major_axis.strValue.Replace(".", ","));
			num = Conversions.ToDouble(this.Spheroid.Inverse_flattening.strValue.Replace(".", ","));
			if (num1 != 6378245.0 || num != 298.3)
			{
				return "";
			}
			if (this.Name != null)
			{
				string str = Strings.Trim(this.Name.Name.ToUpper());
				if (Operators.CompareString(str, "D_PULKOVO", false) == 0 || Operators.CompareString(str, "D_PULKOVO_1942", false) == 0 || Operators.CompareString(str, "D_PULKOVO_42", false) == 0 || Operators.CompareString(str, "PULKOVO 1942", false) == 0 || Operators.CompareString(str, "PULKOVO_1942", false) == 0 || Operators.CompareString(str, "PULKOVO_42", false) == 0 || Operators.CompareString(str, "PULKOVO", false) == 0)
				{
					proj4Code = "EPSG:4284";
				}
				else if (Operators.CompareString(str, "D_PULKOVO_1995", false) == 0 || Operators.CompareString(str, "D_PULKOVO_95", false) == 0 || Operators.CompareString(str, "PULKOVO 1995", false) == 0 || Operators.CompareString(str, "PULKOVO_1995", false) == 0 || Operators.CompareString(str, "PULKOVO_95", false) == 0)
				{
					proj4Code = "EPSG:4200";
				}
			}
			return proj4Code;
		}
	}
	internal class SPHEROID : KeyPar
	{
		public SherpaProject.NamePar Name;

		public SherpaProject.NumberPar Semi_major_axis;

		public SherpaProject.NumberPar Inverse_flattening;

		public SherpaProject.AUTHORITY Authority;

		public SPHEROID(SherpaProject.GeoWKT ctrl)
		{
			if (Operators.CompareString(ctrl.ReadKey(), "SPHEROID", false) != 0)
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
			this.Semi_major_axis = new SherpaProject.NumberPar(ctrl);
			if (ctrl.ErrIndx >= 0)
			{
				return;
			}
			ctrl.ReadDelimiter(false, true);
			if (ctrl.ErrIndx >= 0)
			{
				return;
			}
			this.Inverse_flattening = new SherpaProject.NumberPar(ctrl);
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
