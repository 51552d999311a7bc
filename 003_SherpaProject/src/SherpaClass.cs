using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;

using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using Sherpa.Data;
using RouteLib.UI;

namespace SherpaProject
{
    class SherpaClass
    {
        public string ProjectFolder;

        public string ProjectOriginalLocation => ProjectFolder;

        public CoordPar CoordDef;

        public List<RasterDef> layers; // слои карты (некоторые группы)

        public RasterWorkSpace workLayers; // слои рабочего пространства

        public RoutesLibrary MyDbLib;
        public MUIDialogs MyDbDUI;

        public List<ObsPoint> FreePoints;
        public List<UserLine> FreeLines;
        public List<UserPolygon> FreePolygones;
        public List<ObsPoint> ObsPoints;
        public List<Route> Routes;
        public string sActiveRouteGUID; // GUID активного маршрута (* - нет маршрута)
        public int ActiveRouteIndx; // фактический номер активного маршрута

        public int UserObjectsSelectedCodes; // коды выбора первичных объектов (по умолчанию = SelectObjCode.All), битовая маска
        public int RoutesSelectedCodes; // коды выбора объектов на маршрутах (по умолчанию = SelectObjCode.All), битовая маска
        public int ObsPointsSelectedCodes; // коды выбора объектов вне маршрутов (по умолчанию = SelectObjCode.All), битовая маска

        public double MinScale; // min видимость растровых слоев
        public double MaxScale; // max видимость растровых слоев
        public double Scale; // текущее значение масштаба проекта; < 0 - не было установки текущего масштаба
        public PointD PanelPos;
        public PointD TargetPointXY;
        public string StyleName;
        public int StyleVectorColor;
        public int StyleUserObjColor;
        public int StyleUserPolyColor;
        public bool StyleviewPointsOnlyOnCurrentRoute;
        public int StyleZoomFactor; // Zoom коэффициент, при котором изменяется размер иконки = 1,2,3,4
        public DrawParameters MyDrawParameters;

        public bool FlagDrawScaleRuler;
        public enum  SelRectSizeType { Small, Middle, Large }
        public SelRectSizeType SelRectSize;
        public bool FlagScaleRulerVisibility;
        public bool FlagShowCompass;
        public double MagneticDeclInDegrees;
        public rRectangleD UserExtent_GR; // область данных, определяемая пользователем (точные координаты)
        public rRectangleD UserExtent_XY; // область данных, определяемая пользователем (точные координаты)
        public int dbAccordStatus; // -1 - стадия инициализации
                                    // 0 - нет ни routes.sqlite, ни routes2.sqlite
                                    // 1 - есть routes.sqlite, но нет routes2.sqlite
                                    // 2 - есть routes2.sqlite

        public enum SelectObjCode
        {
            Line = 1,
            Point = 1024,
            Polygon = 2048,
            ObsPoint = 2,
            IntervalPoint = 4,
            SamplePoint = 8,
            PhotoPoint = 16,
            TaskPoint = 32,
            VertexPoint = 4096,
            IdObg = 64,
            IdInt = 128,
            Sample2RouteLine = 256,
            Photo2RouteLine = 512,
            All = 256 + 512 + 1024 + 2048 + 1 + 2 + 4 + 8 + 16 + 32 + 64 + 128 + 4096
        }


        //********************** свойства ************************

        public rRectangleD workGeographExtent
        {
            get
            {
                rRectangleD WorkExtent = UserGeographExtent_value;

                if (WorkExtent == null)
                    WorkExtent = RastersGeographExtent;
                else
                {
                    rRectangleD extentRasters = RastersGeographExtent;
                    if (extentRasters != null)
                        WorkExtent = WorkExtent.Union(extentRasters);
                }
                return WorkExtent;
            }
        }

        public rRectangleD UserGeographExtent_value
        {
            get
            {
                if (this.UserExtent_GR == null || this.UserExtent_GR.x == 0 && this.UserExtent_GR.y == 0 && this.UserExtent_GR.width == 0 && this.UserExtent_GR.height == 0)
                    return null;
                else
                    return this.UserExtent_GR.Clone();
            }
        }

        public rRectangleD RastersGeographExtent // в координатах GIS
        { // растровые слои считаются "эталонными", определяющими область проекта 
            get
            {
                if (layers == null)
                    return null;

                rRectangleD rastersExtent_XY=null;

                // находим максимальную (объединенную) область растровых слоев
                foreach (RasterDef d in this.layers)
                {
                    if (d is RasterGroup)
                    {
                        RasterGroup gr = (RasterGroup)d;

                        foreach (RasterLayer l in gr.Layers)
                        {
                            rRectangleD Exl = l.XY_Extent;
                            if (Exl != null)
                            {
                                if (rastersExtent_XY == null)
                                    rastersExtent_XY = Exl.Clone();
                                else
                                    rastersExtent_XY = rastersExtent_XY.Union(Exl);
                            }
                        }
                    }
                    else
                    {
                        RasterLayer rl = (RasterLayer)d;
                        rRectangleD Ex = rl.XY_Extent;
                        if (Ex != null)
                        {
                            if (rastersExtent_XY == null)
                                rastersExtent_XY = Ex.Clone();
                            else
                                rastersExtent_XY = rastersExtent_XY.Union(Ex);
                        }
                    }
                }

                if (rastersExtent_XY == null)
                    return null;

                return XYrect2GRrect(rastersExtent_XY);
            }
        }


        //************************ конец свойств **********************

        public SherpaClass()
        {
            SetDefaultValues();
        }

        public SherpaClass(string _ProjectFolder, CoordPar _CoordDef, double _MinScale, double _MaxScale, string _StyleName, double _MagneticDeclination = 0, rRectangleD _UserExtent = null)
        {
            SetDefaultValues();

            ProjectFolder = String.Copy(_ProjectFolder);
            CoordDef = _CoordDef;
            MinScale = _MinScale;
            MaxScale = _MaxScale;
            MagneticDeclInDegrees = _MagneticDeclination;
            StyleName = String.Copy(_StyleName);

            if (_UserExtent != null)
            {
                UserExtent_GR = _UserExtent.Clone();
                UserExtent_XY = GRrect2XYrect(UserExtent_GR);
            }

                try
                {
                 MyDbLib = new RoutesLibrary(ProjectFolder + "\\BASE", false, true);
                    if (MyDbLib == null)
                    {
                        this.Err = "Ошибка при открытии базы точек";
                        this.ProjectFolder = "";
                    }
                }
                catch (Exception e)
                {
                    this.Err = "Ошибка_1 при открытии базы точек";
                    this.ProjectFolder = "";
                }

                try
                {
                    // создаем/открываем визуальные диалоги в БД libr
                    MyDbDUI = new MUIDialogs(MyDbLib, 1.5, null);
                    if (MyDbDUI == null)
                    {
                        this.Err = "Ошибка при открытии диалогов к базе точек";
                        this.ProjectFolder = "";
                    }
                }
                catch (Exception e)
                {
                    this.Err = "Ошибка_1 при открытии диалогов к базе точек";
                    this.ProjectFolder = "";
                }

                MyDbLib.Context.Authors.Load();
            MyDbLib.Context.ObservationPointTypes.Load();

        }

        public SherpaClass(Panel _tPanel, TrackBar _ScaleTrackBar)
        {
            SetDefaultValues();
            tPanel = _tPanel;
            ScaleTrackBar = _ScaleTrackBar;

            // определяем проект из регистрационной карточки
            string referenceFile = Application.StartupPath + "\\LastRef.txt";
            if (File.Exists(referenceFile))
            {
                string Ref;
                TextReader Rdr = new StreamReader(referenceFile, System.Text.Encoding.GetEncoding(1251));
                Ref = Strings.Trim(Rdr.ReadLine());
                Rdr.Close();
                if (FolderIsSherpaProject(Ref))
                    this.Err = this.Open(Ref);
                else
                    File.Delete(referenceFile);
            }
        }

        public string Open(string _ProjectFolder, bool MandatoryRastersFlag = true)
        {
            // сохраняем состояние рабочего пространства старого проекта
            this.Save();
            // закрываем и инициализируем поля старого проекта
            this.Close();
            SetDefaultValues();

            this.ProjectFolder = Strings.Trim(_ProjectFolder);

            string app = System.Windows.Forms.Application.StartupPath;
            string sourceDB = app + "\\routes.sqlite";
            string source2DB = app + "\\routes2.sqlite";
            string DbFolder = this.ProjectFolder + "\\BASE";
            string dbFolder = this.ProjectFolder + "\\BASE\\db\\";
            string DB_Path = dbFolder + "routes.sqlite";
            string routes2DB_Path = dbFolder + "routes2.sqlite";
            string PRJFile_Path = this.ProjectFolder + "\\Project.PRJ";
            string CNFFile_Path = this.ProjectFolder + "\\CNF.TXT";
            string ConfigFile = this.ProjectFolder + "\\config.xml";

            bool COnfigExistsFlag = System.IO.File.Exists(ConfigFile);

            // читаем файлы описания проекции и текущих параметров проекта
            if (COnfigExistsFlag)
            {
                this.Err = GetConfig();
            }
            else
            {
                this.Err = GetPrj_Cnf(PRJFile_Path, CNFFile_Path);
                dbAccordStatus = 1; // устанавливаем, что база данных **.sqlite
            }

            if (this.Err == "")
            {
                string StyleFilePath = this.ProjectFolder + "\\Styles\\" + this.StyleName + ".txt";
                string IconFolderPath = this.ProjectFolder + "\\Styles\\Icons";
                if (!System.IO.File.Exists(StyleFilePath))
                    this.Err = "Не найден файл описания стиля " + StyleFilePath;
                else
                {
                    DirectoryInfo MyDir = new DirectoryInfo(IconFolderPath);
                    if (!MyDir.Exists)
                        this.Err = "Не найдена папка с иконками " + IconFolderPath;
                    else
                    {
                        MyDrawParameters = new DrawParameters();
                        this.Err = MyDrawParameters.GetStyleDef(StyleFilePath, IconFolderPath, this.StyleZoomFactor);
                    }
                }
            }

            if (this.Err != "")
                this.ProjectFolder = "";

            // проверяем базу данных 
            if (this.ProjectFolder != "")
            {
                if (!COnfigExistsFlag)
                {
                    if (!System.IO.File.Exists(DB_Path))
                        this.Err = "Нет файла " + DB_Path;
                    else
                    {
                        if (File.Exists(routes2DB_Path))
                            File.Delete(routes2DB_Path);
                        RoutesLibrary.ConvertFromRoutes1(DB_Path, routes2DB_Path);
                        this.dbAccordStatus = 2; // устанавливаем, что база данных **_2.sqlite
                    }
                }
                else
                    switch (this.dbAccordStatus)
                    {
                        case 0: // проверяем по имени файла
                            if (!System.IO.File.Exists(routes2DB_Path))
                                this.Err = "Нет файла " + routes2DB_Path;
                            else
                                this.dbAccordStatus = 2; // устанавливаем, что база данных **_2.sqlite
                            break;

                        case 1: // есть routes.sqlite, но нет routes2.sqlite
                            if (!System.IO.File.Exists(DB_Path))
                                this.Err = "Нет файла " + DB_Path;
                            else
                            {
                                if (File.Exists(routes2DB_Path))
                                    File.Delete(routes2DB_Path);
                                RoutesLibrary.ConvertFromRoutes1(DB_Path, routes2DB_Path);
                                this.dbAccordStatus = 2; // устанавливаем, что база данных **_2.sqlite
                            }
                            break;
                        case 2:
                            if (!System.IO.File.Exists(routes2DB_Path))
                                this.Err = "Нет файла " + routes2DB_Path;
                            break;
                        default:
                            break;
                    }
                if (this.Err != "")
                    this.ProjectFolder = "";
            }

            // формируем рабочее пространство
            if (this.ProjectFolder != "")
            {
                bool NotDefScale = this.Scale < 0;
                this.ScaleTrackBarC = new ScaleTrackBarCntrl(this.ScaleTrackBar, this.MinScale, ref this.MaxScale, ref Scale);
                Init(NotDefScale, MandatoryRastersFlag);
                if (this.Err != "")
                    this.ProjectFolder = "";
                this.ScaleTrackBarC = new ScaleTrackBarCntrl(this.ScaleTrackBar, this.MinScale, ref this.MaxScale, ref Scale); // повторная инициализация RPK-масштабирования
            }

            if (this.ProjectFolder != "")
            {
                this.MyDbLib = null;
                this.MyDbDUI = null;
                this.Err = InitDB(); // обработка точек
                if (this.Err != "")
                {
                    this.ProjectFolder = "";
                    return this.Err; // ВЫХОД (не переключили Project.Folder)
                }
            }

            // запоминаем папку проекта
            if (this.ProjectFolder != "")
            {
                string referenceFile = System.Windows.Forms.Application.StartupPath + "\\LastRef.txt"; ;
                if (File.Exists(referenceFile))
                    File.Delete(referenceFile);
                TextWriter Wrt = new StreamWriter(referenceFile, false, System.Text.Encoding.GetEncoding(1251));
                Wrt.WriteLine(this.ProjectFolder);
                Wrt.Close();
                if (File.Exists(DB_Path)) File.Delete(DB_Path);
                if (File.Exists(PRJFile_Path)) File.Delete(PRJFile_Path);
                if (File.Exists(CNFFile_Path)) File.Delete(CNFFile_Path);
                Save();
            }



            return this.Err;

        }

        string GetPrj_Cnf(string PRJfilePath, string CNFfilePath)
        {
            string resStr = "";
            GeoWKT PRJ = null;

            if (!File.Exists(PRJfilePath))
                resStr = "Не найден файл проекции проекта " + ProjectFolder;
            else
            {
                TextReader Rdr = new StreamReader(PRJfilePath, System.Text.Encoding.GetEncoding(1251));
                string wktString = Rdr.ReadLine();
                Rdr.Close();
                if (wktString == null)
                    resStr = "Пустой файл проекции проекта " + ProjectFolder;
                else
                {
                    PRJ = new GeoWKT(wktString);
                    if (PRJ.wktWithErrors)
                    {
                        resStr = "Ошибки в файле проекции проекта " + ProjectFolder;
                        PRJ = null;
                    }
                    else if (PRJ.wktType != GeoWKT.PRJType.Projected || PRJ.DefineProj4Def() == "")
                    {
                        resStr = "Задана недопустимая проекция проекта " + ProjectFolder;
                        PRJ = null;
                    }
                }
            }

            if (resStr == "")
                resStr = GetCNF(PRJ, CNFfilePath);
            return resStr;
        }

        public string InitDB()
        {
            ObsPoint.ObsPointType routePointType = default(ObsPoint.ObsPointType);
            ObsPoint.ObsPointType offRoutePointType = default(ObsPoint.ObsPointType);

            Err = "";
            if (ProjectFolder == "")
                return Err;

            try
            {
                MyDbLib = new RoutesLibrary(ProjectFolder + "\\BASE", false, true);
                if (MyDbLib == null)
                {
                    Err = "Ошибка при открытии базы точек";
                    ProjectFolder = "";
                    return Err;
                }
            }
            catch (Exception)
            {
                Err = "Ошибка_1 при открытии базы точек";
                ProjectFolder = "";
                return Err;
            }

            try
            {
                // создаем/открываем визуальные диалоги в БД libr
                MyDbDUI = new MUIDialogs(MyDbLib, 1.5, null);
                if (MyDbDUI == null)
                {
                    Err = "Ошибка при открытии диалогов к базе точек";
                    ProjectFolder = "";
                    return Err;
                }
            }
            catch (Exception)
            {
                Err = "Ошибка_1 при открытии диалогов к базе точек";
                ProjectFolder = "";
                return Err;
            }

            MyDbLib.Context.Authors.Load();
            MyDbLib.Context.ObservationPointTypes.Load();

            // маршруты и точки на маршрутах
            List<Sherpa.Data.Models.Route> dbRoutes = MyDbLib.Context.Routes.ToList();
            foreach (Sherpa.Data.Models.Route dbRoute in dbRoutes)
            {
                string author = "";
                if (dbRoute.Author != null)
                    author = dbRoute.Author.Name;
                Routes.Add(new Route(dbRoute.Id, dbRoute.RouteNum, author));
                Route route = Routes[Routes.Count - 1];

                foreach (Sherpa.Data.Models.RoutePoint routePoint in dbRoute.RoutePoints)
                {
                    Sherpa.Data.Models.Point dbPoint = routePoint.Point;
                    DateTime created = dbPoint.Created.DateTime;
                    PointD xy = CoordDef.myLonLat_myXY(new PointD(dbPoint.Lon, dbPoint.Lat));
                    int pointOrder = routePoint.PointOrder;
                    bool inLineString = routePoint.InLineString;
                    string pointTag = "";
                    int intNmb = 0;

                    switch (dbPoint.PointType)
                    {
                        case Sherpa.Data.Models.PointTypeEnum.Observation:
                            routePointType = ObsPoint.ObsPointType.ObsPoint;
                            pointTag = MyDbLib.Context.GetObservationPoint(dbPoint).PointNum;
                            break;
                        case Sherpa.Data.Models.PointTypeEnum.Interval:
                            routePointType = ObsPoint.ObsPointType.IntervalPoint;
                            break;
                        case Sherpa.Data.Models.PointTypeEnum.Photo:
                            routePointType = ObsPoint.ObsPointType.PhotoPoint;
                            break;
                        case Sherpa.Data.Models.PointTypeEnum.Sample:
                            routePointType = ObsPoint.ObsPointType.SamplePoint;
                            break;
                        case Sherpa.Data.Models.PointTypeEnum.Vertex:
                            routePointType = ObsPoint.ObsPointType.VertexPoint;
                            break;
                        case Sherpa.Data.Models.PointTypeEnum.Task:
                            routePointType = ObsPoint.ObsPointType.TaskPoint;
                            pointTag = MyDbLib.Context.GetTaskPoint(dbPoint).PointTag;
                            break;
                    }

                    if (routePointType == ObsPoint.ObsPointType.IntervalPoint)
                        route.AddNewPoint(new ObsIntervalPoint(created, dbPoint.Id, xy.x, xy.y, route, pointTag, intNmb, pointOrder));
                    else
                        route.AddNewPoint(new ObsPoint(created, dbPoint.Id, xy.x, xy.y, routePointType, route, pointTag, inLineString, pointOrder));

                    if (routePointType != ObsPoint.ObsPointType.NoData && routePointType != ObsPoint.ObsPointType.VertexPoint)
                        ObsPoints.Add(route.ObsPointRef[route.ObsPointRef.Count - 1]);
                }

                route.SortObjRefsByPointOrder();

                // нумеруем интервальные точки после каждой точки наблюдения
                string obsNmb = "";
                int intCounter = 0;
                for (int i = 0; i <= route.ObsPointRef.Count - 1; i++)
                {
                    if (route.ObsPointRef[i].Type == ObsPoint.ObsPointType.IntervalPoint)
                    {
                        intCounter = intCounter + 1;
                        ObsIntervalPoint intervalPoint = (ObsIntervalPoint)route.ObsPointRef[i];
                        intervalPoint.sNmb = obsNmb;
                        intervalPoint.IntNmb = intCounter;
                    }
                    else if (route.ObsPointRef[i].Type == ObsPoint.ObsPointType.ObsPoint)
                    {
                        obsNmb = route.ObsPointRef[i].sNmb;
                        intCounter = 0;
                    }
                }
            }

            // точки вне маршрутов
            foreach (Sherpa.Data.Models.OffRoutePoint offRoutePoint in MyDbLib.Context.OffRoutePoints)
            {
                Sherpa.Data.Models.Point dbPoint = offRoutePoint.Point;
                DateTime created = dbPoint.Created.DateTime;
                PointD xy = CoordDef.myLonLat_myXY(new PointD(dbPoint.Lon, dbPoint.Lat));
                string pointTag = "";

                switch (dbPoint.PointType)
                {
                    case Sherpa.Data.Models.PointTypeEnum.Observation:
                        offRoutePointType = ObsPoint.ObsPointType.ObsPoint;
                        pointTag = MyDbLib.Context.GetObservationPoint(dbPoint).PointNum;
                        break;
                    case Sherpa.Data.Models.PointTypeEnum.Interval:
                        offRoutePointType = ObsPoint.ObsPointType.IntervalPoint;
                        break;
                    case Sherpa.Data.Models.PointTypeEnum.Photo:
                        offRoutePointType = ObsPoint.ObsPointType.PhotoPoint;
                        break;
                    case Sherpa.Data.Models.PointTypeEnum.Sample:
                        offRoutePointType = ObsPoint.ObsPointType.SamplePoint;
                        break;
                    case Sherpa.Data.Models.PointTypeEnum.Vertex:
                        offRoutePointType = ObsPoint.ObsPointType.VertexPoint;
                        break;
                    case Sherpa.Data.Models.PointTypeEnum.Task:
                        offRoutePointType = ObsPoint.ObsPointType.TaskPoint;
                        pointTag = MyDbLib.Context.GetTaskPoint(dbPoint).PointTag;
                        break;
                }

                ObsPoints.Add(new ObsPoint(created, dbPoint.Id, xy.x, xy.y, offRoutePointType, null, pointTag, false, 0));
            }

            // пользовательские объекты
            List<Sherpa.Data.Models.UserObject> userObjects = MyDbLib.Context.UserObjects.ToList();
            foreach (Sherpa.Data.Models.UserObject userObject in userObjects)
            {
                if (userObject.Points == null) // без геометрии
                    continue;
                List<PointD> points = new List<PointD>();
                foreach (Sherpa.Data.Coord coord in userObject.Points)
                    points.Add(CoordDef.myLonLat_myXY(new PointD(coord.Lon, coord.Lat)));

                Route noRoute = null;
                switch (userObject.GeomType)
                {
                    case DotSpatial.Topology.FeatureType.Line:
                        FreeLines.Add(new UserLine(userObject.Id, noRoute, points));
                        break;
                    case DotSpatial.Topology.FeatureType.Polygon:
                        FreePolygones.Add(new UserPolygon(userObject.Id, noRoute, points));
                        break;
                    case DotSpatial.Topology.FeatureType.Point:
                        FreePoints.Add(new ObsPoint(userObject.Created.DateTime, userObject.Id, points[0].x, points[0].y, ObsPoint.ObsPointType.UserPoint, noRoute, "0", true, 0));
                        break;
                }
            }

            // активный маршрут
            ActiveRouteIndx = -1;
            if (sActiveRouteGUID != "*")
            {
                Guid activeRouteGuid;
                try
                {
                    activeRouteGuid = new Guid(sActiveRouteGUID);
                }
                catch (Exception)
                {
                    Err = "Ошибка в формате параметра ActiveRouteGUID";
                    return Err;
                }
                for (int i = 0; i <= Routes.Count - 1; i++)
                {
                    if (Routes[i].Id.Equals(activeRouteGuid))
                    {
                        ActiveRouteIndx = i;
                        break;
                    }
                }
            }

            return Err;
        }

        public string Save()
        {
            if (this.ProjectFolder == "")
                return "";

            PutConfig();

            string CNFFile = this.ProjectFolder + "/CNF.txt";
            string PRJFile = this.ProjectFolder + "/Project.PRJ";

            if (File.Exists(CNFFile))
                File.Delete(CNFFile);
            if (File.Exists(PRJFile))
                File.Delete(PRJFile);

            return this.Err;
        }

        public void Close()
        {

            if (this.ProjectFolder == "")
                return;

            if (this.MyDbLib != null)
                this.MyDbLib.Close();
            this.MyDbLib = null;
            this.MyDbDUI = null;

            if (this.layers != null)
            {
                foreach (RasterDef d in this.layers)
                {
                    if (d is RasterGroup)
                    {
                        RasterGroup gr = (RasterGroup)d;
                        foreach (RasterLayer l in gr.Layers)
                        {
                            if (l.Img != null)
                                l.Img.Close();
                        }
                    }
                    else
                    {
                        RasterLayer rl = (RasterLayer)d;
                        if (rl.Img != null)
                            rl.Img.Close();
                    }
                }
                this.layers = null;
            }

            if (this.MyDrawParameters != null)
            {


                MyDrawParameters.SetNewState(null, null, null, null, null, null, null, null, null, null, null);
                MyDrawParameters = null;
            }
            this.ProjectFolder = "";

            GC.Collect();
        }

        public void CloseRasterImages()
        {
            if (this.ProjectFolder == "")
                return;

            if (this.layers != null)
            {
                foreach (RasterDef d in this.layers)
                {
                    if (d is RasterGroup)
                    {
                        RasterGroup gr = (RasterGroup)d;
                        foreach (RasterLayer l in gr.Layers)
                        {
                            if (l.Img != null)
                                l.Img.Close();
                        }
                    }
                    else
                    {
                        RasterLayer rl = (RasterLayer)d;
                        if (rl.Img != null)
                            rl.Img.Close();
                    }
                }
            }
        }

        public void TemporarilyRelease_dB(List<string> Rasters = null)
        {
            MyDbLib.Close();
            MyDbLib = null;
            MyDbDUI = null;
            for (int i = 0; i <= layers.Count - 1; i++)
            {
                if (layers[i] is RasterGroup)
                {
                    RasterGroup group = (RasterGroup)layers[i];
                    for (int j = 0; j <= group.Layers.Count - 1; j++)
                        TemporarilyReleaseRasterLayer(i, j, Rasters); // провал если слоя нет
                }
                else
                    TemporarilyReleaseRasterLayer(-1, i, Rasters);
            }
            GC.Collect();
        }

        void TemporarilyReleaseRasterLayer(int GroupIndx, int LayerIndx, List<string> Rasters = null)
        {
            RasterLayer L = this.GetRasterLayer(GroupIndx, LayerIndx); // OK
            if (L.Img != null)
            {
                string RasterFullPath = ProjectFolder + "\\Rasters\\" + L.FileRelPath;
                if (Rasters == null || Rasters.Contains(Path.GetFileNameWithoutExtension(RasterFullPath)))
                {
                    L.Img.Close();
                    L.Img = null;
                }
            }
        }

        public string RestoreTemporarilyFreed_dB(List<string> Rasters = null)
        {

            MyDbLib = new RoutesLibrary(ProjectFolder + "\\BASE", false, true);
            MyDbDUI = new MUIDialogs(MyDbLib, 1.5, null);

            MyDbLib.Context.Authors.Load();
            MyDbLib.Context.ObservationPointTypes.Load();

            for (int i = 0; i <= layers.Count - 1; i++)
            {
                if (layers[i] is RasterGroup)
                {
                    RasterGroup group = (RasterGroup)layers[i];
                    for (int j = 0; j <= group.Layers.Count - 1; j++)
                        RestoreTemporarilyFreedLayer(i, j, Rasters);// провал если слоя нет
                }
                else
                    RestoreTemporarilyFreedLayer(-1, i, Rasters);
            }
            return Err;
        }

        string RestoreTemporarilyFreedLayer(int GroupIndx, int LayerIndx, List<string> Rasters)
        {
            RasterLayer L = this.GetRasterLayer(GroupIndx, LayerIndx); // OK
            if (L.Img == null)
            {
                string RasterFullPath = GetRasterFullPath(L);
                if (Rasters == null || Rasters.Contains(Path.GetFileNameWithoutExtension(RasterFullPath)))
                {
                    TiledImageClass Img = new TiledImageClass();
                    if (File.Exists(RasterFullPath))
                        this.Err = Img.OpenForRead(RasterFullPath);
                    else
                        this.Err = "Не найден файл:\r\n" + RasterFullPath;
                    if (this.Err == "")
                        L.Img = Img;
                    else
                    {
                        for (int i = 0; i <= layers.Count - 1; i++)
                        {
                            if (layers[i] is RasterGroup)
                            {
                                RasterGroup group = (RasterGroup)layers[i];
                                for (int j = 0; j <= group.Layers.Count - 1; j++)
                                    TemporarilyReleaseRasterLayer(i, j, Rasters);

                            }
                            else
                                TemporarilyReleaseRasterLayer(-1, i, Rasters);
                        }
                        GC.Collect();
                    }
                }
            }
            return Err;
        }

        public int ChangeScaleTrackBarValue(ScaleTrackBarSender sender)
        {
            if (this.ProjectFolder == "")
                return 1;

            return this.ScaleTrackBarC.ChangeValue(sender);
        }

        public void Draw(Graphics Graphics, PanelDef Screen, System.Drawing.Rectangle PanelArea)
        {
            if (this.ProjectFolder == "")
                return;
            workLayers.Draw(Graphics, Screen, PanelArea); // рисуем растровые слои

            if (MyDrawParameters.UserLinePen != null && (this.UserObjectsSelectedCodes & (int)SelectObjCode.Polygon) != 0) // полигоны под линиями
            {
                for (int i3 = 0, loopTo = FreePolygones.Count - 1; i3 <= loopTo; i3++)
                    FreePolygones[i3].Draw(Graphics, Screen, MyDrawParameters.UserLinePen);

            }

            if (MyDrawParameters.UserLinePen != null && (this.UserObjectsSelectedCodes & (int)SelectObjCode.Line) != 0)
            {
                for (int j = 0, loopTo1 = FreeLines.Count - 1; j <= loopTo1; j++)
                    FreeLines[j].Draw(Graphics, Screen, MyDrawParameters.UserLinePen);
            }

            rRectangleD drawAreaRegion = Screen.MyRegion;
            drawAreaRegion.Expand(20 * Screen.kPx2X);

            // Scale-зависимые объекты - свободные точки наблюдений, элементы маршрутов, числовые параметры на карте
            SolidBrush UserObjBrush = new SolidBrush(Color.Black);

            Font drawFont = new System.Drawing.Font("Arial", 12f);
            FontWithFontMetrics nFontForDic = new FontWithFontMetrics(drawFont);

            foreach (ObsPoint o in FreePoints)
                o.Draw(Graphics, Screen, this.MyDrawParameters, this.UserObjectsSelectedCodes, drawAreaRegion, null, null);

            foreach (ObsPoint o in ObsPoints)
            {
                if (o.RouteRef == null)
                    o.Draw(Graphics, Screen, MyDrawParameters, ObsPointsSelectedCodes, drawAreaRegion, UserObjBrush, nFontForDic);
            }

            for (int j = 0, loopTo2 = Routes.Count - 1; j <= loopTo2; j++)
                Routes[j].Draw(Graphics, Screen, this.MyDrawParameters, this.RoutesSelectedCodes, UserObjBrush, nFontForDic);

            nFontForDic = null;
            drawFont.Dispose();
            drawFont = null;

            UserObjBrush.Dispose();
            UserObjBrush = null;


            if (this.FlagDrawScaleRuler)
                DrawScaleRuler(Graphics, Screen, PanelArea);
        }


        void DrawScaleRuler(System.Drawing.Graphics Graphics, PanelDef Screen, System.Drawing.Rectangle PanelArea)
        {

            // определяем размеры надписи
            Double S;
            Double S0 = 1.5; // критический размер линейки в см
            // пересчитываем в единицы измерения карты
            int range_km = (int)Math.Round(Math.Round(S0 / Scale / 100000));
            string range_text = "km";
            Double cm_per_unit = 100000;
            if (range_km == 0)
            {
                range_text = "m";
                cm_per_unit = 100;
                range_km = (int)Math.Round(Math.Round(S0 / Scale / 100));
                if (range_km == 0)
                {
                    range_text = "sm";
                    cm_per_unit = 1;
                    range_km = (int)Math.Round(Math.Round(S0 / Scale / 1));
                }
            }
            S = range_km * cm_per_unit * Scale; // поскольку RPK на метр, то S будет в метрах
            SolidBrush drawBrush = new SolidBrush(Color.Black);
            Font drawFont = new System.Drawing.Font("Arial", 12f);
            FontWithFontMetrics nFontForDic = new FontWithFontMetrics(drawFont);
            textForDraw myTextForDrow = new textForDraw(Strings.Trim(Conversion.Str(range_km)) + " " + range_text, nFontForDic);
            Size textSize = myTextForDrow[Graphics];

            // находим размеры линейки линейки с подписью и размещаем в нижнем правом углу экрана
            const int dx = 6;
            int lx = (int)Math.Round(Math.Round(S / 2.54 * Graphics.DpiX)); // в точках
            int ly = (int)Math.Round(Math.Round(0.15748031496062992 * Graphics.DpiY));
            int width = dx * 2 + lx + textSize.Width;
            int height = dx * 2 + ly + textSize.Height;
            Size frameSize = new Size(width, height);
            Point framePosition = new Point(Screen.PanelSize.Width - width, Screen.PanelSize.Height - height);
            Rectangle rScaleRulerFrame = new Rectangle(framePosition, frameSize);

            // рисуем рамку
            SolidBrush myBrush = new SolidBrush(Color.LightBlue);
            Graphics.FillRectangle(myBrush, rScaleRulerFrame);
            Graphics.DrawRectangle(Pens.Black, rScaleRulerFrame);
            myBrush.Dispose();

            // рисуем линейку
            Point rScalePosition = new Point(rScaleRulerFrame.Left + dx, rScaleRulerFrame.Bottom - dx - ly);
            Size rScaleSize = new Size(lx, ly);
            Rectangle rScaleRuler = new Rectangle(rScalePosition, rScaleSize);

            Pen myPen2 = new Pen(drawBrush, 3);
            Graphics.DrawLine(myPen2, rScaleRuler.Left, rScaleRuler.Top, rScaleRuler.Left, rScaleRuler.Bottom);
            Graphics.DrawLine(myPen2, rScaleRuler.Left, rScaleRuler.Bottom, rScaleRuler.Right, rScaleRuler.Bottom);
            Graphics.DrawLine(myPen2, rScaleRuler.Right, rScaleRuler.Bottom, rScaleRuler.Right, rScaleRuler.Top);
            myPen2.Dispose();
            myPen2 = null;

            // рисуем надпись
            Point textPosition = new Point(framePosition.X + dx + lx, framePosition.Y + dx);
            myTextForDrow.Draw(Graphics, drawBrush, textPosition, textForDraw.BackgroundColor.None);

            // закрываем объекты
            nFontForDic = null;
            drawFont.Dispose();
            drawFont = null;
            drawBrush.Dispose();
            drawBrush = null;
        }

        public rRectangleD ProjectDataRect()
        {
            rRectangleD PrjDataRect = null;
            if (this.ProjectFolder == "")
                return PrjDataRect;

            for (int i1 = 0, loopTo = layers.Count - 1; i1 <= loopTo; i1++)
            {
                if (layers[i1] is RasterGroup)
                {
                    RasterGroup gr = (RasterGroup)layers[i1];
                    for (int i2 = 0, loopTo1 = gr.Layers.Count - 1; i2 <= loopTo1; i2++)
                    {
                        RasterLayer rl = gr.Layers[i2];
                        if (rl.Img == null)
                            continue; // слой пропущен при открытии
                        if (PrjDataRect == null)
                            PrjDataRect = rl.Img.VariantXYrect_0;
                        else
                            PrjDataRect = PrjDataRect.Union(rl.Img.VariantXYrect_0);
                    }
                }
                else
                {
                    RasterLayer rl = (RasterLayer)layers[i1];
                    if (rl.Img == null)
                        continue; // слой пропущен при открытии
                    if (PrjDataRect == null)
                        PrjDataRect = rl.Img.VariantXYrect_0;
                    else
                        PrjDataRect = PrjDataRect.Union(rl.Img.VariantXYrect_0);
                }
            }

            foreach (UserLine l in this.FreeLines)
            {
                if (PrjDataRect == null)
                    PrjDataRect = l.BoundRect.Clone();
                else
                    PrjDataRect = PrjDataRect.Union(l.BoundRect);
            }

            foreach (ObsPoint o in this.ObsPoints)
            {
                rRectangleD rx = new rRectangleD(o.x, o.y, 0, 0);
                if (PrjDataRect == null)
                    PrjDataRect = rx;
                else
                    PrjDataRect = PrjDataRect.Union(rx);
            }

            return PrjDataRect;
        }

        public rRectangleD XYrect2GRrect(rRectangleD XYrect)
        {
            // направо, наверх - определяем область в координатах GR
            double srcXl = XYrect.xLeft;
            double srcXr = XYrect.xRight;
            double srcYt = XYrect.yTop;
            double srcYb = XYrect.yBottom;

            if (srcXl == 0 && srcXr == 0 && srcYt == 0 && srcYb == 0)
                return new rRectangleD(0, 0, 0, 0);

            PointD ptSrcLT = new PointD(srcXl, srcYt);
            PointD ptSrcLB = new PointD(srcXl, srcYb);
            PointD ptSrcRT = new PointD(srcXr, srcYt);
            PointD ptSrcRB = new PointD(srcXr, srcYb);
            PointD ptTrgLT = CoordDef.myXY_myLonLat(ptSrcLT);
            PointD ptTrgLB = CoordDef.myXY_myLonLat(ptSrcLB);
            PointD ptTrgRT = CoordDef.myXY_myLonLat(ptSrcRT);
            PointD ptTrgRB = CoordDef.myXY_myLonLat(ptSrcRB);

            double trgXl = System.Math.Min(System.Math.Min(ptTrgLT.x, ptTrgRT.x), System.Math.Min(ptTrgLB.x, ptTrgRB.x));  // слева
            double trgXr = System.Math.Max(System.Math.Max(ptTrgLT.x, ptTrgRT.x), System.Math.Max(ptTrgLB.x, ptTrgRB.x)); // справа
            double trgYt = System.Math.Min(System.Math.Min(ptTrgLT.y, ptTrgRT.y), System.Math.Min(ptTrgLB.y, ptTrgRB.y));  // сверху
            double trgYb = System.Math.Max(System.Math.Max(ptTrgLT.y, ptTrgRT.y), System.Math.Max(ptTrgLB.y, ptTrgRB.y)); // снизу

            return new rRectangleD(trgXl, trgYt, trgXr - trgXl, trgYb - trgYt);
        }

        public rRectangleD GRrect2XYrect(rRectangleD GrRect)
        {
            // переводим границы в географические координаты с перебором всех возможных пар
            double srcXl = GrRect.xLeft;
            double srcXr = GrRect.xRight;
            double srcYt = GrRect.yTop;
            double srcYb = GrRect.yBottom;
            if (srcXl == 0 && srcXr == 0 && srcYt == 0 && srcYb == 0)
                return new rRectangleD(0, 0, 0, 0);

            PointD ptSrcLT = new PointD(srcXl, srcYt);
            PointD ptSrcLB = new PointD(srcXl, srcYb);
            PointD ptSrcRT = new PointD(srcXr, srcYt);
            PointD ptSrcRB = new PointD(srcXr, srcYb);
            PointD ptSrcMT = new PointD((srcXl + srcXr) / 2, srcYt);
            PointD ptSrcMB = new PointD((srcXl + srcXr) / 2, srcYb);
            PointD ptSrcML = new PointD(srcXl, (srcYt + srcYb) / 2);
            PointD ptSrcMR = new PointD(srcXr, (srcYt + srcYb) / 2);
            PointD ptTrgLT = CoordDef.myLonLat_myXY(ptSrcLT);
            PointD ptTrgLB = CoordDef.myLonLat_myXY(ptSrcLB);
            PointD ptTrgRT = CoordDef.myLonLat_myXY(ptSrcRT);
            PointD ptTrgRB = CoordDef.myLonLat_myXY(ptSrcRB);
            PointD ptTrgMT = CoordDef.myLonLat_myXY(ptSrcMT);
            PointD ptTrgMB = CoordDef.myLonLat_myXY(ptSrcMB);
            PointD ptTrgML = CoordDef.myLonLat_myXY(ptSrcML);
            PointD ptTrgMR = CoordDef.myLonLat_myXY(ptSrcMR);

            double trgXl= System.Math.Min(System.Math.Min(ptTrgLT.x, ptTrgLB.x), System.Math.Min(ptTrgRT.x, ptTrgRB.x)); // слева
            double trgXr = System.Math.Max(System.Math.Max(ptTrgRT.x, ptTrgRB.x), System.Math.Max(ptTrgLT.x, ptTrgLB.x));  // справа
            double trgYt = System.Math.Min(System.Math.Min(ptTrgLT.y, ptTrgRT.y), System.Math.Min(ptTrgLB.y, ptTrgRB.y));  // сверху
            double trgYb = System.Math.Max(System.Math.Max(ptTrgLT.y, ptTrgRT.y), System.Math.Max(ptTrgLB.y, ptTrgRB.y)); // снизу

            trgXl = Math.Min(trgXl, System.Math.Min(System.Math.Min(ptTrgML.x, ptTrgMR.x), System.Math.Min(ptTrgMB.x, ptTrgMT.x))); // слева
            trgXr = Math.Max(trgXr, System.Math.Max(System.Math.Max(ptTrgML.x, ptTrgMR.x), System.Math.Max(ptTrgMB.x, ptTrgMT.x)));  // справа
            trgYt = Math.Min(trgYt, System.Math.Min(System.Math.Min(ptTrgML.y, ptTrgMR.y), System.Math.Min(ptTrgMB.y, ptTrgMT.y)));  // сверху
            trgYb = Math.Max(trgYb, System.Math.Max(System.Math.Max(ptTrgML.y, ptTrgMR.y), System.Math.Max(ptTrgMB.y, ptTrgMT.y))); // снизу

            return new rRectangleD(trgXl, trgYt , trgXr - trgXl, trgYb - trgYt);
        }

        // ************************************ private ******************************** 

        void SetDefaultValues()
        {
            Err = "";
            this.ProjectFolder = "";
            this.CoordDef = null;

            this.layers = new List<RasterDef>();
            this.workLayers = new RasterWorkSpace(this.layers);

            this.MyDbLib = null;
            this.MyDbDUI = null;

            this.FreePoints = new List<ObsPoint>();
            this.FreeLines = new List<UserLine>();
            this.FreePolygones = new List<UserPolygon>();
            this.ObsPoints = new List<ObsPoint>();
            this.Routes = new List<Route>();
            this.sActiveRouteGUID = "*";
            this.ActiveRouteIndx = -1;
            this.UserObjectsSelectedCodes = (int)(SelectObjCode.Point | SelectObjCode.Polygon | SelectObjCode.Line);
            this.RoutesSelectedCodes = (int)(SelectObjCode.Line | SelectObjCode.ObsPoint | SelectObjCode.IntervalPoint | SelectObjCode.SamplePoint | SelectObjCode.PhotoPoint | SelectObjCode.TaskPoint | SelectObjCode.VertexPoint | SelectObjCode.IdObg | SelectObjCode.IdInt);
            this.ObsPointsSelectedCodes = (int)(SelectObjCode.ObsPoint | SelectObjCode.PhotoPoint | SelectObjCode.TaskPoint | SelectObjCode.IdObg);
            this.MinScale = 0.0;
            this.MaxScale = 0.0;
            this.Scale = -1;
            this.PanelPos = null;
            this.TargetPointXY = null;
            this.StyleName = "";
            this.StyleVectorColor = Color.Black.ToArgb();
            this.StyleUserObjColor = -15906911;
            this.StyleUserPolyColor = -2135171333;
            this.StyleviewPointsOnlyOnCurrentRoute = false;
            this.StyleZoomFactor = 1;
            this.MyDrawParameters = null;
            this.FlagDrawScaleRuler = true;
            this.SelRectSize = SelRectSizeType.Middle;
            this.FlagScaleRulerVisibility = true;
            this.FlagShowCompass = false;
            this.MagneticDeclInDegrees = 0.0;
            this.UserExtent_GR = new rRectangleD(0, 0, 0, 0);
            this.UserExtent_XY = new rRectangleD(0, 0, 0, 0);
            this.dbAccordStatus = -1;
        }

        void Init(bool NotDefScale, bool MandatoryRastersFlag)
        {

            // инициализируем все растровые слои
            for (int i = 0; i <= this.layers.Count - 1; i++)
            {
                if (layers[i] is RasterGroup)
                {
                    RasterGroup group = (RasterGroup)layers[i];
                    for (int j = 0; j <= group.Layers.Count - 1; j++)
                    {
                        if (!this.OpenRasterLayer(i, j, MandatoryRastersFlag)) // провал если слоя нет
                            return;
                    }
                }
                else if (!this.OpenRasterLayer(-1, i, MandatoryRastersFlag))
                    return;
            }

            // устанавливаем показ проекта по умолчанию и уточняем начальные значения масштаба (если не было зачения из Cnf-файла или значение недопустимое)
            if (NotDefScale || PanelPos == null)
            {
                // устанавливаем границы области просмотра проекта по умолчанию
                rRectangleD ProjectDataExtent = this.ProjectDataRect(); // центральная точка и масштаб
                if (ProjectDataExtent == null)
                {
                    // устанавливаем начальный масштаб и центральную точку
                    this.PanelPos = new PointD(0.0, 0.0);
                    this.Scale = this.MinScale;
                    oldScaleTrackBarValue = 1;
                }
                else
                {
                    if (NotDefScale)
                    {
                        this.Scale = this.MinScale;
                        oldScaleTrackBarValue = 1;
                    }
                    if (this.PanelPos == null)
                        this.PanelPos = new PointD(ProjectDataExtent.xRight, ProjectDataExtent.yTop);
                }
            }
        }

        bool OpenRasterLayer(int GroupIndx, int LayerIndx, bool MandatoryRastersFlag)
        {
            RasterLayer L = this.GetRasterLayer(GroupIndx, LayerIndx); // OK
            string RasterFullPath = GetRasterFullPath(L);
            if (!File.Exists(RasterFullPath) && !MandatoryRastersFlag)
                return true;
            TiledImageClass Img = new TiledImageClass();
            if (File.Exists(RasterFullPath))
                this.Err = Img.OpenForRead(RasterFullPath);
            else
                this.Err = "Не найден файл:\r\n" + RasterFullPath;
            if (this.Err == "")
            {
                L.Img = Img;
                return true;
            }
            else
            {
                for (int i = 0; i <= layers.Count - 1; i++)
                {
                    if (layers[i] is RasterGroup)
                    {
                        RasterGroup group = (RasterGroup)layers[i];
                        for (int j = 0; j <= group.Layers.Count - 1; j++)
                            TemporarilyReleaseRasterLayer(i, j); // провал если слоя нет
                    }
                    else
                        TemporarilyReleaseRasterLayer(-1, i);
                }
                GC.Collect(); // иначе файл может быть заблокирован
                ProjectFolder = "";
                return false;
            }
        }

        string GetRasterFullPath(RasterLayer Layer)
        {
            return ProjectFolder + "\\Rasters\\" + Layer.FileRelPath;
        }

        RasterLayer GetRasterLayer(int GroupIndx, int LayerIndx)
        {
            if (GroupIndx >= 0) // группа
            {
                RasterGroup group = (RasterGroup)layers[GroupIndx];
                return group.Layers[LayerIndx];
            }
            else
                return (RasterLayer)layers[LayerIndx];
        }

        string GetCNF(GeoWKT PRJ, string CNFfilePath)
        {
            double v = 0;
            int n = 0;

            string resStr = "";

            if (!System.IO.File.Exists(CNFfilePath))
                return "Не найден файл конфигурации проекта " + ProjectFolder;

            TextReader Rdr;
            string s;
            RasterLayer Layer;
            Rdr = new StreamReader(CNFfilePath, System.Text.Encoding.GetEncoding(1251)); // открытие файла конфигурации проекта
            s = "";
            string myRegime = "";

            try
            {
                // устанавливаем значения по умолчанию
                this.CoordDef = new CoordPar(PRJ);

                resStr = sRdr.ReadDoubleValue(Rdr, "minScale", ref v, false);
                if (resStr != "")
                    return resStr;
                if (v <= 0)
                    return "ошибка в значении параметра minScale";
                this.MinScale = 1.0 / v;
                resStr = sRdr.ReadDoubleValue(Rdr, "maxScale", ref v, false);
                if (resStr != "")
                    return resStr;
                if (v <= 0)
                    return "ошибка в значении параметра maxScale";
                this.MaxScale = 1.0 / v;
                if (this.MaxScale < this.MinScale)
                    return "ошибка в соотношениии параметров minScale и maxScale";
                resStr = sRdr.ReadDoubleValue(Rdr, "Scale", ref v, true);
                if (resStr == "*")
                    this.Scale = -1;
                else
                {
                    if (resStr != "")
                        return resStr;
                    if (v <= 0)
                        return "ошибка в значении параметра Scale";
                    this.Scale = System.Math.Min(this.MaxScale, System.Math.Max(1.0 / v, this.MinScale));
                }

                this.PanelPos = new PointD(0, 0);
                resStr = sRdr.ReadPointDValue(Rdr, "PanelPos", this.PanelPos);
                if (resStr == "*")
                    this.PanelPos = null;
                else
                if (resStr != "")
                    return resStr;



                this.StyleName = "";
                resStr = sRdr.Read_Name_Value(Rdr, ref s, ref this.StyleName, "Style", true, true);
                if (resStr != "")
                    return resStr;
                resStr = sRdr.ReadIntValue(Rdr, "StyleZoomFactor", ref this.StyleZoomFactor, false);
                if (resStr != "")
                    return resStr;
                if (this.StyleZoomFactor < 1 | this.StyleZoomFactor > 4)
                    return "ошибка в значении параметра StyleZoomFactor";

                string s1 = "";
                resStr = sRdr.Read_Name_Value(Rdr, ref s, ref s1, "DrawScaleRulerValue", true, true);
                if (resStr != "")
                    return resStr;
                if (s1.ToUpper() == "Y")
                    this.FlagDrawScaleRuler = true;
                else
                    this.FlagDrawScaleRuler = false;
                resStr = sRdr.ReadIntValue(Rdr, "SelSize", ref n, true);
                if (resStr == "*")
                    this.SelRectSize = SelRectSizeType.Middle;
                else
                {
                    if (resStr != "")
                        return resStr;
                    if ((n < 0 | n > 2))
                        resStr = "ошибка в значении параметра SelSize";
                    else
                        this.SelRectSize = (SelRectSizeType)n;
                }

                // режимы объектов
                n = 0;
                resStr = sRdr.ReadIntValue(Rdr, "UserSelectedCodes", ref n, true);
                if (resStr == "*")
                {
                }
                else
                {
                    if (resStr != "")
                        return resStr;
                    this.UserObjectsSelectedCodes = n;
                }

                resStr = sRdr.ReadIntValue(Rdr, "RoutesSelectedCodes", ref n, true);
                if (resStr == "*")
                {
                }
                else
                {
                    if (resStr != "")
                        return resStr;
                    this.RoutesSelectedCodes = n;
                }

                resStr = sRdr.ReadIntValue(Rdr, "ObsSelectedCodes", ref n, true);
                if (resStr == "*")
                {
                }
                else
                {
                    if (resStr != "")
                        return resStr;
                    this.ObsPointsSelectedCodes = n;
                }

                this.sActiveRouteGUID = "";
                resStr = sRdr.Read_Name_Value(Rdr, ref s, ref this.sActiveRouteGUID, "ActiveRouteGUID", true, true);
                if (resStr != "")
                    return resStr;

                // читаем описания растровых слоев
                this.layers = new List<RasterDef>();
                Layer = new RasterLayer();
                resStr = ReadRasterDef(Rdr, Layer);
                while (resStr != null && resStr == "")
                {
                    this.layers.Add(new RasterLayer(Layer.Name, Layer.Transparency, Layer.Show, Layer.FileRelPath, ""));
                    resStr = ReadRasterDef(Rdr, Layer);
                }
                if (resStr == null)
                    resStr = "";

                return resStr;
            }
            finally
            {
                Rdr.Close();
            }
        }

        string ReadRasterDef(TextReader Rdr, RasterLayer RasterLayerDef)
        {
            string s = "";
            s = Rdr.ReadLine();
            while (s != null && Strings.Trim(s) == "")
                s = Rdr.ReadLine();
            if (s == null)
                return null;
            string[] masStr = Strings.Split(s, "|", -1, CompareMethod.Binary);
            if (masStr.Count() != 3)
                return "Ошибка формата (|)";
            RasterLayerDef.Name = Strings.Trim(masStr[0]);
            if (RasterLayerDef.Name == "")
                return "Пустое поле имени растрового слоя";
            string sTransparency = Strings.Trim(masStr[1]);
            if (sTransparency == "")
                return "Пустое поле коэффициента транспарентности растрового слоя";
            sTransparency = sTransparency.Replace(".", ",");
            try
            {
                RasterLayerDef.Transparency = Conversions.ToSingle(sTransparency);
            }
            catch (Exception ex)
            {
                return ("Ошибка в формате коэффициента транспарентности растрового слоя");
            }
            if (RasterLayerDef.Transparency < 0 | RasterLayerDef.Transparency > 1)
                return "Ошибка в значении коэффициента транспарентности растрового слоя";
            if (RasterLayerDef.Transparency == 0)
                RasterLayerDef.Show = false;
            else
                RasterLayerDef.Show = true;
            RasterLayerDef.FileRelPath = Strings.Trim(masStr[2]);
            if (RasterLayerDef.FileRelPath == "")
                return "Пустое поле пути файла растрового слоя";
            return "";
        }


        string PutCNF()
        {
            string CNFfilePath = this.ProjectFolder + "\\CNF.txt";
            TextWriter Wrt;
            string s;
            RasterLayer Layer;

            int n;

            if (File.Exists(CNFfilePath))
                File.Delete(CNFfilePath);
            Wrt = new StreamWriter(CNFfilePath, false, System.Text.Encoding.GetEncoding(1251));  // создание файла конфигурации проекта

            Wrt.WriteLine("minScale=" + Strings.Trim(Conversion.Str(1.0 / this.MinScale)));
            Wrt.WriteLine("maxScale=" + Strings.Trim(Conversion.Str(1.0 / this.MaxScale)));
            if (Scale > 0)
                Wrt.WriteLine("Scale=" + Strings.Trim(Conversion.Str(1.0 / this.Scale)));
            else
                Wrt.WriteLine("Scale= *");
            if (this.PanelPos != null)
                Wrt.WriteLine("PanelPos=" + Strings.Trim(Conversion.Str(this.PanelPos.x)) + ":" + Strings.Trim(Conversion.Str(this.PanelPos.y)));
            else
                Wrt.WriteLine("PanelPos= *");
            Wrt.WriteLine("Style=" + this.StyleName);
            Wrt.WriteLine("StyleZoomFactor=" + Strings.Trim(Conversion.Str(this.StyleZoomFactor)));

            if (FlagDrawScaleRuler)
                s = "Y";
            else s = "N";
            Wrt.WriteLine("DrawScaleRulerValue=" + s);
            n = (int)SelRectSize;
            Wrt.WriteLine("SelSize=" + Strings.Trim(Conversion.Str(n)));
            Wrt.WriteLine("UserSelectedCodes=" + Strings.Trim(Conversion.Str(UserObjectsSelectedCodes)));
            Wrt.WriteLine("RoutesSelectedCodes=" + Strings.Trim(Conversion.Str(RoutesSelectedCodes)));
            Wrt.WriteLine("ObsSelectedCodes=" + Strings.Trim(Conversion.Str(ObsPointsSelectedCodes)));
            if (this.ActiveRouteIndx >= 0)
                s = Routes[ActiveRouteIndx].Id.ToString();
            else
                s = "*";
            Wrt.WriteLine("ActiveRouteGUID=" + Strings.Trim(s));
            for (int i = 0; i <= layers.Count - 1; i++)
            {
                if (layers[i] is RasterGroup)
                {
                    RasterGroup gr = (RasterGroup)layers[i];
                    for (int j = 0, loopTo = gr.Layers.Count - 1; j <= loopTo; j++)
                        Wrt.WriteLine(gr.Layers[j].Name + "|" + Strings.Trim(Conversion.Str(gr.Layers[j].Transparency)) + "|" + gr.Layers[j].FileRelPath);
                }
                else
                {
                    Layer = (RasterLayer)layers[i];
                    Wrt.WriteLine(Layer.Name + "|" + Strings.Trim(Conversion.Str(Layer.Transparency)) + "|" + Layer.FileRelPath);
                }
            }

            Wrt.Close();
            return "";
        }

        string GetConfig()
        {
            string resStr, sTmp;
            System.Xml.Linq.XDocument xdoc;

            resStr = "";
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            readerSettings.IgnoreWhitespace = true;
            using (XmlReader reader = XmlReader.Create(ProjectFolder + "\\config.xml", readerSettings))
                xdoc = System.Xml.Linq.XDocument.Load(reader);

            // чтение параметров
            System.Xml.Linq.XElement rootNode = xdoc.Root, pNode, NodeEnum, grNode;
            pNode = null;

            // состояние базы данных
            bool NotSpecified;

            NotSpecified = false;
            resStr = xmlReadIntOrUndef(ref dbAccordStatus, ref NotSpecified, rootNode, "dbAccordStatus");
            if (resStr != "")
                return resStr;
            if (NotSpecified)
                dbAccordStatus = 2; // проект перед формирвоанием config.xml уже использовался, значит база данных заведомо соответствует типу routes2.sqlite
            else if (dbAccordStatus < 0 | dbAccordStatus > 2)
                return "dbAccordStatus - недопустимое значенние";

            // читаем показ точек //
            List<SelectObjCode> cSod = new List<SelectObjCode> { SelectObjCode.Point, SelectObjCode.Line, SelectObjCode.Polygon };
            List<string> sSod = new List<string> { "point", "line", "polygon" };
            UserObjectsSelectedCodes = 0;
            resStr = xmlReadSelectedCodes(ref UserObjectsSelectedCodes, rootNode, "userObjectVisibility", cSod, sSod);
            if (resStr != "")
                return resStr;

            cSod = new List<SelectObjCode>
            {
            SelectObjCode.Line,
            SelectObjCode.ObsPoint,
            SelectObjCode.IntervalPoint,
            SelectObjCode.SamplePoint,
            SelectObjCode.PhotoPoint,
            SelectObjCode.TaskPoint,
            SelectObjCode.VertexPoint,
            SelectObjCode.IdObg,
            SelectObjCode.IdInt
            };
            sSod = new List<string> { "routeLine", "obsPoint", "intPoint", "samplePoint", "photoPoint", "taskPoint", "vertexPoint", "idObj", "idInt" };
            RoutesSelectedCodes = 0;
            resStr = xmlReadSelectedCodes(ref RoutesSelectedCodes, rootNode, "onRouteObjectVisibility", cSod, sSod);
            if (resStr != "")
                return resStr;

            cSod = new List<SelectObjCode> { SelectObjCode.Sample2RouteLine, SelectObjCode.Photo2RouteLine };
            sSod = new List<string> { "samplePoint", "photoPoint" };
            resStr = xmlReadSelectedCodes(ref RoutesSelectedCodes, rootNode, "points2routeLine", cSod, sSod);
            if (resStr != "")
                return resStr;

            cSod = new List<SelectObjCode> { SelectObjCode.ObsPoint, SelectObjCode.PhotoPoint, SelectObjCode.TaskPoint, SelectObjCode.IdObg };
            sSod = new List<string> { "obsPoint", "photoPoint", "taskPoint", "idObj" };
            ObsPointsSelectedCodes = 0;
            resStr = xmlReadSelectedCodes(ref ObsPointsSelectedCodes, rootNode, "offRouteObjectVisibility", cSod, sSod);
            if (resStr != "")
                return resStr;

            // текущий маршрут // 
            pNode = GetElByName(rootNode, "currentRoute");
            if (pNode == null)
                sActiveRouteGUID = "*";
            else
            {
                sActiveRouteGUID = xmlReadString(pNode, "guid");
                if (sActiveRouteGUID == "")
                    sActiveRouteGUID = "*";
            }

            // масштабы показа по умолчанию
            resStr = xmlReadDbl(ref MinScale, rootNode, "cnfMinScale");
            if (resStr != "")
                return resStr;
            if (this.MinScale <= 0.0)
                return "cnfMinScale - недопустимое значение";
            this.MinScale = 1.0 / this.MinScale;
            resStr = xmlReadDbl(ref MaxScale, rootNode, "cnfMaxScale");
            if (resStr != "")
                return resStr;
            if (this.MaxScale <= 0.0)
                return "cnfMaxScale - недопустимое значение";
            this.MaxScale = 1.0 / this.MaxScale;
            if (MaxScale < MinScale)
                return "Oшибка в соотношениии параметров cnfMminScale и cnfMaxScale";
            resStr = xmlReadDbl(ref Scale, rootNode, "cnfScale");
            if (resStr != "")
                return resStr;
            if (Scale == 0)
                return "cnfScale - недопустимое значение";
            if (Scale > 0)
            {
                Scale = 1.0 / this.Scale;
                Scale = System.Math.Min(MaxScale, System.Math.Max(this.Scale, MinScale));
            }
            else
                Scale = -1;

            // центр обзора
            pNode = GetElByName(rootNode, "panelPos");
            if (pNode == null)
                this.PanelPos = null;
            else
            {
                PanelPos = new PointD(0.0, 0.0);
                resStr = xmlReadDbl(ref this.PanelPos.x, pNode, "x");
                if (resStr != "")
                    return "panelPos." + resStr;
                resStr = xmlReadDbl(ref this.PanelPos.y, pNode, "y");
                if (resStr != "")
                    return "panelPos." + resStr;
            }

            // проекция //
            sTmp = xmlReadString(rootNode, "projection");
            if (sTmp == "")
                return "projection - не задана";
            GeoWKT PRJ = new GeoWKT(sTmp);
            if (PRJ.wktWithErrors)
            {
                PRJ = null;
                return "projection - ошибки в задании проекции";
            }
            if (PRJ.wktType != GeoWKT.PRJType.Projected || PRJ.DefineProj4Def() == "")
            {
                PRJ = null;
                return "projection - задана недопустимая проекция";
            }
            CoordDef = new CoordPar(PRJ);

            // растровые слои //
            this.layers = new List<RasterDef>();
            pNode = GetElByName(rootNode, "layers");
            if (pNode != null)
            {
                string sTmpName;
                float tmpFloat;
                int tmpInt;
                bool tmpBool;
                string tmpFilename, tmpComment;

                foreach (var NodeLayerDef in pNode.Elements())
                {
                    // обработка слоя // 
                    if (NodeLayerDef.Name.LocalName == "rasterLayer")
                    {
                        // имя
                        sTmpName = xmlReadString(NodeLayerDef, "name");
                        if (sTmpName == "")
                            return "layers.rasterLayer.name - не задано";

                        // имя файла
                        tmpFilename = xmlReadString(NodeLayerDef, "filename");
                        if (tmpFilename == "")
                            return "layers.rasterLayer.filename - не задано";

                        // прозр
                        tmpInt = 0;
                        resStr = xmlReadInt(ref tmpInt, NodeLayerDef, "alpha");
                        if (resStr != "")
                            return "layers.rasterLayer." + resStr;
                        if (tmpInt < 0 | tmpInt > 255)
                            return "layers.rasterLayer.alpha - неверное значение";

                        // показ
                        tmpBool = false;
                        resStr = xmlReadBool(ref tmpBool, NodeLayerDef, "show");
                        if (resStr != "")
                            return "layers.rasterLayer." + resStr;

                        tmpFloat = (float)(tmpInt / 255.0);

                        // комментарий
                        tmpComment = xmlReadString(NodeLayerDef, "comment");

                        // добавляем слой
                        layers.Add(new RasterLayer(sTmpName, tmpFloat, tmpBool, tmpFilename, tmpComment));
                    }

                    // обработка группы // 
                    else if (NodeLayerDef.Name.LocalName == "rasterGroup")
                    {
                        // имя
                        sTmpName = xmlReadString(NodeLayerDef, "name");
                        if (sTmpName == "")
                            return "layers.rasterGroupr.name - не задано";

                        // прозр
                        tmpInt = 0;
                        resStr = xmlReadInt(ref tmpInt, NodeLayerDef, "alpha");
                        if (resStr != "")
                            return "layers.rasterGroup." + resStr;
                        if (tmpInt < 0 | tmpInt > 255)
                            return "layers.rasterGroup.alpha - неверное значение";

                        // показ
                        tmpBool = false;
                        resStr = xmlReadBool(ref tmpBool, NodeLayerDef, "show");
                        if (resStr != "")
                            return "layers.rasterGroup." + resStr;

                        tmpFloat = (float)(tmpInt / 255.0);

                        // комментарий
                        tmpComment = xmlReadString(NodeLayerDef, "comment");

                        // создаем группу слоев
                        RasterGroup newRasterGroup = new RasterGroup(sTmpName, tmpFloat, tmpBool, tmpComment);

                        // читаем слои группы
                        NodeEnum = GetElByName(NodeLayerDef, "grList");
                        if (NodeEnum != null)
                        {
                            foreach (var NodeRasterLayerDef in NodeEnum.Elements())
                            {
                                // имя
                                sTmpName = xmlReadString(NodeRasterLayerDef, "name");
                                if (sTmpName == "")
                                    return "layers.Group.rasterLayer.name - не задано";

                                // имя файла
                                tmpFilename = xmlReadString(NodeRasterLayerDef, "filename");
                                if (tmpFilename == "")
                                    return "layers.Group.rasterLayer.filename - не задано";

                                // прозр
                                tmpInt = 0;
                                resStr = xmlReadInt(ref tmpInt, NodeRasterLayerDef, "alpha");
                                if (resStr != "")
                                    return "layers.Group.rasterLayer." + resStr;
                                if (tmpInt < 0 | tmpInt > 255)
                                    return "layers.Group.rasterLayer.alpha - неверное значение";

                                // показ
                                tmpBool = false;
                                resStr = xmlReadBool(ref tmpBool, NodeRasterLayerDef, "show");
                                if (resStr != "")
                                    return "layers.Group.rasterLayer." + resStr;

                                tmpFloat = (float)(tmpInt / 255.0);

                                // комментарий
                                tmpComment = xmlReadString(NodeRasterLayerDef, "comment");

                                // добавляем слой в группу
                                newRasterGroup.Layers.Add(new RasterLayer(sTmpName, tmpFloat, tmpBool, tmpFilename, tmpComment));
                            }
                        }

                        // добавляем группы в список слоев
                        layers.Add(newRasterGroup);
                    }
                    else
                        return "layers.Element - Не соответствующий тип";
                }
            }

            // уровни растров //
            workLayers = new RasterWorkSpace(layers);
            pNode = GetElByName(rootNode, "workspace");
            if (pNode == null)
            {
                for (int i = 0; i <= layers.Count - 1; i++)
                    workLayers.Add(layers[i], -1); // в конец списка, поэтому индекс -1
            }
            else
            {
                string workElName;
                float tmpFloat;
                int tmpInt;
                bool tmpBool;

                foreach (var NodeWorkLayerDef in pNode.Elements())
                {
                    // обработка уровня // 
                    if (NodeWorkLayerDef.Name.LocalName == "workEl")
                    {
                        // имя
                        workElName = xmlReadString(NodeWorkLayerDef, "name");
                        if (workElName == "")
                            return "workspace.workEl.name - не задано";

                        // прозр
                        tmpInt = 0;
                        resStr = xmlReadInt(ref tmpInt, NodeWorkLayerDef, "alpha");
                        if (resStr != "")
                            return "workspace.workEl." + resStr;
                        if (tmpInt < 0 | tmpInt > 255)
                            return "workspace.workEl.alpha - неверное значение";

                        // показ
                        tmpBool = false;
                        resStr = xmlReadBool(ref tmpBool, NodeWorkLayerDef, "show");
                        if (resStr != "")
                            return "workspace.workEl." + resStr;

                        tmpFloat = (float)(tmpInt / 255.0);

                        if (!workLayers.Add(workElName, tmpFloat, tmpBool, -1)) // в конец списка, поэтому индекс -1
                            return "workspace.workEl - " + workLayers.ErrTxt;
                    }
                    else
                        return "workspace.Element - Не соответствующий тип";
                }
            }


            // стиль //
            pNode = GetElByName(rootNode, "style");
            if (pNode == null)
            {
                return "style - не задано";
            }

            StyleName = xmlReadString(pNode, "name");
            if (this.StyleName == "")
                return "style.name - не задано";
            resStr = xmlReadInt(ref this.StyleZoomFactor, pNode, "zoom");
            if (resStr != "")
                return "style." + resStr;
            if (this.StyleZoomFactor < 1 | this.StyleZoomFactor > 4)
                return "style.zoom - неверное значение";

            resStr = xmlReadInt(ref this.StyleVectorColor, pNode, "vectorColor");
            if (resStr != "")
                return "style." + resStr;
            resStr = xmlReadInt(ref this.StyleUserObjColor, pNode, "userObjColor");
            if (resStr != "")
                return "style." + resStr;
            resStr = xmlReadInt(ref this.StyleUserPolyColor, pNode, "userPolyColor");
            if (resStr != "")
                return "style." + resStr;
            resStr = xmlReadBool(ref this.StyleviewPointsOnlyOnCurrentRoute, pNode, "viewPointsOnlyOnCurrentRoute");
            if (resStr != "")
                return "style." + resStr;

            // размер выделения
            int tmpSize = 0;
            resStr = xmlReadInt(ref tmpSize, rootNode, "selSize");
            if (resStr != "")
                return resStr;
            switch (tmpSize)
            {
                case 1:
                    this.SelRectSize = SelRectSizeType.Small;
                    break;
                case 2:
                    this.SelRectSize = SelRectSizeType.Middle;
                    break;
                default:
                    this.SelRectSize = SelRectSizeType.Large;
                    break;
            }

            // вспомогательные элементы //
            NotSpecified = false;
            resStr = xmlReadBoolOrUndef(ref this.FlagDrawScaleRuler, ref NotSpecified, rootNode, "flagDrawScaleRuler");
            if (resStr != "")
                return resStr;
            if (NotSpecified)
                this.FlagDrawScaleRuler = true;

            NotSpecified = false;
            resStr = xmlReadBoolOrUndef(ref this.FlagScaleRulerVisibility, ref NotSpecified, rootNode, "scaleRulerVisibility");
            if (resStr != "")
                return resStr;
            if (NotSpecified)
                this.FlagScaleRulerVisibility = true;

            NotSpecified = false;
            resStr = xmlReadBoolOrUndef(ref this.FlagShowCompass, ref NotSpecified, rootNode, "showCompass");
            if (resStr != "")
                return resStr;
            if (NotSpecified)
                this.FlagShowCompass = true;

            NotSpecified = false;
            resStr = xmlReadDblOrUndef(ref this.MagneticDeclInDegrees, ref NotSpecified, rootNode, "magneticDeclInDegrees");
            if (resStr != "")
                return resStr;
            if (NotSpecified)
                MagneticDeclInDegrees = 0;

            // область пользователя //
            var extY = 0.0;
            var extWidth = 0.0;
            var extX = 0.0;
            var extHeight = 0.0;
            pNode = GetElByName(rootNode, "userExtent");
            if (pNode != null)
            {
                resStr = xmlReadDbl(ref extX, pNode, "x");
                if (resStr != "")
                    return "userExtent." + resStr;
                resStr = xmlReadDbl(ref extY, pNode, "y");
                if (resStr != "")
                    return "userExtent." + resStr;
                resStr = xmlReadDbl(ref extWidth, pNode, "width");
                if (resStr != "")
                    return "userExtent." + resStr;
                resStr = xmlReadDbl(ref extHeight, pNode, "height");
                if (resStr != "")
                    return "userExtent." + resStr;
            }

            this.UserExtent_GR = new rRectangleD(extX, extY, extWidth, extHeight);
            this.UserExtent_XY = GRrect2XYrect(UserExtent_GR);

            return "";
        }

        void PutConfig()
        {
 

            int tmpVal;
            bool vectorPointVisibility;
            bool vectorPolyVisibility;
            bool tmpLineVisibility;
            bool tmpObsPointVisibility;
            bool tmpIntPointVisibility;
            bool tmpSamplePointVisibility;
            bool tmpPhotoPointVisibility;
            bool tmpTaskPointVisibility;
            bool tmpVertexPointVisibility;
            bool tmpIdObjVisibility;
            bool tmpIdIntVisibility;
            bool tmpSample2RouteLineVisibility;
            bool tmpPhoto2RouteLineVisibility;

            XNamespace sp = "";

            // раздел "userObjectVisibility"
            XName userObjectVisibilityElem = sp + "userObjectVisibility";
            XName lineVisibilityElem = sp + "line";
            XName pointVisibilityElem = sp + "point";
            XName polyVisibilityElem = sp + "polygon";

            // раздел userExtent
            XName userExtent = sp + "userExtent";
            XName userExtentHeight = sp + "height";
            XName userExtentWidth = sp + "width";
            XName userExtentX = sp + "x";
            XName userExtentY = sp + "y";

            // раздел style
            XName styleElem = sp + "style";
            XName styleName = sp + "name";
            XName styleUserObjColor = sp + "userObjColor";
            XName styleUserPolyColor = sp + "userPolyColor";
            XName styleVectorColor = sp + "vectorColor";
            XName styleViewPointsOnlyOnCurrentRoute = sp + "viewPointsOnlyOnCurrentRoute";
            XName styleZoomFactor = sp + "zoom";

            // растровые слои
            XName layersElem = sp + "layers";

            // уровни рабочего пространства
            XName workSpaceElem = sp + "workspace";


            // координатная сиетма
            XName projectionSystemElem = sp + "projection";

            // раздел offRouteObjectVisibility
            XName offRouteObjVisibilityElem = sp + "offRouteObjectVisibility";
            XName obsPointVisibility = sp + "obsPoint";
            XName photoPointVisability = sp + "photoPoint";
            XName taskPointVisability = sp + "taskPoint";
            XName idObjPointVisibility = sp + "idObj";

            // раздел onRouteObjectVisibility
            XName onRouteObjVisibilityElem = sp + "onRouteObjectVisibility";
            XName intPointVisibility = sp + "intPoint";
            XName routeLineVisibility = sp + "routeLine";
            XName samplePointVisibility = sp + "samplePoint";
            XName vertexPointVisibility = sp + "vertexPoint";
            XName idIntPointVisibility = sp + "idInt";

            // раздел points2routeLine
            XName pointsToRouteLine = sp + "points2routeLine";

            // параметры отображения "по умолчанию"
            XName magneticDeclInDegrees = sp + "magneticDeclInDegrees";
            XName cnfMaxScale = sp + "cnfMaxScale";
            XName cnfMinScale = sp + "cnfMinScale";
            XName cnfScale = sp + "cnfScale";
            XName showCompass = sp + "showCompass";
            XName selSize = sp + "selSize";
            XName scaleRulerVisibility = sp + "scaleRulerVisibility";
            XName flagDrawScaleRuler = sp + "flagDrawScaleRuler";


            XDocument newCfg = new XDocument(
new XDeclaration("1.0", "utf-8", null),
new XElement(sp + "projectConfig",
   new XElement("dbAccordStatus", "0"),
   new XElement(userObjectVisibilityElem,
   new XElement(lineVisibilityElem, true),
   new XElement(pointVisibilityElem, true),
   new XElement(polyVisibilityElem, true)
   ),
new XElement(userExtent,
new XElement(userExtentHeight, "0.0"),
new XElement(userExtentWidth, "0.0"),
new XElement(userExtentX, "0.0"),
new XElement(userExtentY, "0.0")
),
new XElement(styleElem,
 new XElement(styleName, "blue"),
  new XElement(styleUserObjColor, "-15906911"),
  new XElement(styleUserPolyColor, "-2135171333"),
  new XElement(styleVectorColor, "-16777216"),
  new XElement(styleViewPointsOnlyOnCurrentRoute, "false"),
  new XElement(styleZoomFactor, "1")
  ),
new XElement(layersElem, ""),
new XElement(workSpaceElem, ""),
  new XElement(projectionSystemElem, @"PROJCS[""Pulkovo_1942_30"",GEOGCS[""GCS_Pulkovo_1942"",DATUM[""D_Pulkovo_1942"",SPHEROID[""Krasovsky_1940"",6378245.0,298.3]],PRIMEM[""Greenwich"",0.0],UNIT[""Degree"",0.0174532925199433]],PROJECTION[""Gauss_Kruger""],PARAMETER[""False_Easting"",500000],PARAMETER[""False_Northing"",0],PARAMETER[""Central_Meridian"",30],PARAMETER[""Scale_Factor"",1.0],PARAMETER[""Latitude_Of_Origin"",0.0],UNIT[""Meter"",1.0]]"),
  new XElement(offRouteObjVisibilityElem,
   new XElement(obsPointVisibility, true),
   new XElement(photoPointVisability, true),
   new XElement(taskPointVisability, true),
   new XElement(idObjPointVisibility, true)
  ),
  new XElement(onRouteObjVisibilityElem,
    new XElement(intPointVisibility, true),
   new XElement(obsPointVisibility, true),
   new XElement(photoPointVisability, true),
   new XElement(routeLineVisibility, true),
   new XElement(samplePointVisibility, true),
   new XElement(taskPointVisability, true),
   new XElement(vertexPointVisibility, true),
   new XElement(idObjPointVisibility, true),
   new XElement(idIntPointVisibility, true)
  ),
  new XElement(pointsToRouteLine,
   new XElement(photoPointVisability, false),
   new XElement(samplePointVisibility, true)
  ),
  new XElement(magneticDeclInDegrees, "0.0"),
  new XElement(cnfMaxScale, "316.468279057457"),
  new XElement(cnfMinScale, "2000000.0"),
  new XElement(cnfScale, "1718.018594180638"),
  new XElement(showCompass, "false"),
  new XElement(selSize, "1"),
  new XElement(scaleRulerVisibility, "false"),
  new XElement(flagDrawScaleRuler, "true")
  )
);

            XElement rootNode = newCfg.Root, ParsNode, wrkNode;

            // состояние базы данных
            xmlSetValue(rootNode.Elements("dbAccordStatus"), Strings.Trim(Conversion.Str(this.dbAccordStatus)));


            // видимость точек
            tmpLineVisibility = (this.UserObjectsSelectedCodes & (int)SelectObjCode.Line) != 0;
            vectorPointVisibility = (this.UserObjectsSelectedCodes & (int)SelectObjCode.Point) != 0;
            vectorPolyVisibility = (this.UserObjectsSelectedCodes & (int)SelectObjCode.Polygon) != 0;
            ParsNode = rootNode.Element(userObjectVisibilityElem);
            xmlSetValue(ParsNode.Elements(lineVisibilityElem), xmlBool2String(tmpLineVisibility));
            xmlSetValue(ParsNode.Elements(pointVisibilityElem), xmlBool2String(vectorPointVisibility));
            xmlSetValue(ParsNode.Elements(polyVisibilityElem), xmlBool2String(vectorPolyVisibility));
            tmpIntPointVisibility = (this.RoutesSelectedCodes & (int)SelectObjCode.IntervalPoint) != 0;
            tmpObsPointVisibility = (this.RoutesSelectedCodes & (int)SelectObjCode.ObsPoint) != 0;
            tmpLineVisibility = (this.RoutesSelectedCodes & (int)SelectObjCode.Line) != 0;
            tmpSamplePointVisibility = (this.RoutesSelectedCodes & (int)SelectObjCode.SamplePoint) != 0;
            tmpPhotoPointVisibility = (this.RoutesSelectedCodes & (int)SelectObjCode.PhotoPoint) != 0;
            tmpTaskPointVisibility = (this.RoutesSelectedCodes & (int)SelectObjCode.TaskPoint) != 0;
            tmpVertexPointVisibility = (this.RoutesSelectedCodes & (int)SelectObjCode.VertexPoint) != 0;
            tmpIdObjVisibility = (this.RoutesSelectedCodes & (int)SelectObjCode.IdObg) != 0;
            tmpIdIntVisibility = (this.RoutesSelectedCodes & (int)SelectObjCode.IdInt) != 0;
            ParsNode = rootNode.Element(onRouteObjVisibilityElem);
            xmlSetValue(ParsNode.Elements(routeLineVisibility), xmlBool2String(tmpLineVisibility));
            xmlSetValue(ParsNode.Elements(obsPointVisibility), xmlBool2String(tmpObsPointVisibility));
            xmlSetValue(ParsNode.Elements(intPointVisibility), xmlBool2String(tmpIntPointVisibility));
            xmlSetValue(ParsNode.Elements(samplePointVisibility), xmlBool2String(tmpSamplePointVisibility));
            xmlSetValue(ParsNode.Elements(photoPointVisability), xmlBool2String(tmpPhotoPointVisibility));
            xmlSetValue(ParsNode.Elements(taskPointVisability), xmlBool2String(tmpTaskPointVisibility));
            xmlSetValue(ParsNode.Elements(vertexPointVisibility), xmlBool2String(tmpVertexPointVisibility));
            xmlSetValue(ParsNode.Elements(idObjPointVisibility), xmlBool2String(tmpIdObjVisibility));
            xmlSetValue(ParsNode.Elements(idIntPointVisibility), xmlBool2String(tmpIdIntVisibility));
            tmpSample2RouteLineVisibility = (this.RoutesSelectedCodes & (int)SelectObjCode.Sample2RouteLine) != 0;
            tmpPhoto2RouteLineVisibility = (this.RoutesSelectedCodes & (int)SelectObjCode.Photo2RouteLine) != 0;
            ParsNode = rootNode.Element(pointsToRouteLine);
            xmlSetValue(ParsNode.Elements(photoPointVisability), xmlBool2String(tmpPhoto2RouteLineVisibility));
            xmlSetValue(ParsNode.Elements(samplePointVisibility), xmlBool2String(tmpSample2RouteLineVisibility));
            tmpObsPointVisibility = (this.ObsPointsSelectedCodes & (int)SelectObjCode.ObsPoint) != 0;
            tmpPhotoPointVisibility = (this.ObsPointsSelectedCodes & (int)SelectObjCode.PhotoPoint) != 0;
            tmpTaskPointVisibility = (this.ObsPointsSelectedCodes & (int)SelectObjCode.TaskPoint) != 0;
            tmpIdObjVisibility = (this.ObsPointsSelectedCodes & (int)SelectObjCode.IdObg) != 0;
            ParsNode = rootNode.Element(offRouteObjVisibilityElem);
            xmlSetValue(ParsNode.Elements(obsPointVisibility), xmlBool2String(tmpObsPointVisibility));
            xmlSetValue(ParsNode.Elements(photoPointVisability), xmlBool2String(tmpPhotoPointVisibility));
            xmlSetValue(ParsNode.Elements(taskPointVisability), xmlBool2String(tmpTaskPointVisibility));
            xmlSetValue(ParsNode.Elements(idObjPointVisibility), xmlBool2String(tmpIdObjVisibility));

            // текущий маршрут
            if (this.ActiveRouteIndx >= 0)
            {
                this.sActiveRouteGUID = Routes[ActiveRouteIndx].Id.ToString();
                bool isEmpty = (Routes[ActiveRouteIndx].ObsPointRef.Count == 0);
                rootNode.Add(xmlCurrentRouteDef(sActiveRouteGUID, isEmpty));
            }

            // масштаба показа по умолчанию
            xmlSetValue(rootNode.Elements(cnfMinScale), Strings.Trim(Conversion.Str(1.0 / this.MinScale)));
            xmlSetValue(rootNode.Elements(cnfMaxScale), Strings.Trim(Conversion.Str(1.0 / this.MaxScale)));
            xmlSetValue(rootNode.Elements(cnfScale), Strings.Trim(Conversion.Str(1.0 / this.Scale)));

            if (this.PanelPos != null)
                rootNode.Add(xmlPanelPosDef(this.PanelPos));

            // прекция
            if (CoordDef != null)
                xmlSetValue(rootNode.Elements(projectionSystemElem), CoordDef.PRJ.WKTString);

            // растровые слои
            for (int i = 0, loopTo = layers.Count - 1; i <= loopTo; i++)
            {
                if (layers[i] is RasterLayer)
                    rootNode.Element(layersElem).Add(xmlLayerDef((RasterLayer)layers[i]));
                else if (layers[i] is RasterGroup)
                    rootNode.Element(layersElem).Add(xmlGroupDef((RasterGroup)layers[i]));
            }

            // уровни рабочего пространства
            for (int i = 0, loopTo1 = workLayers.WorkLayers.Count - 1; i <= loopTo1; i++)
                rootNode.Element(workSpaceElem).Add(xmlWorkLayerDef(workLayers.WorkLayers[i]));

            // стиль  
            wrkNode = rootNode.Element(styleElem);
            wrkNode.Element(styleName).Value = this.StyleName;
            wrkNode.Element(styleUserObjColor).Value = Strings.Trim(Conversion.Str(this.StyleUserObjColor));
            wrkNode.Element(styleUserPolyColor).Value = Strings.Trim(Conversion.Str(this.StyleUserPolyColor));
            wrkNode.Element(styleVectorColor).Value = Strings.Trim(Conversion.Str(this.StyleVectorColor));
            if (this.StyleviewPointsOnlyOnCurrentRoute)
                wrkNode.Element(styleViewPointsOnlyOnCurrentRoute).Value = "true";
            else
                wrkNode.Element(styleViewPointsOnlyOnCurrentRoute).Value = "false";
            wrkNode.Element(styleZoomFactor).Value = Strings.Trim(Conversion.Str(this.StyleZoomFactor));

            // размер выделения
            switch (SelRectSize)
            {
                case SelRectSizeType.Small:
                    tmpVal = 1;
                    break;
                case SelRectSizeType.Middle:
                    tmpVal = 2;
                    break;
                default:
                    tmpVal = 3;
                    break;
            }
            rootNode.Element(selSize).Value = Strings.Trim(Conversion.Str(tmpVal));

            // вспомогательные элементы
            if (this.FlagDrawScaleRuler)
                rootNode.Element(flagDrawScaleRuler).Value = "true";
            else
                rootNode.Element(flagDrawScaleRuler).Value = "false";

            if (this.FlagScaleRulerVisibility)
                rootNode.Element(scaleRulerVisibility).Value = "true";
            else
                rootNode.Element(scaleRulerVisibility).Value = "false";

            if (this.FlagShowCompass)
                rootNode.Element(showCompass).Value = "true";
            else
                rootNode.Element(showCompass).Value = "false";

            rootNode.Element(magneticDeclInDegrees).Value = Strings.Trim(Conversion.Str(this.MagneticDeclInDegrees));

            // область пользователя //
            wrkNode = rootNode.Element(userExtent);
            wrkNode.Element(userExtentHeight).Value = Strings.Trim(Conversion.Str(this.UserExtent_GR.height));
            wrkNode.Element(userExtentWidth).Value = Strings.Trim(Conversion.Str(this.UserExtent_GR.width));
            wrkNode.Element(userExtentX).Value = Strings.Trim(Conversion.Str(this.UserExtent_GR.x));
            wrkNode.Element(userExtentY).Value = Strings.Trim(Conversion.Str(this.UserExtent_GR.y));

            // Файл конфигурации проекта //
            newCfg.Save(this.ProjectFolder + "\\config.xml");
        }

        string xmlReadSelectedCodes(ref int SelectedCodes, XElement root, string GroupName, List<SelectObjCode> Codes, List<string> CodesNames)
        {
            XElement Curenrnode;
            Curenrnode = GetElByName(root, GroupName);

            if (Curenrnode == null)
                return GroupName + " - не найден";

            bool notSpecified = false;
            for (int i = 0; i <= CodesNames.Count - 1; i++)
            {
                bool t = true;
                string st = xmlReadBoolOrUndef(ref t, ref notSpecified, Curenrnode, CodesNames[i]);
                if (st != "")
                    return GroupName + ": " + st;
                if (notSpecified == false)
                {
                    if (t)
                        SelectedCodes = SelectedCodes + (int)Codes[i]; // линии видны
                }
            }
            return "";
        }

        XElement GetElByName(XElement root, string Name)
        {
            return root.Element(Name);
        }

        void xmlSetValue(IEnumerable<XElement> elements, string value)
        {
            XElement firstElement = elements.FirstOrDefault();
            if (firstElement != null)
                firstElement.Value = value;
        }

        string xmlReadDbl(ref double Value, XElement root, string Name)
        {
            string str;

            bool NotSpecified = false;
            str = xmlReadDblOrUndef(ref Value, ref NotSpecified, root, Name);
            if (str != "")
                return str;
            if (NotSpecified)
                return Name + " - не задано";
            return "";
        }

        string xmlReadDblOrUndef(ref double Value, ref bool notSpecified, XElement root, string Name)
        {
            XElement ItemNode;
            ItemNode = GetElByName(root, Name);
            if (ItemNode != null)
            {
                notSpecified = false;
                string st = Strings.Trim(ItemNode.Value.Replace(".", ","));
                try
                {
                    Value = Conversions.ToDouble(st);
                }
                catch (Exception ex)
                {
                    return (Name + " - ошибка в формате числа");
                }
            }
            else
            {
                notSpecified = true;
                return "";
            }

            return "";
        }

        string xmlReadInt(ref int Value, XElement root, string Name)
        {
            string str;

            bool NotSpecified = false;
            str = xmlReadIntOrUndef(ref Value, ref NotSpecified, root, Name);
            if (str != "")
                return str;
            if (NotSpecified)
                return Name + " - не задано";
            return "";
        }

        string xmlReadIntOrUndef(ref int Value, ref bool notSpecified, XElement root, string Name)
        {
            XElement ItemNode;
            ItemNode = GetElByName(root, Name);
            if (ItemNode != null)
            {
                notSpecified = false;
                string st = Strings.Trim(ItemNode.Value);
                try
                {
                    Value = Conversions.ToInteger(st);
                }
                catch (Exception ex)
                {
                    return (Name + " - ошибка в формате числа");
                }
            }
            else
            {
                notSpecified = true;
                return "";
            }
            return "";
        }

        string xmlReadBool(ref bool Value, XElement root, string Name)
        {
            string resStr;

            bool NotSpecified = false;
            resStr = xmlReadBoolOrUndef(ref Value, ref NotSpecified, root, Name);
            if (resStr != "")
                return resStr;
            if (NotSpecified)
                return Name + " - не задано";
            return "";
        }

        string xmlReadBoolOrUndef(ref bool Value, ref bool notSpecified, XElement root, string Name)
        {
            XElement ItemNode;
            ItemNode = GetElByName(root, Name);
            if (ItemNode != null)
            {
                notSpecified = false;
                string st = Strings.Trim(ItemNode.Value);
                if (st == "true")
                    Value = true;
                else if (st == "false")
                    Value = false;
                else
                    return Name + "- ошибка в формате";
            }
            else
            {
                notSpecified = true;
                return "";
            }

            return "";
        }

        string xmlReadString(XElement root, string Name)
        {
            XElement ItemNode;
            ItemNode = GetElByName(root, Name);
            if (ItemNode != null)
                return Strings.Trim(ItemNode.Value);
            else
                return "";
        }

        string xmlBool2String(bool val)
        {
            if (val)
                return "true";
            else
                return "false";
        }

        XElement xmlWorkLayerDef(workRasterDef layer)
        {

            XNamespace sp = "";

            XName rasterLayerElem = sp + "workEl";
            XName nameElem = sp + "name";
            XName alphaElem = sp + "alpha";
            XName showElem = sp + "show";

            XElement toRet, ParsNode;
            int tmpVal;


            XElement newLayerDef =
      new XElement(rasterLayerElem,
      new XElement(nameElem, "Name"),
      new XElement(alphaElem, "255"),
      new XElement(showElem, "false"));

            ParsNode = newLayerDef;

            toRet = new XElement(ParsNode);
            xmlSetValue(toRet.Elements(nameElem), layer.BaseElRef.Name);
            tmpVal = (int)Math.Round(Math.Max(0f, Math.Min(255f, layer.Transparency * 255)));
            xmlSetValue(toRet.Elements(alphaElem), Strings.Trim(Conversion.Str(tmpVal)));

            if (layer.Show)
                xmlSetValue(toRet.Elements(showElem), "true");
            else
                xmlSetValue(toRet.Elements(showElem), "false");

            return toRet;
        }

        XElement xmlLayerDef(RasterLayer layer)
        {
            XNamespace sp = "";

            XName rasterLayerElem = sp + "rasterLayer";
            XName nameElem = sp + "name";
            XName fileNameElem = sp + "filename";
            XName alphaElem = sp + "alpha";
            XName showElem = sp + "show";
            XName commentElem = sp + "comment";

            XElement toRet, ParsNode;
            int tmpVal;


            XElement newLayerDef =
      new XElement(rasterLayerElem,
      new XElement(nameElem, "Name"),
      new XElement(fileNameElem, "File.tlbmp"),
      new XElement(alphaElem, "255"),
      new XElement(showElem, "false"),
      new XElement(commentElem, "Comment"));

            ParsNode = newLayerDef;

            toRet = new XElement(ParsNode);
            xmlSetValue(toRet.Elements(nameElem), layer.Name);
            xmlSetValue(toRet.Elements(fileNameElem), layer.FileRelPath);
            tmpVal = (int)Math.Round(Math.Max(0f, Math.Min(255f, layer.Transparency * 255)));
            xmlSetValue(toRet.Elements(alphaElem), Strings.Trim(Conversion.Str(tmpVal)));

            if (layer.Show)
                xmlSetValue(toRet.Elements(showElem), "true");
            else
                xmlSetValue(toRet.Elements(showElem), "false");

            xmlSetValue(toRet.Elements(commentElem), Strings.Trim(layer.Comment));

            return toRet;
        }

        XElement xmlGroupDef(RasterGroup group)
        {
            XNamespace sp = "";

            XName rasterGroupElem = sp + "rasterGroup";
            XName nameElem = sp + "name";
            XName alphaElem = sp + "alpha";
            XName showElem = sp + "show";
            XName commentElem = sp + "comment";
            XName grListElem = sp + "grList";

            XElement toRet, ParsNode;
            int tmpVal;


            XElement newLayerDef =
      new XElement(rasterGroupElem,
      new XElement(nameElem, "Name"),
      new XElement(alphaElem, "255"),
      new XElement(showElem, "false"),
      new XElement(commentElem, "Comment"),
      new XElement(grListElem, ""));

            ParsNode = newLayerDef;

            toRet = new XElement(ParsNode);

            xmlSetValue(toRet.Elements(nameElem), group.Name);
            tmpVal = (int)Math.Round(Math.Max(0f, Math.Min(255f, group.Transparency * 255)));
            xmlSetValue(toRet.Elements(alphaElem), Strings.Trim(Conversion.Str(tmpVal)));
            xmlSetValue(toRet.Elements(showElem), group.Show.ToString().ToLower());
            xmlSetValue(toRet.Elements(commentElem), Strings.Trim(group.Comment));
            for (int i = 0, loopTo = group.Layers.Count - 1; i <= loopTo; i++)
                toRet.Element(grListElem).Add(xmlLayerDef(group.Layers[i]));
            return toRet;
        }

        XElement xmlCurrentRouteDef(string guid, bool isEmpty)
        {
            XNamespace sp = "";

            XName currentRouteElem = sp + "currentRoute";
            XName guidElem = sp + "guid";
            XName isEmptyElem = sp + "isEmpty";

            XElement toRet, ParsNode;

            XElement newRouteDef =
  new XElement(currentRouteElem,
  new XElement(guidElem, "72ca2e2d-4b8a-43a7-b6d8-998cd69ce451"),
  new XElement(isEmptyElem, "true"));

            ParsNode = newRouteDef;

            toRet = new XElement(ParsNode);
            xmlSetValue(toRet.Elements(guidElem), guid);
            if (isEmpty)
                xmlSetValue(toRet.Elements(isEmptyElem), "true");
            else
                xmlSetValue(toRet.Elements(isEmptyElem), "false");

            return toRet;
        }

        XElement xmlPanelPosDef(PointD pos)
        {
            XNamespace sp = "";

            XName panelPosElem = sp + "panelPos";
            XName xElem = sp + "x";
            XName yElem = sp + "y";

            XElement toRet, ParsNode;

            XElement newPanelPosDef =
      new XElement(panelPosElem,
      new XElement(xElem, "514862.3822711131"),
      new XElement(yElem, "6647260.779476129"));

            ParsNode = newPanelPosDef;

            toRet = new XElement(ParsNode);
            xmlSetValue(toRet.Elements(xElem), Strings.Trim(Conversion.Str(pos.x)));
            xmlSetValue(toRet.Elements(yElem), Strings.Trim(Conversion.Str(pos.y)));
            return toRet;
        }

        public static string FindSherpaProjectFolder()
        {
            FolderBrowserDialog openProjDlg;
            var NewProjectFolder = "";
            openProjDlg = new FolderBrowserDialog();
            openProjDlg.Description = "Задать положение папки Sherpa-проекта";
            var dlgRes = openProjDlg.ShowDialog();
            if (dlgRes == DialogResult.OK)
            {
                NewProjectFolder = openProjDlg.SelectedPath;
                if (!FolderIsSherpaProject(NewProjectFolder))
                {
                    Interaction.MsgBox("Выбранная папка не является папкой Sherpa-проекта", MsgBoxStyle.Exclamation, null);
                    return "";
                }
            }
            else
                return "";

            return NewProjectFolder;
        }

        public static bool FolderIsSherpaProject(string newProjectFolder)
        {
            string app = System.Windows.Forms.Application.StartupPath;
            string StartProjectFolderPath = app + "\\StartProject";
            string StartStyleFolderPath = StartProjectFolderPath + "\\Styles";

            // проверяем существование файлов конфигурации проекта
            bool resFlag = false;
            if (File.Exists(newProjectFolder + "\\config.xml")
                    || File.Exists(newProjectFolder + "\\cnf.txt") && File.Exists(newProjectFolder + "\\project.prj"))
            {

                string DbFolder = newProjectFolder + "\\BASE"; // папка нахождения базы данных проекта
                string RastersFolder = newProjectFolder + "\\Rasters"; // папка растров
                string StyleFolderPath = newProjectFolder + "\\Styles";

                if (Directory.Exists(DbFolder) && Directory.Exists(DbFolder + "\\db")
                        && Directory.Exists(DbFolder + "\\images")
                        && Directory.Exists(RastersFolder))
                {
                    if (!Directory.Exists(StyleFolderPath)) // если старый проект, то копируем папку Styles из StartProject
                        Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(StartStyleFolderPath, newProjectFolder + "\\Styles");
                    else if (!Directory.Exists(StyleFolderPath + "\\Icons"))
                        return false;
                    resFlag = true;
                }
            }

            return resFlag;
        }

        public static string Create_dB2(string ProjectFolder)
        {
            string routes2DB_Path = ProjectFolder + "\\BASE\\db\\routes2.sqlite";
            string resStr = "";
            if (File.Exists(routes2DB_Path))
                File.Delete(routes2DB_Path);
            try
            {
                RoutesLibrary libr2 = RoutesLibrary.CreateDatabase(ProjectFolder + "\\BASE", false);
            }
            catch (Exception ex)
            {
                resStr = "Ошибка при создании пустой базы для Android. " + ex.Message;
            }

            return resStr;
        }

        class ScaleTrackTic
        {
            public double Scale;
            public ScaleTrackTic(double _Scale)
            {
                this.Scale = _Scale;
            }
        }

        const double PreciseZoomFactor = 1.2;
        const int RoughZoomStep = 4; // на сколько пунктов шкалы точности ползунка перемещается "круглый" фиксированный зум

        public enum ScaleTrackBarSender
        {
            System,
            Plus,
            Minus,
            NewValue
        }

        class ScaleTrackBarCntrl
        {
            System.Windows.Forms.TrackBar ScaleTrackBar;
            List<ScaleTrackTic> Tics;
            public int oldValue;

            public ScaleTrackBarCntrl(System.Windows.Forms.TrackBar _ScaleTrackBar, double MinScale, ref double MaxScale, ref double fScale)
            {
                this.ScaleTrackBar = _ScaleTrackBar;

                // заполняем массив точек масштабного скелета
                this.Tics = new List<ScaleTrackTic>();
                this.Tics.Add(new ScaleTrackTic(MinScale));
                // сравнение с допуском: масштабы читаются из config.xml (15 знаков) с погрешностью и не должны уходить на шаг
                while (this.Tics[this.Tics.Count - 1].Scale * 1.000000001 < MaxScale || this.Tics.Count < 2) // больший масштаб - меньшее знанчение дроби
                    this.Tics.Add(new ScaleTrackTic(this.Tics[this.Tics.Count - 1].Scale * PreciseZoomFactor));
                MaxScale = this.Tics[this.Tics.Count - 1].Scale;

                // закрываем точку масштаба после последней точки по Scale (гарантия перехвата Scale)
                if (fScale <= 0)
                    fScale = MinScale;

                // принимаем Scale параметры интерфейсов после закрытия точки
                bool fFound = false;
                for (int i = 0, loopTo = Tics.Count - 1; i <= loopTo; i++)
                {
                    if (fScale <= this.Tics[i].Scale * 1.000000001)
                    {
                        oldValue = i + 1;
                        fFound = true;
                        break;
                    }
                }
                if (!fFound)
                    oldValue = this.Tics.Count;
                fScale = this.Tics[oldValue - 1].Scale;

                if (ScaleTrackBar != null)
                {
                    this.ScaleTrackBar.Minimum = 1;
                    this.ScaleTrackBar.Maximum = this.Tics.Count;
                    this.ScaleTrackBar.SmallChange = 1;
                    this.ScaleTrackBar.LargeChange = 1;
                    this.ScaleTrackBar.Value = oldValue;
                }
            }

            public double Value2Scale(int Value)
            {
                if (Value < 1)
                    return Tics[0].Scale;
                if (Value > Tics.Count)
                    return Tics[Tics.Count - 1].Scale;
                return Tics[Value - 1].Scale;
            }

            public int ChangeValue(ScaleTrackBarSender sender)
            {
                int newValue = 0;
                switch (sender)
                {
                    case ScaleTrackBarSender.System:
                        if (this.oldValue > this.ScaleTrackBar.Value)
                            newValue = this.oldValue - 1;
                        else if (this.oldValue < this.ScaleTrackBar.Value)
                            newValue = this.oldValue + 1;
                        else
                            newValue = this.oldValue;
                        break;
                    case ScaleTrackBarSender.Plus:
                        newValue = this.oldValue + RoughZoomStep;
                        break;
                    case ScaleTrackBarSender.Minus:
                        newValue = this.oldValue - RoughZoomStep;
                        break;
                    case ScaleTrackBarSender.NewValue:
                        newValue = this.ScaleTrackBar.Value;
                        break;
                }
                newValue = Math.Max(1, Math.Min(newValue, this.ScaleTrackBar.Maximum));
                this.ScaleTrackBar.Value = newValue;
                return newValue;
            }

            public int CalculateValueByScale(double tagScale, bool TicGEvalue)
            {
                int i;
                if (TicGEvalue)
                {
                    for (i = 0; i <= this.Tics.Count - 1; i++) // большой масштаб - меньшое знанчение дроби
                    {
                        if (this.Tics[i].Scale >= tagScale)
                            return (i + 1);
                    }
                    return this.Tics.Count;
                }
                else
                {
                    for (i = this.Tics.Count - 1; i >= 0; i -= 1)
                    {
                        if (this.Tics[i].Scale <= tagScale)
                            return i + 1;
                    }
                    return 1;
                }
            }
        }

        // ********************** 

        readonly Panel tPanel;
        readonly TrackBar ScaleTrackBar;
        ScaleTrackBarCntrl ScaleTrackBarC;
        public string Err;

        public int oldScaleTrackBarValue
        {
            get
            {
                if (this.ProjectFolder == "")
                    return 1;
                return this.ScaleTrackBarC.oldValue;
            }
            set
            {
                if (this.ProjectFolder != "")
                    this.ScaleTrackBarC.oldValue = value;
            }
        }

        [System.Runtime.CompilerServices.IndexerName("CalculateValueByScale")]
        public int this[double tagScale, bool TicGEvalue]
        {
            get
            {
                return this.ScaleTrackBarC.CalculateValueByScale(tagScale, TicGEvalue);
            }
        }

        public double get_ScaleTrackBarValue2Scale(int TrackBarValue)
        {
            return ScaleTrackBarC.Value2Scale(TrackBarValue);
        }
    }
}
