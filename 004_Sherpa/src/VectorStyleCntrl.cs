using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using SherpaProject;

namespace Sherpa;

internal class VectorStyleCntrl
{
    private class CheckBoxSpl : CheckBox
    {
        public enum TypeElCode
        {
            UserPoints,
            UserLines,
            UserPolygones,
            RouteMain,
            RouteObjIds,
            RouteIntIds,
            RouteSamplePoints,
            RoutePhotoPoints,
            RouteTaskPoints,
            ObsPointsOutOfRoute,
            SamplePoints,
            PhotoPoints,
            TaskPoints,
            FlagDrawScaleRuler,
            FlagSamples2RouteLine,
            FlagPhotos2RouteLine
        }

        private Panel tPanel;

        private SherpaClass MyProject;

        private TypeElCode TypeEl;

        private Form1 MainForm;

        public CheckBoxSpl(Panel _tPanel, SherpaClass _MyProject, TypeElCode _TypeEl, string Txt, int Txt_Points, Form1 _MainForm)
        {
            tPanel = _tPanel;
            MyProject = _MyProject;
            TypeEl = _TypeEl;
            FontHeight = Txt_Points;
            Text = Txt;
            Size = new Size(checked(Size.Width + 80), Size.Height);
            MainForm = _MainForm;
        }

        public static void CheckBoxSpl_CheckedChanged(object sender, EventArgs e)
        {
            CheckBoxSpl checkBoxSpl = (CheckBoxSpl)sender;
            switch (checkBoxSpl.TypeEl)
            {
                case TypeElCode.UserPoints:
                    if (checkBoxSpl.Checked)
                    {
                        checkBoxSpl.MyProject.UserObjectsSelectedCodes |= (int)SherpaClass.SelectObjCode.Point;
                    }
                    else
                    {
                        checkBoxSpl.MyProject.UserObjectsSelectedCodes &= 7167;
                    }

                    break;
                case TypeElCode.UserLines:
                    if (checkBoxSpl.Checked)
                    {
                        checkBoxSpl.MyProject.UserObjectsSelectedCodes |= (int)SherpaClass.SelectObjCode.Line;
                    }
                    else
                    {
                        checkBoxSpl.MyProject.UserObjectsSelectedCodes &= 8190;
                    }

                    break;
                case TypeElCode.UserPolygones:
                    if (checkBoxSpl.Checked)
                    {
                        checkBoxSpl.MyProject.UserObjectsSelectedCodes |= (int)SherpaClass.SelectObjCode.Polygon;
                    }
                    else
                    {
                        checkBoxSpl.MyProject.UserObjectsSelectedCodes &= 6143;
                    }

                    break;
                case TypeElCode.RouteMain:
                    if (checkBoxSpl.Checked)
                    {
                        checkBoxSpl.MyProject.RoutesSelectedCodes |= (int)SherpaClass.SelectObjCode.Line;
                        checkBoxSpl.MyProject.RoutesSelectedCodes |= (int)SherpaClass.SelectObjCode.ObsPoint;
                        checkBoxSpl.MyProject.RoutesSelectedCodes |= (int)SherpaClass.SelectObjCode.IntervalPoint;
                    }
                    else
                    {
                        checkBoxSpl.MyProject.RoutesSelectedCodes &= 8184;
                    }

                    break;
                case TypeElCode.RouteObjIds:
                    if (checkBoxSpl.Checked)
                    {
                        checkBoxSpl.MyProject.RoutesSelectedCodes |= (int)SherpaClass.SelectObjCode.IdObg;
                        checkBoxSpl.MyProject.ObsPointsSelectedCodes |= (int)SherpaClass.SelectObjCode.IdObg;
                    }
                    else
                    {
                        int value = 8127;
                        checkBoxSpl.MyProject.RoutesSelectedCodes &= value;
                        checkBoxSpl.MyProject.ObsPointsSelectedCodes &= value;
                    }

                    break;
                case TypeElCode.RouteIntIds:
                    if (checkBoxSpl.Checked)
                    {
                        checkBoxSpl.MyProject.RoutesSelectedCodes |= (int)SherpaClass.SelectObjCode.IdInt;
                    }
                    else
                    {
                        checkBoxSpl.MyProject.RoutesSelectedCodes &= 8063;
                    }

                    break;
                case TypeElCode.RouteSamplePoints:
                    if (checkBoxSpl.Checked)
                    {
                        checkBoxSpl.MyProject.RoutesSelectedCodes |= (int)SherpaClass.SelectObjCode.SamplePoint;
                    }
                    else
                    {
                        checkBoxSpl.MyProject.RoutesSelectedCodes &= 8183;
                    }

                    break;
                case TypeElCode.RoutePhotoPoints:
                    if (checkBoxSpl.Checked)
                    {
                        checkBoxSpl.MyProject.RoutesSelectedCodes |= (int)SherpaClass.SelectObjCode.PhotoPoint;
                    }
                    else
                    {
                        checkBoxSpl.MyProject.RoutesSelectedCodes &= 8175;
                    }

                    break;
                case TypeElCode.RouteTaskPoints:
                    if (checkBoxSpl.Checked)
                    {
                        checkBoxSpl.MyProject.RoutesSelectedCodes |= (int)SherpaClass.SelectObjCode.TaskPoint;
                    }
                    else
                    {
                        checkBoxSpl.MyProject.RoutesSelectedCodes &= 8159;
                    }

                    break;
                case TypeElCode.ObsPointsOutOfRoute:
                    if (checkBoxSpl.Checked)
                    {
                        checkBoxSpl.MyProject.ObsPointsSelectedCodes |= (int)SherpaClass.SelectObjCode.ObsPoint;
                    }
                    else
                    {
                        checkBoxSpl.MyProject.ObsPointsSelectedCodes &= 8189;
                    }

                    break;
                case TypeElCode.SamplePoints:
                    if (checkBoxSpl.Checked)
                    {
                        checkBoxSpl.MyProject.ObsPointsSelectedCodes |= (int)SherpaClass.SelectObjCode.SamplePoint;
                    }
                    else
                    {
                        checkBoxSpl.MyProject.ObsPointsSelectedCodes &= 8183;
                    }

                    break;
                case TypeElCode.PhotoPoints:
                    if (checkBoxSpl.Checked)
                    {
                        checkBoxSpl.MyProject.ObsPointsSelectedCodes |= (int)SherpaClass.SelectObjCode.PhotoPoint;
                    }
                    else
                    {
                        checkBoxSpl.MyProject.ObsPointsSelectedCodes &= 8175;
                    }

                    break;
                case TypeElCode.TaskPoints:
                    if (checkBoxSpl.Checked)
                    {
                        checkBoxSpl.MyProject.ObsPointsSelectedCodes |= (int)SherpaClass.SelectObjCode.TaskPoint;
                    }
                    else
                    {
                        checkBoxSpl.MyProject.ObsPointsSelectedCodes &= 8159;
                    }

                    break;
                case TypeElCode.FlagDrawScaleRuler:
                    checkBoxSpl.MyProject.FlagDrawScaleRuler = checkBoxSpl.Checked;
                    break;
                case TypeElCode.FlagSamples2RouteLine:
                    if (checkBoxSpl.Checked)
                    {
                        checkBoxSpl.MyProject.RoutesSelectedCodes |= (int)SherpaClass.SelectObjCode.Sample2RouteLine;
                    }
                    else
                    {
                        checkBoxSpl.MyProject.RoutesSelectedCodes &= 7935;
                    }

                    checkBoxSpl.MainForm.ResetButtons();
                    break;
                case TypeElCode.FlagPhotos2RouteLine:
                    if (checkBoxSpl.Checked)
                    {
                        checkBoxSpl.MyProject.RoutesSelectedCodes |= (int)SherpaClass.SelectObjCode.Photo2RouteLine;
                    }
                    else
                    {
                        checkBoxSpl.MyProject.RoutesSelectedCodes &= 7679;
                    }

                    checkBoxSpl.MainForm.ResetButtons();
                    break;
            }

            checkBoxSpl.tPanel.Invalidate();
        }
    }

    private const string txt_FontName = "Arial";

    private const int Txt_Points = 14;

    private const int xleftForChk = 2;

    public const int yDlt = 4;

    public int Width;

    private Panel tPanel;

    private Panel MyPanel;

    private SherpaClass MyProject;

    private List<CheckBoxSpl> TypeCtrls;

    private ComboBox MyComboBox;

    private int yUp;

    private int el_Width;

    public VectorStyleCntrl(Panel _tPanel, Panel _MyPanel, SherpaClass _MyProject, Form1 _MainForm)
    {
        tPanel = _tPanel;
        MyPanel = _MyPanel;
        MyProject = _MyProject;
        TypeCtrls = new List<CheckBoxSpl>();
        for (int index = checked(tPanel.Controls.Count - 1); index >= 0; index--)
        {
            Control item = tPanel.Controls[index];
            if (Operators.CompareString(item.Name, "LayersTreePanel", false) != 0)
            {
                tPanel.Controls.Remove(item);
            }
        }

        Sherpa.My.MyProject.Forms.Form1.LayersTreePanel.Visible = false;
        Graphics graphics = tPanel.CreateGraphics();
        Font font = new Font("Arial", Txt_Points);
        Width = 0;
        SizeF sizeF = graphics.MeasureString("NN точек наблюдения", font);
        el_Width = checked((int)Math.Round(sizeF.Width + sizeF.Height));
        Width = Math.Max(Width, checked(2 + el_Width + 10));
        yUp = 4;
        AddCheckBox(CheckBoxSpl.TypeElCode.UserPoints, "Точки (user)", _MainForm);
        AddCheckBox(CheckBoxSpl.TypeElCode.UserLines, "Линии (user)", _MainForm);
        AddCheckBox(CheckBoxSpl.TypeElCode.UserPolygones, "Полигоны (user)", _MainForm);
        AddCheckBox(CheckBoxSpl.TypeElCode.RouteMain, "Маршруты", _MainForm);
        AddCheckBox(CheckBoxSpl.TypeElCode.RouteObjIds, "NN точек наблюдения", _MainForm);
        AddCheckBox(CheckBoxSpl.TypeElCode.RouteIntIds, "NN точек интервалов", _MainForm);
        AddCheckBox(CheckBoxSpl.TypeElCode.RouteSamplePoints, "Пробы на маршрутах", _MainForm);
        AddCheckBox(CheckBoxSpl.TypeElCode.RoutePhotoPoints, "Фото на маршрутах", _MainForm);
        AddCheckBox(CheckBoxSpl.TypeElCode.RouteTaskPoints, "Цели на маршрутах", _MainForm);
        AddCheckBox(CheckBoxSpl.TypeElCode.ObsPointsOutOfRoute, "Набл. вне маршрутов", _MainForm);
        AddCheckBox(CheckBoxSpl.TypeElCode.SamplePoints, "Пробы вне маршрутов", _MainForm);
        AddCheckBox(CheckBoxSpl.TypeElCode.PhotoPoints, "Фото вне маршрутов", _MainForm);
        AddCheckBox(CheckBoxSpl.TypeElCode.TaskPoints, "Цели вне маршрутов", _MainForm);
        AddCheckBox(CheckBoxSpl.TypeElCode.FlagDrawScaleRuler, "Линейка масштаба", _MainForm);
        AddCheckBox(CheckBoxSpl.TypeElCode.FlagSamples2RouteLine, "Пробы к линии", _MainForm);
        AddCheckBox(CheckBoxSpl.TypeElCode.FlagPhotos2RouteLine, "Фото к линии", _MainForm);
        sizeF = graphics.MeasureString("Большое окно выбора", font);
        el_Width = checked((int)Math.Round(sizeF.Width + sizeF.Height));
        Width = Math.Max(Width, checked(2 + el_Width + 15));
        MyComboBox = new ComboBox();
        MyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        MyComboBox.Font = new Font("Arial", Txt_Points);
        MyComboBox.Size = new Size(el_Width, MyComboBox.Size.Height);
        MyComboBox.Location = new Point(2, checked(yUp + 10));
        yUp = checked(yUp + (10 + MyComboBox.Size.Height + 4));
        MyComboBox.Items.Clear();
        MyComboBox.Items.Add("Малое окно выбора");
        MyComboBox.Items.Add("Среднее окно выбора");
        MyComboBox.Items.Add("Большое окно выбора");
        MyComboBox.SelectedIndex = (int)MyProject.SelRectSize;
        MyComboBox.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
        MyPanel.Controls.Add(MyComboBox);
        font.Dispose();
        graphics.Dispose();
    }

    private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        MyProject.SelRectSize = (SherpaClass.SelRectSizeType)MyComboBox.SelectedIndex;
    }

    private void AddCheckBox(CheckBoxSpl.TypeElCode TypeEl, string Txt, Form1 _MainForm)
    {
        CheckBoxSpl checkBoxSpl = new CheckBoxSpl(tPanel, MyProject, TypeEl, Txt, Txt_Points, _MainForm);
        checkBoxSpl.Font = new Font("Arial", Txt_Points);
        checkBoxSpl.Size = new Size(el_Width, checkBoxSpl.Size.Height);
        checkBoxSpl.Location = new Point(xleftForChk, yUp);
        yUp = checked(yUp + (checkBoxSpl.Size.Height + yDlt));
        bool @checked = false;
        switch (TypeEl)
        {
            case CheckBoxSpl.TypeElCode.UserPoints:
                @checked = (MyProject.UserObjectsSelectedCodes & (int)SherpaClass.SelectObjCode.Point) != 0;
                break;
            case CheckBoxSpl.TypeElCode.UserLines:
                @checked = (MyProject.UserObjectsSelectedCodes & (int)SherpaClass.SelectObjCode.Line) != 0;
                break;
            case CheckBoxSpl.TypeElCode.UserPolygones:
                @checked = (MyProject.UserObjectsSelectedCodes & (int)SherpaClass.SelectObjCode.Polygon) != 0;
                break;
            case CheckBoxSpl.TypeElCode.RouteMain:
                @checked = (((MyProject.RoutesSelectedCodes & (int)SherpaClass.SelectObjCode.Line) != 0 || (MyProject.RoutesSelectedCodes & (int)SherpaClass.SelectObjCode.ObsPoint) != 0 || (MyProject.RoutesSelectedCodes & (int)SherpaClass.SelectObjCode.IntervalPoint) != 0 || (MyProject.RoutesSelectedCodes & (int)SherpaClass.SelectObjCode.IdObg) != 0 || (MyProject.RoutesSelectedCodes & (int)SherpaClass.SelectObjCode.IdInt) != 0) ? true : false);
                if (@checked)
                {
                    MyProject.RoutesSelectedCodes |= (int)SherpaClass.SelectObjCode.Line;
                    MyProject.RoutesSelectedCodes |= (int)SherpaClass.SelectObjCode.ObsPoint;
                    MyProject.RoutesSelectedCodes |= (int)SherpaClass.SelectObjCode.IntervalPoint;
                }

                break;
            case CheckBoxSpl.TypeElCode.RouteObjIds:
                @checked = (MyProject.RoutesSelectedCodes & (int)SherpaClass.SelectObjCode.IdObg) != 0;
                break;
            case CheckBoxSpl.TypeElCode.RouteIntIds:
                @checked = (MyProject.RoutesSelectedCodes & (int)SherpaClass.SelectObjCode.IdInt) != 0;
                break;
            case CheckBoxSpl.TypeElCode.RouteSamplePoints:
                @checked = (MyProject.RoutesSelectedCodes & (int)SherpaClass.SelectObjCode.SamplePoint) != 0;
                break;
            case CheckBoxSpl.TypeElCode.RoutePhotoPoints:
                @checked = (MyProject.RoutesSelectedCodes & (int)SherpaClass.SelectObjCode.PhotoPoint) != 0;
                break;
            case CheckBoxSpl.TypeElCode.RouteTaskPoints:
                @checked = (MyProject.RoutesSelectedCodes & (int)SherpaClass.SelectObjCode.TaskPoint) != 0;
                break;
            case CheckBoxSpl.TypeElCode.ObsPointsOutOfRoute:
                @checked = (MyProject.ObsPointsSelectedCodes & (int)SherpaClass.SelectObjCode.ObsPoint) != 0;
                break;
            case CheckBoxSpl.TypeElCode.SamplePoints:
                @checked = (MyProject.ObsPointsSelectedCodes & (int)SherpaClass.SelectObjCode.SamplePoint) != 0;
                break;
            case CheckBoxSpl.TypeElCode.PhotoPoints:
                @checked = (MyProject.ObsPointsSelectedCodes & (int)SherpaClass.SelectObjCode.PhotoPoint) != 0;
                break;
            case CheckBoxSpl.TypeElCode.TaskPoints:
                @checked = (MyProject.ObsPointsSelectedCodes & (int)SherpaClass.SelectObjCode.TaskPoint) != 0;
                break;
            case CheckBoxSpl.TypeElCode.FlagDrawScaleRuler:
                @checked = MyProject.FlagDrawScaleRuler;
                break;
            case CheckBoxSpl.TypeElCode.FlagSamples2RouteLine:
                @checked = (MyProject.RoutesSelectedCodes & (int)SherpaClass.SelectObjCode.Sample2RouteLine) != 0;
                break;
            case CheckBoxSpl.TypeElCode.FlagPhotos2RouteLine:
                @checked = (MyProject.RoutesSelectedCodes & (int)SherpaClass.SelectObjCode.Photo2RouteLine) != 0;
                break;
        }

        checkBoxSpl.Checked = @checked;
        checkBoxSpl.CheckedChanged += CheckBoxSpl.CheckBoxSpl_CheckedChanged;
        TypeCtrls.Add(checkBoxSpl);
        MyPanel.Controls.Add(checkBoxSpl);
    }

    public void Finish()
    {
        for (int index = checked(tPanel.Controls.Count - 1); index >= 0; index--)
        {
            Control item = tPanel.Controls[index];
            if (Operators.CompareString(item.Name, "LayersTreePanel", false) != 0)
            {
                tPanel.Controls.Remove(item);
            }
        }

        for (int num = checked(TypeCtrls.Count - 1); num >= 0; num--)
        {
            TypeCtrls[num].Dispose();
            TypeCtrls[num] = null;
        }

        TypeCtrls = null;
        MyComboBox.Dispose();
        MyComboBox = null;
    }
}
