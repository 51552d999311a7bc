using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using RouteLib;

namespace SherpaProject
{
    public partial class Form1
    {

        // Переустановка панелей свойств растровых подоснов
        // в зависимости от текущей операции

        private void resetRasterDefProperiesPanels(RasterOperation Op)
        {
            RasterDefPanel.Visible = true;
            FillRasterDefPanel(selectedRasterDef);
            FillRasterDefEditPanel(Op);

            switch (Op)
            {
                case RasterOperation.None:
                    {
                        RasterDefPanel.Visible = false;
                        RasterDefEditPanel.Visible = false;
                        break;
                    }
                case RasterOperation.Preview:
                    {
                        RasterDefPanel.Visible = true;
                        RasterDefEditPanel.Visible = false;
                        break;
                    }
                case RasterOperation.Edit:
                    {
                        RasterDefPanel.Visible = false;
                        RasterDefEditPanel.Visible = true;
                        break;
                    }
                case RasterOperation.Delete:
                    {
                        RasterDefPanel.Visible = true;
                        RasterDefEditPanel.Visible = false;
                        break;
                    }
                case RasterOperation.Move:
                    {
                        RasterDefPanel.Visible = true;
                        RasterDefEditPanel.Visible = false;
                        break;
                    }

                case RasterOperation.CreateGroup:
                    {
                        RasterDefPanel.Visible = false;
                        RasterDefEditPanel.Visible = true;
                        break;
                    }

                case RasterOperation.Ungroup:
                    {
                        RasterDefPanel.Visible = true;
                        RasterDefEditPanel.Visible = false;
                        break;
                    }

                case RasterOperation.Import:
                    {
                        RasterDefPanel.Visible = false;
                        RasterDefEditPanel.Visible = true;
                        break;
                    }

                case RasterOperation.Copy:
                    {
                        RasterDefPanel.Visible = false;
                        RasterDefEditPanel.Visible = true;
                        break;
                    }
            }
        }

        // Заполнение панели свойств растровых подоснов

        private void FillRasterDefPanel(RasterTreeViewTag selectedRaster)
        {
            RasterDefNameLabel.Visible = false;
            RasterDefNameTextBox.Visible = false;
            RasterDefShowCheckBox.Visible = false;
            RasterDefTrasparentLabel.Visible = false;
            RasterDefTrasparentTextBox.Visible = false;
            RasterDefFileLabel.Visible = false;
            RasterDefFileTextBox.Visible = false;
            RasterDefCommLabel.Visible = false;
            RasterDefCommentTextBox.Visible = false;

            if (selectedRaster == null)
            {
                RasterDefHeaderLabel.Text = "Нет выделенного элемента";
                return;
            }

            var def = selectedRaster.RasterDef;
            if (def == null)
            {
                RasterDefHeaderLabel.Text = "Все растры";
                return;
            }

            if (def is RasterGroup)
            {
                RasterDefHeaderLabel.Text = "Свойства группы";
                var defG = (RasterGroup)def;
                RasterDefNameLabel.Text = "Имя";
                RasterDefNameLabel.Visible = true;
                RasterDefNameTextBox.Text = defG.Name;
                RasterDefNameTextBox.Visible = true;
                RasterDefShowCheckBox.Text = "Флаг видимости группы";
                RasterDefShowCheckBox.Checked = defG.Show;
                RasterDefShowCheckBox.Visible = true;
                RasterDefTrasparentLabel.Text = "Прозрачность группы (%)";
                RasterDefTrasparentLabel.Visible = true;
                RasterDefTrasparentTextBox.Text = Strings.Trim(Conversion.Str(Math.Round(defG.Transparency * 100d)));
                RasterDefTrasparentTextBox.Visible = true;
                RasterDefCommLabel.Visible = true;
                RasterDefCommentTextBox.Text = defG.Comment;
                RasterDefCommentTextBox.Visible = true;
            }

            else
            {
                RasterDefHeaderLabel.Text = "Свойства слоя";
                var defL = (RasterLayer)def;
                RasterDefNameLabel.Text = "Имя";
                RasterDefNameLabel.Visible = true;
                RasterDefNameTextBox.Text = defL.Name;
                RasterDefNameTextBox.Visible = true;
                RasterDefShowCheckBox.Text = "Флаг видимости слоя";
                RasterDefShowCheckBox.Checked = defL.Show;
                RasterDefShowCheckBox.Visible = true;
                RasterDefTrasparentLabel.Text = "Прозрачность слоя (%)";
                RasterDefTrasparentLabel.Visible = true;
                RasterDefTrasparentTextBox.Text = Strings.Trim(Conversion.Str(Math.Round(defL.Transparency * 100d)));
                RasterDefTrasparentTextBox.Visible = true;
                RasterDefCommLabel.Visible = true;
                RasterDefCommentTextBox.Text = defL.Comment;
                RasterDefCommentTextBox.Visible = true;
                RasterDefFileLabel.Text = "Файл";
                RasterDefFileLabel.Visible = true;
                RasterDefFileTextBox.Text = Path.GetFileNameWithoutExtension(defL.FileRelPath);
                RasterDefFileTextBox.Visible = true;
            }
        }

        // Заполнение панели редактирования растровых подоснов

        private void FillRasterDefEditPanel(RasterOperation OperationType)
        {

            switch (OperationType)
            {

                case RasterOperation.CreateGroup:
                    {
                        RasterDefEditHeaderLabel.Text = "Свойства группы";
                        RasterDefEditNameLabel.Text = "Имя";
                        RasterDefEditNameLabel.Visible = true;
                        RasterDefEditNameTextBox.Text = "";
                        RasterDefEditNameTextBox.Visible = true;
                        RasterDefEditShowCheckBox.Text = "Флаг видимости группы";
                        RasterDefEditShowCheckBox.Visible = true;
                        RasterDefEditShowCheckBox.Checked = true;
                        RasterDefEditTrasparentLabel.Text = "Прозрачность группы (%)";
                        RasterDefEditTrasparentLabel.Visible = true;
                        RasterDefEditTrasparentTextBox.Text = "100";
                        RasterDefEditTrasparentTextBox.Visible = true;
                        RasterDefEditCommLabel.Visible = true;
                        RasterDefEditCommentTextBox.Text = "";
                        RasterDefEditCommentTextBox.Visible = true;
                        RasterDefEditFileLabel.Visible = false;
                        RasterDefEditFileTextBox.Visible = false;
                        break;
                    }
                case RasterOperation.Import:
                case RasterOperation.Copy:
                    {
                        RasterDefEditHeaderLabel.Text = "Свойства слоя";
                        RasterDefEditNameLabel.Text = "Имя";
                        RasterDefEditNameLabel.Visible = true;
                        RasterDefEditNameTextBox.Text = "";
                        RasterDefEditNameTextBox.Visible = true;
                        RasterDefEditShowCheckBox.Text = "Флаг видимости слоя";
                        RasterDefEditShowCheckBox.Visible = true;
                        RasterDefEditShowCheckBox.Checked = true;
                        RasterDefEditTrasparentLabel.Text = "Прозрачность слоя (%)";
                        RasterDefEditTrasparentLabel.Visible = true;
                        RasterDefEditTrasparentTextBox.Text = "100";
                        RasterDefEditTrasparentTextBox.Visible = true;
                        RasterDefEditFileLabel.Text = "Файл";
                        RasterDefEditFileLabel.Visible = true;
                        RasterDefEditFileTextBox.Text = "";
                        RasterDefEditFileTextBox.Visible = true;
                        RasterDefEditCommLabel.Visible = true;
                        RasterDefEditCommentTextBox.Text = "";
                        RasterDefEditCommentTextBox.Visible = true;
                        break;
                    }
                default:
                    {
                        RasterDefEditNameLabel.Visible = RasterDefNameLabel.Visible;
                        RasterDefEditNameTextBox.Visible = RasterDefNameTextBox.Visible;
                        RasterDefEditShowCheckBox.Visible = RasterDefShowCheckBox.Visible;
                        RasterDefEditTrasparentLabel.Visible = RasterDefTrasparentLabel.Visible;
                        RasterDefEditTrasparentTextBox.Visible = RasterDefTrasparentTextBox.Visible;
                        RasterDefEditFileLabel.Visible = RasterDefFileLabel.Visible;
                        RasterDefEditFileTextBox.Visible = RasterDefFileTextBox.Visible;
                        RasterDefEditCommLabel.Visible = RasterDefCommLabel.Visible;
                        RasterDefEditCommentTextBox.Visible = RasterDefCommentTextBox.Visible;

                        RasterDefEditHeaderLabel.Text = RasterDefHeaderLabel.Text;
                        RasterDefEditNameLabel.Text = RasterDefNameLabel.Text;
                        RasterDefEditNameTextBox.Text = RasterDefNameTextBox.Text;
                        RasterDefEditShowCheckBox.Text = RasterDefShowCheckBox.Text;
                        RasterDefEditShowCheckBox.Checked = RasterDefShowCheckBox.Checked;
                        RasterDefEditTrasparentLabel.Text = RasterDefTrasparentLabel.Text;
                        RasterDefEditFileTextBox.Text = RasterDefFileTextBox.Text;
                        RasterDefEditTrasparentTextBox.Text = RasterDefTrasparentTextBox.Text;
                        RasterDefEditCommentTextBox.Text = RasterDefCommentTextBox.Text;
                        break;
                    }
            }
        }

        // Запись подложки в виде .tlbmp
        private string WriteVariants(Tiff2MyClass Tif2My,
                                     string resTlbmpImgPath,
                                     int MaxImageW,
                                     int MaxImageH,
                                     int Overlap,
                                     List<int> Reductions)
        {
            string strerr = "";

            ReadWrite = new TiledImageClass();
            strerr = ReadWrite.OpenForCreate(resTlbmpImgPath,
                                              Tif2My.MyPixelFormat,
                                              MaxImageW,
                                              MaxImageH,
                                              Overlap);
            if (strerr != "")
            {
                return strerr;
            }

            strerr = ReadWrite.AddMainVariantForWrite(Tif2My.width0,
                                                       Tif2My.height0,
                                                       Tif2My.yTop,
                                                       Tif2My.yBottom,
                                                       Tif2My.xLeft,
                                                       Tif2My.xRight);
            if (strerr != "")
            {
                return strerr;
            }

            strerr = WriteVariant(Tif2My);
            if (strerr != "")
            {
                ReadWrite.Close();
                return strerr;
            }

            if (Tif2My.IsScalable())
            {
                for (int ind = 0, loopTo = Reductions.Count - 1; ind <= loopTo; ind++)
                {
                    strerr = ReadWrite.AddVariantForWrite(Reductions[ind]);

                    if (strerr != "")
                    {
                        ReadWrite.Close();
                        return strerr;
                    }

                    strerr = WriteVariant(Tif2My);
                    if (strerr != "")
                    {
                        ReadWrite.Close();
                        return strerr;
                    }
                }
            }

            ReadWrite.Close();
            return "";
        }

        // Запись варианта в .tlbmp
        private string WriteVariant(Tiff2MyClass Tif2My)
        {

            Tif2My.SetReductionFactor(ReadWrite.VariantReductionFactor);
            System.Drawing.Image newImage;

            // Цикл записи картинки подоснов в .tlbmp по плиткам tileW * tileH
            int x2;
            int y2;

            for (int ytile = 0, loopTo = ReadWrite.ActualImage_H - 1, loopTo1 = ReadWrite.TileMaxH; ytile <= loopTo; ytile += loopTo1)
            {
                y2 = Math.Min(ReadWrite.ActualImage_H - 1, ytile + ReadWrite.TileMaxH + ReadWrite.Overlap - 1);
                for (int xtile = 0, loopTo2 = ReadWrite.ActualImage_W - 1, loopTo3 = ReadWrite.TileMaxW; xtile <= loopTo2; xtile += loopTo3)
                {
                    x2 =checked ( Math.Min(ReadWrite.ActualImage_W - 1, xtile + ReadWrite.TileMaxW + ReadWrite.Overlap - 1));

                    if (Tif2My.Full_rgba)
                    {
                        newImage = Tif2My.ReadTileFromTiff(ytile, xtile,checked(x2 - xtile +checked( 1)),checked(y2 - ytile +checked( 1)));
                    }
                    else
                    {
                        newImage = Tif2My.ReadTileFromBigTiff(ytile, xtile,checked(x2 - xtile +checked( 1)),checked(y2 - ytile +checked( 1)));
                    }

                    // Записываем плитку
                    if (!ReadWrite.WriteTileBitmap((System.Drawing.Bitmap)newImage))
                    {
                        newImage.Dispose();
                        return "На диске недостаточно памяти для записи элемента растровой основы";
                    }

                    newImage.Dispose();
                    GC.Collect();
                }
            }
            return "";
        }

        // Сохранить проект растровыех подоснов
        private void ProjectRasterSaveButton_Click(object sender, EventArgs e)
        {
            if (Operators.CompareString(MyProject.ProjectFolder, "", false) == 0)
            {
                Interaction.MsgBox("Нет текущего проекта", MsgBoxStyle.Exclamation);
                return;
            }

            // Физически удалить лишние подосновы
            foreach (string s in RastersForDelete)
                File.Delete(s);
            
            MyProject.Save();

            if (Operators.CompareString(MyProject.Err, "", false) != 0)
            {
                Interaction.MsgBox("Ошибка при сохранении проекта \r\n" + MyProject.ProjectFolder, MsgBoxStyle.Critical);
            }
            else
            {
                Interaction.MsgBox("Проект\r\n" + MyProject.ProjectFolder + "\r\nсохранен", MsgBoxStyle.Information);
            }
        }

        // Найти файл растра в локальном диске
        private void NewRasterImportPathButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog1.Title = "Найти файл изображения";
            OpenFileDialog1.FileName = "";
            OpenFileDialog1.Filter = "Файлы (TIFF,JPEG,BMP,GIF,PNG)|*.TIF;*.tif;*.tiff;*.TIFF;*.JPG;*.jpg;*.jfif;*.JFIF;*.jpe;*.JPE;*.jpeg;*.JPEG;*.BMP;*.bmp;*.dib;*.DIB;*rle;*RLE;*.GIF;*.gif;*.PNG;*.png";
            OpenFileDialog1.RestoreDirectory = true;
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                NewRasterImportPathTextBox.Text = OpenFileDialog1.FileName;
                string name = Path.GetFileNameWithoutExtension(OpenFileDialog1.FileName);
                RasterDefEditFileTextBox.Text = name;
                RasterDefEditNameTextBox.Text = name;
            }
        }

        private void Project2RasterLayersFindButton_Click(object sender, EventArgs e)
        {
            Project2RasterLayersComboBox.Items.Clear();
            string strerr = FindAndOpenSherpaProject(ExProject, Project2RasterLayersPathTextBox, MyProject);
            if (Operators.CompareString(strerr, "", false) == 0)
            {
                return;
            }


            ExProject.CloseRasterImages();

            for (int i = 0, loopTo = ExProject.layers.Count - 1; i <= loopTo; i++)
            {
                if (ExProject.layers[i] is RasterGroup)
                {
                    var group = (RasterGroup)ExProject.layers[i];
                    for (int j = 0, loopTo1 =checked( group.Layers.Count - 1); j <= loopTo1; j++)
                    {
                       checked { Project2RasterLayersComboBox.Items.Add(group.Layers[j].Name); }
                    }
                }
                else
                {
                    var rasterLayer = (RasterLayer)ExProject.layers[i];
                    Project2RasterLayersComboBox.Items.Add(rasterLayer.Name);
                }
            }
        }

        private RasterLayer FindProject2RasterLayers_Layer()
        {
            int K = -1;
            for (int i = 0, loopTo = ExProject.layers.Count - 1; i <= loopTo; i++)
            {
                if (ExProject.layers[i] is RasterGroup)
                {
                    var group = (RasterGroup)ExProject.layers[i];
                    for (int j = 0, loopTo1 =checked(group.Layers.Count - 1); j <= loopTo1; j++)
                    {
                        checked { K += 1; }
                        if (K == Project2RasterLayersComboBox.SelectedIndex)
                        {
                            return group.Layers[j];
                        }
                    }
                }
                else
                {
                   checked { K += 1; }
                    if (K == Project2RasterLayersComboBox.SelectedIndex)
                    {
                        return (RasterLayer)ExProject.layers[i];
                    }
                }
            }
            return null;
        }

        private void Project2RasterLayersComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Project2RasterLayersComboBox.SelectedIndex < 0)
            {
                RasterDefEditFileTextBox.Text = "";
                RasterDefEditNameTextBox.Text = "";
            }
            else
            {
                RasterDefEditFileTextBox.Text = Conversions.ToString(Project2RasterLayersComboBox.SelectedItem);
                RasterDefEditNameTextBox.Text = Conversions.ToString(Project2RasterLayersComboBox.SelectedItem);
            }
        }

        public void MyMouseDown(object sender, MouseEventArgs e)
        {
            // Запомнить объект Screen панели предварительного просмотра и координаты х,у куда нажалась мышь

            PreViewPanelPars.DefineScreen(PreViewMapPanel, MyProject);
            if (PreViewPanelPars.Screen == null)
                return;

            switch (PreViewPanelPars.ActiveMouseTool)
            {
                case RasterPreViewParameters.MouseToolType.HandButton:
                case RasterPreViewParameters.MouseToolType.NewPointByHandButton:
                case RasterPreViewParameters.MouseToolType.SelectRaster:
                    {
                        break;
                    }
                default:
                    {
                        return;
                    }
            }

            PreViewPanelPars.X0 = e.X;
            PreViewPanelPars.Y0 = e.Y;

            switch (PreViewPanelPars.ActiveMouseTool)
            {
                case RasterPreViewParameters.MouseToolType.None:
                    {
                        break;
                    }
                case RasterPreViewParameters.MouseToolType.HandButton:
                    {
                        // Запомнить координаты экрана куда нажалась мышь
                        break;
                    }
                case RasterPreViewParameters.MouseToolType.NewPointByHandButton:
                    {
                        // Запомнить координаты XY карты, куда нажалась мышь
                        PreViewPanelPars.TargetPointXY = PreViewPanelPars.Screen[new Point(PreViewPanelPars.X0, PreViewPanelPars.Y0)];
                        PreViewPanelPars.PrintCoordinates(MyProject, PreViewXYPanel_XY_Label, PreViewXYPanel_LatLon_Label);
                        PreViewXYPanel.Visible = true;
                        PreViewMapPanel.Invalidate();
                        break;
                    }
                case RasterPreViewParameters.MouseToolType.SelectRaster:
                    {
                        break;
                    }
            }
        }

        // Перетащить окно Preview кнопкой Move
        public void MyMouseMove(object sender, MouseEventArgs e)
        {
            if (PreViewPanelPars.Screen == null)
                return;
            if (PreViewPanelPars.X0 < 0)
                return;

            int dx;
            int dy;
            int x2 = Math.Max(0, Math.Min(PreViewMapPanel.Width - 1, e.X));
            int y2 = Math.Max(0, Math.Min(PreViewMapPanel.Height - 1, e.Y));

            dx = checked(x2 - PreViewPanelPars.X0);
            dy = checked(y2 - PreViewPanelPars.Y0);
            PreViewPanelPars.X0 = x2;
            PreViewPanelPars.Y0 = y2;

            if (dx == 0 & dy == 0)
                return;

            switch (PreViewPanelPars.ActiveMouseTool)
            {
                case RasterPreViewParameters.MouseToolType.None:
                    {
                        break;
                    }
                case RasterPreViewParameters.MouseToolType.HandButton:
                    {
                        if (Math.Abs(dx) < 1 & Math.Abs(dy) < 1)
                        {
                            return;
                        }

                        PreViewPanelPars.PanelPos.x = PreViewPanelPars.PanelPos.x - dx * PreViewPanelPars.Screen.pxlSize.Width;
                        PreViewPanelPars.PanelPos.y = PreViewPanelPars.PanelPos.y + dy * PreViewPanelPars.Screen.pxlSize.Height;
                        PreViewMapPanel.Invalidate();
                        break;
                    }
                case RasterPreViewParameters.MouseToolType.NewPointByHandButton:
                    {
                        PreViewPanelPars.TargetPointXY.x = PreViewPanelPars.TargetPointXY.x + dx * PreViewPanelPars.Screen.pxlSize.Width;
                        PreViewPanelPars.TargetPointXY.y = PreViewPanelPars.TargetPointXY.y - dy * PreViewPanelPars.Screen.pxlSize.Height;
                        PreViewPanelPars.PrintCoordinates(MyProject, PreViewXYPanel_XY_Label, PreViewXYPanel_LatLon_Label);
                        PreViewMapPanel.Invalidate();
                        break;
                    }
                case RasterPreViewParameters.MouseToolType.SelectRaster:
                    {
                        break;
                    }
            }
        }

        public void MyMouseUp(object sender, MouseEventArgs e)
        {
            if (PreViewPanelPars.Screen == null)
                return;

            if (PreViewPanelPars.X0 < 0)
                return;

            int dx;
            int dy;
            int x2 = Math.Max(0, Math.Min(PreViewMapPanel.Width - 1, e.X));
            int y2 = Math.Max(0, Math.Min(PreViewMapPanel.Height - 1, e.Y));

            dx = checked(x2 - PreViewPanelPars.X0);
            dy = checked(y2 - PreViewPanelPars.Y0);
            PreViewPanelPars.X0 = x2;
            PreViewPanelPars.Y0 = y2;

            switch (PreViewPanelPars.ActiveMouseTool)
            {
                case RasterPreViewParameters.MouseToolType.None:
                    {
                        break;
                    }

                case RasterPreViewParameters.MouseToolType.HandButton:
                    {
                        // Проверим, является ли событие MouseUp завершением мышиного драга с нажатой Hand
                        if (Math.Abs(dx) >= 1 | Math.Abs(dy) >= 1)
                        {
                            PreViewPanelPars.PanelPos.x = PreViewPanelPars.PanelPos.x - dx * PreViewPanelPars.Screen.pxlSize.Width;
                            PreViewPanelPars.PanelPos.y = PreViewPanelPars.PanelPos.y + dy * PreViewPanelPars.Screen.pxlSize.Height;
                            PreViewMapPanel.Invalidate();
                        }
                        break;
                    }

                case RasterPreViewParameters.MouseToolType.NewPointByHandButton:
                    {
                        // Сдвиг точки с нажатой Hand
                        PreViewPanelPars.TargetPointXY.x = PreViewPanelPars.TargetPointXY.x + dx * PreViewPanelPars.Screen.pxlSize.Width;
                        PreViewPanelPars.TargetPointXY.y = PreViewPanelPars.TargetPointXY.y - dy * PreViewPanelPars.Screen.pxlSize.Height;
                        PreViewPanelPars.PrintCoordinates(MyProject, PreViewXYPanel_XY_Label, PreViewXYPanel_LatLon_Label);
                        break;
                    }

                case RasterPreViewParameters.MouseToolType.SelectRaster:
                    {
                        if (selectedRasterDef != null)
                        SelectRasterByXY(PreViewPanelPars.Screen[new Point(PreViewPanelPars.X0, PreViewPanelPars.Y0)]);
                        break;
                    }
            }

            if (PreViewPanelPars.ActiveMouseTool != RasterPreViewParameters.MouseToolType.SelectRaster)
                PreViewMapPanel.Invalidate();

            PreViewPanelPars.X0 = -999;
            PreViewPanelPars.Y0 = -999;
        }

        private void SelectRasterByXY(PointD selPointXY)
        {

            if (RastersEditMode != Form1.RastersEditModeType.BaseRastersMode)
                return;

            if (selectedRasterDef == null)
                return;

            RasterLayer theRasterLayer;

            var LS = new List<RasterLayer>();

            switch (selectedRasterDef.Type())
            {
                case RasterTreeViewTag.TagType.Layer:
                    {
                        var layer = (RasterLayer)selectedRasterDef.RasterDef;
                        if (layer.Img.VariantXYrect_0.IsPointInsideMe(selPointXY, false))
                        {
                            LS.Add(layer);
                        }

                        break;
                    }

                case RasterTreeViewTag.TagType.Group:
                    {
                        var group = (RasterGroup)selectedRasterDef.RasterDef;
                        foreach (var anyLayer in group.Layers)
                        {
                            if (anyLayer.Img.VariantXYrect_0.IsPointInsideMe(selPointXY, false))
                            {
                                LS.Add(anyLayer);
                            }
                        }

                        break;
                    }

                case RasterTreeViewTag.TagType.Root:
                    {
                        for (int i = 0, loopTo = checked(selectedRasterDef.ProjectRasters.Count - 1); i <= loopTo; i++)
                        {
                            if (selectedRasterDef.ProjectRasters[i] is RasterLayer)
                            {
                                var layer = (RasterLayer)selectedRasterDef.ProjectRasters[i];
                                if (layer.Img.VariantXYrect_0.IsPointInsideMe(selPointXY, false))
                                {
                                    LS.Add(layer);
                                }
                            }
                            else
                            {
                                var group = (RasterGroup)selectedRasterDef.ProjectRasters[i];
                                foreach (var anyLayer in group.Layers)
                                {
                                    if (anyLayer.Img.VariantXYrect_0.IsPointInsideMe(selPointXY, false))
                                    {
                                        LS.Add(anyLayer);
                                    }
                                }
                            }
                        }

                        break;
                    }
            }

            if (LS.Count == 0)
            {
                return;
            }

            if (LS.Count > 1)
            {
                var Names = new List<string>();
                for (int i = 0, loopTo1 = checked(LS.Count - 1); i <= loopTo1; i++)
                    checked { Names.Add(LS[i].Name); }

                var dlg = new SelectRasterDialog(Names);

                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                theRasterLayer = LS[dlg.SelectedIndex];
            }
            else
                theRasterLayer = LS[0];

            LS = null;

            selectedRasterDef = new RasterTreeViewTag(theRasterLayer, MyProject);
                RasterTreeViewTag.CreateRastersTree(MyProject,
                                                RastersTreeView,
                                                selectedRasterDef,
                                                checkedRasterDef,
                                                expandedGroups);
        }

        // Перетащить окно Preview кнопкой Move
        private void RasterMoveButton_Click(object sender, EventArgs e)
        {
            switch (PreViewPanelPars.ActiveMouseTool)
            {
                case RasterPreViewParameters.MouseToolType.None:
                {
                    PreViewPanelPars.ActiveMouseTool = RasterPreViewParameters.MouseToolType.HandButton;
                    RasterMoveButton.ImageIndex = 1;
                    break;
                }

                case RasterPreViewParameters.MouseToolType.HandButton:
                {
                    PreViewPanelPars.ActiveMouseTool = RasterPreViewParameters.MouseToolType.None;
                    RasterMoveButton.ImageIndex = 0;
                    break;
                }

                case RasterPreViewParameters.MouseToolType.NewPointByHandButton:
                {
                    PreViewPanelPars.ActiveMouseTool = RasterPreViewParameters.MouseToolType.HandButton;
                    RasterMoveButton.ImageIndex = 1;
                    RasterPointButton.ImageIndex = 0;
                    break;
                }

                case RasterPreViewParameters.MouseToolType.SelectRaster:
                {
                    PreViewPanelPars.ActiveMouseTool = RasterPreViewParameters.MouseToolType.HandButton;
                    RasterMoveButton.ImageIndex = 1;
                    SelectRasterButton.ImageIndex = 0;
                    break;
                }
            }
        }

        // Показать/Спрятать XY точку панели предварительного просмотра
        private void RasterPointButton_Click(object sender, EventArgs e)
        {
            switch (PreViewPanelPars.ActiveMouseTool)
            {
                case RasterPreViewParameters.MouseToolType.None:
                {
                    PreViewPanelPars.ActiveMouseTool = RasterPreViewParameters.MouseToolType.NewPointByHandButton;
                    RasterPointButton.ImageIndex = 1;
                    break;
                }

                case RasterPreViewParameters.MouseToolType.HandButton:
                {
                    PreViewPanelPars.ActiveMouseTool = RasterPreViewParameters.MouseToolType.NewPointByHandButton;
                    RasterPointButton.ImageIndex = 1;
                    RasterMoveButton.ImageIndex = 0;
                    break;
                }

                case RasterPreViewParameters.MouseToolType.NewPointByHandButton:
                {
                    PreViewPanelPars.ActiveMouseTool = RasterPreViewParameters.MouseToolType.None;
                    RasterPointButton.ImageIndex = 0;
                    PreViewPanelPars.ActiveMouseTool = RasterPreViewParameters.MouseToolType.None;
                    PreViewPanelPars.TargetPointXY = null;
                    PreViewXYPanel.Visible = false;
                    PreViewMapPanel.Invalidate();
                    break;
                }

                case RasterPreViewParameters.MouseToolType.SelectRaster:
                {
                    PreViewPanelPars.ActiveMouseTool = RasterPreViewParameters.MouseToolType.NewPointByHandButton;
                    RasterPointButton.ImageIndex = 1;
                    SelectRasterButton.ImageIndex = 0;
                    break;
                }
            }
        }

        // Выбрать растровую подоснову кнопкой SelectRaster
        private void SelectRasterButton_Click(object sender, EventArgs e)
        {
            switch (PreViewPanelPars.ActiveMouseTool)
            {
                case RasterPreViewParameters.MouseToolType.None:
                {
                    PreViewPanelPars.ActiveMouseTool = RasterPreViewParameters.MouseToolType.SelectRaster;
                    SelectRasterButton.ImageIndex = 1;
                    break;
                }

                case RasterPreViewParameters.MouseToolType.SelectRaster:
                {
                    PreViewPanelPars.ActiveMouseTool = RasterPreViewParameters.MouseToolType.None;
                    SelectRasterButton.ImageIndex = 0;
                    break;
                }

                case RasterPreViewParameters.MouseToolType.HandButton:
                {
                    PreViewPanelPars.ActiveMouseTool = RasterPreViewParameters.MouseToolType.SelectRaster;
                    SelectRasterButton.ImageIndex = 1;
                    RasterMoveButton.ImageIndex = 0;
                    break;
                }

                case RasterPreViewParameters.MouseToolType.NewPointByHandButton:
                {
                    PreViewPanelPars.ActiveMouseTool = RasterPreViewParameters.MouseToolType.SelectRaster;
                    SelectRasterButton.ImageIndex = 1;
                    RasterPointButton.ImageIndex = 0;
                    break;
                }
            }
        }

        // Подсвечивать растровые подосновы кнопка  StrongRasterViewButton
        private void StrongRasterViewButton_Click(object sender, EventArgs e)
        {
            bool switcher = true;
            bool switcher1;
            switcher1 = PreViewPanelPars.FlagStrongShow;
            if (switcher1 == false)
            {
                StrongRasterViewButton.ImageIndex = 0;
            }
            else if (switcher1 == switcher)
            {
                StrongRasterViewButton.ImageIndex = 1;
            }

            PreViewPanelPars.FlagStrongShow = !PreViewPanelPars.FlagStrongShow;

            PreViewMapPanel.Invalidate();
        }

        // Увеличить масштаб изображения +
        private void RasterPlusButton_Click(object sender, EventArgs e)
        {
            ChangeRastersViewScale(1);
        }

        // Уменьшить масштаб изображения -
        private void RasterMinusButton_Click(object sender, EventArgs e)
        {
            ChangeRastersViewScale(-1);
        }

        // Полностью увидеть подосновы
        private void RasterAllViewButton_Click(object sender, EventArgs e)
        {
            ChangeRastersViewScale(0);
        }
    }
}
