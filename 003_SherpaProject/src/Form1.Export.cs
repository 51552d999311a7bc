using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Data.Entity;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SherpaProject
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form1 : Form
    {

        private void ExportDoButton_Click(System.Object sender, EventArgs e)
        {
            IntPtr OOBSL_R_ExportShape = default;
            IntPtr OOBSL_R_ExportShapeRec = default;
            int L_code = default;
            int B_code = default;
            List<string> NotInDbFotoList;
            List<string> UNUSED_EXTERNAL_CODES;
            string REZ_PRJ_PATH;
            string OOBS_FOLDER;
            string DB_FOLDER;
            string FACT_FOLDER;
            string KFM_FOLDER;
            string KFM_GEOL_FOLDER;
            string BPD_FOLDER;
            string OOPR_FOLDER;
            string DB_BPM_NAME;
            string SDB_FOLDER;
            string TRIP_PK_FOLDER;
            string REL_ON_TRIP_PK_FOLDER_txt;
            string USEROBJ_FOLDER;
            var TripObject = new ExportJob();
            switch (Operators.CompareString(TripObject.ErrTxt, "", false))
            {
                case var @case when @case < 0:
                case var case1 when case1 > 0:
                    {
                        Interaction.MsgBox(TripObject.ErrTxt, MsgBoxStyle.Exclamation);
                        return;
                    }
                default:
                    {
                        break;
                    }
            }

            // Найдем точки, удовлетворяющие фильтру дат, и сформируем их
            // массив в виде коллекции
            var FreePointsArr = new List<int>();
            int j;
            object UserObjectId;
            DateTime Created;
            var loopTo = MyProject.FreePoints.Count - 1;
            for (j = 0; j <= loopTo; j++)
            {
                UserObjectId = MyProject.FreePoints[j].Id;
                Created = MyProject.MyDbLib.Context.UserObjects.Find(UserObjectId).Created.DateTime;
                if (TripObject.DatesFilter[Created])
                {
                    FreePointsArr.Add(j);
                }
            }

            // Найдем линии, удовлетворяющие фильтру дат, и сформируем их
            // массив в виде коллекции
            var FreeLinesArr = new List<int>();
            var loopTo1 = MyProject.FreeLines.Count - 1;
            for (j = 0; j <= loopTo1; j++)
            {
                UserObjectId = MyProject.FreeLines[j].Id;
                Created = MyProject.MyDbLib.Context.UserObjects.Find(UserObjectId).Created.DateTime;
                if (TripObject.DatesFilter[Created])
                {
                    FreeLinesArr.Add(j);
                }
            }

            // Найдем полигоны, удовлетворяющие фильтру дат, и сформируем их
            // массив в виде коллекции
            var FreePolygonesArr = new List<int>();
            var loopTo2 = MyProject.FreePolygones.Count - 1;
            for (j = 0; j <= loopTo2; j++)
            {
                UserObjectId = MyProject.FreePolygones[j].Id;
                Created = MyProject.MyDbLib.Context.UserObjects.Find(UserObjectId).Created.DateTime;
                if (TripObject.DatesFilter[Created])
                {
                    FreePolygonesArr.Add(j);
                }
            }

            // Пользовательские объекты - формируем папку создаем папку
            USEROBJ_FOLDER = TripObject.ExportFolder + "\\" + TripObject.ListName + "_USEROBJ";
            if (FreePointsArr.Count > 0 | FreeLinesArr.Count > 0 | FreePolygonesArr.Count > 0)
            {
                if (Directory.Exists(USEROBJ_FOLDER))
                {
                    Interaction.MsgBox("Папка " + USEROBJ_FOLDER.ToString() + " уже существует", MsgBoxStyle.Exclamation);
                    return;
                }
                Directory.CreateDirectory(USEROBJ_FOLDER);
            }

            // Формируем выгрузку - создаем папки
            REZ_PRJ_PATH = TripObject.ExportFolder + "\\" + TripObject.ListName + "_DB";
            if (Directory.Exists(REZ_PRJ_PATH))
            {
                Interaction.MsgBox("Папка " + REZ_PRJ_PATH.ToString() + " уже существует", MsgBoxStyle.Exclamation);
                return;
            }
            Directory.CreateDirectory(REZ_PRJ_PATH);
            FACT_FOLDER = REZ_PRJ_PATH + "\\FACT";
            Directory.CreateDirectory(FACT_FOLDER);
            KFM_FOLDER = FACT_FOLDER + "\\KFM";
            Directory.CreateDirectory(KFM_FOLDER);
            KFM_GEOL_FOLDER = KFM_FOLDER + "\\KFM_GEOL";
            Directory.CreateDirectory(KFM_GEOL_FOLDER);
            OOBS_FOLDER = KFM_GEOL_FOLDER + @"\OOBS";
            Directory.CreateDirectory(OOBS_FOLDER);
            OOPR_FOLDER = KFM_GEOL_FOLDER + @"\OOPR";
            Directory.CreateDirectory(OOPR_FOLDER);
            BPD_FOLDER = FACT_FOLDER + "\\BPD";
            Directory.CreateDirectory(BPD_FOLDER);
            DB_FOLDER = BPD_FOLDER + "\\DB";
            Directory.CreateDirectory(DB_FOLDER);
            DB_BPM_NAME = DB_FOLDER + @"\DB_BPM_" + TripObject.ListName + ".mdb";
            SDB_FOLDER = BPD_FOLDER + "\\SDB";
            Directory.CreateDirectory(SDB_FOLDER);
            TRIP_PK_FOLDER = SDB_FOLDER + "\\TRIP_PK";
            Directory.CreateDirectory(TRIP_PK_FOLDER);
            REL_ON_TRIP_PK_FOLDER_txt = @"..\SDB\TRIP_PK";
            string ProtocolName;
            ProtocolName = REZ_PRJ_PATH + "\\Протокол выгрузки.doc";
            string PrjString;
            if (Operators.CompareString(MyProject.CoordDef.PRJ.Define_Geo_Proj4Def(), "EPSG:4284", false) == 0)
            {
                PrjString = @"GEOGCS[""GCS_Pulkovo_1942"",DATUM[""D_Pulkovo_1942"",SPHEROID[""Krasovsky_1940"",6378245.0,298.3]],PRIMEM[""Greenwich"",0.0],UNIT[""Degree"",0.0174532925199433]]";
            }
            else if (Operators.CompareString(MyProject.CoordDef.PRJ.Define_Geo_Proj4Def(), "EPSG:4200", false) == 0)
            {
                PrjString = @"GEOGCS[""GCS_Pulkovo_1995"",DATUM[""D_Pulkovo_1995"",SPHEROID[""Krasovsky_1940"",6378245.0,298.3]],PRIMEM[""Greenwich"",0.0],UNIT[""Degree"",0.0174532925199433]]";
            }
            else
            {
                Interaction.MsgBox("Базовая проекция проекта построена ни на Pulkovo-1942, ни на Pulkovo-1995", MsgBoxStyle.Exclamation);
                return;
            }

            Wait.WaitStart();
            // Сначала выгружаем картинки
            if (tmpMtpFolder.LinkedProject == MtpSherpaFolder.LinkedSherpaClassKind.MyProject)
                tmpMtpFolder.ActivateAllWinComponentsByType(MtpSherpaFolder.ElType.Image);

            // Создаем объект для работы с фильтрами.
            var ObsFilter = new ObservationsSelectedByDatesFilterRef(MyProject, TripObject.DatesFilter);

            // Проверим, достаточно ли места на диске для результатов
            long FreeSpace, TargetSpace;
            FreeSpace = WinSpace.ComputeFreeSpace(TripObject.ExportFolder);
            TargetSpace = WinSpace.TargetSpace(MyProject.ProjectFolder + @"\BASE\images\", "*.*", true);
            long mdbSize = 50000000L, ShapeSize = 5000000L;
            if (checked(TargetSpace + mdbSize + ShapeSize) > FreeSpace)
            {
                Wait.WaitFinish();
                Interaction.MsgBox("На заданном Вами диске недостаточно места\r\nдля размещения результатов", MsgBoxStyle.Exclamation);
                WinSpace.ClearDirectory(REZ_PRJ_PATH, true);
                return;
            }

            // Запись .mdb применима фильтр
            // Создаем фильтр для маршрутов
            List<Guid> RouteFilter = null;
            List<Guid> ObsFilterIds = null;
            if (!TripObject.DatesFilter.FilterNotDefind)
            {
                RouteFilter = ObsFilter.RouteIds(MyProject);
                ObsFilterIds = ObsFilter.ObsIds(MyProject);
            }
            // Создаем библиотеку MDB и заполняем ее записями
            var MdbTables = new MdbExporter.MdbWriter(MyProject.MyDbLib);
            MdbTables.RoutesFilter = RouteFilter;
            MdbTables.ObsFilter = ObsFilterIds;
            MdbTables.WriteToMdb(DB_BPM_NAME, TRIP_PK_FOLDER, REL_ON_TRIP_PK_FOLDER_txt);
            RouteFilter = null;
            ObsFilterIds = null;
            GC.Collect();

            // Формируем список фотографий объектов, попавших в mdb,
            // не привязанных к перемещениям и не попавших в shape-файлы
            NotInDbFotoList = new List<string>();
            NotInDbFotoList = MdbTables.NotInDbFotoList;

            // Формируем список объектов, для которых при экспорте
            // был выдан новый код объекта в Export_External_Code
            UNUSED_EXTERNAL_CODES = new List<string>();
            foreach (var oId in MdbTables.ExternalCodeMap)
            {
                if (oId.Value.IsChanged)
                {
                    UNUSED_EXTERNAL_CODES.Add(oId.Value.Code);
                }
            }

            // Создаем объект ЛЕГЕНДА
            var MyLegend = new Leg();

            // Справочники в shape-файлы не выгружаем

            // Вычисляем и записываем в shape-файлы все события, связанные с
            // перемещениями: линии перемещения (OOBSL_R), интервалы (OOBSL)
            // и точки наблюдения (OOBSР)
            int FieldId; // счетчик записей в shape-файле
            int i, k;
            if (CreateExportShape(ref OOBSL_R_ExportShape, ref OOBSL_R_ExportShapeRec, OOBS_FOLDER + @"\OOBSL_R", ExportShapeType.RoutLine, PrjString))
            {
                FieldId = 0;
                var loopTo3 = MyProject.Routes.Count - 1;
                for (i = 0; i <= loopTo3; i++)
                {
                    Route tmpRoute;
                    tmpRoute = MyProject.Routes[i];
                    if (ObsFilter[i])
                    {
                        string ExternalCode;
                        string RouteType;
                        ExternalCode = MdbTables.ExternalCodeMap[tmpRoute.Id].Code;
                        RouteType = tmpRoute.get_RouteType(MyProject.MyDbLib);

                        // Создадим список координат линии маршрута
                        var PointCollection = new List<PointD>();
                        int PointNum;
                        var loopTo4 = tmpRoute.ObsPointRef.Count - 1;
                        for (PointNum = 0; PointNum <= loopTo4; PointNum++)
                        {
                            ObsPoint ObsPoint;
                            ObsPoint = tmpRoute.ObsPointRef[PointNum];
                            if (!(ObsPoint.Type == ObsPoint.ObsPointType.NoData | ObsPoint.Type == ObsPoint.ObsPointType.TaskPoint))
                            {
                                bool eContainsOW;
                                Sherpa.Data.Models.Point oObject;
                                oObject = MyProject.MyDbLib.Context.Points.Find(ObsPoint.Id);
                                Sherpa.Data.Models.RoutePoint oRoutePoint;
                                oRoutePoint = MyProject.MyDbLib.Context.GetRoutePoint(oObject);
                                eContainsOW = false;
                                switch (ObsPoint.Type)
                                {
                                    case ObsPoint.ObsPointType.ObsPoint:
                                    case ObsPoint.ObsPointType.IntervalPoint:
                                        {
                                            eContainsOW = true;
                                            break;
                                        }

                                    case ObsPoint.ObsPointType.VertexPoint:
                                        {
                                            eContainsOW = oRoutePoint.InLineString;
                                            break;
                                        }
                                }

                                if (eContainsOW)
                                {
                                    var PointPosition = new PointD(oObject.Lon, oObject.Lat);
                                    // ТАБЛИЦА ТОЧЕК МЛР_1 СОДЕРЖИТ ЗАПИСИ С ПОВТОРЯЮЩИМИСЯ КООРДИНАТАМИ,
                                    // а ЭТО - ПЛОХО
                                    // Проверим, не было ли записано в файл
                                    // наблюдений в точки, для которых
                                    // OOBSL_X==OOBSL_X(preview) 
                                    if (PointCollection.Count != 0)
                                    {
                                        if (PointCollection[PointCollection.Count - 1].x == PointPosition.x)
                                            continue;
                                    }
                                    PointCollection.Add(PointPosition);
                                }
                            }
                        }
                        if (PointCollection.Count > 1)
                        {
                            Write_OOBSL_R_Rec(OOBSL_R_ExportShape, OOBSL_R_ExportShapeRec, FieldId, MyLegend, PointCollection, FieldId, 499201, 499201, "Линия маршрута", Strings.Trim(tmpRoute.Author), Strings.Trim(Conversion.Str(tmpRoute.Nmb)), RouteType, 1, 0, 1, ExternalCode);
                            FieldId = checked(FieldId + 1); // Записываем в счетчик количество записей в файле
                        }
                    }
                }
                // Закрываем Shape-файл
                CloseExportShape(OOBSL_R_ExportShape, OOBSL_R_ExportShapeRec);
            }

            else
            {
                Wait.WaitFinish();
                Interaction.MsgBox("Ошибка при формировании файла OOBSL_R", MsgBoxStyle.Critical);
                return;
            }
            int[] IntervalList;
            IntervalList = new int[MyProject.Routes.Count + 1];
            if (CreateExportShape(ref OOBSL_R_ExportShape, ref OOBSL_R_ExportShapeRec, OOBS_FOLDER + @"\OOBSL", ExportShapeType.IntervalLine, PrjString))
            {
                FieldId = 0;
                var loopTo5 = MyProject.Routes.Count - 1;
                for (i = 0; i <= loopTo5; i++) // цикл по перемещениям
                {
                    IntervalList[i] = 0;
                    if (ObsFilter[i])
                    {
                        int LineArrStart; // номер начала линии
                        Route LineObject;
                        LineObject = MyProject.Routes[i];
                        string RouteTypeInt;
                        RouteTypeInt = LineObject.get_RouteType(MyProject.MyDbLib);
                        // Найдем начало маршрута
                        LineArrStart = -1;
                        var loopTo6 = LineObject.ObsPointRef.Count - 1;
                        for (j = 0; j <= loopTo6; j++)
                        {
                            if (LineObject.ObsPointRef[j].Type == ObsPoint.ObsPointType.ObsPoint)
                            {
                                LineArrStart = j;
                                break;
                            }
                        }
                        int LineArrEnd;
                        string ObsPointName;
                        ObsPointName = "";
                        k = 0;
                        while (LineArrStart >= 0)
                        {
                            var PointCollection = new List<PointD>();
                            Sherpa.Data.Models.Point tmpPoint;
                            tmpPoint = null;
                            bool EndOfShape;
                            EndOfShape = false;
                            LineArrEnd = -1;
                            int PointNum;
                            var loopTo7 = LineObject.ObsPointRef.Count - 1;
                            for (PointNum = LineArrStart; PointNum <= loopTo7; PointNum++)
                            {
                                LineArrEnd = PointNum;
                                bool WriteMarsh;
                                WriteMarsh = false;
                                ObsPoint ObsPoint;
                                ObsPoint = LineObject.ObsPointRef[PointNum];
                                if (ObsPoint.Type == ObsPoint.ObsPointType.ObsPoint | ObsPoint.Type == ObsPoint.ObsPointType.IntervalPoint | ObsPoint.Type == ObsPoint.ObsPointType.VertexPoint | ObsPoint.InLineString)
                                {
                                    tmpPoint = MyProject.MyDbLib.Context.Points.Find(ObsPoint.Id);
                                    switch (ObsPoint.Type)
                                    {
                                        case ObsPoint.ObsPointType.IntervalPoint:
                                        case ObsPoint.ObsPointType.ObsPoint:
                                            {
                                                if (PointNum == LineArrStart)
                                                {
                                                    if (ObsPoint.Type == ObsPoint.ObsPointType.ObsPoint)
                                                    {
                                                        ObsPointName = Strings.Trim(ObsPoint.sNmb);
                                                        k = 1;
                                                    }
                                                    else
                                                    {
                                                        k = checked(k + 1);
                                                    }
                                                }
                                                else
                                                {
                                                    WriteMarsh = true;
                                                    EndOfShape = true;
                                                }

                                                break;
                                            }
                                    }

                                    var PointPosition = new PointD(tmpPoint.Lon, tmpPoint.Lat);
                                    // ТАБЛИЦА ТОЧЕК МЛР_1 СОДЕРЖИТ ЗАПИСИ С ПОВТОРЯЮЩИМИСЯ КООРДИНАТАМИ,
                                    // а ЭТО - ПЛОХО
                                    // Проверим, не было ли записано в файл
                                    // наблюдений в точки, для которых
                                    // OOBSL_X==OOBSL_X(preview) 
                                    if (PointCollection.Count != 0)
                                    {
                                        if (PointCollection[PointCollection.Count - 1].x != PointPosition.x)
                                        {
                                            PointCollection.Add(PointPosition);
                                        }
                                    }
                                    else
                                    {
                                        PointCollection.Add(PointPosition);
                                    }

                                    if (WriteMarsh)
                                    {
                                        break;
                                    }
                                }
                            }

                            if (EndOfShape)
                            {
                                if (PointCollection.Count > 1)
                                {
                                    string ExternalCode;
                                    ExternalCode = "";
                                    UserObjectId = LineObject.get_PointIntervalId(LineArrEnd, MyProject.MyDbLib);
                                    if (UserObjectId != null)
                                    {
                                        ExternalCode = MdbTables.ExternalCodeMap[(Guid)UserObjectId].Code;
                                    }

                                    string Description;
                                    Description = "";
                                    Sherpa.Data.Models.Interval oInterval;
                                    oInterval = MyProject.MyDbLib.Context.GetIntervalPoint(tmpPoint);
                                    if (oInterval != null)
                                    {
                                        if (oInterval.Description != null)
                                        {
                                            Description = oInterval.Description;
                                        }
                                    }

                                    IntervalList[i]++;
                                    Write_OOBSL_Rec(OOBSL_R_ExportShape, OOBSL_R_ExportShapeRec, FieldId, MyLegend, PointCollection, FieldId, 499201, 499201, "Линия маршрута", Strings.Trim(LineObject.Author), Strings.Trim(Conversion.Str(LineObject.Nmb)), RouteTypeInt, Strings.Trim(ObsPointName) + '-' + Strings.Trim(Conversion.Str(k)), Description, ExternalCode);
                                    FieldId = checked(FieldId + 1); // Записываем в счетчик количество записей в файле
                                }

                                if (LineArrEnd < LineObject.ObsPointRef.Count - 1)
                                {
                                    LineArrStart = LineArrEnd;
                                }
                                else
                                {
                                    LineArrStart = -1;
                                }
                            }
                            else
                            {
                                LineArrStart = -1;
                            }
                        }
                    }
                }
                CloseExportShape(OOBSL_R_ExportShape, OOBSL_R_ExportShapeRec);
            }
            else
            {
                Wait.WaitFinish();
                Interaction.MsgBox("Ошибка при формировании файла OOBSL", MsgBoxStyle.Critical);
                return;
            }
            string ObsPointNameTxt;
            if (CreateExportShape(ref OOBSL_R_ExportShape, ref OOBSL_R_ExportShapeRec, OOBS_FOLDER + @"\OOBSP", ExportShapeType.OOBSP, PrjString))
            {
                ObsPointNameTxt = "";
                FieldId = 0;
                var loopTo8 = MyProject.Routes.Count - 1;
                for (i = 0; i <= loopTo8; i++)
                {
                    if (ObsFilter[i])
                    {
                        Route LineObject;
                        LineObject = MyProject.Routes[i];
                        string PointBCodeText;
                        string PointNameText;
                        string AuthorName;
                        ObsPointNameTxt = "";
                        k = 0;
                        PointNameText = "";
                        var loopTo9 = LineObject.ObsPointRef.Count - 1;
                        for (j = 0; j <= loopTo9; j++)
                        {
                            ObsPoint ObsPoint;
                            ObsPoint = LineObject.ObsPointRef[j];
                            PointBCodeText = "";
                            AuthorName = "";
                            Sherpa.Data.Models.Point tmpPoint;
                            tmpPoint = MyProject.MyDbLib.Context.Points.Find(ObsPoint.Id);
                            double Lon;
                            double Lat;
                            Lon = tmpPoint.Lon;
                            Lat = tmpPoint.Lat;
                            AuthorName = MyProject.MyDbLib.Context.GetAuthorFromPoint(tmpPoint).Name;
                            if (AuthorName == null)
                            {
                                AuthorName = "";
                            }
                            bool ToWriteObsPoint;
                            ToWriteObsPoint = false;
                            switch (ObsPoint.Type)
                            {
                                case ObsPoint.ObsPointType.ObsPoint:
                                    {
                                        ToWriteObsPoint = true;
                                        ObsPointNameTxt = ObsPoint.sNmb;
                                        k = 0;
                                        PointNameText = Strings.Trim(ObsPointNameTxt);
                                        Sherpa.Data.Models.ObservationPointType oObservationPointType;
                                        oObservationPointType = MyProject.MyDbLib.Context.GetObservationPoint(tmpPoint).ObservationPointType;
                                        PointBCodeText = Observation_Bcode_LcodeTxt(oObservationPointType, ref B_code);
                                        break;
                                    }

                                case ObsPoint.ObsPointType.IntervalPoint:
                                    {
                                        ToWriteObsPoint = true;
                                        k = checked(k + 1);
                                        PointNameText = Strings.Trim(ObsPointNameTxt) + '-' + Strings.Trim(Conversion.Str(k));
                                        B_code = 499202;
                                        PointBCodeText = "Точка конца интервала";
                                        break;
                                    }

                                case ObsPoint.ObsPointType.VertexPoint:
                                    {
                                        ToWriteObsPoint = false;
                                        PointNameText = Strings.Trim(ObsPoint.sNmb);
                                        break;
                                    }
                                default:
                                    {
                                        ToWriteObsPoint = false;
                                        break;
                                    }
                            }

                            if (ToWriteObsPoint)
                            {
                                var PointPosition = new PointD(Lon, Lat);
                                Write_OOBSP_Rec(OOBSL_R_ExportShape, OOBSL_R_ExportShapeRec, FieldId, MyLegend, PointPosition, FieldId, B_code, B_code, PointBCodeText, PointNameText, AuthorName, "0", "", "", 1, 0, 0, MdbTables.ExternalCodeMap[ObsPoint.Type == ObsPoint.ObsPointType.IntervalPoint ? (Guid)LineObject.get_PointIntervalId(j, MyProject.MyDbLib) : ObsPoint.Id].Code);
                                FieldId = checked(FieldId + 1);
                            }
                        }
                    }
                }

                // Записываем в файл точки наблюдения, не входящие в маршруты
                var loopTo10 = MyProject.ObsPoints.Count - 1;
                for (i = 0; i <= loopTo10; i++)
                {
                    if (ObsFilter.IsObsSelected(i))
                    {
                        ObsPoint ObsPoint;
                        ObsPoint = MyProject.ObsPoints[i];
                        if (ObsPoint.RouteRef is null & ObsPoint.Type == ObsPoint.ObsPointType.ObsPoint)
                        {
                            string ObsPointNameStr;
                            ObsPointNameStr = "";
                            string AuthorName;
                            AuthorName = "";
                            string PointBCodeText;
                            PointBCodeText = "";
                            Sherpa.Data.Models.Point tmpPoint;
                            tmpPoint = MyProject.MyDbLib.Context.Points.Find(ObsPoint.Id);
                            double Lon;
                            double Lat;
                            Lon = tmpPoint.Lon;
                            Lat = tmpPoint.Lat;
                            AuthorName = MyProject.MyDbLib.Context.GetAuthorFromPoint(tmpPoint).Name;
                            if (AuthorName == null)
                            {
                                AuthorName = "";
                            }
                            ObsPointNameStr = Strings.Trim(ObsPoint.sNmb);
                            Sherpa.Data.Models.ObservationPointType oObservationPointType;
                            oObservationPointType = MyProject.MyDbLib.Context.GetObservationPoint(tmpPoint).ObservationPointType;
                            PointBCodeText = Observation_Bcode_LcodeTxt(oObservationPointType, ref L_code);

                            var PointPosition = new PointD(Lon, Lat);
                            Write_OOBSP_Rec(OOBSL_R_ExportShape, OOBSL_R_ExportShapeRec, FieldId, MyLegend, PointPosition, FieldId, L_code, L_code, PointBCodeText, ObsPointNameStr, AuthorName, "0", "", "", 1, 0, 0, MdbTables.ExternalCodeMap[ObsPoint.Id].Code);
                            FieldId = checked(FieldId + 1); // Записываем в счетчик количество записей в файле
                        }
                    }
                }

                CloseExportShape(OOBSL_R_ExportShape, OOBSL_R_ExportShapeRec);
            }
            else
            {
                Wait.WaitFinish();
                Interaction.MsgBox("Ошибка при формировании файла OOBSP", MsgBoxStyle.Critical);
                return;
            }

            // Вычисляем и записываем в shape-файлы все события,
            // связанные с обнажения (_OOPRP)
            // - Песчаные пробы (SND_OOPRP),
            // - Пробы шлифов (SD_OOPRP),
            // - Образцы для определения микрофаун (FAU_OOPRP),
            // - Пробы для определения влаги (H_OOPRP),
            // - Образцы для геофизических определений (GF_OOPRP),
            // - Пробы воды (W_OOPRP),
            // - Коренные отдельности (BLK_OOPRP),
            // - Образцы для определения плотности (D_OOPRP),
            // - Образцы на гранулометрию (GRN_OOPRP).
            List<ProbaDef> SampleFilter = new ProbaDefs().Els;
            foreach (ProbaDef TekDef in SampleFilter)
            {
                FieldId = -1; // код объекта с точки зрения шейпа
                var loopTo11 = MyProject.ObsPoints.Count - 1;
                for (i = 0; i <= loopTo11; i++)
                {
                    if (ObsFilter.IsObsSelected(i))
                    {
                        ObsPoint ObsPoint;
                        ObsPoint = MyProject.ObsPoints[i];
                        switch (ObsPoint.Type)
                        {
                            case ObsPoint.ObsPointType.IntervalPoint:
                            case ObsPoint.ObsPointType.ObsPoint:
                            case ObsPoint.ObsPointType.SamplePoint:
                                {
                                    List<int> SampleTypeIds;
                                    Sherpa.Data.Models.Point oPoint;
                                    oPoint = MyProject.MyDbLib.Context.Points.Find(ObsPoint.Id);
                                    IQueryable<Sherpa.Data.Models.Sample> ThePointSamples;
                                    ThePointSamples = MyProject.MyDbLib.Context.GetPointSamples(oPoint);
                                    double Lat;
                                    double Lon;
                                    if (ThePointSamples != null)
                                    {
                                        Lat = oPoint.Lat;
                                        Lon = oPoint.Lon;
                                        foreach (var oSample in ThePointSamples)
                                        {
                                            SampleTypeIds = new List<int>();
                                            foreach (var oSampleType in oSample.SampleTypes)
                                            {
                                                SampleTypeIds.Add(oSampleType.Id);
                                            }

                                            if (TekDef.IsToExport(SampleTypeIds))
                                            {
                                                FieldId = checked(FieldId + 1);
                                                if (FieldId == 0 && CreateExportShape(ref OOBSL_R_ExportShape, ref OOBSL_R_ExportShapeRec, OOPR_FOLDER + @"\" + TekDef.ShapePrefix + "_OOPRP", ExportShapeType.OOPRP, PrjString) == false)
                                                {
                                                    Wait.WaitFinish();
                                                    Interaction.MsgBox("Ошибка при формировании файла " + TekDef.ShapePrefix + "_OOPRP", MsgBoxStyle.Critical);
                                                    return;
                                                }
                                                string Description;
                                                Description = "";
                                                if (oSample.FieldDesc != null)
                                                {
                                                    Description = oSample.FieldDesc;
                                                }
                                                var PointPosition = new PointD(Lon, Lat);
                                                Write_OOPRP_Rec(OOBSL_R_ExportShape, OOBSL_R_ExportShapeRec, FieldId, MyLegend, PointPosition, FieldId, TekDef.L_code, TekDef.B_code, TekDef.Text, oSample.SampleNum, "", 1, 0, 1, MdbTables.ExternalCodeMap[oSample.Id].Code);
                                            }
                                        }
                                    }

                                    break;
                                }
                        }
                    }
                }

                if (FieldId >= 0)
                {
                    CloseExportShape(OOBSL_R_ExportShape, OOBSL_R_ExportShapeRec);
                }
            }

            // Формируем объект Справочник_типов_залегания
            var BeddTypes = new BeddTypes();

            // Вычисляем и записываем в shape-файлы события BEDD_OOPRP,
            // связанные с залеганием
            FieldId = -1;
            var loopTo12 = MyProject.ObsPoints.Count - 1;
            for (i = 0; i <= loopTo12; i++)
            {
                if (ObsFilter.IsObsSelected(i))
                {
                    ObsPoint ObsPoint;
                    ObsPoint = MyProject.ObsPoints[i];
                    switch (ObsPoint.Type)
                    {
                        case ObsPoint.ObsPointType.IntervalPoint:
                        case ObsPoint.ObsPointType.ObsPoint:
                        case ObsPoint.ObsPointType.SamplePoint:
                            {
                                Sherpa.Data.Models.Point oPoint;
                                oPoint = MyProject.MyDbLib.Context.Points.Find(ObsPoint.Id);
                                IQueryable<Sherpa.Data.Models.StrikeDip> oStrikeDipCollection;
                                oStrikeDipCollection = MyProject.MyDbLib.Context.GetPointStrikes(oPoint);
                                double Lat;
                                double Lon;
                                if (oStrikeDipCollection != null)
                                {
                                    Lat = oPoint.Lat;
                                    Lon = oPoint.Lon;
                                    foreach (var oMyStrikeDip in oStrikeDipCollection)
                                    {
                                        FieldId = checked(FieldId + 1);
                                        if (FieldId == 0 && CreateExportShape(ref OOBSL_R_ExportShape, ref OOBSL_R_ExportShapeRec, OOPR_FOLDER + @"\BEDD_OOPRP", ExportShapeType.BEDD, PrjString) == false)
                                        {
                                            Wait.WaitFinish();
                                            Interaction.MsgBox("Ошибка при формировании файла BEDD_OOPRP", MsgBoxStyle.Critical);
                                            return;
                                        }
                                        double Angle;
                                        Angle = 0d;
                                        if (oMyStrikeDip.Angle.HasValue)
                                        {
                                            Angle = (double)oMyStrikeDip.Angle;
                                        }

                                        string AngleText;
                                        AngleText = Strings.Trim(Conversion.Str(Math.Round(Angle * 10d) / 10d));
                                        double Direction;
                                        Direction = 0d;
                                        if (oMyStrikeDip.Direction.HasValue)
                                        {
                                            Direction = (double)oMyStrikeDip.Direction;
                                        }

                                        string DirectionText;
                                        DirectionText = Strings.Trim(Conversion.Str(Math.Round(Direction * 10d) / 10d));
                                        string Description;
                                        Description = "";
                                        if (oMyStrikeDip.Reference != null)
                                        {
                                            Description = oMyStrikeDip.Reference;
                                        }

                                        Guid StrDipId;
                                        StrDipId = oMyStrikeDip.Id;

                                        // Найдем тип залегания
                                        Sherpa.Data.Models.StrikeDipType BeddType;
                                        BeddType = oMyStrikeDip.Type;
                                        BcodeDef BeddTypeFromDictionary;
                                        BeddTypeFromDictionary = BeddTypes[BeddType.Id, Angle];
                                        var PointPosition = new PointD(Lon, Lat);
                                        Write_BEDD_Rec(OOBSL_R_ExportShape, OOBSL_R_ExportShapeRec, FieldId, MyLegend, PointPosition, FieldId, BeddTypeFromDictionary.B_code, BeddTypeFromDictionary.B_code, BeddTypeFromDictionary.B_codeText, AngleText, DirectionText, Description, MdbTables.ExternalCodeMap[StrDipId].Code);
                                    }
                                }

                                break;
                            }
                    }
                }
            }

            if (FieldId >= 0)
            {
                CloseExportShape(OOBSL_R_ExportShape, OOBSL_R_ExportShapeRec);
            }

            // Вычисляем и записываем в shape-файлы события, связанные с пользовательскими объектами (_USEROBJ)
            // Точки
            if (FreePointsArr.Count > 0)
            {
                if (CreateExportShape(ref OOBSL_R_ExportShape, ref OOBSL_R_ExportShapeRec, USEROBJ_FOLDER + @"\USEROBJP", ExportShapeType.UserPoint, PrjString))
                {
                    FieldId = 0;
                    var loopTo13 = FreePointsArr.Count - 1;
                    for (k = 0; k <= loopTo13; k++)
                    {
                        ObsPoint UserPointModel;
                        UserPointModel = MyProject.FreePoints[FreePointsArr[k]];
                        Sherpa.Data.Models.UserObject oUserPoint;
                        oUserPoint = MyProject.MyDbLib.Context.UserObjects.Find(UserPointModel.Id);
                        string Description;
                        Description = oUserPoint.Description;
                        var PointPosition = new PointD(oUserPoint.Points[0].Lon, oUserPoint.Points[0].Lat);
                        Write_USEROBJP_Rec(OOBSL_R_ExportShape, OOBSL_R_ExportShapeRec, FieldId, PointPosition, FieldId, 0, Description);
                        FieldId = checked(FieldId + 1); // Записываем в счетчик количество записей в файле
                    }

                    CloseExportShape(OOBSL_R_ExportShape, OOBSL_R_ExportShapeRec);
                }
                else
                {
                    Wait.WaitFinish();
                    Interaction.MsgBox("Ошибка при формировании файла USEROBJP", MsgBoxStyle.Critical);
                    return;
                }
            }

            // Линии
            if (FreeLinesArr.Count > 0)
            {
                if (CreateExportShape(ref OOBSL_R_ExportShape, ref OOBSL_R_ExportShapeRec, USEROBJ_FOLDER + @"\USEROBJL", ExportShapeType.UserLine, PrjString))
                {
                    FieldId = 0;
                    var loopTo14 = FreeLinesArr.Count - 1;
                    for (k = 0; k <= loopTo14; k++)
                    {
                        UserLine UserLineModel;
                        UserLineModel = MyProject.FreeLines[FreeLinesArr[k]];
                        Sherpa.Data.Models.UserObject oUserLine;
                        oUserLine = MyProject.MyDbLib.Context.UserObjects.Find(UserLineModel.Id);
                        string Description;
                        Description = oUserLine.Description;
                        var PointCollection = new List<PointD>();
                        int PointNum;
                        var loopTo15 = oUserLine.Points.Count - 1;
                        for (PointNum = 0; PointNum <= loopTo15; PointNum++)
                            PointCollection.Add(new PointD(oUserLine.Points[PointNum].Lon, oUserLine.Points[PointNum].Lat));
                        if (PointCollection.Count > 1)
                        {
                            Write_USEROBJL_Rec(OOBSL_R_ExportShape, OOBSL_R_ExportShapeRec, FieldId, PointCollection, FieldId, 0, Description);
                            FieldId = checked(FieldId + 1); // Записываем в счетчик количество записей в файле
                        }
                    }

                    CloseExportShape(OOBSL_R_ExportShape, OOBSL_R_ExportShapeRec);
                }
                else
                {
                    Wait.WaitFinish();
                    Interaction.MsgBox("Ошибка при формировании файла USEROBJL", MsgBoxStyle.Critical);
                    return;
                }
            }

            // Полигоны
            if (FreePolygonesArr.Count > 0)
            {
                if (CreateExportShape(ref OOBSL_R_ExportShape, ref OOBSL_R_ExportShapeRec, USEROBJ_FOLDER + @"\USEROBJA", ExportShapeType.UserPolygon, PrjString))
                {
                    FieldId = 0;
                    var loopTo16 = FreePolygonesArr.Count - 1;
                    for (k = 0; k <= loopTo16; k++)
                    {
                        UserPolygon UserPolygonModel;
                        UserPolygonModel = MyProject.FreePolygones[FreePolygonesArr[k]];
                        Sherpa.Data.Models.UserObject oUserPolygon;
                        oUserPolygon = MyProject.MyDbLib.Context.UserObjects.Find(UserPolygonModel.Id);
                        string Description;
                        Description = oUserPolygon.Description;
                        var PointCollection = new List<PointD>();
                        int PointNum;
                        var loopTo17 = oUserPolygon.Points.Count - 1;
                        for (PointNum = 0; PointNum <= loopTo17; PointNum++)
                            PointCollection.Add(new PointD(oUserPolygon.Points[PointNum].Lon, oUserPolygon.Points[PointNum].Lat));
                        if (PointCollection.Count > 1)
                        {
                            Write_USEROBJA_Rec(OOBSL_R_ExportShape, OOBSL_R_ExportShapeRec, FieldId, PointCollection, FieldId, 0, Description);
                            FieldId = checked(FieldId + 1); // Записываем в счетчик количество записей в файле
                        }
                    }

                    CloseExportShape(OOBSL_R_ExportShape, OOBSL_R_ExportShapeRec);
                }
                else
                {
                    Wait.WaitFinish();
                    Interaction.MsgBox("Ошибка при формировании файла USEROBJA", MsgBoxStyle.Critical);
                    return;
                }
            }

            // Запишем легенду
            if (MyLegend.Write(KFM_GEOL_FOLDER + @"\leg_KFM") == false)
            {
                ExportWait_TextBox.Visible = false;
                Interaction.MsgBox("Ошибка при формировании файла легенды", MsgBoxStyle.Critical);
                return;
            }

            // Формируем протокол выгрузки
            var REPORT = new Report(ProtocolName);
            REPORT.CreateExportReport(MyProject, REZ_PRJ_PATH, UNUSED_EXTERNAL_CODES, NotInDbFotoList, FullProtocolCheckBox.Checked);
            bool RepCloseOk;
            RepCloseOk = REPORT.Close();
            Wait.WaitFinish();
            if (RepCloseOk)
            {
                Interaction.MsgBox("Экпорт выполнен" + "\r\n" + "протокол выгрузки: " + ProtocolName, MsgBoxStyle.Information);
            }
            else
            {
                Interaction.MsgBox("Экпорт выполнен" + "\r\n" + "протокол выгрузки не сформирован", MsgBoxStyle.Exclamation);
            }
        }
    }
}
