using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SherpaProject;
using System.IO;

namespace SherpaProject
{
    public partial class Form1
    {
        private partial class DocumentsJob
        {
            public enum DocType
            {
                FieldObsDoc,
                SamplesDoc
            }

            public enum DocWithPhotoType
            {
                None,
                Variant1,
                Variant2
            }

            public DocumentsJob()
            {
                ErrTxt = "";
                ResFolder = (My.MyProject.Forms.Form1.DocumentsFolderTextBox.Text).Trim();
                if ((ResFolder ?? "") == "")
                {
                    AddErr("Не задана папка для формирования документов");
                }
                else if (ResFolder.Substring(ResFolder.Length - 1) == "\\")
                {
                    ResFolder = ResFolder.Substring(0, ResFolder.Length - 1);
                }

                Prefix = (My.MyProject.Forms.Form1.DocumentsPrefixTextBox.Text).Trim();
                if ((Prefix ?? "") == "")
                {
                    AddErr("Не задан префикс формируемых имен файлов");
                }

                if (Form1.WrongFileName(Prefix))
                {
                    AddErr("Префикс формируемых имен файлов содержит недопустимые символы");
                }

                FlagSplitByAuthors = My.MyProject.Forms.Form1.SplitByAuthorsDocumentsCheckBox.Checked;
                CreateFieldObsDoc = My.MyProject.Forms.Form1.FieldObsDocFormCheckBox.Checked;
                if (My.MyProject.Forms.Form1.FieldObsPhotoNoRadioButton.Checked == true)
                {
                    FieldObsDocWithPhoto = DocWithPhotoType.None;
                }
                else if (My.MyProject.Forms.Form1.FieldObsPhoto100RadioButton.Checked == true)
                {
                    FieldObsDocWithPhoto = DocWithPhotoType.Variant1;
                }
                else if (My.MyProject.Forms.Form1.FieldObsPhoto300RadioButton.Checked == true)
                {
                    FieldObsDocWithPhoto = DocWithPhotoType.Variant2;
                }
                else
                {
                    FieldObsDocWithPhoto = DocWithPhotoType.None;
                }

                FlagFieldObsDocDecimalCoord = My.MyProject.Forms.Form1.FieldObsCoordDecimalRadioButton.Checked;
                FlagFieldObsDocFull = My.MyProject.Forms.Form1.FieldObsDataFullRadioButton.Checked;
                CreateSamplesDoc = My.MyProject.Forms.Form1.SamplesDocFormCheckBox.Checked;
                if ((CreateFieldObsDoc | CreateSamplesDoc) == false)
                {
                    AddErr("Не заданы виды формируемых документов");
                }

                if (My.MyProject.Forms.Form1.DocumentsAllAuthorsCheckBox.Checked)
                {
                    Authors = null;
                }
                else
                {
                    Authors = new List<string>();
                    foreach (object checkedItem in My.MyProject.Forms.Form1.DocumentsAuthorsCheckedListBox.CheckedItems)
                    {
                        Authors.Add(RuntimeHelpers.GetObjectValue(checkedItem).ToString());
                    }

                    if (Authors.Count == 0)
                    {
                        AddErr("Задан пустой список авторов для отбора данных");
                    }
                }

                if (My.MyProject.Forms.Form1.DocumentsAllDatesCheckBox.Checked)
                {
                    DatesFilter = new DatesInterval();
                }
                else
                {
                    DatesFilter = new DatesInterval(My.MyProject.Forms.Form1.DocumentsDateTimePickerFrom.Value, My.MyProject.Forms.Form1.DocumentsDateTimePickerTo.Value);
                    if (DatesFilter.IsCorrect == false)
                    {
                        AddErr("Задан неверный интервал отбора данных по датам");
                    }
                }
            }

            public string DocPath(DocType MyDocType, string MyAuthor = "")
            {
                string DocPath = ResFolder + "\\" + Prefix + "_";
                switch (MyDocType)
                {
                    case DocType.FieldObsDoc:
                        {
                            DocPath = DocPath + FieldObsDocPref1;
                            break;
                        }
                    case DocType.SamplesDoc:
                        {
                            DocPath = DocPath + SamplesDocPref1;
                            break;
                        }
                }

                if (FlagSplitByAuthors)
                {
                    DocPath = DocPath + "_" + ToFileName(MyAuthor);
                }

                return DocPath + ".doc";
            }

            private void AddErr(string Err)
            {
                string e = (Err ?? "").Trim();
                if ((e ?? "") == "")
                {
                    return;
                }

                if ((ErrTxt ?? "") != "")
                {
                    ErrTxt = ErrTxt + "\r\n";
                }

                ErrTxt = ErrTxt + e;
            }

            private string ToFileName(string Src)
            {
                string[] Chars2Proc = new string[] { "*", "|", "\\", "/", ":", "\"", "<", ">", "?" };
                string r = (Src ?? "").Trim();
                foreach (string Char2Proc in Chars2Proc)
                {
                    r = r.Replace(Char2Proc, "@");
                }

                return r;
            }
        }

        internal class ImportJob
        {
            public bool FullProtocol;
            public string ErrTxt;
            public string TargetProj4Name;
            public string ListName;
            public DatesInterval DatesFilter;
            public string ImportFolder;
            public string ImportMainFolder;
            public string FactPath;
            public string MainKfmPath;
            public string KfmPath;
            public string OobsPath;
            public string OoprPath;
            public string BpdPath;
            public string DbPath;
            public string Db_Bpm_FilePath;
            public string SdbPath;
            public string TripPath;
            public string TripPathRel;
            public string ReportPath;
            public List<string> OOPR_Prefix;
            public ImportJob()
            {
                FullProtocol = My.MyProject.Forms.Form1.ImportFullProtocolCheckBox.Checked;
                ErrTxt = "";
                TargetProj4Name = My.MyProject.Forms.Form1.MyProject.CoordDef.PRJ.Define_Geo_Proj4Def();
                if (My.MyProject.Forms.Form1.ImportAllDatesCheckBox.Checked)
                {
                    DatesFilter = new DatesInterval();
                }
                else
                {
                    DatesFilter = new DatesInterval(My.MyProject.Forms.Form1.ImportDateTimePickerFrom.Value, My.MyProject.Forms.Form1.ImportDateTimePickerTo.Value);
                    if (DatesFilter.IsCorrect == false)
                    {
                        AddErr("Задан неверный интервал отбора данных по датам");
                    }
                }

                ListName = (My.MyProject.Forms.Form1.ImportListNameTextBox.Text).Trim();
                if ((ListName ?? "") == "")
                {
                    AddErr("Не задано наименование листа ГГК");
                }
                else if (Form1.WrongFileName(ListName))
                {
                    AddErr("Наименование листа ГГК содержит недопустимые символы");
                }

                ImportFolder = (My.MyProject.Forms.Form1.ImportFolderTextBox.Text).Trim();
                if ((ImportFolder ?? "") == "")
                {
                    AddErr("Не задана головная папка первичных данных");
                }
                else if (ImportFolder.Substring(ImportFolder.Length - 1) == "\\")
                {
                    ImportFolder = ImportFolder.Substring(0, ImportFolder.Length - 1);
                }

                if ((ImportFolder ?? "") != "")
                {
                    if ((ListName ?? "") != "")
                    {
                        ImportMainFolder = ImportFolder + "\\" + ListName + "_DB";
                        if (Directory.Exists(ImportMainFolder) == false)
                        {
                            AddErr("Папка " + ImportMainFolder + " не существует");
                            return;
                        }

                        FactPath = ImportMainFolder + "\\FACT";
                        if (Directory.Exists(FactPath) == false)
                        {
                            AddErr("Папка " + FactPath + " не существует");
                            return;
                        }

                        MainKfmPath = FactPath + "\\KFM";
                        if (Directory.Exists(MainKfmPath) == false)
                        {
                            AddErr("Папка " + MainKfmPath + " не существует");
                            return;
                        }

                        KfmPath = MainKfmPath + "\\KFM_GEOL";
                        if (Directory.Exists(KfmPath) == false)
                        {
                            AddErr("Папка " + KfmPath + " не существует");
                            return;
                        }

                        OobsPath = KfmPath + "\\OOBS";
                        if (Directory.Exists(OobsPath) == false)
                        {
                            AddErr("Папка " + OobsPath + " не существует");
                            return;
                        }

                        OoprPath = KfmPath + "\\OOPR";
                        if (Directory.Exists(OoprPath) == false)
                        {
                            AddErr("Папка " + OoprPath + " не существует");
                            return;
                        }

                        BpdPath = FactPath + "\\BPD";
                        if (Directory.Exists(BpdPath) == false)
                        {
                            AddErr("Папка " + BpdPath + " не существует");
                            return;
                        }

                        DbPath = BpdPath + "\\DB";
                        if (Directory.Exists(DbPath) == false)
                        {
                            AddErr("Папка " + DbPath + " не существует");
                            return;
                        }

                        Db_Bpm_FilePath = DbPath + "\\DB_BPM_" + ListName + ".mdb";
                        if (File.Exists(Db_Bpm_FilePath) == false)
                        {
                            AddErr("Файл " + Db_Bpm_FilePath + " не существует");
                            return;
                        }

                        SdbPath = BpdPath + "\\SDB";
                        TripPath = SdbPath + "\\TRIP_PK";
                        TripPathRel = @"..\SDB\TRIP_PK";
                        ReportPath = ImportMainFolder + "\\Протокол импорта.doc";
                        ProbaDefs probaDefs = new ProbaDefs();
                        OOPR_Prefix = probaDefs.Prefixes();
                    }
                }
            }

            private void AddErr(string Err)
            {
                string e = (Err ?? "").Trim();
                if ((e ?? "") == "")
                {
                    return;
                }

                if ((ErrTxt ?? "") != "")
                {
                    ErrTxt = ErrTxt + "\r\n";
                }

                ErrTxt = ErrTxt + e;
            }
        }

        private class ExportJob
        {
            public string ErrTxt;
            public string ListName;
            public string ExportFolder;
            public DatesInterval DatesFilter;
            public ExportJob()
            {
                ErrTxt = "";
                ListName = (My.MyProject.Forms.Form1.ListNameTextBox.Text).Trim();
                if ((ListName ?? "") == "")
                {
                    AddErr("Не задано наименование листа ГГК");
                }
                else if (Form1.WrongFileName(ListName))
                {
                    AddErr("Наименование листа ГГК содержит недопустимые символы");
                }

                ExportFolder = (My.MyProject.Forms.Form1.ExportFolderTextBox.Text).Trim();
                if ((ExportFolder ?? "") == "")
                {
                    AddErr("Не задана головная папка для экспорта");
                }
                else if (ExportFolder.Substring(ExportFolder.Length - 1) == "\\")
                {
                    ExportFolder = ExportFolder.Substring(0, ExportFolder.Length - 1);
                }

                if (My.MyProject.Forms.Form1.ExportAllDatesCheckBox.Checked)
                {
                    DatesFilter = new DatesInterval();
                }
                else
                {
                    DatesFilter = new DatesInterval(My.MyProject.Forms.Form1.ExportDateTimePickerFrom.Value, My.MyProject.Forms.Form1.ExportDateTimePickerTo.Value);
                    if (DatesFilter.IsCorrect == false)
                    {
                        AddErr("Задан неверный интервал отбора данных по датам");
                    }
                }
            }

            private void AddErr(string Err)
            {
                string e = (Err ?? "").Trim();
                if ((e ?? "") == "")
                {
                    return;
                }

                if ((ErrTxt ?? "") != "")
                {
                    ErrTxt = ErrTxt + "\r\n";
                }

                ErrTxt = ErrTxt + e;
            }
        }

        private class ObsWithSamplesList
        {
            private SherpaClass MyProject;
            public List<ObsWithSamples> Els;
            public AuthorSampleTypesList SampleTypesList;
            private int iRoute, RouteNmb;
            private int iObs;
            private string ObsNmb;
            private int nInObsNmb;
            public ObsWithSamplesList(SherpaClass _myProject, DocumentsJob MyJob, ObservationsSelectedByDatesFilterRef ObsSelectedByDatesFilter)
            {
                MyProject = _myProject;
                Els = new List<ObsWithSamples>();
                SampleTypesList = new AuthorSampleTypesList();
                int upTo1 = MyProject.Routes.Count - 1;

                for (iRoute = 0;iRoute <= upTo1;iRoute++)
                {
                    if (ObsSelectedByDatesFilter[iRoute])
                    {
                        Route fRoute = MyProject.Routes[iRoute];
                        RouteNmb = fRoute.Nmb;
                        ObsNmb = "";
                        int upTo = fRoute.ObsPointRef.Count - 1;
                        for (iObs = 0;iObs <= upTo;iObs++)
                        {
                            ObsPoint fObs = fRoute.ObsPointRef[iObs];
                            HandleObservation(MyJob, fObs);
                        }
                    }
                }

                // Внемаршрутные пункты наблюдения
                iRoute = -1;
                RouteNmb = -1;
                int upTo2 = MyProject.ObsPoints.Count - 1;
                for (iObs = 0;iObs <= upTo2;iObs++)
                {
                    if (ObsSelectedByDatesFilter.IsObsSelected(iObs))
                    {
                        ObsPoint fObs = MyProject.ObsPoints[iObs];
                        if (fObs.RouteRef == null)
                        {
                            nInObsNmb = 0;
                            ObsNmb = "";
                            HandleObservation(MyJob, fObs);
                        }
                    }
                }

                SampleTypesList.Finish();
                if (MyJob.FlagSplitByAuthors)
                {
                    MyJob.ActualAuthors = new List<string>();
                    int upTo3 = SampleTypesList.Els.Count - 1;
                    for (int i = 0;i <= upTo3;i++)
                    {
                        MyJob.ActualAuthors.Add(SampleTypesList.Els[i].Author.ToString());
                    }
                }

                Sort(MyJob.FlagSplitByAuthors);
            }

            private void HandleObservation(DocumentsJob MyJob, ObsPoint fObs)
            {
                var DbObs = MyProject.MyDbLib.Context.Points.Find(fObs.Id);
                Guid PointId = fObs.Id;
                string StrAuthor = "";
                var CreateDate = DbObs.Created.DateTime;
                PointD GeoCoord = new PointD(DbObs.Lon, DbObs.Lat);
                var Samples_IQ = default(IQueryable<Sherpa.Data.Models.Sample>);
                switch (fObs.Type)
                {
                    case ObsPoint.ObsPointType.ObsPoint:
                    case ObsPoint.ObsPointType.IntervalPoint:
                    case ObsPoint.ObsPointType.SamplePoint:
                        {
                            Samples_IQ = MyProject.MyDbLib.Context.GetPointSamples(DbObs);
                            break;
                        }
                }

                StrAuthor = MyProject.MyDbLib.Context.GetAuthorFromPoint(DbObs).Name;
                if (StrAuthor == null)
                {
                    StrAuthor = "";
                }

                switch (fObs.Type)
                {
                    case ObsPoint.ObsPointType.NoData:
                    case ObsPoint.ObsPointType.VertexPoint:
                    case ObsPoint.ObsPointType.PhotoPoint:
                    case ObsPoint.ObsPointType.TaskPoint:
                        break;
                    case ObsPoint.ObsPointType.ObsPoint:
                        {
                            var ObsTyped = MyProject.MyDbLib.Context.GetObservationPoint(DbObs);
                            ObsNmb = ObsTyped.PointNum;
                            nInObsNmb = 0;
                            break;
                        }
                    case ObsPoint.ObsPointType.IntervalPoint:
                    case ObsPoint.ObsPointType.SamplePoint:
                        {
                            nInObsNmb = nInObsNmb + 1;
                            break;
                        }
                }

                if (Samples_IQ != null)
                {
                    if (MyJob.Authors == null || MyJob.Authors.Contains(StrAuthor.Trim()))
                    {
                        Els.Add(new ObsWithSamples(iRoute, RouteNmb, iObs, ObsNmb, nInObsNmb, StrAuthor.Trim(), GeoCoord));
                        var SampleTypeCodes = new List<int>();
                        foreach (var SampleRef in Samples_IQ)
                        {
                            foreach (var SampleTypeRef in SampleRef.SampleTypes)
                            {
                                if (SampleTypeCodes.Contains(SampleTypeRef.Id) == false)
                                {
                                    SampleTypeCodes.Add(SampleTypeRef.Id);
                                }
                            }
                        }

                        SampleTypesList.PlusEl(StrAuthor.Trim(), SampleTypeCodes);
                    }
                }
            }

            private void Sort(bool FlagSplitByAuthors)
            {
                if (FlagSplitByAuthors)
                {
                    Els.Sort(CompareFirstAuthor);
                }
                else
                {
                    Els.Sort(CompareLastAuthor);
                }
            }

            public static int CompareFirstAuthor(ObsWithSamples x, ObsWithSamples y)
            {
                int r = 0;
                r = string.Compare(x.Author, y.Author);
                if (r == 0)
                {
                    r = CompareObsNmb(x.ObsNmb, y.ObsNmb);
                    if (r == 0)
                    {
                        r = x.nInObsNmb - y.nInObsNmb;
                        if (r == 0)
                        {
                            r = x.RouteNmb - y.RouteNmb;
                        }
                    }
                }

                if (r == 0)
                {
                    return 0;
                }
                else if (r > 0)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }

            public static int CompareLastAuthor(ObsWithSamples x, ObsWithSamples y)
            {
                int r = CompareObsNmb(x.ObsNmb, y.ObsNmb);
                if (r == 0)
                {
                    r = x.nInObsNmb - y.nInObsNmb;
                    if (r == 0)
                    {
                        r = x.RouteNmb - y.RouteNmb;
                        if (r == 0)
                        {
                            r = string.Compare(x.Author, y.Author);
                        }
                    }
                }

                if (r == 0)
                {
                    return 0;
                }
                else if (r > 0)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }

            public static int CompareObsNmb(string x_ObsNmb, string y_ObsNmb)
            {
                int r = 0;
                if ((x_ObsNmb ?? "") == (y_ObsNmb ?? ""))
                {
                    return 0;
                }

                int n1 = -1, n2 = -1;
                string s1 = splitObsNmb(x_ObsNmb, ref n1);
                string s2 = splitObsNmb(y_ObsNmb, ref n2);
                if (n1 < 0)
                {
                    if (n2 < 0)
                    {
                        r = string.Compare(s1, s2);
                    }
                    else
                    {
                        r = 1;
                    }
                }
                else if (n2 < 0)
                {
                    r = -1;
                }
                else
                {
                    r = n1 - n2;
                    if (r == 0)
                    {
                        r = string.Compare(s1, s2);
                    }
                }

                if (r == 0)
                {
                    return 0;
                }
                else if (r > 0)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }

            public static string splitObsNmb(string ObsNmb, ref int Num)
            {
                char[] DiigitChars = new[]
   {'0', '1', '2', '3', '4', '5', '6', '7', '8', '9'};
                int i = ObsNmb.Length - ObsNmb.TrimStart(DiigitChars).Length - 1; // конец начальных цифр: "12-1" - это 12 и "-1"
                var r = default(string);
                if (i < 0)
                {
                    {
                        Num = -1;
                        r = ObsNmb;
                    }
                }
                else
                {
                    {
                        Num = System.Convert.ToInt32(ObsNmb.Substring(0, i + 1));
                        if (i + 1 == ObsNmb.Length)
                        {
                            r = "";
                        }
                        else
                        {
                            r = ObsNmb.Substring(i + 1);
                        }
                    }
                }

                return r;
            }
        }

        private class ObsWithSamples
        {
            public int RouteIndx;
            public int RouteNmb;
            public int ObsIndx;
            public string ObsNmb;
            public int nInObsNmb;
            public string Author;
            public PointD GeoCoord;
            public ObsWithSamples(int _RouteIndx, int _RouteNmb, int _ObsIndx, string _ObsNmb, int _nInObsNmb, string _Author, PointD _GeoCoord)
            {
                RouteIndx = _RouteIndx;
                RouteNmb = _RouteNmb;
                ObsIndx = _ObsIndx;
                ObsNmb = (_ObsNmb ?? "").Trim();
                nInObsNmb = _nInObsNmb;
                Author = (_Author ?? "").Trim();
                GeoCoord = _GeoCoord.Clone();
            }

            public ObservationSampleDefsForJournal CreateSamlesDefsForJournal(SherpaClass MyProject)
            {
                var Samples_IQ = default(IQueryable<Sherpa.Data.Models.Sample>);
                ObservationSampleDefsForJournal r = new ObservationSampleDefsForJournal();
                var fRoute = default(Route);
                ObsPoint fObs = null;
                string BegDist, EndDist;
                if (RouteIndx >= 0)
                {
                    fRoute = MyProject.Routes[RouteIndx];
                    fObs = fRoute.ObsPointRef[ObsIndx];
                    switch (fObs.Type)
                    {
                        case ObsPoint.ObsPointType.ObsPoint:
                            {
                                BegDist = "0"; EndDist = "0";
                                break;
                            }
                        case ObsPoint.ObsPointType.IntervalPoint:
                        case ObsPoint.ObsPointType.SamplePoint:
                            {
                                var IntLn = new BrokenLine(null);
                                IntLn.AddNewPoint(fRoute.ObsPointRef[ObsIndx]);
                                bool ReachedObsPoint = false;
                                int i;
                                for (i = ObsIndx - 1; i >= 0 && !ReachedObsPoint; i -= 1)
                                {
                                    switch (fRoute.ObsPointRef[i].Type)
                                    {
                                        case ObsPoint.ObsPointType.SamplePoint:
                                        case ObsPoint.ObsPointType.PhotoPoint:
                                            {
                                                if (fRoute.ObsPointRef[i].InLineString)
                                                {
                                                    IntLn.AddNewPoint(fRoute.ObsPointRef[i]);
                                                }

                                                break;
                                            }
                                        case ObsPoint.ObsPointType.ObsPoint:
                                        case ObsPoint.ObsPointType.IntervalPoint:
                                        case ObsPoint.ObsPointType.VertexPoint:
                                            {
                                                IntLn.AddNewPoint(fRoute.ObsPointRef[i]);
                                                ReachedObsPoint = fRoute.ObsPointRef[i].Type == ObsPoint.ObsPointType.ObsPoint;
                                                break;
                                            }
                                    }
                                }

                                EndDist = Math.Round(IntLn.PathLength).ToString(System.Globalization.CultureInfo.InvariantCulture).Trim();
                                BegDist = EndDist;
                                break;
                            }
                        default:
                            {
                                BegDist = "?????"; EndDist = "?????";
                                break;
                            }
                    }
                }
                else
                {
                    fObs = MyProject.ObsPoints[ObsIndx];
                    BegDist = ""; EndDist = "";
                }

                var DbObs = MyProject.MyDbLib.Context.Points.Find(fObs.Id);
                Samples_IQ = MyProject.MyDbLib.Context.GetPointSamples(DbObs);
                foreach (var Sample in Samples_IQ)
                {
                    var TypeCodes = new List<int>();
                    foreach (var SampleType in Sample.SampleTypes)
                    {
                        TypeCodes.Add(SampleType.Id);
                    }

                    r.Els.Add(new ObservationSampleDefForJournal(Sample.SampleNum, 
                                                                 Sample.FieldDesc, 
                                                                 Sample.PetrogDesc, 
                                                                 BegDist, EndDist, TypeCodes));
                }

                r.Sort(RouteIndx >= 0);
                return r;
            }
        }

        private class ObservationSampleDefsForJournal
        {
            public List<ObservationSampleDefForJournal> Els;

            public ObservationSampleDefsForJournal()
            {
                Els = new List<ObservationSampleDefForJournal>();
            }

            public void Sort(bool FlagRouteObservation)
            {
                if (FlagRouteObservation)
                {
                    Els.Sort(CompareRouteSamples);
                }
                else
                {
                    Els.Sort(CompareOutOfRouteSamples);
                }
            }

            public static int CompareRouteSamples(ObservationSampleDefForJournal x, ObservationSampleDefForJournal y)
            {
                int r = 0;
                string s1 = x.SampleNum.Substring(x.SampleNum.IndexOf("/") + 1);
                string s2 = y.SampleNum.Substring(y.SampleNum.IndexOf("/") + 1);
                r = System.Convert.ToInt32(s1) - System.Convert.ToInt32(s2);
                if (r == 0)
                {
                    return 0;
                }
                else if (r > 0)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }

            public static int CompareOutOfRouteSamples(ObservationSampleDefForJournal x, ObservationSampleDefForJournal y)
            {
                int r = string.Compare(x.SampleNum, y.SampleNum);
                if (r == 0)
                {
                    return 0;
                }
                else if (r > 0)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
        }

        private class ObservationSampleDefForJournal
        {
            public string SampleNum;
            public string FieldDef;
            public string ResDef;
            public string IntBeg;
            public string IntEnd;
            public List<int> TypeCodes;
            public ObservationSampleDefForJournal(string _SampleNum, string _FieldDef, string _ResDef, string _IntBeg, string _IntEnd, List<int> _TypeCodes)
            {
                if (_SampleNum == null)
                {
                    SampleNum = "";
                }
                else
                {
                    SampleNum = _SampleNum.ToString();
                }

                if (_FieldDef == null)
                {
                    FieldDef = "";
                }
                else
                {
                    FieldDef = _FieldDef.ToString();
                }

                if (_ResDef == null)
                {
                    ResDef = "";
                }
                else
                {
                    ResDef = _ResDef.ToString();
                }

                IntBeg = _IntBeg.ToString();
                IntEnd = _IntEnd.ToString();
                TypeCodes = new List<int>();
                for (int i = 0;i <= _TypeCodes.Count - 1;i++)
                {
                    TypeCodes.Add(_TypeCodes[i]);
                }
            }
        }

        private class AuthorSampleTypesList
        {
            public List<int> AllTypes;
            public List<AuthorSampleTypes> Els;
            public AuthorSampleTypesList()
            {
                AllTypes = new List<int>();
                Els = new List<AuthorSampleTypes>();
            }

            public void PlusEl(string Author, List<int> SampleTypeCodes)
            {
                string StrAuthor = (Author ?? "").Trim();
                int upTo = Els.Count - 1;
                for (int i = 0;i <= upTo;i++)
                {
                    if ((Els[i].Author ?? "") == (StrAuthor ?? ""))
                    {
                        Els[i].PlusSampleTapeCodes(SampleTypeCodes);
                        return;
                    }
                }

                Els.Add(new AuthorSampleTypes(StrAuthor, SampleTypeCodes));
            }

            public void Finish()
            {
                AllTypes = new List<int>();
                foreach (var El in Els)
                {
                    El.Sort();
                    int upTo = El.SampleTypeCodes.Count - 1;
                    for (int i = 0;i <= upTo;i++)
                    {
                        if (AllTypes.Contains(El.SampleTypeCodes[i]) == false)
                        {
                            AllTypes.Add(El.SampleTypeCodes[i]);
                        }
                    }
                }
            }
        }

        private partial class AuthorSampleTypes
        {
            public string Author;
            public List<int> SampleTypeCodes;
        }
    }
}
