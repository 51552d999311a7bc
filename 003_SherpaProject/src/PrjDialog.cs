using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SherpaProject
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    public partial class PrjDialog : Form
    {
        private string ResPRJ = null;

        private const string s = "PROJCS[\"<ProjName>\",GEOGCS[\"<GeoCSName>\",DATUM[\"<DatumName>\",SPHEROID[\"Krasovsky_1940\",6378245.0,298.3]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]],PROJECTION[\"Gauss_Kruger\"],PARAMETER[\"False_Easting\",<False_Easting>],PARAMETER[\"False_Northing\",<False_Northing>],PARAMETER[\"Central_Meridian\",<Central_Meridian>],PARAMETER[\"Scale_Factor\",1.0],PARAMETER[\"Latitude_Of_Origin\",0.0],UNIT[\"Meter\",1.0]]";

        public string PRJ
        {
            get { return ResPRJ; }
        }


        public PrjDialog(string TitleTxt)
        {
            InitializeComponent();
            this.Text = TitleTxt;
            DatumComboBox.SelectedIndex = 0;
            CentralMeridian_TextBox.Text = "60";
            False_Easting_TextBox.Text = "500000";
            False_Northing_TextBox.Text = "0";
        }
        private void OK_Button_Click(System.Object sender, System.EventArgs e)
        {
            double CentralMeridian;
            System.Collections.Generic.List<string> Err = new System.Collections.Generic.List<string>();
            RetCodeType RetC = RetCodeType.OK;
            CentralMeridian = ReadDblPar(CentralMeridian_TextBox.Text, 0, 180, out RetC);
            if (RetC != RetCodeType.OK)
            {
                Err.Add("Central_Meridian: " + RetCode2String(RetC));
            }
            var False_Easting = ReadDblPar(False_Easting_TextBox.Text, 0, 40000000, out RetC);
            if (RetC != RetCodeType.OK)
            {
                Err.Add("False_Easting: " + RetCode2String(RetC));
            }
            var False_Northing = ReadDblPar(False_Northing_TextBox.Text, 0, 20000000, out RetC);
            if (RetC != RetCodeType.OK)
            {
                Err.Add("False_Northing: " + RetCode2String(RetC));
            }
            if (Err.Count > 0)
            {
                string ErrList = "    Ошибки в параметрах проекции";
                int loopTo = Err.Count - 1;
                for (int i = 0; i <= loopTo; i++)
                    ErrList = ErrList + "\r\n" + Err[i];
                Interaction.MsgBox(ErrList, MsgBoxStyle.Exclamation);
                return;
            }
            string Datum = "";
            switch (this.DatumComboBox.SelectedIndex)
            {
                case 0:
                    {
                        Datum = "Pulkovo_1942";
                        break;
                    }

                case 1:
                    {
                        Datum = "Pulkovo_1995";
                        break;
                    }
            }
            string datName = "D_" + Datum;
            string geCSName = "GCS_" + Datum;

            string StrFE = WriteDplPar(False_Easting);
            string StrFN = WriteDplPar(False_Northing);
            string StrCM = WriteDplPar(CentralMeridian);
            string prjName = Datum + "_" + StrCM;

            this.ResPRJ = string.Copy(s);
            this.ResPRJ = this.ResPRJ.Replace("<ProjName>", prjName);
            this.ResPRJ = this.ResPRJ.Replace("<GeoCSName>", geCSName);
            this.ResPRJ = this.ResPRJ.Replace("<DatumName>", datName);
            this.ResPRJ = this.ResPRJ.Replace("<False_Easting>", StrFE);
            this.ResPRJ = this.ResPRJ.Replace("<False_Northing>", StrFN);
            this.ResPRJ = this.ResPRJ.Replace("<Central_Meridian>", StrCM);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void Cancel_Button_Click(System.Object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private double ReadDblPar(string txtPar, double MinVal, double MaxVal, out RetCodeType RetCode)
        {
            RetCode = RetCodeType.OK;
            double MValue = default;
            string sVal = Strings.Trim(txtPar);
            if ((sVal ?? "") == "")
            {
                RetCode = RetCodeType.NotDefine;
                return 0;
            }

            sVal = sVal.Replace(".", ",");
  
            try
            {
                MValue = Conversions.ToDouble(sVal);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception eExeption = ex;
                RetCode = RetCodeType.ErrFormat;
                ProjectData.ClearProjectError();
                return 0;
            }
            if (MValue < MinVal | MValue > MaxVal)
            {
                RetCode = RetCodeType.OutOfRange;
            }

            return MValue;
        }

        private string WriteDplPar(double Val)
        {
            return Strings.Trim(Conversion.Str(Val)).Replace(",", ".");
        }
        private string RetCode2String(RetCodeType RetCode)
        {
            switch (RetCode)
            {
                case RetCodeType.OK:
                    {
                        return "";
                    }

                case RetCodeType.NotDefine:
                    {
                        return "значение не задано";
                    }

                case RetCodeType.OutOfRange:
                    {
                        return "значение вне допустимого диапазона";
                    }

                case RetCodeType.ErrFormat:
                    {
                        return "ошибка в задании значения";
                    }
                default:
                    {
                        return "не может этого быть";
                    }
            }
        }
        enum RetCodeType
        {
            OK = 0,
            NotDefine = 1,
            OutOfRange = 2,
            ErrFormat = 3
        }
    }
}
