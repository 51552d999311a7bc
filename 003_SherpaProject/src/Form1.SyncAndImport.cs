using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sherpa.Data.Models;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SherpaProject
{
    public partial class Form1 : Form
    {
        private void ExecuteSyncOperationButton_Click(object sender, EventArgs e)
        {
            SyncOperations MyOpOptions;
            List<string> ReleasedRasters;
            if (SyncProjectPathTextBox.Text == "")
            {
                Interaction.MsgBox("Не задан проект для синхронизации данных", MsgBoxStyle.Exclamation);
                return;
            }
            MyOpOptions = new SyncOperations(SyncProjectDbCheckBox.Checked, SyncProjectRastersCheckBox.Checked, SyncProjectMagneticDeclCheckBox.Checked, SyncProjectScalesCheckBox.Checked);
            if (MyOpOptions.NoOperations)
            {
                Interaction.MsgBox("Не задано ни одного вида данных для выполнения операции", MsgBoxStyle.Exclamation);
                return;
            }
            if (tmpMtpFolder.LinkedProject != MtpSherpaFolder.LinkedSherpaClassKind.ExtProject)
            {
                string DestFolder, SourceFolder, DestSubFolder, SourceSubFolder;
                long Space;
                DestFolder = ExProject.ProjectFolder;
                SourceFolder = MyProject.ProjectFolder;
                Space = WinSpace.ComputeFreeSpace(DestFolder);
                if (MyOpOptions.dB)
                {
                    DestSubFolder = DestFolder + @"\BASE\db";
                    SourceSubFolder = SourceFolder + @"\BASE\db";
                    Space = Space + WinSpace.TargetSpace(DestSubFolder, "*.sqlite", true);
                    Space = Space - WinSpace.TargetSpace(SourceSubFolder, "*.sqlite", true);
                    DestSubFolder = DestFolder + @"\BASE\images";
                    SourceSubFolder = SourceFolder + @"\BASE\images";
                    Space = Space + WinSpace.TargetSpace(DestSubFolder, "*.jpg", true);
                    Space = Space - WinSpace.TargetSpace(SourceSubFolder, "*.jpg", true);
                }
                if (MyOpOptions.Rasters)
                {
                    DestSubFolder = DestFolder + @"\Rasters";
                    SourceSubFolder = SourceFolder + @"\Rasters";
                    Space = Space + WinSpace.TargetSpace(DestSubFolder, "*.tlbmp", true);
                    Space = Space - WinSpace.TargetSpace(SourceSubFolder, "*.tlbmp", true);
                }
                if (Space < 10000000)
                {
                    Interaction.MsgBox("Не хватает памяти на рез. диске для выполнения операции", MsgBoxStyle.Exclamation);
                    return;
                }
            }
            Wait.WaitStart();
            if (MyOpOptions.Rasters)
            {
                ExProject.CloseRasterImages();
                ExProject.layers.Clear();
                int loopTo = MyProject.layers.Count - 1;
                for (int i = 0; i <= loopTo; i++)
                {
                    if (MyProject.layers[i] is RasterGroup)
                    {
                        var myRGroup = (RasterGroup)MyProject.layers[i];
                        var xRGroup = new RasterGroup(myRGroup.Name, myRGroup.Transparency, myRGroup.Show, myRGroup.Comment);
                        int loopTo1 = myRGroup.Layers.Count - 1;
                        for (int j = 0; j <= loopTo1; j++)
                        {
                            var myRLay = myRGroup.Layers[j];
                            xRGroup.Layers.Add(new RasterLayer(myRLay.Name, myRLay.Transparency, myRLay.Show, myRLay.FileRelPath, myRLay.Comment));
                        }
                        ExProject.layers.Add(xRGroup);
                    }
                    else
                    {
                        var myRLay = (RasterLayer)MyProject.layers[i];
                        ExProject.layers.Add(new RasterLayer(myRLay.Name, myRLay.Transparency, myRLay.Show, myRLay.FileRelPath, myRLay.Comment));
                    }
                }
                ExProject.workLayers = new RasterWorkSpace(ExProject.layers);
                int loopTo2 = MyProject.workLayers.WorkLayers.Count - 1;
                for (int i = 0; i <= loopTo2; i++)
                {
                    var myWLay = MyProject.workLayers.WorkLayers[i];
                    ExProject.workLayers.Add(myWLay.BaseElRef.Name, myWLay.Transparency, myWLay.Show, -1);
                }
            }
            if (MyOpOptions.MagneticDecl)
            {
                ExProject.MagneticDeclInDegrees = MyProject.MagneticDeclInDegrees;
            }
            if (MyOpOptions.Scales)
            {
                ExProject.MinScale = MyProject.MinScale;
                ExProject.MaxScale = MyProject.MaxScale;
                ExProject.Scale = MyProject.Scale;
            }
            ExProject.Save();
            string sourcePrjFolder = ExProject.ProjectFolder;
            ExProject.Close();
            int releaseKind = 0;
            if (MyOpOptions.dB)
                releaseKind = 1;
            if (MyOpOptions.Rasters)
                releaseKind = 2;
            ReleasedRasters = new List<string>();
            if (releaseKind == 2)
                ReleasedRasters = null;
            if (releaseKind != 0)
            {
                MyProject.TemporarilyRelease_dB(ReleasedRasters);
            }
            if (tmpMtpFolder.LinkedProject == MtpSherpaFolder.LinkedSherpaClassKind.ExtProject)
            {
                // ЕСЛИ ИСТОЧНИК - ВНЕШНИЙ ПРОЕКТ
                tmpMtpFolder.CopyToMtp(sourcePrjFolder, MtpSherpaFolder.ElType.Config, "", MtpSherpaFolder.RefreshMtpFolderMode.None); // config внешнего проекта с отобранными изменениями
                if (MyOpOptions.dB)
                {
                    tmpMtpFolder.SetNewComponentStatusByWinFolder(MtpSherpaFolder.ElType.Db, MyProject.ProjectFolder);
                    tmpMtpFolder.SetNewComponentStatusByWinFolder(MtpSherpaFolder.ElType.Image, MyProject.ProjectFolder);
                }
                if (MyOpOptions.Rasters)
                    tmpMtpFolder.SetNewComponentStatusByWinFolder(MtpSherpaFolder.ElType.Raster, MyProject.ProjectFolder);
                tmpMtpFolder.SyncAllMtComponentsSpl(MyProject.ProjectFolder, MtpSherpaFolder.RefreshMtpFolderMode.None);
                tmpMtpFolder.DisconnectWithWinProject();
            }
            else
            {
                // ЕСЛИ ИСТОЧНИК - ВНУТРЕННИЙ ПРОЕКТ
                if (MyOpOptions.dB)
                {
                    string myDestFolder = sourcePrjFolder + @"\BASE\db";
                    string mySourceFolder = MyProject.ProjectFolder + @"\BASE\db";
                    var myExt = "sqlite";
                    SyncOperations.ResetAllFiles(mySourceFolder, myDestFolder, myExt);
                    myDestFolder = sourcePrjFolder + @"\BASE\images";
                    mySourceFolder = MyProject.ProjectFolder + @"\BASE\images";
                    myExt = "jpg";
                    SyncOperations.ResetAllFiles(mySourceFolder, myDestFolder, myExt);
                }
                if (MyOpOptions.Rasters)
                {
                    var myDestFolder = sourcePrjFolder + @"\Rasters";
                    var mySourceFolder = MyProject.ProjectFolder + @"\Rasters";
                    var myExt = "tlbmp";
                    SyncOperations.ResetAllFiles(mySourceFolder, myDestFolder, myExt);
                }
            }
            MyProject.RestoreTemporarilyFreed_dB(ReleasedRasters);
            Wait.WaitFinish();
            Interaction.MsgBox("Операция выполнена", MsgBoxStyle.Information);
            SyncProjectPathTextBox.Text = "";
            SyncProjectDbCheckBox.Checked = false;
            SyncProjectRastersCheckBox.Checked = false;
            SyncProjectMagneticDeclCheckBox.Checked = false;
            SyncProjectScalesCheckBox.Checked = false;
        }

        private void FindReadTaskPointsButton_Click(object sender, EventArgs e)
        {
            ReadTaskPointsPathTextBox.Text = "";
            OpenFileDialog1.Title = "Найти Shape-файл, содержащий описание точек посещения";
            OpenFileDialog1.FileName = "";
            OpenFileDialog1.Filter = "Файлы (SHP)|*.SHP";
            OpenFileDialog1.RestoreDirectory = true;
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ReadTaskPointsPathTextBox.Text = OpenFileDialog1.FileName;
            }
        }

        private void ExecuteReadTaskPointsOperationButton_Click(object sender, EventArgs e)
        {
            string Er;
            const int NameLen = 10;
            string NameAttr = "IND";
            int NameAttrNumber = -1;
            MapTools.ShapeLib.DBFFieldType NameAttrType = MapTools.ShapeLib.DBFFieldType.FTInvalid;
            SimpleShapeFile MyFile;
            string pPar;
            int TxtAttrNumber = -1;
            string TxtAttr = "TXT";
            int i, IntName;
            List<PointD> OnePnt = null;
            string Name, Txt;
            if (ReadTaskPointsPathTextBox.Text == "")
            {
                Interaction.MsgBox("Не задан Shape-файл для ввода", MsgBoxStyle.Exclamation);
                return;
            }
            Wait.WaitStart();
            pPar = MyProject.CoordDef.PRJ.Define_Geo_Proj4Def();
            MyFile = new SimpleShapeFile(ReadTaskPointsPathTextBox.Text, false, false, pPar);
            Er = "";
            if (MyFile.Open(false) == false)
            {
                Er = Strings.Trim(MyFile.ErrTxt);
            }
            else
            {
                if (MyFile.TypeShp != (int)MapTools.ShapeLib.ShapeType.Point)
                {
                    Er = "Shape не точечного типа";
                }
                if (Er == "" & (MyFile.kObjects == 0))
                {
                    Er = "Shape пуст";
                }
                if (Er == "")
                {
                    NameAttrNumber = MyFile.FindAttr(NameAttr);
                    if (NameAttrNumber >= 0)
                    {
                        NameAttrType = MyFile[NameAttrNumber];
                        if (NameAttrType != MapTools.ShapeLib.DBFFieldType.FTString & NameAttrType != MapTools.ShapeLib.DBFFieldType.FTInteger)
                        {
                            Er = "недопустимый тип поля " + NameAttr;
                        }
                    }
                }
                if (Er == "")
                {
                    TxtAttrNumber = MyFile.FindAttr(TxtAttr);
                    if (TxtAttrNumber >= 0)
                    {
                        if (MyFile[TxtAttrNumber] != MapTools.ShapeLib.DBFFieldType.FTString)
                        {
                            Er = "недопустимый тип поля " + TxtAttr;
                        }
                    }
                }
                if (Er == "")
                {
                    int loopTo = MyFile.kObjects - 1;
                    for (i = 0; i <= loopTo; i++)
                    {
                        OnePnt = MyFile.ReadSimpleShp(i);
                        if (OnePnt == null)
                        {
                            Er = Strings.Trim(MyFile.ErrTxt);
                            break;
                        }
                        Name = "";
                        Txt = "";
                        if (NameAttrNumber >= 0)
                        {
                            if (NameAttrType == MapTools.ShapeLib.DBFFieldType.FTInteger)
                            {
                                IntName = Conversions.ToInteger(MyFile.ReadAttr(NameAttrNumber, i, false));
                                Name = Strings.Trim(Conversion.Str(IntName));
                            }
                            else
                            {
                                Name = Strings.Trim(Conversions.ToString(MyFile.ReadAttr(NameAttrNumber, i, false)));
                            }
                            if (Name.Length > NameLen)
                            {
                                Name = Strings.Trim(Name.Substring(0, NameLen));
                            }
                        }
                        if (TxtAttrNumber >= 0)
                        {
                            Txt = Strings.Trim(Conversions.ToString(MyFile.ReadAttr(TxtAttrNumber, i, false)));
                        }
                        MyProject.MyDbLib.AddTaskOffRoutePoint(null, OnePnt[0].x, OnePnt[0].y, null, Txt, Name);
                    }
                }
            }
            MyFile.Close();
            Wait.WaitFinish();
            if (Er != "")
            {
                MyProject.MyDbLib.Context.UndoChanges();
                Interaction.MsgBox("Операция не выполнена" + Constants.vbCrLf + Er, MsgBoxStyle.Exclamation);
            }
            else
            {
                MyProject.MyDbLib.Context.SaveChanges();
                MyProject_Save("Операция выполнена", false);
            }
        }

        private void ImportDoButton_Click(object sender, EventArgs e)
        {
            bool fCloseCurProject, ret;
            ImportExt.ImportClasses.Im Res;
            ImportJob MyImportJob = new ImportJob();
            if (MyImportJob.ErrTxt != "")
            {
                Interaction.MsgBox(MyImportJob.ErrTxt, MsgBoxStyle.Exclamation);
                return;
            }
            Wait.WaitStart();
            var MyImportReport = new ImportReport(MyImportJob.ReportPath);
            MyImportReport.Open(Aspose.Words.PaperSize.A4, Aspose.Words.Orientation.Portrait, -1d, -1d, -1d, -1d);
            MyImportReport.WriteImportReportHeader(MyImportJob.ImportMainFolder, MyImportJob.DatesFilter, MyProject.ProjectFolder);
            var ImportMDB = new ReadMDB();
            Res = ImportMDB.Fill(MyImportJob, MyProject.Routes);
            fCloseCurProject = Res != null;
            MyImportReport.PrintErrors(ImportMDB);
            if (fCloseCurProject)
            {
                string msg;
                string MyPrjFolder = MyProject.ProjectFolder;
                DataTransfer.RoutesContextExtensions.ImportIm(MyProject.MyDbLib, Res);
                // changes are always saved
                MyProject.MyDbLib.Context.SaveChanges();
                MyProject.Close();
                msg = MyProject.Open(MyPrjFolder, true);
                if (msg != "")
                {
                    Interaction.MsgBox("Ошибка при повторном открытии текущего проекта: " + msg + "\r\nобратитесь к авторам программы!", MsgBoxStyle.Critical);
                }
            }
            MyImportReport.InsertSkip();
            if (fCloseCurProject)
            {
                MyImportReport.WriteImportRes(Res, MyImportJob.FullProtocol);
                MyImportReport.WriteLn("ИМПОРТ ЗАВЕРШЕН", System.Drawing.Color.Black, "Center", 0d, 12d, true, false, "Normal");
            }
            else
            {
                MyImportReport.WriteLn("ИМПОРТ НЕ ВЫПОЛНЕН", System.Drawing.Color.Red, "Center", 0d, 12d, true, false, "Normal");
            }
            ret = MyImportReport.Close();
            Wait.WaitFinish();
            if (fCloseCurProject)
            {
                if (ret)
                {
                    Interaction.MsgBox("Импорт выполнен" + "\r\n" + "протокол выполнения: " + MyImportJob.ReportPath, MsgBoxStyle.Information);
                }
                else
                {
                    Interaction.MsgBox("Импорт выполнен" + "\r\n" + "протокол выполнения не сформирован", MsgBoxStyle.Exclamation);
                }
            }
            else
            {
                if (ret)
                {
                    Interaction.MsgBox("Импорт НЕ выполнен" + "\r\n" + "протокол выполнения: " + MyImportJob.ReportPath, MsgBoxStyle.Critical);
                }
                else
                {
                    Interaction.MsgBox("Импорт НЕ выполнен" + "\r\n" + "протокол выполнения не сформирован", MsgBoxStyle.Critical);
                }
            }
        }

        private void ImportAllDatesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (ImportAllDatesCheckBox.Checked)
            {
                ImportDateFromLabel.Visible = false;
                ImportDateTimePickerFrom.Visible = false;
                ImportDateToLabel.Visible = false;
                ImportDateTimePickerTo.Visible = false;
            }
            else
            {
                ImportDateTimePickerFrom.Value = new DateTime(1990, 1, 1);
                ImportDateTimePickerTo.Value = DateAndTime.Today;
                ImportDateFromLabel.Visible = true;
                ImportDateTimePickerFrom.Visible = true;
                ImportDateToLabel.Visible = true;
                ImportDateTimePickerTo.Visible = true;
            }
        }

        private void FindImportFolderButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog1.Description = "Указать расположение папки, содержащей данные для импорта";
            FolderBrowserDialog1.ShowNewFolderButton = true;
            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                ImportFolderTextBox.Text = Strings.Trim(FolderBrowserDialog1.SelectedPath);
            }
        }
    }
}
