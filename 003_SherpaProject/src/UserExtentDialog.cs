using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SherpaProject
{
    partial class UserExtentDialog : Form
    {
        private double maxLongitudeDistance;
        private double maxLattitudeDistance;
        
        private double CentralMeridian;
        private rRectangleD oldUserExtent;
        private rRectangleD UserExtent;
        private rRectangleD RastersExtent;
        private rRectangleD WorkExtent;

        public rRectangleD UserExtentValue
        {
            get
            {
                return UserExtent;
            }
        }
        public UserExtentDialog(double _maxLongitudeDistance, double _maxLattitudeDistance, double _CentralMeridian, rRectangleD _UserExtent, rRectangleD _RastersExtent)
        {
            InitializeComponent();
            
            maxLongitudeDistance = _maxLongitudeDistance;
            maxLattitudeDistance = _maxLattitudeDistance;

            CentralMeridian = _CentralMeridian;

            if (_UserExtent == null)
            {
                oldUserExtent = null;
                UserExtent = null;
            }
            else
            {
                oldUserExtent = _UserExtent.Clone();
                UserExtent = _UserExtent.Clone();
            }
            if (_RastersExtent == null)
            {
                RastersExtent = null;
            }
            else
            {
                RastersExtent = _RastersExtent.Clone();
            }

            RefreshWorkExtent();

            CentralMeridianTextBox.Text = Strings.Trim(Conversion.Str(CentralMeridian));
            SetExtentView(UserExtent, UserExtentWestTextBox, UserExtentEastTextBox, UserExtentNorthTextBox, UserExtentSouthTextBox);
            SetExtentView(RastersExtent, RasterExtentWestTextBox, RasterExtentEastTextBox, RasterExtentNorthTextBox, RasterExtentSouthTextBox);
            SetExtentView(WorkExtent, WorkExtentWestTextBox, WorkExtentEastTextBox, WorkExtentNorthTextBox, WorkExtentSouthTextBox);
        }

        private bool ReadAndTestUserExtent()
        {
            if (Operators.CompareString(Strings.Trim(UserExtentEastTextBox.Text), "", false) == 0 && Operators.CompareString(Strings.Trim(UserExtentWestTextBox.Text), "", false) == 0 && Operators.CompareString(Strings.Trim(UserExtentNorthTextBox.Text), "", false) == 0 && Operators.CompareString(Strings.Trim(UserExtentSouthTextBox.Text), "", false) == 0)
            {
                UserExtent = null;
                return true;
            }
            double UserExtentEast=0.0;
            string tstr = "";
            tstr = Text2Double(UserExtentEastTextBox.Text, ref UserExtentEast, 0.0, 183.0);
            if (Operators.CompareString(tstr, "", false) != 0)
            {
                Interaction.MsgBox(tstr + " восточной границы экстента пользователя", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, null);
                return false;
            }
            double UserExtentWest=0.0, UserExtentNorth=0.0, UserExtentSouth=0.0, UserWidth, UserHeight;
            string TSTR;
            TSTR = Text2Double(UserExtentWestTextBox.Text, ref UserExtentWest, 0.0, 183.0);
            if (Operators.CompareString(TSTR, "", false) != 0)
            {
                Interaction.MsgBox(TSTR + " западной границы экстента пользователя", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, null);
                return false;
            }
            TSTR = Text2Double(UserExtentNorthTextBox.Text, ref UserExtentNorth, 0.0, 89.0);
            if (Operators.CompareString(TSTR, "", false) != 0)
            {
                Interaction.MsgBox(TSTR + " северной границы экстента пользователя", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, null);
                return false;
            }
            TSTR = Text2Double(UserExtentSouthTextBox.Text, ref UserExtentSouth, 0.0, 89.0);
            if (Operators.CompareString(TSTR, "", false) != 0)
            {
                Interaction.MsgBox(TSTR + " южной границы экстента пользователя", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, null);
                return false;
            }
            if (Math.Abs(UserExtentEast - CentralMeridian) > maxLongitudeDistance)
            {
                Interaction.MsgBox("Восточная граница экстента пользователя отстоит от центрального меридиана более чем на " + Strings.Trim(Conversion.Str(maxLongitudeDistance)) + "°", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, null);
                return false;
            }
            if (Math.Abs(UserExtentWest - CentralMeridian) > maxLongitudeDistance)
            {
                Interaction.MsgBox("Западная граница экстента пользователя отстоит от центрального меридиана более чем на " + Strings.Trim(Conversion.Str(maxLongitudeDistance)) + "°", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, null);
                return false;
            }
            UserWidth = UserExtentEast - UserExtentWest;
            UserHeight = UserExtentNorth - UserExtentSouth;
            if (UserWidth <= 0.0)
            {
                Interaction.MsgBox("Ширина заданного пользователем экстента <= 0", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, null);
                return false;
            }
            if (UserHeight <= 0.0)
            {
                Interaction.MsgBox("Высота заданного пользователем экстента <= 0", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, null);
                return false;
            }
            if (UserHeight > maxLattitudeDistance)
            {
                Interaction.MsgBox("Высота заданного пользователем экстента больше " + Strings.Trim(Conversion.Str(maxLattitudeDistance)) + "°", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, null);
                return false;
            }
            if (RastersExtent != null)
            {
                double TopLat;
                double BottomLat;
                BottomLat = Math.Min(UserExtentSouth, RastersExtent.yBottom);
                TopLat = Math.Max(UserExtentNorth, RastersExtent.yTop);
                UserHeight = TopLat - BottomLat;
                if (UserHeight > maxLattitudeDistance)
                {
                    Interaction.MsgBox("Высота суммарного рабочего экстента больше " + Strings.Trim(Conversion.Str(maxLattitudeDistance)) + "°", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, null);
                    return false;
                }
            }
            UserExtent = new rRectangleD(UserExtentWest, UserExtentSouth, UserExtentEast - UserExtentWest, UserExtentNorth - UserExtentSouth);
            return true;
        }

        private string Text2Double(string Text, ref double res, double minVal, double maxval)
        {
            string tempText = Strings.Trim(Text);
            if (Operators.CompareString(tempText, "", false) == 0)
            {
                return "НЕ задано значение";
            }
            else
            {
                try
                {
                    res = Conversions.ToDouble(tempText.Replace(".", ","));
                }
                catch (Exception)
                {
                    return "Ошибка в формате значения";
                }
                if (res < minVal || res > maxval)
                {
                    return "Ошибка в значении";
                }
            }
            return "";
        }

        private void RefreshWorkExtent()
        {
            WorkExtent = null;
            if (RastersExtent != null)
            {
                WorkExtent = RastersExtent.Clone();
            }
            if (UserExtent != null)
            {
                if (WorkExtent == null)
                {
                    WorkExtent = UserExtent.Clone();
                }
                else
                {
                    WorkExtent = WorkExtent.Union(UserExtent);
                }
            }
        }

        private void SetExtentView(rRectangleD ExtentRect, TextBox West, TextBox East, TextBox North, TextBox South)
        {
            if (ExtentRect == null)
            {
                West.Text = "";
                East.Text = "";
                North.Text = "";
                South.Text = "";
            }
            else
            {
                West.Text = Strings.Trim(Conversion.Str(ExtentRect.xLeft));
                East.Text = Strings.Trim(Conversion.Str(ExtentRect.xRight));
                North.Text = Strings.Trim(Conversion.Str(ExtentRect.yTop));
                South.Text = Strings.Trim(Conversion.Str(ExtentRect.yBottom));
            }
        }
        private void OK_Button_Click(object sender, EventArgs e)
        {
            // 检查错误
            if (!ReadAndTestUserExtent())
            {
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
        
        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        
        private void ClearUserExtentButton_Click(object sender, EventArgs e)
        {
            UserExtent = null;
            RefreshWorkExtent();
            SetExtentView(UserExtent, UserExtentWestTextBox, UserExtentEastTextBox, UserExtentNorthTextBox, UserExtentSouthTextBox);
            SetExtentView(WorkExtent, WorkExtentWestTextBox, WorkExtentEastTextBox, WorkExtentNorthTextBox, WorkExtentSouthTextBox);
        }

        private void CopyFromRasterExtentButton_Click(object sender, EventArgs e)
        {
            if (RastersExtent == null)
            {
                UserExtent = null;
            }
            else
            {
                UserExtent = RastersExtent.Clone();
            }

            RefreshWorkExtent();
            SetExtentView(UserExtent, UserExtentWestTextBox, UserExtentEastTextBox, UserExtentNorthTextBox, UserExtentSouthTextBox);
            SetExtentView(WorkExtent, WorkExtentWestTextBox, WorkExtentEastTextBox, WorkExtentNorthTextBox, WorkExtentSouthTextBox);
        }

        private void TestUserExtentButton_Click(object sender, EventArgs e)
        {
            if (ReadAndTestUserExtent())
            {
                RefreshWorkExtent();
                SetExtentView(WorkExtent, WorkExtentWestTextBox, WorkExtentEastTextBox, WorkExtentNorthTextBox, WorkExtentSouthTextBox);
                Interaction.MsgBox("Пользовательский экстент задан корректно", MsgBoxStyle.Information, null);
            }
        }
    }

}
