using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ImportExt.ImportClasses;
using Microsoft.VisualBasic;

namespace SherpaProject
{
    // Протокол импорта базы BPM (MDB): заголовок, ошибки чтения базы, импортированные маршруты
    class ImportReport : WordReport
    {
        public ImportReport(string _Path)
            : base(_Path)
        {
        }

        public void WriteImportReportHeader(string ImportMainFolder, DatesInterval DatesFilter, string ProjectFolder)
        {
            WriteLn(Strings.Format(DateAndTime.Now, "G"), Color.Black);
            InsertSkip();
            WriteLn("П Р О Т О К О Л   И М П О Р Т А   П Е Р В И Ч Н Ы Х   Д А Н Н Ы Х", Color.Black, "Center", 0, 12, true);
            InsertSkip();
            WriteParName("Проект Sherpa", Color.Black, "Left", 20);
            WriteParValue(ProjectFolder);
            WriteParName("Папка первичных данных", Color.Black, "Left", 20);
            WriteParValue(ImportMainFolder);
            WriteParName("Даты", Color.Black, "Left", 20);
            WriteParValue(DatesFilter.FilterNotDefind ? "все" : DatesFilter.DateBeg.ToShortDateString() + " - " + DatesFilter.DateEnd.ToShortDateString());
            InsertSkip();
        }

        // Ошибки базы, её таблиц и shape-файлов
        public void PrintErrors(ReadMDB ImportMDB)
        {
            WriteLn("Ошибки чтения базы", Color.Black, "Left", 0, 14, true, false, "Hdr2");
            if (!ImportMDB.WithErrors)
            {
                WriteLn("НЕТ", Color.DarkGray, "Left", 20);
                return;
            }
            PrintErrorList(ImportMDB.Errors);
            foreach (mdbTable Table in new mdbTable[] { ImportMDB.Routes, ImportMDB.Objects, ImportMDB.Obrzt, ImportMDB.Zaleg })
            {
                if (Table != null) PrintErrorList(Table.Errors);
            }
            foreach (var ShapeFile in ImportMDB.ShapeFiles)
            {
                PrintErrorList(ShapeFile.Errors);
            }
        }

        private void PrintErrorList(List<MdbError> Errors)
        {
            foreach (MdbError er in Errors)
            {
                string s = er.Message;
                if (!string.IsNullOrEmpty(er.TableName)) s += "; таблица " + er.TableName;
                if (!string.IsNullOrEmpty(er.FieldName)) s += ", поле " + er.FieldName;
                if (!string.IsNullOrEmpty(er.IdStr)) s += ", запись " + er.IdStr;
                switch (er.Level)
                {
                    case MdbError.ErrorLevel.FalalError:
                        WriteParName("ОШИБКА", Color.Red, "Left", 20, 12, true, false);
                        break;
                    case MdbError.ErrorLevel.ServError:
                        WriteParName("запись пропущена", Color.Black, "Left", 20, 12, true, false);
                        break;
                    default:
                        WriteParName("предупреждение", Color.Black, "Left", 20, 12, false, true);
                        break;
                }
                WriteParValue(s);
            }
        }

        // Импортированные маршруты; в полном протоколе - число точек, образцов, замеров и фотографий каждого
        public void WriteImportRes(Im Res, bool FullProtocol)
        {
            WriteLn("Импортированные данные", Color.Black, "Left", 0, 14, true, false, "Hdr2");
            WriteParName("Число маршрутов", Color.Black, "Left", 20);
            WriteParValue(Strings.Trim(Conversion.Str(Res.Routes.Count)));
            foreach (ImRoute Route in Res.Routes)
            {
                WriteParName("Маршрут № " + Strings.Trim(Conversion.Str(Route.Number)), Color.Black, "Left", 20, 12, true, false);
                WriteParValue("автор: " + Route.Author + ", дата: " + Route.RouteDate.ToShortDateString());
                if (FullProtocol)
                {
                    WriteCount("Точек наблюдения", Route.Points.Count(p => p.Type == ImRoutePoint.ImRoutePointType.ImRoutePointTypeObsPoint));
                    WriteCount("Точек конца интервала", Route.Points.Count(p => p.Type == ImRoutePoint.ImRoutePointType.ImRoutePointTypeEndInterval));
                    WriteCount("Точек отбора образцов/проб", Route.Points.Count(p => p.Type == ImRoutePoint.ImRoutePointType.ImRoutePointTypeSamplePoint));
                    WriteCount("Фототочек", Route.Points.Count(p => p.Type == ImRoutePoint.ImRoutePointType.ImRoutePointTypePhotPoint));
                    WriteCount("Образцов/проб", Route.Points.Sum(p => p.Samples.Count));
                    WriteCount("Измерений элементов залегания", Route.Points.Sum(p => p.Strikes.Count));
                    WriteCount("Фотографий", Route.Points.Sum(p => p.Photos.Count));
                }
            }
        }

        private void WriteCount(string Name, int Count)
        {
            if (Count == 0) return;
            WriteParName(Name, Color.DimGray, "Left", 40, 12, false, false);
            WriteParValue(Strings.Trim(Conversion.Str(Count)));
        }
    }
}
