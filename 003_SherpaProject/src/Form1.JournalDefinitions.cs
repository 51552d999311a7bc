using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using MapTools;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using OSGeo.OSR;

using Sherpa.Data.Models;
using System.Linq.Expressions;
using System.Collections.Concurrent;
using System.Security.Cryptography;

using Aspose.Words;
using Aspose.Words.Tables;
using Aspose.Words.Drawing;
using System.Xml.Serialization;


using OSGeo.GDAL;
using System.Data.SqlTypes;

namespace SherpaProject
{
    public partial class Form1
    {

        private partial class AuthorSampleTypes
        {
            public AuthorSampleTypes(string _Author, List<int> newSampleTypeCodes = null)
            {
                Author = Strings.Trim(_Author);
                SampleTypeCodes = new List<int>();
                if (newSampleTypeCodes != null)
                {
                    this.PlusSampleTapeCodes(newSampleTypeCodes);
                }
            }

            // добавить коды новых типов проб к списку Типов данного автора
            public void PlusSampleTapeCodes(List<int> newSampleTypeCodes)
            {
                int i;

                if (newSampleTypeCodes == null) return;
                foreach (int i_loopVariable in newSampleTypeCodes)
                {
                    i = i_loopVariable;
                    if (!SampleTypeCodes.Contains(i))
                    {
                        SampleTypeCodes.Add(i);
                    }
                }
            }

            // сортировка списка кодов по возрастанию
            public void Sort()
            {
                SampleTypeCodes.Sort();
            }

        }

        private class SampleProbaDefs
        {

            /// <summary>
            /// Список типов проб (каждый элемент - это одна возможная колонка в таблице polls-verif.xml)
            /// </summary>
            public List<SampleProbaDef> Els;



            /// <summary>
            /// конструктор 
            /// </summary>
            public SampleProbaDefs(bool ConstructAll = false)
            {
                Els = new List<SampleProbaDef>();

                if (ConstructAll == true)
                {
                    Els.Add(new SampleProbaDef("1", "образец"));
                    Els.Add(new SampleProbaDef("3,4", "шлиф,аншлиф"));
                    Els.Add(new SampleProbaDef("6", "сколки"));
                    Els.Add(new SampleProbaDef("2", "бороздовые\r\nпробы/штуфы"));
                    Els.Add(new SampleProbaDef("8", "протолочная"));
                    Els.Add(new SampleProbaDef("10", "макрофауна"));
                    Els.Add(new SampleProbaDef("11", "микрофауна"));
                    Els.Add(new SampleProbaDef("12", "споры и пыльца"));
                    Els.Add(new SampleProbaDef("13", "конодонты"));
                    Els.Add(new SampleProbaDef("9", "абсолютный\r\nвозраст"));
                }

            }




            /// <summary>
            /// оставляем из таблицы только те позиции колонок для которых в списке есть коды
            /// </summary>
            /// <param name="Restr">список кодов</param>
            public SampleProbaDefs Trancate(List<int> Restr)
            {

                SampleProbaDefs Res = new SampleProbaDefs();

                int j;
                int i;

                for (j = 0; j <= Els.Count - 1; j++)
                {
                    // j индекс колонки, которую проверяем
                    for (i = 0; i <= Restr.Count - 1; i++)
                    {
                        // i пробегает все коды из списка

                        // если найден тот код который нужен
                        if (Els[j].Codes.Contains(Restr[i]))
                        {
                            // то добавляем такую колонку

                            Res.Els.Add(Els[j].Clone());
                            break; // прерываем цикл
                        }
                    }

                }

                return Res;

            }

            /// <summary>
            /// Поиск
            /// </summary>
            /// <returns>индекс типа выборки с кодом 'Code'. Если не нейден, то -1</returns>
            public int IndxEl(int Code)
            {
                int i;
                for (i = 0; i <= Els.Count - 1; i++)
                {
                    if (Els[i].Codes.Contains(Code))
                    {
                        return i;
                    }
                }

                return -1;
            }




            /// <summary>
            /// Сформировать список заголовков для колонок соответствующей таблицы 
            /// </summary>
            /// <returns>Список названий колонок</returns>
            public List<string> GetColumnsTxt()
            {
                List<string> Res = new List<string>();

                int i;

                for (i = 0; i <= Els.Count - 1; i++)
                {
                    Res.Add(String.Copy(Els[i].Name));
                }

                return Res;

            }


        } // End Structure SampleProbaDefs

        private class SampleProbaDef
        {
            public List<int> Codes;
            public string Name;


            public SampleProbaDef(string _Codes, string _Name)
            {

                int i;

                Codes = new List<int>();
                i = _Codes.IndexOf(Conversions.ToString(','));
                if (i < 0)
                {
                    // 1 код
                    Codes.Add(Conversions.ToInteger(_Codes));
                }
                else
                {
                    // 2 кода
                    Codes.Add(Conversions.ToInteger(_Codes.Substring(0, i)));
                    Codes.Add(Conversions.ToInteger(_Codes.Substring(i + 1)));
                }

                Name = String.Copy(_Name);
            }



            public SampleProbaDef(List<int> _Codes, string _Name)
            {

                int i;

                Codes = new List<int>();
                for (i = 0; i <= _Codes.Count - 1; i++)
                {
                    Codes.Add(_Codes[i]);
                }

                Name = String.Copy(_Name);

            }



            public SampleProbaDef Clone()
            {
                return new SampleProbaDef(this.Codes, this.Name);
            }





        } // end of class SampleProbaDef

        /// <summary>
        /// Структура которая описывает тип пробы/колонку d таблице поисковых выборок
        /// </summary>
        private class SampleProbaDef_WithK : SampleProbaDef
        {

            /// <summary>
            /// Количество образцов данного подтипа
            /// </summary>
            public int K;

            public SampleProbaDef_WithK(List<int> _Codes, string _Name, int _K = 0) : base(_Codes, _Name)
            {
                K = _K;

            }

            public SampleProbaDef_WithK(string _Codes, string _Name, int _K = 0) : base(_Codes, _Name)
            {
                K = _K;

            }

            public new SampleProbaDef_WithK Clone()
            {
                return new SampleProbaDef_WithK(this.Codes, this.Name, this.K);
            }


        }

       

        private class SampleProbaDefs_WithK
        {

            /// <summary>
            /// Список типов проб (каждый элемент - это одна возможная колонка в таблице polls-verif.xml)
            /// </summary>
            public List<SampleProbaDef_WithK> Els;



            /// <summary>
            /// конструктор 
            /// </summary>
            public SampleProbaDefs_WithK(bool ConstructAll = false)
            {
                Els = new List<SampleProbaDef_WithK>();

                if (ConstructAll == true)
                {


                    Els.Add(new SampleProbaDef_WithK("1", "образец", 0));

                    Els.Add(new SampleProbaDef_WithK("3,4", "шлиф,аншлиф", 0));

                    Els.Add(new SampleProbaDef_WithK("6", "сколки", 0));

                    Els.Add(new SampleProbaDef_WithK("2", "бороздовые пробы/штуфы", 0));
                    Els.Add(new SampleProbaDef_WithK("8", "протолочная", 0));
                    
                    Els.Add(new SampleProbaDef_WithK("10", "макрофауна", 0));
                    Els.Add(new SampleProbaDef_WithK("11", "микрофауна", 0));
                    Els.Add(new SampleProbaDef_WithK("12", "споры и пыльца", 0));
                    Els.Add(new SampleProbaDef_WithK("13", "конодонты", 0));
                    Els.Add(new SampleProbaDef_WithK("9", "на абсолютный возраст", 0));

                }
            }

            /// <summary>
            /// Добавить образец с заданными типами, собрав информацию о количестве образцов каждого типа
            /// </summary>
            /// <param name="SampleTypeIDs">Список кодов типов проб данного образца</param>
            public void AddSample(List<int> SampleTypeIDs)
            {
                foreach (var SampleTypeID in SampleTypeIDs)
                {
                    // проходим по возможным типам проб
                    foreach (SampleProbaDef_WithK SampleProbaDef in this.Els)
                    {
                        if (SampleProbaDef.Codes.Contains(SampleTypeID))
                        {
                            SampleProbaDef.K++;
                            break;
                        }
                    }

                }
            }


            /// <summary>
            /// Сформировать новую структуру для заполнения словаря на основе заполненных подтипов проб
            /// </summary>
            /// <returns>Новое описание структуры таблицы поисковых выборок в формате word</returns>
            public SampleProbaDefs_WithK Trancate()
            {

                SampleProbaDefs_WithK Res = new SampleProbaDefs_WithK();

                int indMy;

                for (indMy = 0; indMy <= this.Els.Count - 1; indMy++)
                {
                    if (this.Els[indMy].K > 0)
                    {
                        Res.Els.Add(this.Els[indMy].Clone());
                    }
                }

                return Res;

            }




        }

      

        private class ObservationsSelectedByDatesFilterRef
        {
            private List<bool> RoutesSelection;

            private List<bool> ObservationsSelection;

            public ObservationsSelectedByDatesFilterRef(SherpaClass MyProject, DatesInterval DatesFilter)
            {

                int i_Route, i_ObsPoint, k_Route;
                bool flagObsPoint;
                ObsPoint TObsPoint;
                Route TRoute;

                RoutesSelection = new List<bool>();
                ObservationsSelection = new List<bool>();
                if (DatesFilter.FilterNotDefind == true)
                {
                    for (i_Route = 0; i_Route <= MyProject.Routes.Count - 1; i_Route++)
                    {
                        if (MyProject.Routes[i_Route].RouteWithObservations)
                        {
                            RoutesSelection.Add(true);
                        }
                        else
                        {
                            RoutesSelection.Add(false);
                        }
                    }

                    ObservationsSelection = new List<bool>();
                    for (i_ObsPoint = 0; i_ObsPoint <= MyProject.ObsPoints.Count - 1; i_ObsPoint++)
                    {
                        // если точка не является точкой задания
                        if (MyProject.ObsPoints[i_ObsPoint].Type != ObsPoint.ObsPointType.TaskPoint)
                        {
                            ObservationsSelection.Add(true);
                        }
                        else
                        {
                            ObservationsSelection.Add(false);
                        }
                    }
                }
                else
                {
                    for (i_Route = 0; i_Route <= MyProject.Routes.Count - 1; i_Route++)
                    {
                        if (MyProject.Routes[i_Route].RouteWithObservations)
                        {
                            RoutesSelection.Add(DatesFilter.get_Intersect(MyProject.Routes[i_Route].DatesInterval));
                        }
                        else
                        {
                            RoutesSelection.Add(false);
                        }
                    }

                    for (i_ObsPoint = 0; i_ObsPoint <= MyProject.ObsPoints.Count - 1; i_ObsPoint++)
                    {
                        TObsPoint = MyProject.ObsPoints[i_ObsPoint];
                        TRoute = TObsPoint.RouteRef;
                        if (TObsPoint.Type == ObsPoint.ObsPointType.TaskPoint)
                        {
                            flagObsPoint = false;
                        }
                        else if (TRoute == null)
                        {
                            flagObsPoint = DatesFilter[TObsPoint.CreateDate];
                        }
                        else
                        {
                            flagObsPoint = false;
                            for (k_Route = 0; k_Route <= MyProject.Routes.Count - 1; k_Route++)
                            {
                                if (object.ReferenceEquals(MyProject.Routes[k_Route], TRoute))
                                {
                                    flagObsPoint = RoutesSelection[k_Route];
                                    break;
                                }
                            }
                        }
                        ObservationsSelection.Add(flagObsPoint);
                    }
                }

            }

            [System.Runtime.CompilerServices.IndexerName("IsRouteSelected")]
            public bool this[int IndxRoute]
            {
                get
                {
                    return RoutesSelection[IndxRoute];
                }
            }

            public bool IsObsSelected(int IndxObs)
            {
                return ObservationsSelection[IndxObs];
            }

            public List<Guid> RouteIds(SherpaClass MyProject)
            {
                List<Guid> Res = new List<Guid>();

                for (int i_Route = 0; i_Route <= MyProject.Routes.Count - 1; i_Route++)
                {
                    if (RoutesSelection[i_Route])
                    {
                        Res.Add(MyProject.Routes[i_Route].Id);
                    }
                }

                return Res;
            }

            public List<Guid> ObsIds(SherpaClass MyProject)
            {
                List<Guid> Res = new List<Guid>();

                for (int i_ObsPoint = 0; i_ObsPoint <= MyProject.ObsPoints.Count - 1; i_ObsPoint++)
                {
                    if (ObservationsSelection[i_ObsPoint])
                    {
                        if (MyProject.ObsPoints[i_ObsPoint].RouteRef == null)
                        {
                            Res.Add(MyProject.ObsPoints[i_ObsPoint].Id);
                        }
                    }
                }

                return Res;
            }

        }

      


        private class RoutesDefForFieldObsJournal
        {

            private SherpaClass MyProject;
            public List<FieldObsAuthorsDef> Authors;
            private int iRoute;
            private int iObs;

            public RoutesDefForFieldObsJournal(SherpaClass _myProject, DocumentsJob MyJob, ObservationsSelectedByDatesFilterRef ObsSelectedByDatesFilter)
            {

                List<FieldObsAuthorsDef> Authors_Routes;
                List<FieldObsAuthorsDef> Authors_FreeObs;
                int i_Authors_Routes, i_Authors_FreeObs, j;
                FieldObsAuthorsDef TAuthorDef;

                Authors_Routes = new List<FieldObsAuthorsDef>();
                Authors_FreeObs = new List<FieldObsAuthorsDef>();

                List<Route> SortedRoutes;
                List<ObsPointWithAuthor> SortedFreeDataObsPoints;

                MyProject = _myProject;

                #region "Формируем список точек маршрутов"

                //--------------- Маршруты
                SortedRoutes = new List<Route>();
                for (iRoute = 0; iRoute <= MyProject.Routes.Count - 1; iRoute++)
                {
                    // маршрут имеет точки, маршрут попадает в выборку
                    if (ObsSelectedByDatesFilter[iRoute] && MyProject.Routes[iRoute].ObsPointRef.Count > 0)
                    {
                        SortedRoutes.Add(MyProject.Routes[iRoute]);
                    }
                }
                SortedRoutes.Sort(Route.Compare_AuthorNmb);

                //делим маршруты на группы. Одна группа для одного автора
                TAuthorDef = null;
                for (j = 0; j <= SortedRoutes.Count - 1; j++)
                {
                    if (TAuthorDef == null)
                    {
                        TAuthorDef = new FieldObsAuthorsDef(SortedRoutes[j].Author);
                    }
                    if (Operators.CompareString(SortedRoutes[j].Author, TAuthorDef.Author, false) != 0) // текущий маршрут относится к другому автору
                    {
                        Authors_Routes.Add(TAuthorDef);
                        TAuthorDef = new FieldObsAuthorsDef(SortedRoutes[j].Author);
                    }
                    TAuthorDef.Routes.Add(SortedRoutes[j]);
                }
                if (TAuthorDef != null)
                {
                    Authors_Routes.Add(TAuthorDef);
                }

                SortedRoutes = null;

                #endregion

                #region "Формируем список свободных данных"

                //--------------- Свободные образцы
                SortedFreeDataObsPoints = new List<ObsPointWithAuthor>();
                ObsPoint fObs;
                for (iObs = 0; iObs <= MyProject.ObsPoints.Count - 1; iObs++)
                {
                    fObs = MyProject.ObsPoints[iObs];
                    if (fObs.RouteRef == null)    // точка не относится маршруту
                    {
                        if (ObsSelectedByDatesFilter.IsObsSelected(iObs))
                        {
                            switch (fObs.Type)
                            {
                                case ObsPoint.ObsPointType.ObsPoint:
                                case ObsPoint.ObsPointType.SamplePoint:
                                case ObsPoint.ObsPointType.PhotoPoint:
                                    SortedFreeDataObsPoints.Add(new ObsPointWithAuthor(MyProject, fObs));
                                    break;
                            }
                        }
                    }
                }

                SortedFreeDataObsPoints.Sort(ObsPointWithAuthor.Compare_AuthorDate);

                //делим точки на группы. Одна группа для одного автора
                TAuthorDef = null;
                for (j = 0; j <= SortedFreeDataObsPoints.Count - 1; j++)
                {
                    if (TAuthorDef == null)
                    {
                        TAuthorDef = new FieldObsAuthorsDef(SortedFreeDataObsPoints[j].Author);
                    }
                    if (Operators.CompareString(SortedFreeDataObsPoints[j].Author, TAuthorDef.Author, false) != 0) // текущая точка относится к другому автору
                    {
                        Authors_FreeObs.Add(TAuthorDef);
                        TAuthorDef = new FieldObsAuthorsDef(SortedFreeDataObsPoints[j].Author);
                    }
                    TAuthorDef.FreeObs.Add(SortedFreeDataObsPoints[j].Obs);
                }
                if (TAuthorDef != null)
                {
                    Authors_FreeObs.Add(TAuthorDef);
                }

                SortedFreeDataObsPoints = null;

                #endregion

                // объединяем два списка областей с фильтром по авторам
                Authors = new List<FieldObsAuthorsDef>();
                i_Authors_Routes = 0;
                i_Authors_FreeObs = 0;

                while ((i_Authors_Routes < Authors_Routes.Count) || (i_Authors_FreeObs < Authors_FreeObs.Count))
                {
                    if ((i_Authors_Routes < Authors_Routes.Count) && (i_Authors_FreeObs < Authors_FreeObs.Count))
                    {
                        int cmp = string.Compare(Authors_Routes[i_Authors_Routes].Author, Authors_FreeObs[i_Authors_FreeObs].Author);
                        if (cmp == 0) // добавляем и маршруты и свободные образцы - один автор применительно к маршрутам и свободным образцам
                        {
                            Authors.Add(Authors_Routes[i_Authors_Routes]);
                            Authors[Authors.Count - 1].FreeObs = Authors_FreeObs[i_Authors_FreeObs].FreeObs;
                            i_Authors_Routes++;
                            i_Authors_FreeObs++;
                        }
                        else if (cmp > 0)
                        {
                            Authors.Add(Authors_FreeObs[i_Authors_FreeObs]); // добавляем свободные
                            i_Authors_FreeObs++;
                        }
                        else
                        {
                            Authors.Add(Authors_Routes[i_Authors_Routes]); // добавляем маршруты
                            i_Authors_Routes++;
                        }

                    }
                    else if ((i_Authors_Routes < Authors_Routes.Count) && (i_Authors_FreeObs == Authors_FreeObs.Count))
                    {
                        Authors.Add(Authors_Routes[i_Authors_Routes]); // добавляем маршруты
                        i_Authors_Routes++;
                    }
                    else
                    {
                        Authors.Add(Authors_FreeObs[i_Authors_FreeObs]); // добавляем свободные
                        i_Authors_FreeObs++;
                    }
                }
                Authors.RemoveAll(a => !(MyJob.Authors == null || MyJob.Authors.Contains((a.Author ?? "").Trim()))); // фильтр по авторам, как в журнале образцов

            }

        }

        private class ObsPointWithAuthor
        {
            public ObsPoint Obs;    // описание точки наблюдения
            public string Author;   // имя партии

            public ObsPointWithAuthor(SherpaClass MyProject, ObsPoint fObs)
            {

                Obs = fObs;

                Sherpa.Data.Models.Point cPoint;
                cPoint = MyProject.MyDbLib.Context.Points.Find(fObs.Id);
                Author = MyProject.MyDbLib.Context.GetAuthorFromPoint(cPoint).Name;
            }

            public static int Compare_AuthorDate(ObsPointWithAuthor x, ObsPointWithAuthor y)
            {

                int i = string.Compare(x.Author, y.Author); // 0 - равны, -1 - первый меньше, 1 - второй меньше
                if (i == 0)
                {
                    switch (DateTime.Compare(x.Obs.CreateDate, y.Obs.CreateDate))
                    {
                        case 0:
                            i = 0;
                            break;
                        case 1:
                            i = 1;
                            break;
                        default:
                            i = -1;
                            break;

                    }
                }
                if (i == 0)
                {
                    return 0;

                }
                else if (i > 0)
                {
                    return 1;

                }
                else
                {
                    return -1;

                }

            }

        } // END: class ObsPointWithAuthor

        private class FieldObsAuthorsDef
        {
            public string Author;   // имя партии
            public List<Route> Routes;   // список маршрутов
            public List<ObsPoint> FreeObs;   // список свободных (не относящихся к ходам) точек 

            public FieldObsAuthorsDef(string _Author)
            {
                Author = _Author;
                Routes = new List<Route>();
                FreeObs = new List<ObsPoint>();
            }

            public bool WithData
            {
                get
                {
                    if (Routes.Count > 0 || FreeObs.Count > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
            }

            public static int Compare_Author(FieldObsAuthorsDef x, FieldObsAuthorsDef y)
            {

                int i = string.Compare(x.Author, y.Author); // 0 - равны, -1 - первый меньше, 1 - второй меньше
                if (i == 0)
                {
                    return 0;
                }
                else if (i > 0)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }

            }
        } // END: class FieldObsAuthorsDef

        #region "Структура ObservationExtDef для отчёта по записке о полевых наблюдениях"

        private partial class ObservationExtDef
        {
            public bool FlagIntervalDef;                // Точка наблюдения (False) или точка конца интервала (True)
            public ObsPoint ObsPoint;                   // Описание точки в базе данных
            public RouteIntervalGeomerty IntervalGeometry;      // позиция интервала относительно электронного маршрута
            public PointD GeoCoord;                           // географические координаты точки
            public PointD ZoneCoord;                          // координаты точки в начальной направленной системе координат
            public string Num;                          // номер точки
            public string GeoReference;                 // привязка точки
            public string Description;                  // описание точки
            public string IntervalDescription;          // описание интервала маршрута

            public List<SampleExtDef> Samples;          // Описание проб
            public List<StrikeExtDef> Strikes;          // описание замеров
            public List<PhotoSetExtDef> PhotoSets;      // Описание фотонаборов
            public SamplesType dbSamplesTypes;          // таблица типов выборок (проб) поисковых выборок


            /// <summary>
            /// конструктор для точек наблюдения и точек конца интервалов
            /// </summary>
            /// <param name="MyProject">Экземпляр класса параметров интерпретации проекта</param>
            /// <param name="MyObsPoint">Точка наблюдения</param>
            /// <param name="PreObsPoint">Предыдущая точка маршрута</param>
            public ObservationExtDef(SherpaClass MyProject, ObsPoint MyObsPoint, ObsPoint PreObsPoint, int IntNum, SamplesType SamplesTypes)
            {

                Sherpa.Data.Models.Point cPoint;
                Sherpa.Data.Models.Interval cInterval;
                Sherpa.Data.Models.ObservationPoint cObservationPoint;

                dbSamplesTypes = SamplesTypes;
                FlagIntervalDef = false;
                IntervalGeometry = null;
                GeoReference = "";
                Description = "";
                IntervalDescription = "";
                Num = "";
                ObsPoint = MyObsPoint;
                cPoint = MyProject.MyDbLib.Context.Points.Find(ObsPoint.Id);
                GeoCoord = new PointD(cPoint.Lon, cPoint.Lat);
                ZoneCoord = MyProject.CoordDef.myLonLat_zoneXY(GeoCoord);
                Samples = new List<SampleExtDef>();
                Strikes = new List<StrikeExtDef>();
                PhotoSets = new List<PhotoSetExtDef>();

                //--------- формируем информацию по пробам
                switch (MyObsPoint.Type)
                {
                    case ObsPoint.ObsPointType.ObsPoint:
                    case ObsPoint.ObsPointType.IntervalPoint:
                    case ObsPoint.ObsPointType.SamplePoint:
                        IQueryable<Sherpa.Data.Models.Sample> cSamples = MyProject.MyDbLib.Context.GetPointSamples(cPoint);
                        if (cSamples != null)
                        {
                            foreach (Sherpa.Data.Models.Sample cSample in cSamples)
                            {
                                Samples.Add(new SampleExtDef(cSample));
                            }
                        }

                        //--------- формируем информацию по замерам
                        IQueryable<Sherpa.Data.Models.StrikeDip> cStrikeDips = MyProject.MyDbLib.Context.GetPointStrikes(cPoint);
                        if (cStrikeDips != null)
                        {
                            foreach (Sherpa.Data.Models.StrikeDip cStrikeDip1 in cStrikeDips)
                            {
                                Strikes.Add(new StrikeExtDef(cStrikeDip1));
                            }
                        }
                        break;
                }

                //--------- формируем информацию по фотонаборам
                switch (MyObsPoint.Type)
                {
                    case ObsPoint.ObsPointType.ObsPoint:
                    case ObsPoint.ObsPointType.IntervalPoint:
                    case ObsPoint.ObsPointType.SamplePoint:
                    case ObsPoint.ObsPointType.PhotoPoint:
                        IQueryable<Sherpa.Data.Models.PhotoSet> cPhotoSets = MyProject.MyDbLib.Context.GetPointPhotos(cPoint);
                        if (cPhotoSets != null)
                        {
                            foreach (Sherpa.Data.Models.PhotoSet cPhotoSet1 in cPhotoSets)
                            {
                                PhotoSets.Add(new PhotoSetExtDef(cPhotoSet1, MyProject.ProjectFolder + "\\BASE\\images"));
                            }
                        }
                        break;
                }

                //--------- генерируем номер маршрута
                GenerateIntervalNum(PreObsPoint, IntNum);

                //--------- формируем описание интервала и точки наблюдения
                switch (MyObsPoint.Type)
                {
                    case ObsPoint.ObsPointType.ObsPoint:
                    case ObsPoint.ObsPointType.IntervalPoint:
                        if (PreObsPoint != null)
                        {
                            cInterval = MyProject.MyDbLib.Context.GetIntervalPoint(cPoint);
                            if (cInterval != null)
                            {
                                IntervalDescription = cInterval.Description;
                            }
                        }

                        if (MyObsPoint.Type == ObsPoint.ObsPointType.ObsPoint)
                        {
                            cObservationPoint = MyProject.MyDbLib.Context.GetObservationPoint(cPoint);
                            Num = Strings.Trim(cObservationPoint.PointNum);
                            if (cObservationPoint.Description == null)
                            {
                                Description = "";
                            }
                            else
                            {
                                Description = cObservationPoint.Description;
                            }

                            if (cObservationPoint.Reference == null)
                            {
                                GeoReference = "";
                            }
                            else
                            {
                                GeoReference = cObservationPoint.Reference;
                            }
                        }
                        break;
                }

            }

            /// <summary>
            /// конструктор для точек конца интервалов
            /// </summary>
            /// <param name="MyProject">Сроед управления данными</param>
            /// <param name="PreObsPoint">Последняя точка маршрута</param>
            /// <param name="IntNum">Номер последней точки маршрута</param>
            /// <param name="MyObsPoint">Точка конца интервала</param>
            /// <param name="SamplesTypes">Таблица типов проб</param>
            public ObservationExtDef(SherpaClass MyProject, ObsPoint PreObsPoint, int IntNum, ObservationExtDef MyObsPoint, SamplesType SamplesTypes)
            {

                dbSamplesTypes = SamplesTypes;
                FlagIntervalDef = true;
                IntervalGeometry = null;
                GeoReference = "";
                Description = "";
                IntervalDescription = MyObsPoint.IntervalDescription;
                Num = "";
                ObsPoint = MyObsPoint.ObsPoint;

                GeoCoord = MyObsPoint.GeoCoord;
                ZoneCoord = MyObsPoint.ZoneCoord;
                Samples = new List<SampleExtDef>();
                Strikes = new List<StrikeExtDef>();
                PhotoSets = new List<PhotoSetExtDef>();

                //--------- генерируем номер маршрута
                GenerateIntervalNum(PreObsPoint, IntNum);
            }

            #region "Печать Записки о полевых наблюдениях"


            /// <summary>
            /// Сохранить в отчёт информацию по данной точке наблюдения
            /// </summary>
            /// <param name="Report">Файл отчёта</param>
            /// <param name="Job">Параметры формирования отчёта</param>
            public void ToFieldObsReport(FieldObsWordDoc Report, DocumentsJob Job)
            {
                string str;

                Report.InsertSkip();

                bool FlagDecimalCoord = Job.FlagFieldObsDocDecimalCoord;
                bool FlagFull = Job.FlagFieldObsDocFull;

                if (FlagIntervalDef)
                {
                    IntervalPositionsToFieldObsReport(Report);
                    if (Operators.CompareString(IntervalDescription, "", false) != 0)
                    {
                        Report.InsertSkip();
                        Report.WriteLn(IntervalDescription, Color.Black, "Left", 20d, 12d, false, false, "Normal");
                    }
                    Report.InsertSkip();
                }
                else
                {
                    switch (ObsPoint.Type)
                    {
                        case ObsPoint.ObsPointType.ObsPoint:
                            //Это точка наблюдения
                            str = "Точка наблюдения " + Num;
                            Report.WriteLn(str, Color.Black, "Left", 20d, 12d, true, false, "Hdr3");
                            PointCoordinatesAndTimeToFieldObsReport(Report, FlagDecimalCoord, FlagFull);
                            if (Operators.CompareString(GeoReference, "", false) != 0)
                            {
                                Report.WriteParName("Привязка", Color.Black, "Left", 20d, 12d, false, true);
                                Report.WriteParValue(GeoReference, 0d, false, false);
                            }
                            if (Operators.CompareString(Description, "", false) != 0)
                            {
                                if (Operators.CompareString(GeoReference, "", false) != 0)
                                {
                                    Report.InsertSkip();
                                }
                                Report.WriteLn(Description, Color.Black, "Left", 20d, 12d, false, false, "Normal");
                            }
                            SamplesToFieldObsReport(Report);
                            StrikesToFieldObsReport(Report);
                            PhotosToFieldObsReport(Report, Job.FieldObsDocWithPhoto);
                            break;
                        case ObsPoint.ObsPointType.IntervalPoint:
                            //Это точка конца интервала. Дополнительно выводится информация об интервале
                            IntervalPositionsToFieldObsReport(Report);
                            if (Operators.CompareString(IntervalDescription, "", false) != 0)
                            {
                                Report.InsertSkip();
                                Report.WriteLn(IntervalDescription, Color.Black, "Left", 20d, 12d, false, false, "Normal");
                            }
                            Report.InsertSkip();
                            str = "Точка конца интервала " + Num;
                            Report.WriteLn(str, Color.Black, "Left", 20d, 12d, true, false, "Hdr4");
                            PointCoordinatesAndTimeToFieldObsReport(Report, FlagDecimalCoord, FlagFull);
                            if (Operators.CompareString(GeoReference, "", false) != 0)
                            {
                                Report.WriteParName("Привязка", Color.Black, "Left", 20d, 12d, false, true);
                                Report.WriteParValue(GeoReference, 0d, false, false);
                            }
                            if (Operators.CompareString(Description, "", false) != 0)
                            {
                                if (Operators.CompareString(GeoReference, "", false) != 0)
                                {
                                    Report.InsertSkip();
                                }
                                Report.WriteLn(Description, Color.Black, "Left", 20d, 12d, false, false, "Normal");
                            }
                            SamplesToFieldObsReport(Report);
                            StrikesToFieldObsReport(Report);
                            PhotosToFieldObsReport(Report, Job.FieldObsDocWithPhoto);
                            break;
                        case ObsPoint.ObsPointType.SamplePoint:
                            //Если номер присутствует – "Точка пробоотбора на интервале", иначе "Внемаршрутная точка пробоотбора"
                            if (Operators.CompareString(Num, "", false) != 0)
                            {
                                str = "Точка пробоотбора на интервале " + Num;
                            }
                            else
                            {
                                str = "Внемаршрутная точка пробоотбора";
                            }
                            Report.WriteLn(str, Color.Black, "Left", 20d, 12d, true, false, "Hdr4");
                            PointCoordinatesAndTimeToFieldObsReport(Report, FlagDecimalCoord, FlagFull);
                            SamplesToFieldObsReport(Report);
                            StrikesToFieldObsReport(Report);
                            PhotosToFieldObsReport(Report, Job.FieldObsDocWithPhoto);
                            break;

                        case ObsPoint.ObsPointType.PhotoPoint:
                            if (Operators.CompareString(Num, "", false) != 0)
                            {
                                str = "Фототочка  на интервале " + Num;
                            }
                            else
                            {
                                str = "Внемаршрутная фототочка";
                            }
                            Report.WriteLn(str, Color.Black, "Left", 20d, 12d, true, false, "Hdr4");
                            PointCoordinatesAndTimeToFieldObsReport(Report, FlagDecimalCoord, FlagFull);
                            PhotosToFieldObsReport(Report, Job.FieldObsDocWithPhoto);

                            break;
                        case ObsPoint.ObsPointType.VertexPoint:
                            //Тут выводится только ссылка на то, что это точка поворота
                            if (FlagFull)
                            {
                                str = "Точка поворота хода на интервале " + Num;
                                Report.WriteLn(str, Color.Black, "Left", 20d, 12d, true, false, "Normal");
                                PointCoordinatesAndTimeToFieldObsReport(Report, FlagDecimalCoord, FlagFull);
                            }
                            break;
                    }
                }
            }

            /// <summary>
            /// Вывод заголовка точки с указанием координат и времени
            /// </summary>
            /// <param name="Report">Файл отчёта - записки о полевых наболюдениях</param>
            /// <param name="Dec">Цель: печать координат точек
            /// True - десятичные градусы, 
            /// False - градусы-минуты-секунды</param>
            /// <param name="FlagFull">Цель: печать координат точек
            /// True - координаты пояса, 
            /// False - только координаты WGS 84</param>
            private void PointCoordinatesAndTimeToFieldObsReport(FieldObsWordDoc Report, bool Dec, bool FlagFull)
            {
                Report.WriteLn(geoCoord2String(Dec), Color.Black, "Right", 0d, 12d, false, false, "Normal");
                if (FlagFull)
                {
                    Report.WriteLn(xyCoord2String(), Color.Black, "Right", 0d, 12d, false, false, "Normal");
                    Report.WriteLn(ObsPoint.CreateDate.ToString(), Color.Black, "Right", 0d, 12d, false, false, "Normal");
                }
            }
            
            /// <summary>
            /// Вывод текстового описания интервала маршрута: имя интервала, начало и конец интервала в метрах
            /// </summary>
            /// <param name="Report">Записка о полевых наблюдениях</param>
            private void IntervalPositionsToFieldObsReport(FieldObsWordDoc Report)
            {
                string str;

                //---------- Выводим блок - имя интервала, начало и конец интервала
                Report.WriteParName("Интервал наблюдения " + Num, Color.Black, "Left", 20, 12, true, true);

                str = Strings.Trim(Conversion.Str(Math.Round(IntervalGeometry.BegDistOnRoute))) + " м - " + Strings.Trim(Conversion.Str(Math.Round(IntervalGeometry.EndDistOnRoute))) + " м" + " (" + IntervalPath2String() + ")";
                Report.WriteParValue(str, 0d, false, false);

            }

            #endregion
        }

        #endregion
    }
}
