using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using Sherpa.Data.Models;
using Aspose.Words;
using System.IO;
using System.Data.Entity;
using System.Data.Common;
using System.Data.OleDb;
using Microsoft.VisualBasic;

namespace SherpaProject
{
    class Report
    {
        private string ReportPath;
        private Document aDoc;
        private DocumentBuilder b;
        private Color DarkGray;
        private Color SubHeaderColor;

        public Report(string _Path)
        {
            DarkGray = Color.FromArgb(98, 98, 98);
            SubHeaderColor = Color.FromArgb(127, 58, 11);

            ReportPath = _Path;

            aDoc = new Document();
            b = new DocumentBuilder(aDoc);
            b.ParagraphFormat.ClearFormatting();
            b.Font.ClearFormatting();
            b.ParagraphFormat.StyleName = "Normal";
            b.ParagraphFormat.Alignment = ParagraphAlignment.Justify;
            b.Font.Color = Color.Black;
            b.Font.Size = 12;
        }

        public void CreateExportReport(SherpaClass MyProject, string ExportMainFolder, List<string> ChangedIds, List<string> PhotosOutofDB, bool FlagDbFullReport)
        {
            //************************************************
            // ЗАГОЛОВОК ПРОТОКОЛА
            //************************************************
            WriteExportReportHeader(MyProject.ProjectFolder, ExportMainFolder);

            //************************************************
            // ДОБАВЛЯЕМ ИНФОРМАЦИЮ О ВЫГРУЖАЕМОЙ БД
            //************************************************
            DbSummury DbSum;
            DbSum = new DbSummury(MyProject);
            WriteDbSum(DbSum, FlagDbFullReport);

            //************************************************
            // ДОБАВЛЯЕМ ИНФОРМАЦИЮ ОБ ОСОБЕННОСТЯХ БД
            //************************************************
            b.Writeln();
            WriteLn("Сведения об особенностях сформированной базы MDB", SubHeaderColor, "Left", 20, 16, true, true);

            b.Writeln();

            //***************************************************************************************
            //***************************************************************************************
            // запись измененных ID                                                                                        *
            //***************************************************************************************
            //***************************************************************************************
            WriteParameter("Измененные значения ключевых полей", "", 10, Color.Black, Color.Black);
            if (ChangedIds.Count == 0)
            {
                WriteParameter("НЕТ","",15, DarkGray, DarkGray);
            }
            else
            {
                ChangedIds.Sort();
                string s;
                int i;
                s = ChangedIds[0];
                for (i = 1; i <= ChangedIds.Count - 1; i++)
                {
                    s = s + " " + ChangedIds[i];
                }
                WriteLn(s, DarkGray, "Left", 0, 12);
            }
            b.Writeln();

            //***************************************************************************************
            //***************************************************************************************
            // запись общего списка фотографий не попавших в БД                                                                                     *
            //***************************************************************************************
            //***************************************************************************************
            WriteParameter("Фотографии не размещенные в MDB-базе", "", 10, Color.Black, Color.Black);
            
            if (PhotosOutofDB.Count == 0)
            {
                WriteParameter("НЕТ","",15, DarkGray, DarkGray);
            }
            else
            {
                List<PhotoRef> photolist = new List<PhotoRef>();
                foreach (string photopath in PhotosOutofDB)
                {
                    photolist.Add(new PhotoRef(photopath));
                }
                if (photolist.Count > 0) { photolist.Sort(PhotoRef.ComparePhotorefs);}
                string author = "";
                string route = "";
                string s = "";
                int n;
                for (n = 0; n <= photolist.Count - 1; n++)
                {
                    if (author != photolist[n].AuthorTrip)
                    {
                        if (s != "") { WriteLn(s, DarkGray, "Left", 20, 12); }
                        author = photolist[n].AuthorTrip;
                        Skip(1);
                        WriteParameter(author + "\\", "", 5, Color.Black, Color.Black);
                        Skip(1);
                        s = "";
                        route = "";
                    }
                    if (route != photolist[n].Route)
                    {
                        if (s != "") { WriteLn(s, DarkGray, "Left", 20, 12); }
                        route = photolist[n].Route;
                        WriteParameter(author + "\\" + route + "\\", "", 15, Color.Black, Color.Black);
                        s = "";
                    }
                    if (s != "") {s = s + ", "; };
                    s = s + photolist[n].FileName;
                }
                if (s != "") { WriteLn(s, DarkGray, "Left", 20, 12); }
            }
            b.Writeln();

            return;
        }

        public void CreateDbReport(SherpaClass MyProject, bool FlagDbFullReport)
        {
            //************************************************
            // ЗАГОЛОВОК ПРОТОКОЛА
            //************************************************
            WriteDbReportHeader(MyProject.ProjectFolder);

            //************************************************
            // ДОБАВЛЯЕМ ИНФОРМАЦИЮ О ВЫГРУЖАЕМОЙ БД
            //************************************************
            DbSummury DbSum;
            DbSum = new DbSummury(MyProject);
            WriteDbSum(DbSum, FlagDbFullReport);
        }

        //************************************************
        // вывод информации в Report
        //************************************************
        private void WriteExportReportHeader(string SherpaProject, string ExportMainFolder)
        {
            // время формирования
            b.ParagraphFormat.ClearFormatting();
            b.Font.ClearFormatting();
            b.ParagraphFormat.StyleName = "Normal";
            b.ParagraphFormat.Alignment = ParagraphAlignment.Left;
            b.Font.Color = Color.Black;
            b.Font.Size = 12;
            b.Font.Bold = false;
            b.Writeln(Strings.Format(DateAndTime.Now, "G"));

            // заголовок
            b.Writeln();
            b.ParagraphFormat.Alignment = ParagraphAlignment.Center;
            b.Font.Color = Color.Black;
            b.Font.Size = 12;
            b.Font.Bold = true;
            b.Writeln("П Р О Т О К О Л   Ф О Р М И Р О В А Н И Я   Б Л О К А   П Е Р В И Ч Н Ы Х   Д А Н Н Ы Х");

            // об исходных данных
            b.Writeln();
            WriteParameter("Выгружаемый проект Sherpa", SherpaProject, 20, Color.Black, Color.Black);
            WriteParameter("Папка результата", ExportMainFolder, 20, Color.Black, Color.Black);

            b.Writeln();
            WriteLn("Общие сведения о выгружаемой рабочей базе", SubHeaderColor, "Left", 20, 16, true, true);
            b.Writeln();
        }

        private void WriteDbReportHeader(string SherpaProject)
        {
            // время формирования
            b.ParagraphFormat.ClearFormatting();
            b.Font.ClearFormatting();
            b.ParagraphFormat.StyleName = "Normal";
            b.ParagraphFormat.Alignment = ParagraphAlignment.Left;
            b.Font.Color = Color.Black;
            b.Font.Size = 12;
            b.Font.Bold = false;
            b.Writeln(Strings.Format(DateAndTime.Now, "G"));

            // заголовок
            b.Writeln();
            b.ParagraphFormat.Alignment = ParagraphAlignment.Center;
            b.Font.Color = Color.Black;
            b.Font.Size = 12;
            b.Font.Bold = true;
            b.Writeln("С В Е Д Е Н И Я   О   С О Д Е Р Ж И М О М   Р А Б О Ч Е Й   Б А З Ы   Д А Н Н Ы Х");

            // об исходных данных
            b.Writeln();
            WriteParameter("Проект Sherpa", SherpaProject, 20, Color.Black, Color.Black);
            b.Writeln();
        }

        private void WriteDbSum(DbSummury DbSum, bool FlagDbFullReport)
        {
            WriteParameter("Число маршрутов", Strings.Trim(Conversion.Str(DbSum.Routes.Count)), 5, Color.Black, Color.Black);
            Skip(1);
            for (int n = 0; n <= DbSum.Routes.Count - 1; n++)
            {
                RouteSummury RouteInf = DbSum.Routes[n];
                WriteParameter("Маршрут # " + Strings.Trim(Conversion.Str(RouteInf.Nmb)) + ", автор: " + RouteInf.Author + ", тип: " + RouteInf.Type, "", 10, Color.Black, Color.Black);
                if (FlagDbFullReport)
                {
                    if (RouteInf.kObsPoint > 0) {WriteParameter("Число нумерованных точек наблюдения", Strings.Trim(Conversion.Str(RouteInf.kObsPoint)), 15, DarkGray, DarkGray);}
                    if (RouteInf.kInt > 0) {WriteParameter("Число интервалов наблюдения", Strings.Trim(Conversion.Str(RouteInf.kInt)), 15, DarkGray, DarkGray);}
                    if (RouteInf.kSamplePoint > 0) {WriteParameter("Число точек отбора образцов/проб на интервалах", Strings.Trim(Conversion.Str(RouteInf.kSamplePoint)), 15, DarkGray, DarkGray);}
                    if (RouteInf.kPhotoPoint > 0) {WriteParameter("Число фототочек", Strings.Trim(Conversion.Str(RouteInf.kPhotoPoint)), 15, DarkGray, DarkGray);}
                    if (RouteInf.kSamples > 0) {WriteParameter("Число отобранных образцов/проб", Strings.Trim(Conversion.Str(RouteInf.kSamples)), 15, DarkGray, DarkGray);}
                    if (RouteInf.kStrikes > 0) {WriteParameter("Число измерений элементов залегания", Strings.Trim(Conversion.Str(RouteInf.kStrikes)), 15, DarkGray, DarkGray);}
                    if (RouteInf.kPhotos > 0) {WriteParameter("Число фотографий", Strings.Trim(Conversion.Str(RouteInf.kPhotos)), 15, DarkGray, DarkGray);}
                    Skip(1);
                }
            }

            if (FlagDbFullReport)
            {
                Skip(1);
                WriteParameter("Внемаршрутные наблюдения", "", 5, Color.Black, Color.Black);
                if (DbSum.FreeObs.kObsPoint + DbSum.FreeObs.kSamplePoint + DbSum.FreeObs.kPhotoPoint == 0)
                {
                    WriteParameter("Внемаршрутных наблюдений нет", "", 15, DarkGray, DarkGray);
                }
                else
                {
                    if (DbSum.FreeObs.kObsPoint > 0) { WriteParameter("Число внемаршрутных точек наблюдения", Strings.Trim(Conversion.Str(DbSum.FreeObs.kObsPoint)), 15, DarkGray, DarkGray); }
                    if (DbSum.FreeObs.kSamplePoint > 0) { WriteParameter("Число точек отбора образцов/проб вне маршрутов", Strings.Trim(Conversion.Str(DbSum.FreeObs.kSamplePoint)), 15, DarkGray, DarkGray); }
                    if (DbSum.FreeObs.kPhotoPoint > 0) { WriteParameter("Число фототочек вне маршрутов", Strings.Trim(Conversion.Str(DbSum.FreeObs.kPhotoPoint)), 15, DarkGray, DarkGray); }
                    if (DbSum.FreeObs.kSamples > 0) { WriteParameter("Число отобранных вне маршрутов образцов/проб", Strings.Trim(Conversion.Str(DbSum.FreeObs.kSamples)), 15, DarkGray, DarkGray); }
                    if (DbSum.FreeObs.kStrikes > 0) { WriteParameter("Число внемаршрутных измерений элементов залегания", Strings.Trim(Conversion.Str(DbSum.FreeObs.kStrikes)), 15, DarkGray, DarkGray); }
                    if (DbSum.FreeObs.kPhotos > 0) { WriteParameter("Число  внемаршрутных фотографий", Strings.Trim(Conversion.Str(DbSum.FreeObs.kPhotos)), 15, DarkGray, DarkGray); }
                }
            }

            Skip(1);
            WriteParameter("Суммарные сведения", "", 5, Color.Black, Color.Black);
            if (DbSum.kObsPoint + DbSum.kSamples + DbSum.kStrikes + DbSum.kPhotos == 0)
            {
                WriteParameter("Пустая база", "", 15, DarkGray, DarkGray);
            }
            else
            {
                WriteParameter("Общее число точек наблюдения", Strings.Trim(Conversion.Str(DbSum.kObsPoint)), 15, DarkGray, DarkGray);
                WriteParameter("Общее число отобранных образцов/проб", Strings.Trim(Conversion.Str(DbSum.kSamples)), 15, DarkGray, DarkGray);
                WriteParameter("Общее число измерений элементов залегания", Strings.Trim(Conversion.Str(DbSum.kStrikes)), 15, DarkGray, DarkGray);
                WriteParameter("Общее число фотографий", Strings.Trim(Conversion.Str(DbSum.kPhotos)), 15, DarkGray, DarkGray);
            }
        }

        //***************************************
        private void WriteParameter(string ParameterName, string ParameterValue, double LeftIndent, Color NameColor, Color ValueColor)
        {
            b.ParagraphFormat.ClearFormatting();
            b.Font.ClearFormatting();
            b.ParagraphFormat.StyleName = "Normal";
            b.ParagraphFormat.Alignment = ParagraphAlignment.Left;
            b.ParagraphFormat.LeftIndent = pnt(LeftIndent);
            b.Font.Color = NameColor;
            b.Font.Size = 12;
            b.Font.Bold = true;
            b.Write(ParameterName);
            if (Strings.Trim(ParameterValue) != "") { b.Write(":"); };
            if (Strings.Trim(ParameterValue) != "")
            {
                b.Font.Color = ValueColor;
                b.Font.Size = 12;
                b.Font.Bold = false;
                b.Write(" " + ParameterValue);
            };
            b.Writeln();
        }

        //***************************************
        private void Skip(int N)
        {
            for (int n = 0; n <= N - 1; n++)
            {
                b.Writeln();
            }
        }

        //***************************************
        private void WriteLn(string txt, Color clr, string Alignment = "Left", double LeftIndent = 0, double Font_Size = 12,
                            bool Font_Bold = false, bool Font_Italic = false)
        {
            b.ParagraphFormat.ClearFormatting();
            b.Font.ClearFormatting();
            b.ParagraphFormat.StyleName = "Normal";
            switch (Alignment)
            {
                case "Left" :
                    {
                        b.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                        break;
                    }
                case "Right" :
                    {
                        b.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                        break;
                    }
                case "Center" :
                    {
                        b.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                        break;
                    }
                case "Justify" :
                    {
                        b.ParagraphFormat.Alignment = ParagraphAlignment.Justify;
                        break;
                    }
                default:
                    {
                        b.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                        break;
                    }
            }
            b.Font.Color = clr;
            b.Font.Size = Font_Size;
            b.Font.Bold = Font_Bold;
            b.Font.Italic = Font_Italic;

            b.ParagraphFormat.FirstLineIndent = LeftIndent;
            b.Writeln(txt);
        }

        //***************************************
        public bool Close()
        {
            bool functionReturnValue = false;
            b.ParagraphFormat.ClearFormatting();
            b.Font.ClearFormatting();
            b.ParagraphFormat.StyleName = "Normal";
            b.ParagraphFormat.Alignment = ParagraphAlignment.Center;
            b.Font.Bold = true;
            b.Font.Italic = true;
            b.Font.Underline = Underline.Single;
            b.Font.Color = Color.Black; 
            b.Font.Size = 12;

            b.Writeln();

            b.Font.Color = Color.Black;
            b.Writeln("Формирование протокола завершено");

            try
            {
                aDoc.Save(ReportPath);
                functionReturnValue = true;
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, null);
                functionReturnValue = false;
            }
            return functionReturnValue;
        }

        private double pnt(double mm)
        {
            return mm / 25.4 * 72;
        }

    }

///////////////////////////////////////

    class DbSummury
    {
        private SherpaClass MyProject;
        public List<RouteSummury> Routes;
        public FreeObsSummury FreeObs;
        public int kObsPoint;
        public int kInt;
        public int kSamples;
        public int kStrikes;
        public int kPhotos;

        public DbSummury(SherpaClass _MyProject)
        {
            MyProject = _MyProject;
            string ImagesPath = MyProject.ProjectFolder + @"\BASE\images";

            //Список названий типов маршрутов
            Sherpa.Data.Models.Route RouteExt1;
            string RouteTYpeName;
            List<RouteInf> RouteExt2 = new List<RouteInf>();
            for (int n = 0; n <= _MyProject.Routes.Count - 1; n++)
            {
                RouteTYpeName = "не определен";
                RouteExt1 = MyProject.MyDbLib.Context.Routes.Find(_MyProject.Routes[n].Id);
                if (RouteExt1.RouteType != null) { RouteTYpeName = RouteExt1.RouteType.Name; }
                RouteExt2.Add(new RouteInf(_MyProject.Routes[n].Id, RouteTYpeName));
            }

            Routes = new List<RouteSummury>();

            for (int n = 0; n <= MyProject.Routes.Count - 1; n++)
            {
                Routes.Add(new RouteSummury(MyProject.MyDbLib, RouteExt2, ImagesPath, MyProject.Routes[n]));
            }
            if (Routes.Count > 0) { Routes.Sort(RouteSummury.CompareRouteSummuries); }

            FreeObs = new FreeObsSummury(MyProject.MyDbLib, ImagesPath, MyProject.ObsPoints);

            kObsPoint = 0;
            kInt = 0;
            kSamples = 0;
            kStrikes = 0;
            kPhotos = 0;
            for (int n = 0; n <= Routes.Count - 1; n++)
            {
                kObsPoint = kObsPoint + Routes[n].kObsPoint;
                kInt = kInt + Routes[n].kInt;
                kSamples = kSamples + Routes[n].kSamples;
                kStrikes = kStrikes + Routes[n].kStrikes;
                kPhotos = kPhotos + Routes[n].kPhotos;
            }
            kObsPoint = kObsPoint + FreeObs.kObsPoint;
            kSamples = kSamples + FreeObs.kSamples;
            kStrikes = kStrikes + FreeObs.kStrikes;
            kPhotos = kPhotos + FreeObs.kPhotos;
        }

    }

    class RouteSummury
    {
        public Guid Id;
        public int Nmb;
        public string Author;
        public string Type;
        public int kObsPoint;
        public int kIntPoint;
        public int kSamplePoint;
        public int kPhotoPoint;
        public int kInt;
        public int kSamples;
        public int kStrikes;
        public int kPhotos;

        public RouteSummury(Sherpa.Data.RoutesLibrary MyDbLib, List<RouteInf> RouteExt, string ImagesPath, Route Route)
        {
            Id = Route.Id;
            Nmb = Route.Nmb;
            Author = Route.Author;

            Type = "";
            foreach (RouteInf RouteInf1 in RouteExt)
            {
                if (RouteInf1.Id == Id)
                {
                    Type = RouteInf1.TypeName;
                    break;
                }
            }

            kObsPoint = 0;
            kIntPoint = 0;
            kSamplePoint = 0;
            kPhotoPoint = 0;
            kInt = 0;
            kSamples = 0;
            kStrikes = 0;
            kPhotos = 0;

            foreach (ObsPoint ObsPoint1 in Route.ObsPointRef)
            {
                //получаем сведения об образцах/пробах и обмерах по точке наблюдения и число фотографий
                ObsPointSummury ObsPointSum;
                ObsPointSum = new ObsPointSummury(MyDbLib, ImagesPath, ObsPoint1);

                kSamples = kSamples + ObsPointSum.kSamples;
                kStrikes = kStrikes + ObsPointSum.kStrikes;
                kPhotos = kPhotos + ObsPointSum.kPhotos;

                switch (ObsPoint1.Type)
                {
                    case ObsPoint.ObsPointType.ObsPoint :
                        {
                            kObsPoint = kObsPoint + 1;
                            break;
                        }
                    case ObsPoint.ObsPointType.IntervalPoint :
                        {
                            kIntPoint = kIntPoint + 1;
                            break;
                        }
                    case ObsPoint.ObsPointType.SamplePoint :
                        {
                            kSamplePoint = kSamplePoint + 1;
                            break;
                        }
                    case ObsPoint.ObsPointType.PhotoPoint :
                        {
                            kPhotoPoint = kPhotoPoint + 1;
                            break;
                        }
                }
            }
            kInt = Math.Max(0, kObsPoint - 1 + kIntPoint);
            

        }

        //процедура-компаратор для сортировки наборов по (автор + номер маршрута)
        public static int CompareRouteSummuries(RouteSummury x, RouteSummury y)
        {
            int functionReturnValue = 0;
            functionReturnValue = string.Compare(x.Author, y.Author);
            if (functionReturnValue == 0)
            {
                functionReturnValue = x.Nmb - y.Nmb;
            }
            if (functionReturnValue == 0)
            {
                functionReturnValue = 0;
            }
            else
            {
                if (functionReturnValue > 0)
                {
                    functionReturnValue = 1;
                }
                else
                {
                    functionReturnValue = -1;
                }
            }
            return functionReturnValue;
        }
    }
    
    /////////////////////////////////

    class FreeObsSummury
    {
        public int kObsPoint;
        public int kSamplePoint;
        public int kPhotoPoint;

        public int kSamples;
        public int kStrikes;
        public int kPhotos;

        public FreeObsSummury(Sherpa.Data.RoutesLibrary MyDbLib, string ImagesPath, List<ObsPoint> ObsPoints)
        {
            kObsPoint = 0;
            kSamplePoint = 0;
            kPhotoPoint = 0;
            kSamples = 0;
            kStrikes = 0;
            kPhotos = 0;

            foreach (ObsPoint ObsPoint in ObsPoints)
            {
                if (ObsPoint.RouteRef == null)
                {
                   ObsPointSummury ObsPointSum;
                   ObsPointSum = new ObsPointSummury(MyDbLib, ImagesPath, ObsPoint);

                   kSamples = kSamples + ObsPointSum.kSamples;
                   kStrikes = kStrikes + ObsPointSum.kStrikes;
                   kPhotos = kPhotos + ObsPointSum.kPhotos;

                    switch (ObsPoint.Type)
                    {
                        case ObsPoint.ObsPointType.ObsPoint :
                            {
                                kObsPoint = kObsPoint + 1;
                                break;
                            }
                        case ObsPoint.ObsPointType.SamplePoint :
                            {
                                kSamplePoint = kSamplePoint + 1;
                                break;
                            }
                        case ObsPoint.ObsPointType.PhotoPoint :
                            {
                                kPhotoPoint = kPhotoPoint + 1;
                                break;
                            }
                    }
                }
            }
        }
    }

    //Сведения о точке наблюдения
    class ObsPointSummury
    {
        public int kSamples;
        public int kStrikes;
        public int kPhotos;

        public ObsPointSummury(Sherpa.Data.RoutesLibrary MyDbLib, string ImagesPath, ObsPoint Pnt)
        {
            kSamples = 0;
            kStrikes = 0;
            kPhotos = 0;
            //получаем расширенные данные точки наблюдения из БД
            Sherpa.Data.Models.Point ObsPointExt;

            ObsPointExt = MyDbLib.Context.Points.Find(Pnt.Id);

            //получаем сведения об образцах/пробах и обмерах по точке наблюдения и число фотографий
            switch (Pnt.Type)
            {
                case ObsPoint.ObsPointType.ObsPoint:
                    {
                        IQueryable<Sample> ObsPointSamples;
                        ObsPointSamples = MyDbLib.Context.GetPointSamples(ObsPointExt);
                        if (ObsPointSamples != null) { kSamples = kSamples + ObsPointSamples.Count(); }

                        IQueryable<StrikeDip> ObsPointStrikes;
                        ObsPointStrikes = MyDbLib.Context.GetPointStrikes(ObsPointExt);
                        if (ObsPointStrikes != null) { kStrikes = kStrikes + ObsPointStrikes.Count(); }
                        break;
                    }
                case ObsPoint.ObsPointType.IntervalPoint :
                    {
                        IQueryable<Sample> ObsPointSamples;
                        ObsPointSamples = MyDbLib.Context.GetPointSamples(ObsPointExt);
                        if (ObsPointSamples != null) { kSamples = kSamples + ObsPointSamples.Count(); }

                        IQueryable<StrikeDip> ObsPointStrikes;
                        ObsPointStrikes = MyDbLib.Context.GetPointStrikes(ObsPointExt);
                        if (ObsPointStrikes != null) { kStrikes = kStrikes + ObsPointStrikes.Count(); }
                        break;
                    }
                case ObsPoint.ObsPointType.SamplePoint :
                    {
                        IQueryable<Sample> ObsPointSamples;
                        ObsPointSamples = MyDbLib.Context.GetPointSamples(ObsPointExt);
                        if (ObsPointSamples != null) { kSamples = kSamples + ObsPointSamples.Count(); }

                        IQueryable<StrikeDip> ObsPointStrikes;
                        ObsPointStrikes = MyDbLib.Context.GetPointStrikes(ObsPointExt);
                        if (ObsPointStrikes != null) { kStrikes = kStrikes + ObsPointStrikes.Count(); }
                        break;
                    }
            }

            switch (Pnt.Type)
            {
                case ObsPoint.ObsPointType.ObsPoint :
                    {
                        IQueryable<PhotoSet> ObsPointPhotos;
                        ObsPointPhotos = MyDbLib.Context.GetPointPhotos(ObsPointExt);
                        if (ObsPointPhotos != null)
                        {
                            foreach (PhotoSet Photoset in ObsPointPhotos)
                            {
                                kPhotos = (int)Math.Round(kPhotos + SherpaProject.My.MyProject.Computer.FileSystem.GetFiles(ImagesPath, Microsoft.VisualBasic.FileIO.SearchOption.SearchTopLevelOnly, "*_*_" + Photoset.Id.ToString("N") + "*.jpg").Count() / 2d);
                            }
                        }
                        break;
                    }
                case ObsPoint.ObsPointType.IntervalPoint :
                    {
                        IQueryable<PhotoSet> ObsPointPhotos;
                        ObsPointPhotos = MyDbLib.Context.GetPointPhotos(ObsPointExt);
                        if (ObsPointPhotos != null)
                        {
                            foreach (PhotoSet Photoset in ObsPointPhotos)
                            {
                                kPhotos = (int)Math.Round(kPhotos + SherpaProject.My.MyProject.Computer.FileSystem.GetFiles(ImagesPath, Microsoft.VisualBasic.FileIO.SearchOption.SearchTopLevelOnly, "*_*_" + Photoset.Id.ToString("N") + "*.jpg").Count() / 2d);
                            }
                        }
                        break;
                    }
                case ObsPoint.ObsPointType.SamplePoint :
                    {
                        IQueryable<PhotoSet> ObsPointPhotos;
                        ObsPointPhotos = MyDbLib.Context.GetPointPhotos(ObsPointExt);
                        if (ObsPointPhotos != null)
                        {
                            foreach (PhotoSet Photoset in ObsPointPhotos)
                            {
                                kPhotos = (int)Math.Round(kPhotos + SherpaProject.My.MyProject.Computer.FileSystem.GetFiles(ImagesPath, Microsoft.VisualBasic.FileIO.SearchOption.SearchTopLevelOnly, "*_*_" + Photoset.Id.ToString("N") + "*.jpg").Count() / 2d);
                            }
                        }
                        break;
                    }
                case ObsPoint.ObsPointType.PhotoPoint :
                    {
                        IQueryable<PhotoSet> ObsPointPhotos;
                        ObsPointPhotos = MyDbLib.Context.GetPointPhotos(ObsPointExt);
                        if (ObsPointPhotos != null)
                        {
                            foreach (PhotoSet Photoset in ObsPointPhotos)
                            {
                                kPhotos = (int)Math.Round(kPhotos + SherpaProject.My.MyProject.Computer.FileSystem.GetFiles(ImagesPath, Microsoft.VisualBasic.FileIO.SearchOption.SearchTopLevelOnly, "*_*_" + Photoset.Id.ToString("N") + "*.jpg").Count() / 2d);
                            }
                        }
                        break;
                    }
            }

        }
    }

    //краткие сведения о фотографиях из рабочей БД
    class PhotoRef
    {
        public string AuthorTrip;
        public string Route;
        public string FileName;

        public PhotoRef(string FullPath)
        {
            string[] path1 = FullPath.Split('\\');
            FileName = path1[path1.Count() - 1].Replace(".jpg", "");
            Route = path1[path1.Count() - 2];
            AuthorTrip = path1[path1.Count() - 3];
        }

        //процедура-компаратор для сортировки PhotoRef по (автор маршрута+дата+...)
        public static int ComparePhotorefs(PhotoRef x, PhotoRef y)
        {
            int functionReturnValue = 0;
            functionReturnValue = string.Compare(x.AuthorTrip, y.AuthorTrip);
            if (functionReturnValue == 0)
            {
                functionReturnValue = string.Compare(x.Route, y.Route);
                if (functionReturnValue == 0)
                {
                    functionReturnValue = string.Compare(x.FileName, y.FileName);
                }
            }
            if (functionReturnValue == 0)
            {
                functionReturnValue = 0;
            }
            else
            {
                if (functionReturnValue > 0)
                {
                    functionReturnValue = 1;
                }
                else
                {
                    functionReturnValue = -1;
                }
            }
            return functionReturnValue;
        }
    }

    class RouteInf
    {
        public Guid Id;
        public string TypeName;
        public RouteInf(Guid _Id, string _TypeName)
        {
            Id = _Id;
            TypeName = _TypeName;
        }
    }

}
