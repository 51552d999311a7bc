using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SherpaProject
{
	public partial class Form1 : Form
	{
		private string Observation_Bcode_LcodeTxt(Sherpa.Data.Models.ObservationPointType ObservationType, ref int B_code)
		{
			if ((ObservationType != null))
			{
				switch (ObservationType.Id)
				{
					case 1:
						B_code = 499033;
						return "Точка наблюдения в перемещенных отложениях";
					case 2:
						B_code = 499031;
						return "Точка наблюдения в коренных породах";
					case 3:
						B_code = 499032;
						return "Точка наблюдения в элювиальных образованиях";
					case 4:
						B_code = 499034;
						return "Точка наблюдения в рыхлых отложениях";
					default:
						B_code = 499035;
						return "Точка наблюдения с отсутствием геологического описания";
				}
			}
			else
			{
				B_code = 499035;
				return "Точка наблюдения с отсутствием геологического описания";
			}
		}

		private void ExportAllDatesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if ((ExportAllDatesCheckBox.Checked))
			{
				this.ExportDateFromLabel.Visible = false;
				this.ExportDateTimePickerFrom.Visible = false;

				this.ExportDateToLabel.Visible = false;
				this.ExportDateTimePickerTo.Visible = false;
			}
			else
			{
				this.ExportDateTimePickerFrom.Value = new DateTime(1990, 1, 1);
				this.ExportDateTimePickerTo.Value = DateAndTime.Today;

				this.ExportDateFromLabel.Visible = true;
				this.ExportDateTimePickerFrom.Visible = true;

				this.ExportDateToLabel.Visible = true;
				this.ExportDateTimePickerTo.Visible = true;
			}
		}

		private void FindExportFolderButton_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog1.Description = "Указать папку для записи результатов";
			FolderBrowserDialog1.ShowNewFolderButton = true;
			if ((FolderBrowserDialog1.ShowDialog() == DialogResult.OK))
			{
				ExportFolderTextBox.Text = Strings.Trim(FolderBrowserDialog1.SelectedPath);
			}
		}

		private bool CreateExportShape(ref IntPtr hShp, ref IntPtr hDbf, string FileName, Form1.ExportShapeType TypeExport, string MyGeoProj)
		{
			//https://gis-lab.info/qa/mapinfo-shape-prj.html

			int iShape;
			MapTools.ShapeLib.ShapeType ShpType;

			switch (TypeExport)
			{
				case (Form1.ExportShapeType.OOBSP):
				case (Form1.ExportShapeType.BEDD):
				case (Form1.ExportShapeType.UserPoint):
					ShpType = MapTools.ShapeLib.ShapeType.Point; //Точки
					break;
				case (Form1.ExportShapeType.RoutLine):
				case (Form1.ExportShapeType.IntervalLine):
				case (Form1.ExportShapeType.UserLine):
					ShpType = MapTools.ShapeLib.ShapeType.Arc; //Линии
					break;
				case (Form1.ExportShapeType.UserPolygon):
					ShpType = MapTools.ShapeLib.ShapeType.Polygon; //Полигоны
					break;
				default:
					ShpType = MapTools.ShapeLib.ShapeType.Point; //Точки
					break;
			}

			hShp = MapTools.ShapeLib.SHPCreate(FileName, ShpType);
			if ((hShp.Equals(IntPtr.Zero)))
			{
				return false;
			}

			hDbf = MapTools.ShapeLib.DBFCreate(FileName);
			if ((hDbf.Equals(IntPtr.Zero)))
			{
				return false;
			}

			if (TypeExport == ExportShapeType.RoutLine)
			{
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Id", MapTools.ShapeLib.DBFFieldType.Integer, 6, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "L_code", MapTools.ShapeLib.DBFFieldType.Integer, 6, 0);

				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Author", MapTools.ShapeLib.DBFFieldType.String, 255, 0);

				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "N", MapTools.ShapeLib.DBFFieldType.String, 255, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Type", MapTools.ShapeLib.DBFFieldType.String, 255, 0);

				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "IstD", MapTools.ShapeLib.DBFFieldType.Integer, 1, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Link", MapTools.ShapeLib.DBFFieldType.Integer, 6, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Factor", MapTools.ShapeLib.DBFFieldType.Integer, 6, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Id_Obj", MapTools.ShapeLib.DBFFieldType.String, 255, 0);
			}
			else if (TypeExport == ExportShapeType.IntervalLine)
			{
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Id", MapTools.ShapeLib.DBFFieldType.Integer, 6, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "L_code", MapTools.ShapeLib.DBFFieldType.Integer, 6, 0);

				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Author", MapTools.ShapeLib.DBFFieldType.String, 255, 0);

				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "N_Marsh", MapTools.ShapeLib.DBFFieldType.String, 255, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Type_Marshrut", MapTools.ShapeLib.DBFFieldType.String, 255, 0);

				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "N_Interval", MapTools.ShapeLib.DBFFieldType.String, 255, 0);

				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Obs_0", MapTools.ShapeLib.DBFFieldType.String, 255, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Obs_1", MapTools.ShapeLib.DBFFieldType.String, 255, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Obs_2", MapTools.ShapeLib.DBFFieldType.String, 255, 0);

				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Id_Obj", MapTools.ShapeLib.DBFFieldType.String, 255, 0);
			}
			else if (TypeExport == ExportShapeType.OOBSP)
			{
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Id", MapTools.ShapeLib.DBFFieldType.Integer, 6, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "L_code", MapTools.ShapeLib.DBFFieldType.Integer, 6, 0);

				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Name", MapTools.ShapeLib.DBFFieldType.String, 255, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Author", MapTools.ShapeLib.DBFFieldType.String, 255, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "H", MapTools.ShapeLib.DBFFieldType.String, 255, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "IndxZ", MapTools.ShapeLib.DBFFieldType.String, 255, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Map", MapTools.ShapeLib.DBFFieldType.String, 255, 0);

				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "IstD", MapTools.ShapeLib.DBFFieldType.Integer, 1, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Link", MapTools.ShapeLib.DBFFieldType.Integer, 6, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Factor", MapTools.ShapeLib.DBFFieldType.Integer, 6, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Id_Obj", MapTools.ShapeLib.DBFFieldType.String, 255, 0);
			}
			else if (TypeExport == ExportShapeType.OOPRP)
			{
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Id", MapTools.ShapeLib.DBFFieldType.Integer, 6, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "L_code", MapTools.ShapeLib.DBFFieldType.Integer, 6, 0);

				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Name", MapTools.ShapeLib.DBFFieldType.String, 255, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Interval", MapTools.ShapeLib.DBFFieldType.String, 255, 0);

				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "IstD", MapTools.ShapeLib.DBFFieldType.Integer, 1, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Link", MapTools.ShapeLib.DBFFieldType.Integer, 6, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Factor", MapTools.ShapeLib.DBFFieldType.Integer, 6, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Id_Obj", MapTools.ShapeLib.DBFFieldType.String, 255, 0);
			}
			else if (TypeExport == ExportShapeType.BEDD)
			{
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Id", MapTools.ShapeLib.DBFFieldType.Integer, 6, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "L_code", MapTools.ShapeLib.DBFFieldType.Integer, 6, 0);

				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Ug_pad", MapTools.ShapeLib.DBFFieldType.String, 6, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Azimut", MapTools.ShapeLib.DBFFieldType.String, 6, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Privyzka", MapTools.ShapeLib.DBFFieldType.String, 255, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Id_Obj", MapTools.ShapeLib.DBFFieldType.String, 255, 0);
			}
			else
			{
				//(Ландшафты, Обнажения, Выходы коренных, Макро и прочее)
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Id", MapTools.ShapeLib.DBFFieldType.Integer, 6, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "L_code", MapTools.ShapeLib.DBFFieldType.Integer, 6, 0);
				iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Name", MapTools.ShapeLib.DBFFieldType.String, 255, 0);
			}

			TextWriter File1 = new StreamWriter(FileName + ".prj", false, System.Text.Encoding.GetEncoding("windows-1251"));
			File1.Write(MyGeoProj); 
			File1.Close();

			return true;
		}

		private void CloseExportShape(IntPtr hShp, IntPtr hDbf)
		{
			MapTools.ShapeLib.SHPClose(hShp);
			MapTools.ShapeLib.DBFClose(hDbf);
		}

		private void Write_OOBSL_R_Rec(IntPtr hShp, IntPtr hDbf, int iShape, Leg MyLeg, List<PointD> Points, int ID, int L_Code, int B_Code, string LcodeText, string Author, string N, string Type, int IstD, int Link, int Factor, string Id_Obj)
		{
			int iPart;
			int nPoints;

			MapTools.ShapeLib.ShapeType ShpType = MapTools.ShapeLib.ShapeType.Arc;

			nPoints = Points.Count();
			double[] PolyX = new double[nPoints + 1];
			double[] PolyY = new double[nPoints + 1];
			double[] Z = new double[nPoints + 1];

			var loopTo = Points.Count() - 1;
			for (int i = 0; i <= loopTo; i++)
			{
				PolyX[i] = Points[i].x;
				PolyY[i] = Points[i].y;
			}

			IntPtr hObj = MapTools.ShapeLib.SHPCreateSimpleObject(ShpType, nPoints, PolyX, PolyY, Z);
			iPart = MapTools.ShapeLib.SHPWriteObject(hShp, -1, hObj);
			MapTools.ShapeLib.SHPDestroyObject(hObj);

			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 0, ID);
			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 1, L_Code);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 2, Author);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 3, N);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 4, Type);
			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 5, IstD);
			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 6, Link);
			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 7, Factor);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 8, Id_Obj);

			MyLeg.AddEl(new LegEl(L_Code, B_Code, LcodeText));
		}

		private void Write_OOBSL_Rec(IntPtr hShp, IntPtr hDbf, int iShape, Leg MyLeg, List<PointD> Points, int ID, int L_Code, int B_Code, string LcodeText, string Author, string N_Marshrut, string Type_Marshrut, string N_Interval, string Observation, string Id_Obj)
		{
			int iPart;
			int nPoints;

			List<string> parts = BreakLongText255(Observation, 3);

			MapTools.ShapeLib.ShapeType ShpType = MapTools.ShapeLib.ShapeType.Arc;

			nPoints = Points.Count();
			double[] PolyX = new double[nPoints + 1];
			double[] PolyY = new double[nPoints + 1];
			double[] Z = new double[nPoints + 1];

			var loopTo = Points.Count() - 1;
			for (int i = 0; i <= loopTo; i++)
			{
				PolyX[i] = Points[i].x;
				PolyY[i] = Points[i].y;
			}

			IntPtr hObj = MapTools.ShapeLib.SHPCreateSimpleObject(ShpType, nPoints, PolyX, PolyY, Z);
			iPart = MapTools.ShapeLib.SHPWriteObject(hShp, -1, hObj);
			MapTools.ShapeLib.SHPDestroyObject(hObj);

			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 0, ID);
			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 1, L_Code);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 2, Author);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 3, N_Marshrut);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 4, Type_Marshrut);

			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 5, N_Interval);

			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 6, parts[0]);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 7, parts[1]);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 8, parts[2]);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 9, Id_Obj);

			MyLeg.AddEl(new LegEl(L_Code, B_Code, LcodeText));
		}

		private List<string> BreakLongText255(string LongText, int maxParts = -1)
		{
			// Короткая перегрузка С лимитом длины 255 и без запроса параметров ActualParts и maxLen
			var actualParts = 0;
			return BreakLongTextFull(LongText, ref actualParts, maxParts);
		}

		private List<string> BreakLongTextFull(string LongText, ref int ActualParts, int maxParts = -1, int maxLen = 255)
		{
			string t, lt;
			var parts = new List<string>();


			//разбивает строку, если она слишком длинная (в первую очередь по пробелам)

			if (maxParts == 0)
			{
				//для шейпа будет всего три свойства для вмещения длинного текста
				ActualParts = -1;
				return parts;
			}

			t = "";
			lt = "";

			var inputText = Strings.Trim(LongText);
			var words = inputText.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

			foreach (var word in words)
			{
				string cursor = word;

				while (cursor != "")
				{
					if (t.Length + cursor.Length + lt.Length <= maxLen)
					{
						t += lt + cursor;
						lt = " ";
						cursor = "";
					}
					else if (t == "")
					{
						t = cursor.Substring(0, maxLen);
						parts.Add(t);
						t = "";
						lt = "";

						cursor = cursor.Substring(maxLen);
					}
					else
					{
						parts.Add(t);
						t = "";
						lt = "";
					}
				}
			}

			if (t != "")
			{
				parts.Add(t);
				t = "";
			}

			ActualParts = parts.Count();

			if (maxParts > 0)
			{
				if (parts.Count() < maxParts)
				{
					for (int i = 1, loopTo = maxParts - parts.Count(); i <= loopTo; i++)
						parts.Add("");
				}
				else if (parts.Count() > maxParts)
				{
					//обрезка лишних частей
					var lp = " ...";
					if (parts[maxParts - 1].Length + lp.Length > maxLen)
						parts[maxParts - 1] = parts[maxParts - 1].Substring(0, maxLen - lp.Length);
					parts[maxParts - 1] = parts[maxParts - 1] + lp;

					for (int i = parts.Count() - 1, loopTo1 = maxParts; i >= loopTo1; i += -1)
						parts.RemoveAt(i);
				}
			}


			return parts;
		}

		private void Write_OOBSP_Rec(IntPtr hShp, IntPtr hDbf, int iShape, Leg MyLeg, PointD Point, int ID, int L_Code, int B_Code, string LcodeText, string Name, string Author, string H, string IndxZ, string Map, int IstD, int Link, int Factor, string Id_Obj)
		{
			int iPart;
			int nPoints;

			MapTools.ShapeLib.ShapeType ShpType = MapTools.ShapeLib.ShapeType.Point;

			nPoints = 1;
			double[] PolyX = new double[nPoints + 1];
			double[] PolyY = new double[nPoints + 1];
			double[] Z = new double[nPoints + 1];

			PolyX[0] = Point.x;
			PolyY[0] = Point.y;

			IntPtr hObj = MapTools.ShapeLib.SHPCreateSimpleObject(ShpType, nPoints, PolyX, PolyY, Z);
			iPart = MapTools.ShapeLib.SHPWriteObject(hShp, -1, hObj);
			MapTools.ShapeLib.SHPDestroyObject(hObj);

			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 0, ID);
			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 1, L_Code);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 2, Name);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 3, Author);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 4, H);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 5, IndxZ);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 6, Map);
			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 7, IstD);
			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 8, Link);
			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 9, Factor);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 10, Id_Obj);

			MyLeg.AddEl(new LegEl(L_Code, B_Code, LcodeText));
		}

		private void Write_OOPRP_Rec(IntPtr hShp, IntPtr hDbf, int iShape, Leg MyLeg, PointD Point, int ID, int L_Code, int B_Code, string LcodeText, string Name, string Interval, int IstD, int Link, int Factor, string Id_Obj)
		{
			int iPart;
			int nPoints;

			MapTools.ShapeLib.ShapeType ShpType = MapTools.ShapeLib.ShapeType.Point;

			nPoints = 1;
			double[] PolyX = new double[nPoints + 1];
			double[] PolyY = new double[nPoints + 1];
			double[] Z = new double[nPoints + 1];

			PolyX[0] = Point.x;
			PolyY[0] = Point.y;

			IntPtr hObj = MapTools.ShapeLib.SHPCreateSimpleObject(ShpType, nPoints, PolyX, PolyY, Z);
			iPart = MapTools.ShapeLib.SHPWriteObject(hShp, -1, hObj);
			MapTools.ShapeLib.SHPDestroyObject(hObj);

			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 0, ID);
			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 1, L_Code);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 2, Name);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 3, Interval);
			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 4, IstD);
			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 5, Link);
			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 6, Factor);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 7, Id_Obj);

			MyLeg.AddEl(new LegEl(L_Code, B_Code, LcodeText));
		}

		private void Write_BEDD_Rec(IntPtr hShp, IntPtr hDbf, int iShape, Leg MyLeg, PointD Point, int ID, int L_Code, int B_Code, string LcodeText, string Ug_pad, string Azimut, string Privyzka, string Id_Obj)
		{
			int iPart;
			int nPoints;

			MapTools.ShapeLib.ShapeType ShpType = MapTools.ShapeLib.ShapeType.Point;

			nPoints = 1;
			double[] PolyX = new double[nPoints + 1];
			double[] PolyY = new double[nPoints + 1];
			double[] Z = new double[nPoints + 1];

			PolyX[0] = Point.x;
			PolyY[0] = Point.y;

			IntPtr hObj = MapTools.ShapeLib.SHPCreateSimpleObject(ShpType, nPoints, PolyX, PolyY, Z);
			iPart = MapTools.ShapeLib.SHPWriteObject(hShp, -1, hObj);
			MapTools.ShapeLib.SHPDestroyObject(hObj);

			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 0, ID);
			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 1, L_Code);

			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 2, Ug_pad);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 3, Azimut);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 4, Privyzka);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 5, Id_Obj);

			MyLeg.AddEl(new LegEl(L_Code, B_Code, LcodeText));
		}

		private void Write_USEROBJP_Rec(IntPtr hShp, IntPtr hDbf, int iShape, PointD Point, int ID, int L_Code, string Name)
		{
			int iPart;
			int nPoints;

			MapTools.ShapeLib.ShapeType ShpType = MapTools.ShapeLib.ShapeType.Point;

			nPoints = 1;
			double[] PolyX = new double[nPoints + 1];
			double[] PolyY = new double[nPoints + 1];
			double[] Z = new double[nPoints + 1];

			PolyX[0] = Point.x;
			PolyY[0] = Point.y;

			IntPtr hObj = MapTools.ShapeLib.SHPCreateSimpleObject(ShpType, nPoints, PolyX, PolyY, Z);
			iPart = MapTools.ShapeLib.SHPWriteObject(hShp, -1, hObj);
			MapTools.ShapeLib.SHPDestroyObject(hObj);

			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 0, ID);
			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 1, L_Code);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 2, Name);
		}

		private void Write_USEROBJL_Rec(IntPtr hShp, IntPtr hDbf, int iShape, List<PointD> Points, int ID, int L_Code, string Name)
		{
			int iPart;
			int nPoints;

			MapTools.ShapeLib.ShapeType ShpType = MapTools.ShapeLib.ShapeType.Arc;

			nPoints = Points.Count();
			double[] PolyX = new double[nPoints + 1];
			double[] PolyY = new double[nPoints + 1];
			double[] Z = new double[nPoints + 1];

			var loopTo = Points.Count() - 1;
			for (int i = 0; i <= loopTo; i++)
			{
				PolyX[i] = Points[i].x;
				PolyY[i] = Points[i].y;
			}

			IntPtr hObj = MapTools.ShapeLib.SHPCreateSimpleObject(ShpType, nPoints, PolyX, PolyY, Z);
			iPart = MapTools.ShapeLib.SHPWriteObject(hShp, -1, hObj);
			MapTools.ShapeLib.SHPDestroyObject(hObj);

			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 0, ID);
			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 1, L_Code);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 2, Name);
		}

		private void Write_USEROBJA_Rec(IntPtr hShp, IntPtr hDbf, int iShape, List<PointD> Points, int ID, int L_Code, string Name)
		{
			int iPart;
			int nPoints;

			MapTools.ShapeLib.ShapeType ShpType = MapTools.ShapeLib.ShapeType.Polygon;

			nPoints = Points.Count();
			double[] PolyX = new double[nPoints + 1];
			double[] PolyY = new double[nPoints + 1];
			double[] Z = new double[nPoints + 1];

			var loopTo = Points.Count() - 1;
			for (int i = 0; i <= loopTo; i++)
			{
				PolyX[i] = Points[i].x;
				PolyY[i] = Points[i].y;
			}

			IntPtr hObj = MapTools.ShapeLib.SHPCreateSimpleObject(ShpType, nPoints, PolyX, PolyY, Z);
			iPart = MapTools.ShapeLib.SHPWriteObject(hShp, -1, hObj);
			MapTools.ShapeLib.SHPDestroyObject(hObj);

			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 0, ID);
			iPart = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, iShape, 1, L_Code);
			iPart = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, iShape, 2, Name);
		}

		private void WriteLineShp(string FileName)
		{
			IntPtr hShp;
			IntPtr hDbf;
			int iShape;
			MapTools.ShapeLib.ShapeType ShpType = MapTools.ShapeLib.ShapeType.Arc; //Линии

			hShp = MapTools.ShapeLib.SHPCreate(FileName, ShpType);
			if ((hShp.Equals(IntPtr.Zero)))
			{
				Interaction.MsgBox("ERR_SHP");
				return;
			}

			hDbf = MapTools.ShapeLib.DBFCreate(FileName);
			if ((hDbf.Equals(IntPtr.Zero)))
			{
				Interaction.MsgBox("ERR_DBF");
				return;
			}

			iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Id", MapTools.ShapeLib.DBFFieldType.Integer, 6, 0);
			iShape = MapTools.ShapeLib.DBFAddField(hDbf, "L_code", MapTools.ShapeLib.DBFFieldType.Integer, 6, 0);
			iShape = MapTools.ShapeLib.DBFAddField(hDbf, "Author", MapTools.ShapeLib.DBFFieldType.String, 255, 0);

			//------------------------------
			//Запись

			int nPoints;
			double[] PolyX;
			double[] PolyY;
			double[] Z;

			nPoints = 3;

			PolyX = new double[nPoints + 1];
			PolyY = new double[nPoints + 1];
			Z = new double[nPoints + 1];

			int j = 0;
			do
			{
				PolyX[0] = (double)(0);
				PolyX[1] = (double)(1);
				PolyX[2] = (double)(3);

				PolyY[0] = (double)(0 + j);
				PolyY[1] = (double)(3 + j);
				PolyY[2] = (double)(0 + j);

				IntPtr hObj = MapTools.ShapeLib.SHPCreateSimpleObject(ShpType, nPoints, PolyX, PolyY, Z);
				iShape = MapTools.ShapeLib.SHPWriteObject(hShp, -1, hObj);
				MapTools.ShapeLib.SHPDestroyObject(hObj);

				iShape = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, j, 0, j);
				iShape = MapTools.ShapeLib.DBFWriteIntegerAttribute(hDbf, j, 1, 499080);
				iShape = MapTools.ShapeLib.DBFWriteStringAttribute(hDbf, j, 2, "Автор" + Strings.Trim(Conversion.Str(j)));
				j = j + 1;
			}
			while (j <= 5);
			//------------------------------

			MapTools.ShapeLib.SHPClose(hShp);
			MapTools.ShapeLib.DBFClose(hDbf);
		}
	}
}
