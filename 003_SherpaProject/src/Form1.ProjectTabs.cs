using System;
using System.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SherpaProject
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private void CreateNewProjectButton_Click(System.Object sender, System.EventArgs e)
        {
            string NewProjectFolder;
            double pMinScale;
            double pMaxScale;
            double pMagneticDecl;
            System.IO.DirectoryInfo NewProjectInfo;
            string ResPath = "";
            Nulled_MyProject();
            CoordPar NewProjectCoordDef;
            string ProjOnDiskName;

            if (string.Compare(Strings.Trim(NewProjectNameTextBox.Text), "", false) == 0)
            {
                Interaction.MsgBox("Не задано имя формируемого проекта", Constants.vbExclamation, null);
                return;
            }

            // Если в имени проекта есть запрещенные символы, то сообщаем об этом и выходим
            if (WrongFileName(Strings.Trim(NewProjectNameTextBox.Text)))
            {
                Interaction.MsgBox("Имя формируемого проекта содержит недопустимые символы", Constants.vbExclamation, null);
                return;
            }

            // Проверяем папку нового проекта
            if (string.Compare(Strings.Trim(NewProjectPathTextBox.Text), "", false) == 0)
            {
                Interaction.MsgBox("Не задана папка для формирования проекта", Constants.vbExclamation, null);
                return;
            }

            NewProjectFolder = NewProjectPathTextBox.Text + "\\" + Strings.Trim(NewProjectNameTextBox.Text);
            NewProjectInfo = new System.IO.DirectoryInfo(NewProjectFolder);
            if (NewProjectInfo.Exists == true)
            {
                Interaction.MsgBox("В целевой папке уже есть директория " + Strings.Trim(NewProjectNameTextBox.Text), Constants.vbOKOnly, null);
                return;
            }


            // Из данных панели формирования создаем описание проекции
            if (string.Compare(Strings.Trim(CentralMeridian_TextBox.Text), "", false) == 0)
            {
                Interaction.MsgBox("Не задан центральный меридиан для проекции навигационной основы", Constants.vbExclamation, null);
                return;
            }

            RetCodeType retCode = RetCodeType.OK;
            double CentralMeridian = ReadDblPar(CentralMeridian_TextBox.Text, 0.0D, 180.0D, ref retCode);
            if (retCode != RetCodeType.OK)
            {
                Interaction.MsgBox("Ошибка в задании центрального меридиана для проекции навигационной основы\r\n" + RetCode2String(retCode), Constants.vbExclamation, null);
                return;
            }

            ProjOnDiskName = CrateGaussKrugerPrj(BaseDatum_ComboBox.SelectedIndex, CentralMeridian, 500000.0D, 0.0D);
            GeoWKT MyPRJ = new GeoWKT(Strings.Trim(ProjOnDiskName));
            if (MyPRJ.wktWithErrors == true)
            {
                Interaction.MsgBox("Ошибочно задана базовая проекция формируемого проекта", Constants.vbExclamation, null);
                MyPRJ = null;
                return;
            }
            else if (MyPRJ.wktType != GeoWKT.PRJType.Projected || string.Compare(MyPRJ.DefineProj4Def(), "", false) == 0)
            {
                Interaction.MsgBox("Задана недопустимая проекция проекта ", Constants.vbExclamation, null);
                MyPRJ = null;
                return;
            }

            string MyProj4String = Tiff2MyClass.ConvertWkt2Proj4(Strings.Trim(ProjOnDiskName));
            if (MyProj4String is null || string.Compare(MyProj4String, "", false) == 0)
            {
                Interaction.MsgBox("Задана недопустимая проекция проекта ", Constants.vbExclamation, null);
                MyPRJ = null;
                return;
            }

            NewProjectCoordDef = new CoordPar(MyPRJ);

            if (string.Compare(Strings.Trim(NewProjectMinScaleTextBox.Text), "", false) == 0)
            {
                Interaction.MsgBox("НЕ задано значение MinScale формируемого проекта", Constants.vbExclamation, null);
                return;
            }

            try
            {
                pMinScale = Conversions.ToDouble(Strings.Trim(NewProjectMinScaleTextBox.Text.Replace(".", ",")));
                if (pMinScale <= 0.0D)
                {
                    Interaction.MsgBox("Ошибка в значении заданного значения MinScale формируемого проекта", Constants.vbExclamation, null);
                    return;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox("Ошибка в формате заданного значения MinScale формируемого проекта", Constants.vbExclamation, null);
                ProjectData.ClearProjectError();
                return;
            }

            if (string.Compare(Strings.Trim(NewProjectMaxScaleTextBox.Text), "", false) == 0)
            {
                Interaction.MsgBox("НЕ задано значение MaxScale формируемого проекта", Constants.vbExclamation, null);
                return;
            }

            try
            {
                pMaxScale = Conversions.ToDouble(Strings.Trim(NewProjectMaxScaleTextBox.Text.Replace(".", ",")));
                if (pMaxScale <= 0.0D)
                {
                    Interaction.MsgBox("Ошибка в значении заданного значения MaxScale формируемого проекта", Constants.vbExclamation, null);
                    return;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox("Ошибка в формате заданного значения MaxScale формируемого проекта", Constants.vbExclamation, null);
                ProjectData.ClearProjectError();
                return;
            }

            if (pMinScale < pMaxScale)
            {
                Interaction.MsgBox("Ошибка в соотношении заданных значений (MinScale, MaxScale) формируемого проекта", Constants.vbExclamation, null);
                return;
            }

            if (string.Compare(Strings.Trim(NewProjectMagneticDeclTextBox.Text), "", false) == 0)
            {
                Interaction.MsgBox("НЕ задано значение магнитного склонения формируемого проекта", Constants.vbExclamation, null);
                return;
            }

            try
            {
                pMagneticDecl = Conversions.ToDouble(Strings.Trim(NewProjectMagneticDeclTextBox.Text.Replace(".", ",")));
                if (pMagneticDecl <= -90.0D || pMagneticDecl >= 90.0D)
                {
                    Interaction.MsgBox("Ошибка в значении магнитного склонения формируемого проекта", Constants.vbExclamation, null);
                    return;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox("Ошибка в формате значения магнитного склонения формируемого проекта", Constants.vbExclamation, null);
                ProjectData.ClearProjectError();
                return;
            }

            rRectangleD RasterGeographExtent = default;
            double West_GR = 0.0D, North_GR = 0.0D, East_GR = 0.0D, South_GR = 0.0D;
            double EW_Diff, NS_Diff;
            if (UserExtentCheckBox.Checked == true)
            {
                // Пользователь задал свой собственный экстент на растры
                string tRetVal = "";
                tRetVal = Text2Double(UserExtentEastTextBox.Text, ref East_GR, 0.0D, 183.0D);
                if (string.Compare(tRetVal, "", false) != 0)
                {
                    Interaction.MsgBox(tRetVal + " восточной границы экстента пользователя", Constants.vbExclamation, null);
                    return;
                }

                tRetVal = Text2Double(UserExtentWestTextBox.Text, ref West_GR, 0.0D, 183.0D);
                if (string.Compare(tRetVal, "", false) != 0)
                {
                    Interaction.MsgBox(tRetVal + " западной границы экстента пользователя", Constants.vbExclamation, null);
                    return;
                }

                tRetVal = Text2Double(UserExtentNorthTextBox.Text, ref North_GR, 0.0D, 89.0D);
                if (string.Compare(tRetVal, "", false) != 0)
                {
                    Interaction.MsgBox(tRetVal + " северной границы экстента пользователя", Constants.vbExclamation, null);
                    return;
                }

                tRetVal = Text2Double(UserExtentSouthTextBox.Text, ref South_GR, 0.0D, 89.0D);
                if (string.Compare(tRetVal, "", false) != 0)
                {
                    Interaction.MsgBox(tRetVal + " южной границы экстента пользователя", Constants.vbExclamation, null);
                    return;
                }

                if (Math.Abs(East_GR - NewProjectCoordDef.PRJ.ProjectionCentralMeridian) > 15.0D)
                {
                    Interaction.MsgBox("Восточная граница экстента пользователя отстоит от центрального меридиана более чем на " + Strings.Trim(Conversion.Str(15.0D)) + "°", Constants.vbExclamation, null);
                    return;
                }

                if (Math.Abs(West_GR - NewProjectCoordDef.PRJ.ProjectionCentralMeridian) > 15.0D)
                {
                    Interaction.MsgBox("Западная граница экстента пользователя отстоит от центрального меридиана более чем на " + Strings.Trim(Conversion.Str(15.0D)) + "°", Constants.vbExclamation, null);
                    return;
                }

                EW_Diff = East_GR - West_GR;
                NS_Diff = North_GR - South_GR;
                if (EW_Diff <= 0.0D)
                {
                    Interaction.MsgBox("Ширина заданного пользователем экстента <= 0", Constants.vbExclamation, null);
                    return;
                }

                if (NS_Diff <= 0.0D)
                {
                    Interaction.MsgBox("Высота заданного пользователем экстента <= 0", Constants.vbExclamation, null);
                    return;
                }

                if (NS_Diff > 15.0D)
                {
                    Interaction.MsgBox("Высота заданного пользователем экстента больше " + Strings.Trim(Conversion.Str(15.0D)) + "°", Constants.vbExclamation, null);
                    return;
                }

                RasterGeographExtent = new rRectangleD(West_GR, South_GR, East_GR - West_GR, North_GR - South_GR);
            }

            Wait.WaitStart();
            string StartupPath = System.Windows.Forms.Application.StartupPath + "\\StartProject";
            string FileName = "";
            var StyleDir = new System.IO.DirectoryInfo(StartupPath + "\\Styles");
            var filters = StyleDir.GetFiles("*.txt");
            if (filters.Count() == 0)
            {
                Wait.WaitFinish();
                Interaction.MsgBox("Ошибка в заготовке новых проектов", Constants.vbExclamation, null);
                return;
            }
            FileName = filters[0].Name;
            FileName = FileName.Substring(0, FileName.Length - 4);

            My.MyProject.Computer.FileSystem.CopyDirectory(StartupPath, NewProjectFolder);
            ResPath = SherpaClass.Create_dB2(NewProjectFolder); // Создание пустой БД
            if (string.Compare(ResPath, "", false) != 0)
            {
                System.IO.Directory.Delete(NewProjectFolder, true);
                Wait.WaitFinish();
                Interaction.MsgBox(ResPath + "\r\n" + "Новый проект не сформирован", Constants.vbCritical, null);
                return;
            }

            MyProject = new SherpaClass(NewProjectFolder, NewProjectCoordDef, 1.0D / pMinScale, 1.0D / pMaxScale, FileName, pMagneticDecl, RasterGeographExtent);
            MyProject.dbAccordStatus = 2; // База создана и не игрушечная

            // Запись в файл проекта
            MyProject.Save();
            ProjOnDiskName = MyProject.ProjectFolder;
            MyProject.Close();
            ResPath = MyProject.Open(ProjOnDiskName, true);
            if (string.Compare(ResPath, "", false) != 0)
            {
                Wait.WaitFinish();
                Interaction.MsgBox("Сформированный проект не открылся!", Constants.vbCritical, null);
                try
                {
                    MyProject.Close();
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
                MyProject = new SherpaClass();
            }
            else
            {
                Wait.WaitFinish();
                Interaction.MsgBox("Сформирован новый (пустой) проект " + ProjOnDiskName, Constants.vbInformation, null);
            }
        }

        /// <summary>
        /// Проверяет число в Text на вхождение в заданные пределы 
        /// и при положительном результате пребразует в res
        /// </summary>
        private string Text2Double(string Text, ref double res, double minVal, double maxval)
        {
            string ExtStr;
            ExtStr = Strings.Trim(Text);
            if (string.Compare(ExtStr, "", false) == 0)
            {
                return "НЕ задано значение";
            }

            try
            {
                res = Conversions.ToDouble(ExtStr.Replace(".", ","));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return "Ошибка в формате значения";
            }

            if (res < minVal || res > maxval)
            {
                return "Ошибка в значении";
            }

            return "";
        }

        /// <summary>
        /// Ищет проект на планшете
        /// </summary>
        private void Find_Tablet_ProjectButton_Click(System.Object sender, System.EventArgs e)
        {
            ProjectMinScaleTextBox.Text = "";
            ProjectMaxScaleTextBox.Text = "";
            ProjectMagneticDeclTextBox.Text = "";
            string ProjectTabletFolder = FindAndOpen_MyProject(true, ProjectPathTextBox);
            if (string.Compare(ProjectTabletFolder, "", false) == 0)
                return;

            MyProject_Save("", true);
            ProjectTextBox.Text = ProjectTabletFolder;
            ProjectMinScaleTextBox.Text = Strings.Trim(Conversion.Str(1.0D / MyProject.MinScale));
            ProjectMaxScaleTextBox.Text = Strings.Trim(Conversion.Str(1.0D / MyProject.MaxScale));
            ProjectMagneticDeclTextBox.Text = Strings.Trim(Conversion.Str(MyProject.MagneticDeclInDegrees));
        }

        /// <summary>
        /// Обработчик выбора папки проекта в нажатые кнопки
        /// </summary>
        private void FindProjectButton_Click(System.Object sender, System.EventArgs e)
        {
            ProjectMinScaleTextBox.Text = "";
            ProjectMaxScaleTextBox.Text = "";
            ProjectMagneticDeclTextBox.Text = "";
            ProjectTextBox.Text = FindAndOpen_MyProject(false, ProjectPathTextBox);
            if (string.Compare(ProjectTextBox.Text, "", false) == 0)
                return;
            ProjectMinScaleTextBox.Text = Strings.Trim(Conversion.Str(1.0D / MyProject.MinScale));
            ProjectMaxScaleTextBox.Text = Strings.Trim(Conversion.Str(1.0D / MyProject.MaxScale));
            ProjectMagneticDeclTextBox.Text = Strings.Trim(Conversion.Str(MyProject.MagneticDeclInDegrees));
        }

        /// <summary>
        /// Обработчик нажатия пользователем кнопки "Сохранение в проекте задаваемых границ"
        /// </summary>
        private void ChangeScalesButton_Click(System.Object sender, System.EventArgs e)
        {
            if (string.Compare(MyProject.ProjectFolder, "", false) == 0)
            {
                Interaction.MsgBox("Нет текущего проекта", Constants.vbExclamation, null);
                return;
            }

            if (string.Compare(Strings.Trim(ProjectMinScaleTextBox.Text), "", false) == 0)
            {
                Interaction.MsgBox("НЕ задано значение MinScale текущего проекта", Constants.vbExclamation, null);
                return;
            }
            double pMinScale, pMaxScale, MyMinScale, MyMaxScale;
            try
            {
                pMinScale = Conversions.ToDouble(Strings.Trim(ProjectMinScaleTextBox.Text.Replace(".", ",")));
                if (pMinScale <= 0.0D)
                {
                    Interaction.MsgBox("Ошибка в значении заданного значения MinScale текущего проекта", Constants.vbExclamation, null);
                    return;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox("Ошибка в формате заданного значения MinScale текущего проекта", Constants.vbExclamation, null);
                ProjectData.ClearProjectError();
                return;
            }

            if (string.Compare(Strings.Trim(ProjectMaxScaleTextBox.Text), "", false) == 0)
            {
                Interaction.MsgBox("НЕ задано значение MaxScale текущего проекта", Constants.vbExclamation, null);
                return;
            }

            try
            {
                pMaxScale = Conversions.ToDouble(Strings.Trim(ProjectMaxScaleTextBox.Text.Replace(".", ",")));
                if (pMaxScale <= 0.0D)
                {
                    Interaction.MsgBox("Ошибка в значении заданного значения MaxScale теущего проекта", Constants.vbExclamation, null);
                    return;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox("Ошибка в формате заданного значения MaxScale текущего проекта", Constants.vbExclamation, null);
                ProjectData.ClearProjectError();
                return;
            }

            if (pMinScale < pMaxScale)
            {
                Interaction.MsgBox("Ошибка в соотношении заданных значений (MinScale, MaxScale) текущего проекта", Constants.vbExclamation, null);
                return;
            }

            MyMinScale = 1.0D / pMinScale;
            MyMaxScale = 1.0D / pMaxScale;
            if (MyProject.MinScale != MyMinScale || MyProject.MaxScale != MyMaxScale)
            {
                MyProject.MinScale = MyMinScale;
                MyProject.MaxScale = MyMaxScale;
                MyProject_Save("Изменен диапазон увеличения/уменьшения при просмотре");
            }
        }

        /// <summary>
        /// Обработчик нажатия пользователем кнопки "Сохранение в проекте магнитного склонения"
        /// </summary>
        private void ChangeMagneticDeclButton_Click(System.Object sender, System.EventArgs e)
        {
            double pMagneticDecl;
            if (string.Compare(MyProject.ProjectFolder, "", false) == 0)
            {
                Interaction.MsgBox("Нет текущего проекта", Constants.vbExclamation, null);
                return;
            }

            if (string.Compare(Strings.Trim(ProjectMagneticDeclTextBox.Text), "", false) == 0)
            {
                Interaction.MsgBox("НЕ задано новое значение магнитного склонения текущего проекта", Constants.vbExclamation, null);
                return;
            }

            try
            {
                pMagneticDecl = Conversions.ToDouble(Strings.Trim(ProjectMagneticDeclTextBox.Text.Replace(".", ",")));
                if (pMagneticDecl <= -90.0D || pMagneticDecl >= 90.0D)
                {
                    Interaction.MsgBox("Ошибка в новом значении магнитного склонения текущего проекта", Constants.vbExclamation, null);
                    return;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox("Ошибка в формате нового значения магнитного склонения текущего проекта", Constants.vbExclamation, null);
                ProjectData.ClearProjectError();
                return;
            }

            MyProject.MagneticDeclInDegrees = pMagneticDecl;
            MyProject_Save("Изменено значение магнитного склонения");
        }

        /// <summary>
        /// Обработчик нажатия пользователем кнопки 
        /// "Изменение пользовательского экстента"
        /// </summary>
        private void ChangeUserExtentButton_Click(System.Object sender, System.EventArgs e)
        {
            if (string.Compare(MyProject.ProjectFolder, "", false) == 0)
            {
                Interaction.MsgBox("Нет текущего проекта", Constants.vbExclamation, null);
                return;
            }

            UserExtentDialog it;
            rRectangleD WasUserExtentValue;
            rRectangleD RastersGeographExtentValue;
            rRectangleD tmpUserExtentValue;
            double West_GR, North_GR, East_GR, South_GR;
            WasUserExtentValue = MyProject.UserGeographExtent_value;
            if (tmpMtpFolder.LinkedProject == MtpSherpaFolder.LinkedSherpaClassKind.MyProject)
            {
                Interaction.MsgBox("Изменение пользовательского экстента на подключенном планшете запрещено!", Constants.vbExclamation, null);
                return;
            }

            RastersGeographExtentValue = MyProject.RastersGeographExtent;
            it = new UserExtentDialog(15.0D, 15.0D, MyProject.CoordDef.PRJ.ProjectionCentralMeridian, WasUserExtentValue, RastersGeographExtentValue);
            if (it.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var withBlock = it;
                bool FlagNeedToSave = false;
                tmpUserExtentValue = withBlock.UserExtentValue;
                if (tmpUserExtentValue is null)
                {
                    if (!(WasUserExtentValue is null))
                    {
                        MyProject.UserExtent_GR = new rRectangleD(0.0D, 0.0D, 0.0D, 0.0D);
                        MyProject.UserExtent_XY = new rRectangleD(0.0D, 0.0D, 0.0D, 0.0D);
                        FlagNeedToSave = true;
                    }
                }
                else if (WasUserExtentValue is null || !(WasUserExtentValue.x == tmpUserExtentValue.x && WasUserExtentValue.y == tmpUserExtentValue.y && WasUserExtentValue.width == tmpUserExtentValue.width && WasUserExtentValue.height == tmpUserExtentValue.height))
                {
                    West_GR = tmpUserExtentValue.xLeft;
                    East_GR = tmpUserExtentValue.xRight;
                    North_GR = tmpUserExtentValue.yTop;
                    South_GR = tmpUserExtentValue.yBottom;
                    MyProject.UserExtent_GR = new rRectangleD(West_GR, South_GR, East_GR - West_GR, North_GR - South_GR);
                    MyProject.UserExtent_XY = MyProject.GRrect2XYrect(MyProject.UserExtent_GR);
                    FlagNeedToSave = true;
                }

                // Теперь окончательное сохранение в проекте
                if (FlagNeedToSave == true)
                {
                    MyProject_Save("Изменен экстент пользователя");
                }
            }
        }

        private void BlockRasterPanels(string reason)
        {
            RasterBasePanel.Visible = true;

            LayersTreePanel.Visible = false;
            RasterEditTypeComboBox.Visible = false;
            PreViewPanel.Visible = false;
            ProjectRastersLabel.Text = reason;
            TreeViewPanel.Visible = false;
            RasterDefPanel.Visible = false;
            RasterDefEditPanel.Visible = false;
            RasterOperationLabel.Visible = false;
            RasterOperationComboBox.Visible = false;
            RasterOperationDoButton.Visible = false;
            ImportRasterPanel.Visible = false;
            CopyRasterPanel.Visible = false;
        }

        private void UnBlockRasterPanels()
        {
            PreViewPanel.Visible = true;
            PreViewXYPanel.Visible = false;
            ProjectRastersLabel.Text = "Навигационная основа проекта";
            TreeViewPanel.Visible = true;
            RasterDefPanel.Visible = true;
            RasterDefEditPanel.Visible = true;
            RasterOperationLabel.Visible = true;
            RasterOperationComboBox.Visible = true;
            RasterOperationDoButton.Visible = true;
            ImportRasterPanel.Visible = true;
            CopyRasterPanel.Visible = true;
        }

        private void RastersTreeView_BeforeCheck(System.Object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            if (e.Action != System.Windows.Forms.TreeViewAction.Unknown && e.Node.Checked == false)
            {
                var tempRTB = (System.Windows.Forms.TreeView)sender;
                foreach (System.Windows.Forms.TreeNode tn in tempRTB.Nodes)
                    UncheckAllDauterNodes(tn);
            }
            else if (e.Action != System.Windows.Forms.TreeViewAction.Unknown && e.Node.Checked == true)
            {
                checkedRasterDef = null;
            }
        }

        private void UncheckAllDauterNodes(System.Windows.Forms.TreeNode ParentNode)
        {
            ParentNode.Checked = false;
            foreach (System.Windows.Forms.TreeNode Node in ParentNode.Nodes)
                UncheckAllDauterNodes(Node);
        }

        private void RastersTreeView_AfterCheck(System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (e.Action != System.Windows.Forms.TreeViewAction.Unknown && e.Node.Checked == true)
            {
                checkedRasterDef = (RasterTreeViewTag)e.Node.Tag;
            }
        }

        private void RastersTreeView_BeforeSelect(System.Object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
        }

        private void RastersTreeView_AfterSelect(System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            selectedRasterDef = (RasterTreeViewTag)e.Node.Tag;
            RasterTreeNewSelectStatus();
        }

        private void RasterTreeNewSelectStatus()
        {
            bool WasRasterDef = RasterDefPanel.Visible;
            RasterDefPanel.Visible = true;
            FillRasterDefPanel(selectedRasterDef);
            FillRasterDefEditPanel(fRasterOperation);
            RasterDefPanel.Visible = WasRasterDef;
            if (selectedRasterDef is null)
            {
            // Это "Устройства хранения“, внешне отличить нечем
            }
            else
            {
                // Установки параметров режимов работы для выбранных/текущих растров
                var tag = selectedRasterDef.RasterDef;
                if (tag is null)
                {
                    RasterDefHeaderLabel.Text = "Все растры";
                    PreViewPanelPars.Scale = -1.0D;
                    PreViewPanelPars.FlagStrongShow = false;
                    StrongRasterViewButton.ImageIndex = 1;
                }
                else if (tag as RasterGroup is object)
                {
                    // Это группа
                    PreViewPanelPars.Scale = -1.0D;
                    PreViewPanelPars.FlagStrongShow = false;
                    StrongRasterViewButton.ImageIndex = 1;
                }
                else
                {
                    PreViewPanelPars.Scale = -1.0D;
                    PreViewPanelPars.FlagStrongShow = true;
                    StrongRasterViewButton.ImageIndex = 0;
                }
            }

            PreViewMapPanel.Invalidate();
        }

        private void RastersTreeView_AfterExpand(System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            var rtvTag = (RasterTreeViewTag)e.Node.Tag;
            RasterDef TaggedRasterDef;
            TaggedRasterDef = rtvTag.RasterDef;
            if (TaggedRasterDef is null)
            {
                return;
            }

            if (expandedGroups.Contains((RasterGroup)TaggedRasterDef))
                return;
            expandedGroups.Add((RasterGroup)TaggedRasterDef);
        }

        private void RastersTreeView_AfterCollapse(System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            var rtvTag = (RasterTreeViewTag)e.Node.Tag;
            RasterDef TaggedRasterDef;
            TaggedRasterDef = rtvTag.RasterDef;
            if (TaggedRasterDef is null)
            {
                return;
            }

            if (expandedGroups.Contains((RasterGroup)TaggedRasterDef) == true)
                expandedGroups.Remove((RasterGroup)TaggedRasterDef);
        }
    }
}
