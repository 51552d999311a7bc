using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RouteLib.UI;
using Sherpa.Data;
using Sherpa.Data.Models;
using System.Runtime.InteropServices;
using System.Data.Entity;
namespace SherpaProject
{
    public partial class Form1
    {
        // Частные методы "Основная навигационная основа"

        private void ChangeRastersViewScale(int ChangeScaleDir)
        {
            if ((MyProject.ProjectFolder ?? "") != "")
            {
                if (PreViewPanelPars == null)
                    return;
                if (PreViewPanelPars.Scale < 0d)
                    return;
                if (ChangeScaleDir == 0)
                {
                    PreViewPanelPars.Scale = -1d;
                }
                else
                {
                    double NewScale;
                    if (ChangeScaleDir > 0)
                    {
                        NewScale = PreViewPanelPars.Scale * 2d;
                    }
                    else
                    {
                        NewScale = PreViewPanelPars.Scale / 2d;
                    }
                    var GrP = PreViewMapPanel.CreateGraphics();
                    var TmpPanel = new PanelDef(new Size(PreViewMapPanel.Width, PreViewMapPanel.Height), PreViewPanelPars.PanelPos, PreViewPanelPars.Scale, GrP.DpiX, GrP.DpiY, MyProject.CoordDef);
                    GrP.Dispose();
                    var TmpPnt = TmpPanel.xyCenter;
                    TmpPanel.newScale(NewScale);
                    TmpPanel.xyCenter = TmpPnt;
                    PreViewPanelPars.Scale = NewScale;
                    PreViewPanelPars.PanelPos.x = TmpPanel.PanelPosUp.x;
                    PreViewPanelPars.PanelPos.y = TmpPanel.PanelPosUp.y;
                }
                PreViewMapPanel.Invalidate();
            }
        }
        private void ResetPreViewButtons()
        {
            switch (RastersEditMode)
            {
                case RastersEditModeType.None:
                    {
                        RasterPlusButton.Visible = false;
                        RasterMinusButton.Visible = false;
                        RasterAllViewButton.Visible = false;
                        RasterMoveButton.Visible = false;
                        RasterPointButton.Visible = false;
                        SelectRasterButton.Visible = false;
                        StrongRasterViewButton.Visible = false;
                        break;
                    }

                case RastersEditModeType.BaseRastersMode:
                    {
                        RasterPlusButton.Visible = true;
                        RasterMinusButton.Visible = true;
                        RasterAllViewButton.Visible = true;
                        RasterMoveButton.Visible = true;
                        RasterPointButton.Visible = true;
                        SelectRasterButton.Visible = true;
                        StrongRasterViewButton.Visible = true;
                        break;
                    }

                case RastersEditModeType.WorkRastersMode:
                    {
                        RasterPlusButton.Visible = true;
                        RasterMinusButton.Visible = true;
                        RasterAllViewButton.Visible = true;
                        RasterMoveButton.Visible = true;
                        RasterPointButton.Visible = true;
                        SelectRasterButton.Visible = false;
                        StrongRasterViewButton.Visible = false;
                        break;
                    }
            }

            if (PreViewPanelPars.FlagStrongShow)
                StrongRasterViewButton.ImageIndex = 0;
            else
                StrongRasterViewButton.ImageIndex = 1;
            RasterMoveButton.ImageIndex = 0;
            RasterPointButton.ImageIndex = 0;
            SelectRasterButton.ImageIndex = 0;

            switch (PreViewPanelPars.ActiveMouseTool)
            {
                case RasterPreViewParameters.MouseToolType.HandButton:
                    {
                        RasterMoveButton.ImageIndex = 1;
                        break;
                    }

                case RasterPreViewParameters.MouseToolType.NewPointByHandButton:
                    {
                        RasterPointButton.ImageIndex = 1;
                        break;
                    }

                case RasterPreViewParameters.MouseToolType.SelectRaster:
                    {
                        SelectRasterButton.ImageIndex = 1;
                        break;
                    }
            }
        }
        private string GenerateTlbmpName(SherpaClass Proj, string BaseName)
        {
            int i = 0;
            string Dir = Proj.ProjectFolder + "\\Rasters";
            while (true)
            {
                string NewName = BaseName;
                if (i > 0)
                {
                    NewName = NewName + "_" + Strings.Trim(Conversion.Str(i));
                }
                NewName += ".tlbmp";
                var TPath = Dir + "\\" + NewName;
                if (!File.Exists(TPath))
                {
                    return NewName;
                }
                i += 1;
            }
        }
        private string GenerateRasterName(SherpaClass Proj, string BaseName)
        {
            int i = 0;
            while (true)
            {
                bool flag_found = false;
                string NewName = BaseName;
                if (i > 0)
                {
                    NewName = NewName + "_" + Strings.Trim(Conversion.Str(i));
                }
                foreach (RasterDef tmpRD in MyProject.layers)
                {
                    if ((tmpRD.Name.ToUpper() ?? "") == (NewName.ToUpper() ?? ""))
                    {
                        flag_found = true;
                        break;
                    }
                    if (tmpRD is RasterGroup)
                    {
                        {
                            var withBlock = (RasterGroup)tmpRD;
                            foreach (RasterLayer tmplr in withBlock.Layers)
                            {
                                if ((tmplr.Name.ToUpper() ?? "") == (NewName.ToUpper() ?? ""))
                                {
                                    flag_found = true;
                                    break;
                                }
                            }
                            if (flag_found)
                            {
                                break;
                            }
                        }
                    }
                }
                if (!flag_found)
                {
                    return NewName;
                }
                i += 1;
            }
        }
        private void RasterEditTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (RasterEditTypeComboBox.SelectedIndex)
            {
                case 0:
                    {
                        LayersTreePanel.Visible = false;
                        RasterBasePanel.Visible = true;
                        PreViewPanelPars = new RasterPreViewParameters(PreViewMapPanel);
                        UnBlockRasterPanels();
                        selectedRasterDef = null;
                        checkedRasterDef = null;
                        expandedGroups = new List<RasterGroup>();
                        RasterTreeViewTag.CreateRastersTree(MyProject, RastersTreeView, selectedRasterDef, checkedRasterDef, expandedGroups);
                        ResetRasterOperationComboBox();
                        RastersEditMode = RastersEditModeType.BaseRastersMode;
                        ResetPreViewButtons();
                        break;
                    }

                case 1:
                    {
                        RasterBasePanel.Visible = false;
                        LayersTreePanel.Visible = true;
                        PreViewXYPanel.Visible = false;
                        PreViewPanelPars = new RasterPreViewParameters(PreViewMapPanel);
                        PreViewPanelPars.FlagStrongShow = false;
                        workLayerIndx = -1;
                        float TWD = 1f;
                        bool FlagNewWorkLayer = false;
                        if (ActiveLayersControl != null)
                        {
                            ActiveLayersControl.Finish();
                        }
                        ActiveLayersControl = new LayersCntrl(MyProject.workLayers, MyProject, PreViewMapPanel, LayersTreePanel_SplitContainer, baseRastersTreeView, baseRasterCommentTextBox, workRasters_Panel, workRastersClearAll_Button, workRastersResetAll_Button, workRastersDelete_Button, baseRastersTreeOpenCloseMode_Button, FlagNewWorkLayer, TWD, 200, true);
                        RastersEditMode = RastersEditModeType.WorkRastersMode;
                        ResetPreViewButtons();
                        break;
                    }

                default:
                    {
                        RastersEditMode = RastersEditModeType.None;
                        break;
                    }
            }
            PreViewMapPanel.Invalidate();
        }

        // Частные методы "Синхронизация локального проекта и планшетной копии"

        private void ProjectOperationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CopyToTabletGroupBox.Visible = false;
            CopyFromTabletGroupBox.Visible = false;
            AddDataGroupBox.Visible = false;
            SyncProjectGroupBox.Visible = false;
            ReadTaskPointsGroupBox.Visible = false;
            if (ProjectOperationComboBox.SelectedIndex < 0)
            {
                return;
            }
            var tmpItem = (ProjectOp)ProjectOperationComboBox.SelectedItem;
            switch (tmpItem.Op)
            {
                case ProjectOp.Operation.ReadTaskPoints:
                    {
                        ReadTaskPointsGroupBox.Visible = true;
                        ReadTaskPointsPathTextBox.Text = "";
                        break;
                    }

                case ProjectOp.Operation.CopyToTablet:
                    {
                        CopyToTabletGroupBox.Visible = true;
                        CopyToTabletMtpTextBox.Text = "";
                        break;
                    }

                case ProjectOp.Operation.CopyFromTablet:
                    {
                        CopyFromTabletGroupBox.Visible = true;
                        CopyFromTabletMtpTextBox.Text = "";
                        CopyFromTabletWinTextBox.Text = "";
                        CopyFromTabletCopyRastersCheckBox.Checked = true;
                        break;
                    }

                case ProjectOp.Operation.Merge:
                    {
                        if (tmpMtpFolder.LinkedProject != MtpSherpaFolder.LinkedSherpaClassKind.MyProject)
                        {
                            FindAdd_Tablet_ProjectButton.Visible = true;
                        }
                        else
                        {
                            FindAdd_Tablet_ProjectButton.Visible = false;
                        }
                        AddDataDateTimePickerFrom.Value = new DateTime(1990, 1, 1);
                        AddDataDateTimePickerTo.Value = DateAndTime.Today;
                        AddDataAllDatesCheckBox.Checked = true;
                        AddDataFromLabel.Visible = false;
                        AddDataDateTimePickerFrom.Visible = false;
                        AddDataToLabel.Visible = false;
                        AddDataDateTimePickerTo.Visible = false;
                        AddDataAllAuthorsCheckBox.Checked = true;
                        AddDataAuthorsCheckedListBox.Visible = false;
                        var Authors = new List<string>();
                        foreach (Author tmpAuthor in MyProject.MyDbLib.Authors)
                            Authors.Add(tmpAuthor.Name);
                        Authors.Sort();
                        AddDataAuthorsCheckedListBox.Items.Clear();
                        for (int i = 0, loopTo = Authors.Count - 1; i <= loopTo; i++)
                            AddDataAuthorsCheckedListBox.Items.Add(Authors[i], true);
                        AddDataGroupBox.Visible = true;
                        break;
                    }

                case ProjectOp.Operation.SyncData:
                    {
                        SyncProjectGroupBox.Visible = true;
                        FindSync_Tablet_ProjectButton.Visible = true;
                        SyncProjectPathTextBox.Text = "";
                        SyncProjectDbCheckBox.Checked = false;
                        SyncProjectRastersCheckBox.Checked = false;
                        SyncProjectMagneticDeclCheckBox.Checked = false;
                        SyncProjectScalesCheckBox.Checked = false;
                        break;
                    }
            }
        }

        private void FindCopyToTabletToButton_Click(object sender, EventArgs e)
        {
            tmpMtpFolder.Disconnect();
            string ProjectName = new DirectoryInfo(MyProject.ProjectFolder).Name;
            ViewMtpTree VMT = new ViewMtpTree(true, ProjectName);
            if (VMT.ShowDialog() == DialogResult.OK)
            {
                tmpMtpFolder = VMT.MyProject;
                CopyToTabletMtpTextBox.Text = tmpMtpFolder.MyPath;
            }
            else
            {
                tmpMtpFolder.Disconnect();
                CopyToTabletMtpTextBox.Text = "";
            }
        }
        private void ExecuteCopyToTabletOperationButton_Click(object sender, EventArgs e)
        {
            if ((CopyToTabletMtpTextBox.Text ?? "") == "")
            {
                Interaction.MsgBox("Не задано расположение проекта на планшете", MsgBoxStyle.Exclamation, null);
                return;
            }
            Wait.WaitStart();
            string ErrTxt;
            string tmpWinProjectFolder = MyProject.ProjectFolder;
            MyProject.Save();
            MyProject.TemporarilyRelease_dB(null);
            try
            {
                tmpMtpFolder.CopyToMtp(tmpWinProjectFolder, MtpSherpaFolder.ElType.Config, "", MtpSherpaFolder.RefreshMtpFolderMode.None);
                tmpMtpFolder.CopyToMtp(tmpWinProjectFolder, MtpSherpaFolder.ElType.Db, "", MtpSherpaFolder.RefreshMtpFolderMode.None);
                List<string> RasterFiles = tmpMtpFolder.winFileList(tmpWinProjectFolder, MtpSherpaFolder.ElType.Raster);
                for (int i = 0, loopTo = RasterFiles.Count - 1; i <= loopTo; i++)
                    tmpMtpFolder.CopyToMtp(tmpWinProjectFolder, MtpSherpaFolder.ElType.Raster, RasterFiles[i], MtpSherpaFolder.RefreshMtpFolderMode.None);
                List<string> ImageFiles = tmpMtpFolder.winFileList(tmpWinProjectFolder, MtpSherpaFolder.ElType.Image);
                for (int i = 0, loopTo = ImageFiles.Count - 1; i <= loopTo; i++)
                    tmpMtpFolder.CopyToMtp(tmpWinProjectFolder, MtpSherpaFolder.ElType.Image, ImageFiles[i], MtpSherpaFolder.RefreshMtpFolderMode.None);
                tmpMtpFolder.Disconnect();
            }
            catch (Exception ex)
            {
                Interaction.MsgBox("Аварийное завершение при записи на планшет:" + Constants.vbCrLf + ex.Message, MsgBoxStyle.Critical, null);
                Application.Exit();
            }
            ErrTxt = MyProject.RestoreTemporarilyFreed_dB(null);
            Wait.WaitFinish();
            if ((ErrTxt ?? "") != "")
            {
                Interaction.MsgBox(ErrTxt, MsgBoxStyle.Critical, null);
            }
            else
            {
                Interaction.MsgBox("Операция копирования текущего проекта на планшет выполнена", MsgBoxStyle.Information, null);
            }
            CopyToTabletMtpTextBox.Text = "";
        }
        private void FindCopyFrom_Tablet_FromButton_Click(object sender, EventArgs e)
        {
            tmpMtpFolder.Disconnect();
            ViewMtpTree VMT;
            VMT = new ViewMtpTree(false, "");
            if (VMT.ShowDialog() == DialogResult.OK)
            {
                tmpMtpFolder = VMT.MyProject;
                CopyFromTabletMtpTextBox.Text = tmpMtpFolder.MyPath;
            }
            else
            {
                tmpMtpFolder.Disconnect();
                CopyFromTabletMtpTextBox.Text = "";
            }
        }
        private void FindCopyFromTablet_ToButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog FW = new FolderBrowserDialog();
            FW.Description = "Задать папку для расположения копируемого проекта";
            if (FW.ShowDialog() == DialogResult.OK)
            {
                var tmpStr = Strings.Trim(FW.SelectedPath);
                CopyFromTabletWinTextBox.Text = tmpStr;
                if (tmpStr.EndsWith(@"\"))
                {
                    Interaction.MsgBox("Диск не может быть задан в качестве целевого расположения проекта", MsgBoxStyle.Exclamation, null);
                    CopyFromTabletWinTextBox.Text = "";
                    return;
                }
                if (!Directory.Exists(tmpStr))
                {
                    Interaction.MsgBox("Заданная папка не существует!", MsgBoxStyle.Exclamation, null);
                    CopyFromTabletWinTextBox.Text = "";
                    return;
                }
                if (Directory.GetFileSystemEntries(tmpStr).Count() > 0)
                {
                    Interaction.MsgBox("Заданная папка не пуста!", MsgBoxStyle.Exclamation, null);
                    CopyFromTabletWinTextBox.Text = "";
                    return;
                }
            }
        }
        private void ExecuteCopyFromTabletOperationButton_Click(object sender, EventArgs e)
        {
            if ((CopyFromTabletWinTextBox.Text ?? "") == "")
            {
                Interaction.MsgBox("Не задана целевая папка для копирования проекта", MsgBoxStyle.Exclamation, null);
                return;
            }
            if ((CopyFromTabletMtpTextBox.Text ?? "") == "")
            {
                Interaction.MsgBox("Не задано расположение проекта на планшете", MsgBoxStyle.Exclamation, null);
                return;
            }
            Wait.WaitStart();
            string tmpWinPath = "";
            try
            {
                tmpWinPath = Strings.Trim(CopyFromTabletWinTextBox.Text);
                MtpSherpaFolder.winCreateFolders(tmpWinPath);
                tmpMtpFolder.CopyFromMtp(tmpWinPath, MtpSherpaFolder.ElType.Config, "");
                tmpMtpFolder.CopyFromMtp(tmpWinPath, MtpSherpaFolder.ElType.Db, "");
                List<string> ImageFiles = tmpMtpFolder.FileList(MtpSherpaFolder.ElType.Image);
                for (int i = 0, loopTo = ImageFiles.Count - 1; i <= loopTo; i++)
                    tmpMtpFolder.CopyFromMtp(tmpWinPath, MtpSherpaFolder.ElType.Image, ImageFiles[i]);
                if (CopyFromTabletCopyRastersCheckBox.Checked)
                {
                    List<string> RasterFiles = tmpMtpFolder.FileList(MtpSherpaFolder.ElType.Raster);
                    for (int i = 0, loopTo = RasterFiles.Count - 1; i <= loopTo; i++)
                        tmpMtpFolder.CopyFromMtp(tmpWinPath, MtpSherpaFolder.ElType.Raster, RasterFiles[i]);
                }
                else
                {
                    var TmpProject = new SherpaClass();
                    string OpenErrTxt = TmpProject.Open(tmpWinPath, false);
                    if ((OpenErrTxt ?? "") != "")
                    {
                        Wait.WaitFinish();
                        Interaction.MsgBox("Операция НЕ выполнена\r\nаварийное завершение открытия скопированного с планшета проекта: " + OpenErrTxt + "\r\n    после завершения программы рекомендуется очистить папку\r\n    " + tmpWinPath, MsgBoxStyle.Critical, null);
                        Application.Exit();
                        return;
                    }
                    TmpProject.layers = new List<RasterDef>();
                    TmpProject.workLayers = new RasterWorkSpace(TmpProject.layers);
                    TmpProject.Save();
                    TmpProject.Close();
                }
                Wait.WaitFinish();
                string ResultTxt;
                if (CopyFromTabletCopyRastersCheckBox.Checked)
                {
                    ResultTxt = "Выполнено полное копирование проекта с планшета";
                }
                else
                {
                    ResultTxt = "Выполнено частичное копирование проекта с планшета\r\n    (кроме растров навигационной основы)";
                }
                Interaction.MsgBox(ResultTxt + "\r\nположение копии:\r\n" + tmpWinPath, MsgBoxStyle.Information, null);
                tmpMtpFolder.Disconnect();
                CopyFromTabletWinTextBox.Text = "";
                CopyFromTabletMtpTextBox.Text = "";
            }
            catch (Exception ex)
            {
                Wait.WaitFinish();
                Interaction.MsgBox("Операция НЕ выполнена\r\nаварийное завершение копирования файлов с планшета\r\n" + ex.Message + "\r\n    после завершения программы рекомендуется очистить папку\r\n    " + tmpWinPath, MsgBoxStyle.Critical, null);
                Application.Exit();
            }
        }

        // Пополнение текущего локального проекта

        private void AddDataAllDatesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (AddDataAllDatesCheckBox.Checked)
            {
                AddDataDateTimePickerFrom.Visible = false;
                AddDataFromLabel.Visible = false;
                AddDataDateTimePickerTo.Visible = false;
                AddDataToLabel.Visible = false;
            }
            else
            {
                AddDataDateTimePickerFrom.Value = new DateTime(1990, 1, 1);
                AddDataDateTimePickerTo.Value = DateAndTime.Today;
                AddDataDateTimePickerFrom.Visible = true;
                AddDataFromLabel.Visible = true;
                AddDataDateTimePickerTo.Visible = true;
                AddDataToLabel.Visible = true;
            }
        }
        private void AddDataAllAuthorsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (AddDataAllAuthorsCheckBox.Checked)
            {
                AddDataAuthorsCheckedListBox.Visible = false;
            }
            else
            {
                var Authors = new List<string>();
                foreach (Author tmpAuthor in MyProject.MyDbLib.Authors)
                    Authors.Add(tmpAuthor.Name);
                Authors.Sort();
                AddDataAuthorsCheckedListBox.Items.Clear();
                for (int i = 0, loopTo = Authors.Count - 1; i <= loopTo; i++)
                    AddDataAuthorsCheckedListBox.Items.Add(Authors[i], true);
                AddDataAuthorsCheckedListBox.Visible = true;
            }
        }
        private void AddDataAuthorsCheckedListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void FindAddProjectButton_Click(object sender, EventArgs e)
        {
            string Res;
            Res = FindAndOpen_ExtProject(false, AddProjectPathTextBox, true);
            if ((Res ?? "") == "")
            {
                return;
            }
            ExProjectWinPath = ExProject.ProjectFolder;
            ExProject.Close();
        }
        private void FindAdd_Tablet_ProjectButton_Click(object sender, EventArgs e)
        {
            string Res;
            Res = FindAndOpen_ExtProject(true, AddProjectPathTextBox, true);
            if ((Res ?? "") == "")
            {
                return;
            }
            ExProjectWinPath = ExProject.ProjectFolder;
            ExProject.Close();
        }

        private void ExecuteAddOperationButton_Click(object sender, EventArgs e)
        {
            if ((AddProjectPathTextBox.Text ?? "") == "")
            {
                Interaction.MsgBox("Не задан проект для пополнения", MsgBoxStyle.Exclamation, null);
                return;
            }
            DataMigrations DM;
            string ErrTxt;
            string tmpWinProjectFolder;
            var JD = new AddDataJob();
            if ((JD.ErrTxt ?? "") != "")
            {
                Interaction.MsgBox(JD.ErrTxt, MsgBoxStyle.Exclamation, null);
                return;
            }
            Wait.WaitStart();

            // активизация картинок проекта
            if (tmpMtpFolder.LinkedProject != MtpSherpaFolder.LinkedSherpaClassKind.None)
            {
                tmpMtpFolder.ActivateAllWinComponentsByType(MtpSherpaFolder.ElType.Image);
            }

            tmpWinProjectFolder = MyProject.ProjectFolder;
            MyProject.Save();
            MyProject.Close();
            DM = new DataMigrations(false);
            DM.MergeDatabase(ExProjectWinPath + @"\BASE", tmpWinProjectFolder + @"\BASE", JD.Selected);
            DM = null;
            Close_ExtProject(false);
            bool NeedTConfig;
            NeedTConfig = tmpMtpFolder.LinkedProject != MtpSherpaFolder.LinkedSherpaClassKind.MyProject;
            ErrTxt = MyProject.Open(tmpWinProjectFolder, NeedTConfig);
            if ((ErrTxt ?? "") == "" && tmpMtpFolder.LinkedProject == MtpSherpaFolder.LinkedSherpaClassKind.MyProject)
            {
                List<string> TmpListProj = new List<string>();
                MyProject.TemporarilyRelease_dB(TmpListProj);
                tmpMtpFolder.ChangeComponentStatus(MtpSherpaFolder.State.WinChanged, MtpSherpaFolder.ElType.Config, "");
                tmpMtpFolder.ChangeComponentStatus(MtpSherpaFolder.State.WinChanged, MtpSherpaFolder.ElType.Db, "");
                tmpMtpFolder.SetNewComponentStatusByWinFolder(MtpSherpaFolder.ElType.Image, tmpWinProjectFolder);
                tmpMtpFolder.SyncAllMtComponents(MtpSherpaFolder.RefreshMtpFolderMode.OnlyLevel0);
                MyProject.RestoreTemporarilyFreed_dB(TmpListProj);
            }
            Wait.WaitFinish();
            if ((ErrTxt ?? "") != "")
            {
                Interaction.MsgBox("Ошибка при повторном открытии текущего проекта: " + ErrTxt, MsgBoxStyle.Critical, null);
                AddDataGroupBox.Visible = false;
                NotProjectAddLabel.Visible = true;
            }
            else
            {
                Interaction.MsgBox("Текущий проект пополнен", MsgBoxStyle.Information, null);
                AddProjectPathTextBox.Text = "";
            }
        }
        private void FindSyncProjectButton_Click(object sender, EventArgs e)
        {
            string Res;
            Res = FindAndOpen_ExtProject(false, SyncProjectPathTextBox, true);
        }
        private void FindSync_Tablet_ProjectButton_Click(object sender, EventArgs e)
        {
            string Res;
            Res = FindAndOpen_ExtProject(true, SyncProjectPathTextBox, true);
        }
    }
}
