using System;
using Microsoft.VisualBasic;
using Sherpa;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace Sherpa
{
	partial class DistAzForm
	{

		// Описатель элемента управления типом выводимого линейного элемента
		private Form1.DistTool.DistToolTypeCode MyToolType = (Form1.DistTool.DistToolTypeCode)(-1);

		// Описатели значений расстояния и азимута
		private double Dist = 0;
		private double Azimuth = 0;
		private double PathBeg = 0;
		private double PathEnd = 0;

		// Cвойства формы, доступ к типу рулетки
		public Form1.DistTool.DistToolTypeCode RulerType
		{
			get
			{
				return MyToolType;
			}
		}

		// Обработчики событий и функции формы
		public DistAzForm(Form1.DistTool.DistToolTypeCode ToolType = Form1.DistTool.DistToolTypeCode.Straight)
		{
			InitializeComponent();
			TypeComboBox.SelectedIndex = -1;

			switch (ToolType)
			{
				case Form1.DistTool.DistToolTypeCode.Straight:
					{
						TypeComboBox.SelectedIndex = 0;
						break;
					}

				case Form1.DistTool.DistToolTypeCode.PathLen:
					{
						TypeComboBox.SelectedIndex = 1;
						break;
					}

				default:
					{
						TypeComboBox.SelectedIndex = 0;
						break;
					}
			}
		}

		public void ChangeToolType(Form1.DistTool.DistToolTypeCode ToolType)
		{
			switch (ToolType)
			{
				case Form1.DistTool.DistToolTypeCode.Straight:
					{
						TypeComboBox.SelectedIndex = 0;
						break;
					}

				case Form1.DistTool.DistToolTypeCode.PathLen:
					{
						TypeComboBox.SelectedIndex = 1;
						break;
					}

				default:
					{
						TypeComboBox.SelectedIndex = 0;
						break;
					}
			}

			Refresh();
		}

		public void NewValues(double _Dist = -999, double _Azimuth = -9999, double _PathBeg = -999, double _PathEnd = -999)
		{
			Dist = _Dist;
			Azimuth = _Azimuth;
			PathBeg = _PathBeg;
			PathEnd = _PathEnd;
			ResetLabels();
			Refresh();
		}

		public void HideMe()
		{
			Hide();
		}

		private void ResetLabels()
		{
			double Az = default, P1 = default, P2;
			double Dst = default;
			if (Dist >= 0)
				Dst = Math.Round(Dist);
			if (Azimuth >= 0)
				Az = Math.Round(Azimuth * 10) / 10.0d;
			if (PathBeg >= 0)
				P1 = Math.Round(PathBeg);
			if (PathEnd >= 0)
				P2 = Math.Round(PathEnd);
			switch (MyToolType)
			{
				case Form1.DistTool.DistToolTypeCode.Straight:
					{
						if (Dist >= 0)
						{
							DistLabel.Text = "Расстояние (м): " + Strings.Trim(Conversion.Str(Dst));
							DistLabel.Visible = true;
						}
						else
						{
							DistLabel.Visible = false;
						}

						if (Azimuth >= 0)
						{
							AzimuthLabel.Text = "Азимут: " + Strings.Trim(Conversion.Str(Az));
							AzimuthLabel.Visible = true;
						}
						else
						{
							AzimuthLabel.Visible = false;
						}

						break;
					}

				case Form1.DistTool.DistToolTypeCode.PathLen:
					{
						AzimuthLabel.Visible = false;
						if (Dist >= 0)
						{
							DistLabel.Text = "Длина пути (м): " + Strings.Trim(Conversion.Str(Dst));
							DistLabel.Visible = true;
						}
						else
						{
							DistLabel.Visible = false;
						}

						break;
					}
			}
		}

		private void ResetDist()
		{
			double Dst = Math.Round(Dist);
			DistLabel.Text = "Расстояние (в м): " + Strings.Trim(Conversion.Str(Dst));
			DistLabel.Visible = true;
		}

		private void ResetAzimuth()
		{
			if (Azimuth < -360)
			{
				AzimuthLabel.Visible = false;
			}
			else
			{
				double Az = Math.Round(Azimuth * 10) / 10.0d;
				AzimuthLabel.Text = "Азимут: " + Strings.Trim(Conversion.Str(Az));
				AzimuthLabel.Visible = true;
			}
		}

		private void Button1_Click(object sender, EventArgs e)
		{
			Hide();
		}

		private void TypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (TypeComboBox.SelectedIndex)
			{
				case 0:
					{
						MyToolType = Form1.DistTool.DistToolTypeCode.Straight;
						break;
					}

				case 1:
					{
						MyToolType = Form1.DistTool.DistToolTypeCode.PathLen;
						break;
					}
			}

			DistLabel.Visible = false;
			AzimuthLabel.Visible = false;
		}
	}
}
