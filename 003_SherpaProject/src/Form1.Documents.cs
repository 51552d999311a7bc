using System.Collections.Generic;
using System.ComponentModel;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.IO;
using Aspose.Words;
using Sherpa.Data;
using Sherpa.Data.Models;
using MapTools;
using ImportExt;
using static SherpaProject.MtpSherpaFolder.ElType;


namespace SherpaProject
{
    // Public Class Form1 - часть - процедуры подготовки документов
    public partial class Form1 : System.Windows.Forms.Form
    {

        private void WritePointShp(string FileName)
        {
            IntPtr hSHP, hDBF;
            int intField;
            int nVertices;
            double[] dblX, dblY, padfZ;
            ShapeLib.ShapeType nShapeType;

            nShapeType = ShapeLib.ShapeType.Point;

            hSHP = ShapeLib.SHPCreate(FileName, nShapeType);
            if (hSHP.Equals(IntPtr.Zero))
            {
                Interaction.MsgBox("ERR_SHP");
                return;
            }

            hDBF = ShapeLib.DBFCreate(FileName);
            if (hDBF.Equals(IntPtr.Zero))
            {
                Interaction.MsgBox("ERR_DBF");
                return;
            }

            intField = ShapeLib.DBFAddField(hDBF, "Id", ShapeLib.DBFFieldType.FTInteger, 6, 0);
            intField = ShapeLib.DBFAddField(hDBF, "L_code", ShapeLib.DBFFieldType.FTInteger, 6, 0);
            intField = ShapeLib.DBFAddField(hDBF, "Author", ShapeLib.DBFFieldType.FTString, 255, 0);

            nVertices = 1;
            dblX = new double[nVertices + 1];
            dblY = new double[nVertices + 1];
            padfZ = new double[nVertices + 1];
            for (int i = 0, loopTo = 5; i <= loopTo; i++)
            {
                dblX[0] = 0d;
                dblY[0] = 0d + i;
                IntPtr my = ShapeLib.SHPCreateSimpleObject(nShapeType, nVertices, dblX, dblY, padfZ);

                intField = ShapeLib.SHPWriteObject(hSHP, -1, my);
                ShapeLib.SHPDestroyObject(my);

                intField = ShapeLib.DBFWriteIntegerAttribute(hDBF, i, 0, i);
                intField = ShapeLib.DBFWriteIntegerAttribute(hDBF, i, 1, 499080);
                intField = ShapeLib.DBFWriteStringAttribute(hDBF, i, 2, "Автор" + Strings.Trim(Conversion.Str(i)));
            }

            ShapeLib.SHPClose(hSHP);
            ShapeLib.DBFClose(hDBF);
        }

        private void FieldObsDocFormCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (FieldObsDocFormCheckBox.Checked)
            {
                FieldObsPhotoGroupBox.Enabled = true;
                FieldObsPhoto100RadioButton.Checked = true;

                FieldObsCoordGroupBox.Enabled = true;
                FieldObsCoordGradRadioButton.Checked = true;

                FieldObsDataGroupBox.Enabled = true;
                FieldObsDataStandartRadioButton.Checked = true;
            }
            else
            {
                FieldObsPhotoGroupBox.Enabled = false;
                FieldObsCoordGroupBox.Enabled = false;
                FieldObsDataGroupBox.Enabled = false;
            }
        }

        private void DocumentsAllAuthorsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var authors = new List<string>();
            if (DocumentsAllAuthorsCheckBox.Checked)
            {
                DocumentsAuthorsCheckedListBox.Visible = false;
            }
            else
            {
                foreach (Author au in MyProject.MyDbLib.Authors)
                    authors.Add(au.Name);
                authors.Sort();
                { var withBlock = DocumentsAuthorsCheckedListBox;
                    withBlock.Items.Clear();
                    for (int i = 0, loopTo = authors.Count - 1; i <= loopTo; i++)
                        withBlock.Items.Add(authors[i], true);
                }
                DocumentsAuthorsCheckedListBox.Visible = true;
            }
        }

        private void DocumentsAllDatesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (DocumentsAllDatesCheckBox.Checked)
            {
                DocumentsDateTimePickerFrom.Visible = false;
                DocumentsDateFromLabel.Visible = false;
                DocumentsDateTimePickerTo.Visible = false;
                DocumentsDateToLabel.Visible = false;
            }
            else
            {
                DocumentsDateTimePickerFrom.Value = new DateTime(1990, 1, 1);
                DocumentsDateTimePickerTo.Value = DateAndTime.Today;
                DocumentsDateTimePickerFrom.Visible = true;
                DocumentsDateFromLabel.Visible = true;
                DocumentsDateTimePickerTo.Visible = true;
                DocumentsDateToLabel.Visible = true;
            }
        }

        // Поиск папки для вывода результатов
        private void FindDocumentsFolderButton_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog1.Description = "Указать папку для записи результатов";
            FolderBrowserDialog1.ShowNewFolderButton = true;
            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                DocumentsFolderTextBox.Text = Strings.Trim(FolderBrowserDialog1.SelectedPath);
            }
        }

        // Выходим из подготовки документов с указанием действий в 
        // каждом случае (решаем какие дополнительные действия проводить)
        private void DocumentsDoButton_Click(object sender, EventArgs e)
        {
            string errTxt;
            DocumentsJob j;
            j = new DocumentsJob();
            if (Operators.CompareString(j.ErrTxt, "", false) != 0)
            {
                Interaction.MsgBox(j.ErrTxt, MsgBoxStyle.Exclamation);
                return;
            }
            Wait.WaitStart();
            if (tmpMtpFolder.LinkedProject == MtpSherpaFolder.LinkedSherpaClassKind.MyProject && j.CreateFieldObsDoc && j.FieldObsDocWithPhoto != DocumentsJob.DocWithPhotoType.None)
            {
                tmpMtpFolder.ActivateAllWinComponentsByType(MtpSherpaFolder.ElType.Image);
            }
            var SelectedObsRefs = new ObservationsSelectedByDatesFilterRef(MyProject, j.DatesFilter);
            errTxt = "";
            if (j.CreateFieldObsDoc)
            {
                string errMsg;
                long i, s;
                i = WinSpace.ComputeFreeSpace(j.ResFolder);
                s = WinSpace.TargetSpace(MyProject.ProjectFolder + @"\" + "BASE" + @"\" + "images" + @"\", "*.*", true);
                long Reserv = 20000000L;
                if (s + Reserv > i)
                {
                    Wait.WaitFinish();
                    Interaction.MsgBox("На заданном Вами диске недостаточно места" + "\r\n" + "для формирования полевых журналов", MsgBoxStyle.Exclamation);
                    return;
                }
                errMsg = CreateFieldObsDocs(j, SelectedObsRefs);
                if (Operators.CompareString(errMsg, "", false) != 0)
                {
                    if (Operators.CompareString(errTxt, "", false) != 0)
                        errTxt = errTxt + "\r\n";
                    errTxt = errTxt + "Ошибки формирования документов полевых журналов" + "\r\n";
                    errTxt = errTxt + errMsg;
                    Interaction.MsgBox(errTxt, MsgBoxStyle.Exclamation);
                }
            }
            if (j.CreateSamplesDoc)
            {
                string errMsg;
                errMsg = CreateSamplesDocs(j, SelectedObsRefs);
                if (Operators.CompareString(errMsg, "", false) != 0)
                {
                    if (Operators.CompareString(errTxt, "", false) != 0)
                        errTxt = errTxt + "\r\n";
                    errTxt = errTxt + "Ошибки формирования документов журналов образцов" + "\r\n";
                    errTxt = errTxt + errMsg;
                    Interaction.MsgBox(errTxt, MsgBoxStyle.Exclamation);
                }
            }
            Wait.WaitFinish();
            Interaction.MsgBox("Операция завершена", MsgBoxStyle.Information);
        }

        private string CreateFieldObsDocs(DocumentsJob Job, ObservationsSelectedByDatesFilterRef ObsSelectedByDatesFilter)
        {
            string res, DocPath;
            res = "";
            var R = new RoutesDefForFieldObsJournal(MyProject, Job, ObsSelectedByDatesFilter);
            if (R.Authors.Count == 0)
            {
                res = "нет данных для вывода в полевые журналы";
                return res;
            }
            if (Job.FlagSplitByAuthors)
            {
                for (int i = 0, loopTo = R.Authors.Count - 1; i <= loopTo; i++)
                {
                    string author = R.Authors[i].Author;
                    DocPath = Job.DocPath(DocumentsJob.DocType.FieldObsDoc, author);
                    res = CreateFieldObsDoc(Job, DocPath, R, i, i);
                }
            }
            else
            {
                DocPath = Job.DocPath(DocumentsJob.DocType.FieldObsDoc, "");
                res = CreateFieldObsDoc(Job, DocPath, R, 0, R.Authors.Count - 1);
            }
            return res;
        }

        // Создаём документ полевых журналов
        private string CreateFieldObsDoc(DocumentsJob Job, string DocPath, RoutesDefForFieldObsJournal R, int R_BegIndx, int R_EndIndx)
        {
            string res;
            ObservationExtDef obsExt;
            ObservationExtDef NextObs;
            SamplesType SamplesTypeList;
            SampleExtDef Sample;
            PhotoSetExtDef PhotoObs;
            double Dist;
            string s;
            int k;
            FieldObsAuthorsDef Author;
            ExtRouteProperties RouteProps;
            ObsPoint NoRoutObs;
            res = "";
            var Report = new FieldObsWordDoc(DocPath, Job.FieldObsDocWithPhoto != DocumentsJob.DocWithPhotoType.None);
            Report.Open(Aspose.Words.PaperSize.A4, Aspose.Words.Orientation.Portrait, 25d, 10d, -1d, -1d);
            CreateFieldobsDocHeader(Report, Job, R, R_BegIndx, R_EndIndx);
            SamplesTypeList = new SamplesType();
            for (int u = R_BegIndx, loopTo = R_EndIndx; u <= loopTo; u++)
            {
                int n, m;
                if (u > R_BegIndx)
                    Report.InsertPageBreak();
                Author = R.Authors[u];
                Report.newAuthor(Author.Author);
                Report.WriteLn("Автор: " + Author.Author, Color.Black, "Left", 0d, 14d, true, false, "Hdr1");
                if (Author.Routes.Count > 0)
                {
                    Report.WriteParName("Маршрутов", Color.Black, "Left", 20d, 12d, true);
                    Report.WriteParValue(Strings.Trim(Conversion.Str(Author.Routes.Count)), 0d);
                }
                if (Author.FreeObs.Count > 0)
                {
                    Report.WriteParName("Внемаршрутных наблюдений", Color.Black, "Left", 20d, 12d, true);
                    Report.WriteParValue(Strings.Trim(Conversion.Str(Author.FreeObs.Count)), 0d);
                }
                Report.InsertSkip();
                SampleProbaDefs_WithK NumSamples;
                int NumPhotos;
                int NumElObs;
                Route R1;
                RouteIntervalGeomerty NextObsGeometry;
                var loopTo1 = Author.Routes.Count - 1;
                for (n = 0; n <= loopTo1; n++)
                {
                    {
                        var withBlock = Report;
                        NumPhotos = 0;
                        NumElObs = 0;
                        NumSamples = new SampleProbaDefs_WithK(true);
                        R1 = Author.Routes[n];
                        RouteProps = R1.get_ExtRouteProperties(MyProject.MyDbLib);
                        if (n > 0)
                            withBlock.InsertPageBreak();
                        withBlock.WriteLn("Маршрут № " + Strings.Trim(Conversion.Str(R1.Nmb)), Color.Black, "Center", 0d, 14d, true, false, "Hdr2");
                        withBlock.WriteParName("Исполнитель", Color.Black, "Left", 0d, 12d, true);
                        withBlock.WriteParValue(Author.Author, 0d);
                        if (Operators.CompareString(RouteProps.RouteType, "", false) != 0)
                        {
                            withBlock.WriteParName("Тип маршрута", Color.Black, "Left", 0d, 12d, true);
                            withBlock.WriteParValue(RouteProps.RouteType, 0d);
                        }
                        if (Operators.CompareString(RouteProps.Objectives, "", false) != 0)
                        {
                            withBlock.WriteParName("Цель", Color.Black, "Left", 0d, 12d, true);
                            withBlock.WriteParValue(RouteProps.Objectives, 0d);
                        }
                        if (RouteProps.DatesInterval.FilterNotDefind == false)
                        {
                            withBlock.WriteParName("Начат", Color.Black, "Left", 0d, 12d, true);
                            withBlock.WriteParValue(RouteProps.DatesInterval.DateBeg.ToString());
                        }
                        NoRoutObs = null;
                        int RoutObsNmb = 0;
                        NextObs = null;
                        NextObsGeometry = null;
                        Dist = 0d;
                        var loopTo2 = R1.ObsPointRef.Count - 1;
                        for (m = 0; m <= loopTo2; m++)
                        {
                            ObsPoint RouteObs = R1.ObsPointRef[m];
                            if (RouteObs.Type != ObsPoint.ObsPointType.NoData && RouteObs.Type != ObsPoint.ObsPointType.TaskPoint)
                            {
                                obsExt = new ObservationExtDef(MyProject, RouteObs, NoRoutObs, RoutObsNmb, SamplesTypeList);
                                NumElObs += obsExt.Strikes.Count;
                                {
                                    var withBlock1 = obsExt.Samples;
                                    for (int q = 0, loopTo3 = withBlock1.Count - 1; q <= loopTo3; q++)
                                    {
                                        Sample = withBlock1[q];
                                        NumSamples.AddSample(Sample.SampleTypes);
                                    }
                                }
                                {
                                    var withBlock2 = obsExt.PhotoSets;
                                    for (int q = 0, loopTo4 = withBlock2.Count - 1; q <= loopTo4; q++)
                                    {
                                        PhotoObs = withBlock2[q];
                                        NumPhotos = NumPhotos + PhotoObs.PhotoPathes.Count;
                                    }
                                }
                                NextObs = null;
                                switch (RouteObs.Type)
                                {
                                    case ObsPoint.ObsPointType.ObsPoint:
                                        {
                                            if (NoRoutObs is object)
                                            {
                                                NextObsGeometry.AddPoint(new PointD(RouteObs.x, RouteObs.y));
                                                NextObsGeometry.Finish(MyProject);
                                                NextObs = new ObservationExtDef(MyProject, NoRoutObs, RoutObsNmb, obsExt, SamplesTypeList);
                                                NextObs.IntervalGeometry = NextObsGeometry;
                                            }
                                            NoRoutObs = RouteObs;
                                            Dist = 0d;
                                            NextObsGeometry = new RouteIntervalGeomerty(new PointD(RouteObs.x, RouteObs.y), 0d);
                                            RoutObsNmb = 1;
                                            break;
                                        }

                                    case ObsPoint.ObsPointType.IntervalPoint:
                                        {
                                            NextObsGeometry.AddPoint(new PointD(RouteObs.x, RouteObs.y));
                                            NextObsGeometry.Finish(MyProject);
                                            obsExt.IntervalGeometry = NextObsGeometry;
                                            Dist = NextObsGeometry.EndDistOnRoute;
                                            RoutObsNmb = RoutObsNmb + 1;
                                            NextObsGeometry = new RouteIntervalGeomerty(new PointD(RouteObs.x, RouteObs.y), Dist);
                                            break;
                                        }

                                    case ObsPoint.ObsPointType.VertexPoint:
                                        {
                                            NextObsGeometry.AddPoint(new PointD(RouteObs.x, RouteObs.y));
                                            break;
                                        }

                                    case ObsPoint.ObsPointType.SamplePoint:
                                    case ObsPoint.ObsPointType.PhotoPoint:
                                        {
                                            if (RouteObs.InLineString)
                                                NextObsGeometry.AddPoint(new PointD(RouteObs.x, RouteObs.y));
                                            break;
                                        }
                                }
                                if (NextObs is object)
                                    NextObs.ToFieldObsReport(Report, Job);
                                obsExt.ToFieldObsReport(Report, Job);
                            }
                        }
                        if (Operators.CompareString(RouteProps.ResumeTxt, "", false) != 0)
                        {
                            withBlock.InsertSkip();
                            withBlock.WriteParName("Заключение по маршруту", Color.Black, "Left", 0d, 12d, true, true);
                            withBlock.WriteParValue(RouteProps.ResumeTxt);
                        }
                        withBlock.InsertSkip();
                        if (RouteProps.DatesInterval.FilterNotDefind == false)
                        {
                            withBlock.SetStyle(Color.Black, "Left", 0d, 12d, true, true, "Normal", "Times New Roman");
                            withBlock.WritePartParagraph("Маршрут начат ", false);
                            withBlock.ResetStyle("", -1d, -1d, 0, 0, "", "");
                            withBlock.WritePartParagraph(RouteProps.DatesInterval.DateBeg.ToString() + ", ", false);
                            withBlock.ResetStyle("", -1d, -1d, 1, 1, "", "");
                            withBlock.WritePartParagraph("окончен ", false);
                            withBlock.ResetStyle("", -1d, -1d, 0, 0, "", "");
                            withBlock.WritePartParagraph(RouteProps.DatesInterval.DateEnd.ToString() + ". ", false);
                            double Length = R1.Length / 1e3D;
                            Length = Math.Round(Length, 2);
                            withBlock.ResetStyle("", -1d, -1d, 1, 1, "", "");
                            withBlock.WritePartParagraph("Пройдено ", false);
                            withBlock.ResetStyle("", -1d, -1d, 0, 0, "", "");
                            withBlock.WritePartParagraph(Strings.Trim(Conversion.Str(Length)) + " км", false);
                            withBlock.CloseParagraph();
                        }
                        NumSamples = NumSamples.Trancate();
                        if (NumElObs > 0 | NumSamples.Els.Count > 0 | NumPhotos > 0)
                        {
                            withBlock.SetStyle(Color.Black, "Left", 0d, 12d, true, true, "Normal", "Times New Roman");
                            bool NeedToAppendPoint = false;
                            if (NumPhotos > 0)
                            {
                                withBlock.ResetStyle("", -1d, -1d, 0, 1, "", "");
                                withBlock.WritePartParagraph("Число фотографий ", false);
                                withBlock.ResetStyle("", -1d, -1d, 0, 0, "", "");
                                withBlock.WritePartParagraph(Strings.Trim(Conversion.Str(NumPhotos)), false);
                                NeedToAppendPoint = true;
                            }
                            if (NumElObs > 0)
                            {
                                if (NeedToAppendPoint)
                                    withBlock.WritePartParagraph(". ", false);
                                withBlock.ResetStyle("", -1d, -1d, 0, 1, "", "");
                                withBlock.WritePartParagraph("Число измерений элементов залегания ", false);
                                withBlock.ResetStyle("", -1d, -1d, 0, 0, "", "");
                                withBlock.WritePartParagraph(Strings.Trim(Conversion.Str(NumElObs)), false);
                                NeedToAppendPoint = true;
                            }
                            var ElStr = "";
                            if (NumSamples.Els.Count > 0)
                            {
                                int NumSamElTotal = 0;
                                s = "";
                                var loopTo5 = NumSamples.Els.Count - 1;
                                for (k = 0; k <= loopTo5; k++)
                                {
                                    if (Operators.CompareString(s, "", false) != 0)
                                        s = s + ", ";
                                    s = s + NumSamples.Els[k].Name + " : " + Strings.Trim(Conversion.Str(NumSamples.Els[k].K));
                                    NumSamElTotal = NumSamElTotal + NumSamples.Els[k].K;
                                }
                                if (NeedToAppendPoint)
                                    withBlock.WritePartParagraph(". ", false);
                                withBlock.ResetStyle("", -1d, -1d, 0, 1, "", "");
                                withBlock.WritePartParagraph("Число проб ", false);
                                withBlock.ResetStyle("", -1d, -1d, 0, 0, "", "");
                                withBlock.WritePartParagraph(Strings.Trim(Conversion.Str(NumSamElTotal)) + " (" + s + ")", false);
                            }

                            withBlock.CloseParagraph();
                        }
                    }
                }
                obsExt = null;
                if (Author.FreeObs.Count > 0)
                {
                    Report.InsertPageBreak();
                    Report.WriteLn(Author.Author + "  внемаршрутные наблюдения ", Color.Black, "Left", 0d, 14d, true, false, "Hdr2");
                    var loopTo6 = Author.FreeObs.Count - 1;
                    for (m = 0; m <= loopTo6; m++)
                    {
                        NoRoutObs = Author.FreeObs[m];
                        if (NoRoutObs.Type != ObsPoint.ObsPointType.NoData && NoRoutObs.Type != ObsPoint.ObsPointType.TaskPoint)
                        {
                            obsExt = new ObservationExtDef(MyProject, NoRoutObs, null, 0, SamplesTypeList);
                            obsExt.ToFieldObsReport(Report, Job);
                        }
                    }
                }
            }

            Report.Close();
            return res;
        }

        // Титульная страница документа полевых журналов и страница с указаниями по оглавлению
        private void CreateFieldobsDocHeader(FieldObsWordDoc Report, DocumentsJob Job, RoutesDefForFieldObsJournal R, int R_BegIndx, int R_EndIndx)
        {
            string Datum;
            int i;
            PROJCS LocCSParams;
            for (i = 1; i <= 11; i++)
                Report.InsertSkip();
            Report.WriteLn("Документация полевых наблюдений", Color.Black, "Center", 0d, 18d, true, false, "Normal");
            Report.WriteLn("(автоматически сформировано по базе данных Sherpa)", Color.Black, "Center", 0d, 14d, true, false, "Normal");
            Report.WriteParName("Дата формирования", Color.Black, "Center", 0d, 12d, true, true);
            Report.WriteParValue(DateAndTime.Today.ToShortDateString(), 12d);
            Report.InsertSkip();
            string ProjectName;
            if (tmpMtpFolder.LinkedProject == MtpSherpaFolder.LinkedSherpaClassKind.MyProject)
                ProjectName = tmpMtpFolder.MyPath;else
                ProjectName = Path.GetFileNameWithoutExtension(MyProject.ProjectFolder);
            {
                var withBlock = Report;
                withBlock.WriteParName("Проект", Color.Black, "Left", 20d, 12d, true);
                withBlock.WriteParValue(ProjectName, 12d);
                withBlock.InsertSkip();
                var Prj = MyProject.CoordDef.PRJ;
                LocCSParams = (PROJCS)Prj.ResPar;
                Datum = MyProject.CoordDef.MyDatumName;
                withBlock.WriteLn("Система координат проекта", Color.Black, "Left", 0d, 12d, true, true, "Normal");
                withBlock.WriteParName("Датум", Color.Black, "Left", 20d, 12d, true);
                withBlock.WriteParValue(Datum, 12d);
                withBlock.WriteParName("Эллипсоид", Color.Black, "Left", 20d, 12d, true);
                withBlock.WriteParValue("Красовский_1940", 12d);
            }
            for (i = 1; i <= 5; i++)
                Report.InsertSkip();
            if (R_BegIndx == R_EndIndx)
            {
                Report.WriteParName("Автор наблюдений", Color.Black, "Left", 20d, 14d, true, true);
                Report.WriteParValue(R.Authors[R_BegIndx].Author, 14d, true);
            }
            else
            {
                Report.WriteParName("Авторы наблюдений", Color.Black, "Left", 20d, 14d, true, true);
                Report.WriteParValue("", 14d, true);
                for (i = R_BegIndx; i <= R_EndIndx; i++)
                    Report.WriteLn(R.Authors[i].Author, Color.Black, "Left", 60d, 14d, true, false, "Normal");
            }
            Report.InsertPageBreak();
            Report.WriteLn("Содержание", Color.Black, "Center", 0d, 14d, true, false, "Normal");
            Report.WriteLn("Уважаемые пользователи!", Color.Red, "Left", 40d, 12d, false, false, "Normal");
            Report.WriteLn("Используемое нами программное обеспечение не позволяет автоматически формировать оглавление документа." + " " + "Тем не менее в документе сформирована структура заголовков", Color.Red, "Left", 40d, 12d, false, false, "Normal");
            Report.WriteLn("Уровень 1 - Автор", Color.Red, "Left", 60d, 12d, false, false, "Normal");
            Report.WriteLn("Уровень 2 - Маршрут", Color.Red, "Left", 60d, 12d, false, false, "Normal");
            Report.WriteLn("Уровень 3 - нумерованная точка наблюдения", Color.Red, "Left", 60d, 12d, false, false, "Normal");
            Report.WriteLn("Уровень 4 - наблюдения на интервале", Color.Red, "Left", 60d, 12d, false, false, "Normal");
            Report.InsertSkip();
            Report.WriteLn("Если Вам не нужно формировать оглавление, то просто удалите текущую страницу", Color.Red, "Left", 40d, 12d, false, false, "Normal");
            Report.InsertSkip();
            Report.WriteLn("Если Вы хотите сформировать оглавление, то создайте его средствами Ms.Word  (заменив на него текущий КРАСНЫЙ текст)", Color.Red, "Left", 40d, 12d, false, false, "Normal");
            Report.WriteLn("рекомендуемые параметры создания оглавления:", Color.Red, "Left", 60d, 12d, false, false, "Normal");
            Report.WriteLn("уровни - 4", Color.Red, "Left", 80d, 12d, false, false, "Normal");
            Report.WriteLn("стиль оглавления - изысканный", Color.Red, "Left", 80d, 12d, false, false, "Normal");
            Report.InsertPageBreak();
        }

        // Формирование документов журналов образцов (по авторам или общего)
        private string CreateSamplesDocs(DocumentsJob Job, ObservationsSelectedByDatesFilterRef ObsSelectedByDatesFilter)
        {
            SampleProbaDefs SampleTypes, AllSampleTypes;
            string res, DocPath;
            res = "";
            var ObsList = new ObsWithSamplesList(MyProject, Job, ObsSelectedByDatesFilter);
            if (ObsList.Els.Count == 0)
            {
                res = "нет данных для вывода в журнал образцов";
                return res;
            }
            AllSampleTypes = new SampleProbaDefs(true);
            if (Job.FlagSplitByAuthors)
            {
                for (int i = 0, loopTo = ObsList.SampleTypesList.Els.Count - 1; i <= loopTo; i++)
                {
                    SampleTypes = AllSampleTypes.Trancate(ObsList.SampleTypesList.Els[i].SampleTypeCodes);
                    string author = ObsList.SampleTypesList.Els[i].Author;
                    DocPath = Job.DocPath(DocumentsJob.DocType.SamplesDoc, author);
                    int BegIndx = -1;
                    for (int n = 0, loopTo1 = ObsList.Els.Count - 1; n <= loopTo1; n++)
                    {
                        if (Operators.CompareString(ObsList.Els[n].Author, author, false) == 0)
                        {
                            BegIndx = n;
                            break;
                        }
                    }
                    if (BegIndx < 0)
                    {
                        res = "Err1 при выводе в журнал образцов данных автора " + author;
                        return res;
                    }
                    int EndIndx = BegIndx;
                    for (int n = BegIndx, loopTo2 = ObsList.Els.Count - 1; n <= loopTo2; n++)
                    {
                        if (Operators.CompareString(ObsList.Els[n].Author, author, false) != 0)
                            break;
                        EndIndx = n;
                    }
                    res = CreateSamplesDoc(Job, DocPath, SampleTypes, ObsList, BegIndx, EndIndx);
                }
            }
            else
            {
                SampleTypes = AllSampleTypes.Trancate(ObsList.SampleTypesList.AllTypes);
                DocPath = Job.DocPath(DocumentsJob.DocType.SamplesDoc, "");
                res = CreateSamplesDoc(Job, DocPath, SampleTypes, ObsList, 0, ObsList.Els.Count - 1);
            }
            return res;
        }
    }
}
