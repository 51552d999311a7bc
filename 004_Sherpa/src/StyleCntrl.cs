using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using SherpaProject;

namespace Sherpa;

// Редактор стиля отображения: выбор файла стиля и масштаба значков проекта, цвет и толщина линий
// и точек (через Change*Def параметров рисования), запись стиля в его файл (PutStyleDef).
internal class StyleCntrl
{
    public int Width;

    private Panel tPanel;

    private Panel MyPanel;

    private SherpaClass MyProject;

    private List<Control> Ctrls;

    private ComboBox StyleComboBox;

    private ComboBox ZoomComboBox;

    private Button SaveButton;

    private List<Action> ColorRefreshers = new List<Action>();

    private int yUp;

    private int el_Width;

    private string StylesFolder => MyProject.ProjectFolder + "\\Styles";

    public StyleCntrl(Panel _tPanel, Panel _MyPanel, SherpaClass _MyProject)
    {
        tPanel = _tPanel;
        MyPanel = _MyPanel;
        MyProject = _MyProject;
        Ctrls = new List<Control>();
        Sherpa.My.MyProject.Forms.Form1.LayersTreePanel.Visible = false;
        Graphics graphics = tPanel.CreateGraphics();
        Font font = new Font("Arial", 14f);
        SizeF sizeF = graphics.MeasureString("Точки наблюдения (марш.)", font);
        el_Width = checked((int)Math.Round(sizeF.Width + sizeF.Height));
        Width = checked(2 + el_Width + 15);
        yUp = 4;

        StyleComboBox = AddComboBox();
        foreach (string StyleFile in Directory.GetFiles(StylesFolder, "*.txt"))
            StyleComboBox.Items.Add(Path.GetFileNameWithoutExtension(StyleFile));
        StyleComboBox.SelectedItem = MyProject.StyleName;
        StyleComboBox.SelectedIndexChanged += (sender, e) => LoadStyle(Conversions.ToString(StyleComboBox.SelectedItem), MyProject.StyleZoomFactor);

        ZoomComboBox = AddComboBox();
        for (int i = 1; i <= 4; i++)
            ZoomComboBox.Items.Add("Значки x" + Strings.Trim(Conversion.Str(i)));
        ZoomComboBox.SelectedIndex = checked(MyProject.StyleZoomFactor - 1);
        ZoomComboBox.SelectedIndexChanged += (sender, e) => LoadStyle(MyProject.StyleName, checked(ZoomComboBox.SelectedIndex + 1));

        DrawParameters p = MyProject.MyDrawParameters;
        AddColorButton("Линии (user)", () => p.UserLinePen, pen => p.ChangeUserLineDef(pen));
        AddColorButton("Маршруты", () => p.RouteLinePen, pen => p.ChangeRouteLineDef(pen));
        AddPointButton("Точки наблюдения (марш.)", () => p.RouteObsPointDef, d => p.ChangeRouteObsPointDef(d));
        AddPointButton("Точки интервалов", () => p.RouteIntervalPointDef, d => p.ChangeRouteIntervalPointDef(d));
        AddPointButton("Пробы на маршрутах", () => p.RouteSamplePointDef, d => p.ChangeRouteSamplePointDef(d));
        AddPointButton("Фото на маршрутах", () => p.RoutePhotoPointDef, d => p.ChangeRoutePhotoPointDef(d));
        AddPointButton("Цели на маршрутах", () => p.RouteTaskPointDef, d => p.ChangeRouteTaskPointDef(d));
        AddPointButton("Пробы вне маршрутов", () => p.SamplePointDef, d => p.ChangeSamplePointDef(d));
        AddPointButton("Фото вне маршрутов", () => p.PhotoPointDef, d => p.ChangePhotoPointDef(d));
        AddPointButton("Цели вне маршрутов", () => p.TaskPointDef, d => p.ChangeTaskPointDef(d));
        AddPointButton("Точки (user)", () => p.UserPointDef, d => p.ChangeUserPointDef(d));

        // толщины и размеры в памяти умножены на масштаб значков: файл стиля пишется только при x1
        SaveButton = AddButton("Сохранить стиль");
        SaveButton.Enabled = MyProject.StyleZoomFactor == 1;
        SaveButton.Click += (sender, e) => MyProject.MyDrawParameters.PutStyleDef(StylesFolder + "\\" + MyProject.StyleName + ".txt");
        font.Dispose();
        graphics.Dispose();
    }

    // Загружает стиль из файла; при ошибке возвращает прежний
    private void LoadStyle(string NewStyleName, int NewZoomFactor)
    {
        string Err = MyProject.MyDrawParameters.GetStyleDef(StylesFolder + "\\" + NewStyleName + ".txt", StylesFolder + "\\Icons", NewZoomFactor);
        if (Operators.CompareString(Err, "", false) != 0)
        {
            MyProject.MyDrawParameters.GetStyleDef(StylesFolder + "\\" + MyProject.StyleName + ".txt", StylesFolder + "\\Icons", MyProject.StyleZoomFactor);
            Interaction.MsgBox("Стиль " + NewStyleName + " не загружен: " + Err, MsgBoxStyle.Exclamation);
        }
        else
        {
            MyProject.StyleName = NewStyleName;
            MyProject.StyleZoomFactor = NewZoomFactor;
        }
        SaveButton.Enabled = MyProject.StyleZoomFactor == 1;
        foreach (Action Refresh in ColorRefreshers)
            Refresh();
        tPanel.Invalidate();
    }

    private ComboBox AddComboBox()
    {
        ComboBox MyComboBox = new ComboBox();
        MyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        MyComboBox.Font = new Font("Arial", 14f);
        MyComboBox.Size = new Size(el_Width, MyComboBox.Size.Height);
        MyComboBox.Location = new Point(2, yUp);
        yUp = checked(yUp + MyComboBox.Size.Height + 4);
        Ctrls.Add(MyComboBox);
        MyPanel.Controls.Add(MyComboBox);
        return MyComboBox;
    }

    private Button AddButton(string Txt)
    {
        Button MyButton = new Button();
        MyButton.Font = new Font("Arial", 14f);
        MyButton.Text = Txt;
        MyButton.Size = new Size(el_Width, 34);
        MyButton.Location = new Point(2, yUp);
        yUp = checked(yUp + MyButton.Size.Height + 4);
        Ctrls.Add(MyButton);
        MyPanel.Controls.Add(MyButton);
        return MyButton;
    }

    // Кнопка цвета линии: показывает текущий цвет, по нажатию - выбор нового цвета той же толщины
    private void AddColorButton(string Txt, Func<Pen> GetPen, Action<Pen> ChangePen)
    {
        Button MyButton = AddButton(Txt);
        ColorRefreshers.Add(() => MyButton.BackColor = GetPen() != null ? GetPen().Color : SystemColors.Control);
        ColorRefreshers[ColorRefreshers.Count - 1]();
        MyButton.Click += (sender, e) =>
        {
            Pen OldPen = GetPen();
            if (OldPen == null)
                return;
            using (ColorDialog Dlg = new ColorDialog())
            {
                Dlg.Color = OldPen.Color;
                if (Dlg.ShowDialog() != DialogResult.OK)
                    return;
                Pen NewPen = new Pen(Dlg.Color, OldPen.Width);
                NewPen.DashStyle = OldPen.DashStyle;
                ChangePen(NewPen);
                MyButton.BackColor = Dlg.Color;
            }
            tPanel.Invalidate();
        };
    }

    // Кнопка цвета точки-кружка; значок (IconPointDef) меняется только выбором стиля
    private void AddPointButton(string Txt, Func<DrawPointDef> GetDef, Action<DrawPointDef> ChangeDef)
    {
        CirclePointDef Circle = GetDef() as CirclePointDef;
        if (Circle == null || Circle.rPen == null)
        {
            AddButton(Txt).Enabled = false;
            return;
        }
        AddColorButton(Txt, () => (GetDef() as CirclePointDef)?.rPen, NewPen => ChangeDef(new CirclePointDef(((CirclePointDef)GetDef()).R, NewPen)));
    }

    public void Finish()
    {
        for (int num = checked(Ctrls.Count - 1); num >= 0; num--)
        {
            MyPanel.Controls.Remove(Ctrls[num]);
            Ctrls[num].Dispose();
        }
        Ctrls = null;
    }
}
