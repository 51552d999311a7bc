using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using RouteLib;

using System.Data.Entity.Core.Objects;
using Sherpa.Data;
using Sherpa.Data.Models;
using System.IO;
using System.Linq;
using System.Drawing.Printing;
using RouteLib.UI;
using Microsoft.VisualBasic;

namespace SherpaProject
{
    public partial class Form1 : Form
    {
        private enum RetCodeType
        {
            OK = 0,
            NotDefine = 1,
            OutOfRange = 2,
            ErrFormat = 3
        }

        private partial class ObservationExtDef
        {
            private string IntervalPath2String()
            {
                string my1 = "";
                int I0 = 0;
                for (int I = I0; I <= IntervalGeometry.DistAzList.Count - 1; I++)
                {
                    if (I > 0)
                        my1 = my1 + ", ";
                    var myDistAz = IntervalGeometry.DistAzList[I];
                    my1 = my1 + myDistAz.OutDistance + " м по азимуту " + myDistAz.OutAzimuth + "°";
                }
                return my1;
            }

            private string xyCoord2String()
            {
                return "x,y: " + CoordPar.XCoordToPrint_km(ZoneCoord.x) + " км, " + CoordPar.YCoordToPrint_km(ZoneCoord.y) + " км";
            }

            private string geoCoord2String(bool FlagDecimal = true)
            {
                return CoordPar.LatCoordToPrint(GeoCoord.y, FlagDecimal) + ", " + CoordPar.LonCoordToPrint(GeoCoord.x, FlagDecimal);
            }

            private void StrikesToFieldObsReport(FieldObsWordDoc Report)
            {
                if (Strikes.Count == 0)
                    return;

                //Додаю підзаголовок
                Report.InsertSkip();
                Report.WriteLn("Результаты измерения элементов залегания:", Color.Black, "Left", 20, 12, false, true);

                bool flagCaption = false;
                for (int I = 0; I <= Strikes.Count - 1; I++)
                {
                    string myDir = "";
                    if (Strikes[I].Azimut != "")
                        myDir = " Азимут=" + Strikes[I].Azimut;
                    string myAngle = "";
                    if (Strikes[I].Angle != "")
                        myAngle = " Угол падения=" + Strikes[I].Angle;

                    if (flagCaption)
                        Report.InsertSkip();
                    Report.SetStyle(Color.Black, "Left", 40, 12, false, true);
                    Report.WritePartParagraph(Strikes[I].Type + ": ");
                    Report.ResetStyle();
                    Report.WritePartParagraph(myDir + myAngle);
                    Report.CloseParagraph();
                    if (Strikes[I].Reference != "")
                    {
                        flagCaption = true;
                        Report.WriteLn(Strikes[I].Reference, Color.Black, "Left", 40, 12, false, false);
                    }
                    else
                        flagCaption = false;
                }
            }

            private void SamplesToFieldObsReport(FieldObsWordDoc Report)
            {
                if (Samples.Count == 0)
                    return;

                //Додаю підзаголовок
                Report.InsertSkip();
                Report.WriteLn("Пробы:", Color.Black, "Left", 30, 12, false, true);

                bool flagCaption = false;
                for (int I = 0; I <= Samples.Count - 1; I++)
                {
                    //за потреби вставляю додатковий рядок
                    if (flagCaption)
                        Report.InsertSkip();
                    Report.SetStyle(Color.Black, "Left", 40, 12, true, true);
                    Report.WritePartParagraph(Samples[I].SampleNum + ": ");
                    Report.ResetStyle();
                    Report.WritePartParagraph(Samples[I].FieldDesc);
                    Report.ResetStyle("", -1, -1, 0, 1);
                    string mySep = " - ";
                    for (int J = 0; J <= Samples[I].SampleTypes.Count - 1; J++)
                    {
                        Report.WritePartParagraph(mySep + dbSamplesTypes.get_TxtType1(Samples[I].SampleTypes[J]));
                        mySep = ", ";
                    }

                    Report.CloseParagraph();
                    if (Samples[I].Reference != "")
                    {
                        flagCaption = true;
                        Report.WriteLn(Samples[I].Reference, Color.Black, "Left", 40, 12, false, false);
                    }
                    else
                        flagCaption = false;
                }
            }

            private void PhotosToFieldObsReport(FieldObsWordDoc Report, DocumentsJob.DocWithPhotoType WithPhotos)
            {
                if (PhotoSets.FindIndex((PhotoSetExtDef PhotoSet) => PhotoSet.PhotoPathes.Count > 0) < 0)
                    return;

                foreach (PhotoSetExtDef PhotoSet in PhotoSets)
                {
                    if (PhotoSet.PhotoPathes.Count > 0)
                    {
                        Report.InsertSkip();
                        Report.WriteParName("Фото", Color.Black, "Left", 40, 12, false, true);
                        Report.WriteParValue(PhotoSet.Description, 0, false, false);
                        int PicWidth = 0;
                        switch (WithPhotos)
                        {
                            case DocumentsJob.DocWithPhotoType.None:
                                {
                                    PicWidth = 0;
                                    break;
                                }

                            case DocumentsJob.DocWithPhotoType.Variant1:
                                {
                                    PicWidth = 100;
                                    break;
                                }

                            case DocumentsJob.DocWithPhotoType.Variant2:
                                {
                                    PicWidth = 300;
                                    break;
                                }
                        }

                        if (WithPhotos == DocumentsJob.DocWithPhotoType.None)
                        {
                            string myPhotoResults = "";
                            for (int J = 0; J <= PhotoSet.PhotoPathes.Count - 1; J++)
                            {
                                if (J > 0)
                                    myPhotoResults = myPhotoResults + ", ";
                                myPhotoResults = myPhotoResults + Strings.Trim(Conversion.Str(Report.newPhoto()));
                                Report.AddPhoto(PhotoSet.PhotoPathes[J], Report.resPhotoName(), J == 0, PicWidth);
                            }

                            //Записываю id фоторезультатов
                            Report.WriteParName("номера фотографий серии", Color.Black, "Left", 40, 12, false, true);
                            Report.WriteParValue(myPhotoResults, 0, false, false);
                        }
                        else
                        {
                            for (int J = 0; J <= PhotoSet.PhotoPathes.Count - 1; J++)
                            {
                                Report.newPhoto();
                                Report.AddPhoto(PhotoSet.PhotoPathes[J], Report.resPhotoName(), J == 0, PicWidth);
                            }

                            Report.WriteLn("", Color.Black, "Left", 0, 12, false, false);
                        }
                    }
                }
            }

            private void GenerateIntervalNum(ObsPoint PreObsPoint, int IntNum)
            {
                Num = "";
                if ((PreObsPoint != null) && (IntNum > 0))
                    Num = Strings.Trim(PreObsPoint.sNmb) + "-" + Strings.Trim(Conversion.Str(IntNum));
            }
        }

        private class SampleExtDef
        {
            public string SampleNum;
            public string Reference;
            public string FieldDesc;
            public string PetrogrDesc;
            public List<int> SampleTypes;

            public SampleExtDef(Sample MyPointSample)
            {
                SampleNum = "";
                Reference = "";
                FieldDesc = "";
                PetrogrDesc = "";
                if (MyPointSample.SampleNum != null)
                    SampleNum = MyPointSample.SampleNum;
                if (MyPointSample.Privyzka != null)
                    Reference = MyPointSample.Privyzka;
                if (MyPointSample.FieldDesc != null)
                    FieldDesc = MyPointSample.FieldDesc;
                SampleTypes = new List<int>();
                foreach (SampleType MyTypePoint in MyPointSample.SampleTypes)
                    SampleTypes.Add(MyTypePoint.Id);
            }
        }

        private class StrikeExtDef
        {
            public string Reference;
            public string Type;
            public string Angle;
            public string Azimut;

            public StrikeExtDef(StrikeDip MyPointStrike)
            {
                Reference = "";
                Type = "";
                Angle = "";
                Azimut = "";

                if (MyPointStrike.Reference != null)
                    Reference = MyPointStrike.Reference;

                BeddTypes BeddTypesClass = new BeddTypes();
                double myAngle;
                if (MyPointStrike.Angle != null)
                    myAngle = (double)MyPointStrike.Angle;
                else
                    myAngle = 0;
                Angle = Strings.Trim(Conversion.Str(Math.Round(myAngle * 10) / 10));

                StrikeDipType pType = MyPointStrike.Type;
                Type = BeddTypesClass[pType.Id, myAngle].B_codeText;

                double myDirection;
                if (MyPointStrike.Direction != null)
                    myDirection = (double)MyPointStrike.Direction;
                else
                    myDirection = 0;
                Azimut = Strings.Trim(Conversion.Str(Math.Round(myDirection * 10) / 10));
            }
        }

        private class PhotoSetExtDef
        {
            public string Description;
            public List<string> PhotoPathes;

            public PhotoSetExtDef(PhotoSet MyPointPhotoSet, string ImgPath)
            {
                Description = "";
                if (MyPointPhotoSet.Description != null)
                    Description = MyPointPhotoSet.Description;

                PhotoPathes = new List<string>();
                string[] files;
                string mySubStr = MyPointPhotoSet.Id.ToString("N");
                files = Directory.GetFiles(ImgPath + @"\", "*_*_" + mySubStr + "_*.jpg");
                foreach (string file in files)
                {
                    //Виключаю похідні файли превю _thm
                    int myPos = file.Length - 8;
                    if (myPos > 0 && file.Substring(myPos, 4).ToUpper() != "_THM")
                        PhotoPathes.Add(file);
                }
            }
        }

        private class RouteIntervalGeomerty
        {
            public double BegDistOnRoute;
            public List<PointD> xyPoints;
            public List<DistAz> DistAzList;
            public double EndDistOnRoute;
            public double IntervalLength;

            public RouteIntervalGeomerty(PointD begPoint, double _BegDistOnRoute = 0)
            {
                BegDistOnRoute = _BegDistOnRoute;
                xyPoints = new List<PointD>();
                xyPoints.Add(begPoint.Clone());
            }

            [System.Runtime.CompilerServices.IndexerName("MyDistAzList")]
            public List<DistAz> this[SherpaClass MyProject]
            {
                get
                {
                    List<DistAz> DistAzList = new List<DistAz>();
                    for (int I = 1; I <= xyPoints.Count - 1; I++)
                        DistAzList.Add(new DistAz(MyProject, xyPoints[I - 1], xyPoints[I]));
                    return DistAzList;
                }
            }

            public void AddPoint(PointD newPoint)
            {
                xyPoints.Add(newPoint.Clone());
            }

            public void Finish(SherpaClass MyProject)
            {
                DistAzList = this[MyProject];
                EndDistOnRoute = BegDistOnRoute;
                for (int I = 0; I <= DistAzList.Count - 1; I++)
                    EndDistOnRoute += DistAzList[I].Distance;
                IntervalLength = EndDistOnRoute - BegDistOnRoute;
            }
        }

        private class DistAz
        {
            public double Distance;
            public double Azimuth;

            public DistAz(double _Distance, double _Azimuth)
            {
                Distance = _Distance;
                Azimuth = _Azimuth;
            }

            public DistAz(SherpaClass MyProject, PointD xyPoint0, PointD xyPoint1)
            {
                double dx = xyPoint1.x - xyPoint0.x;
                double dy = xyPoint1.y - xyPoint0.y;
                Distance = Math.Sqrt(dx * dx + dy * dy);
                Azimuth = MyProject.CoordDef.xyAzimuth(xyPoint0, xyPoint1);
            }

            public string OutDistance
            {
                get
                {
                    return Strings.Trim(Conversion.Str(Math.Round(Distance)));
                }
            }

            public string OutAzimuth
            {
                get
                {
                    return Strings.Trim(Conversion.Str(Math.Round(Azimuth * 10) / 10));
                }
            }
        }

        private class SyncOperations
        {
            public bool dB;
            public bool Rasters;
            public bool MagneticDecl;
            public bool Scales;

            public SyncOperations(bool _dB, bool _Rasters, bool _MagneticDecl, bool _Scales)
            {
                dB = _dB;
                Rasters = _Rasters;
                MagneticDecl = _MagneticDecl;
                Scales = _Scales;
            }

            public bool NoOperations
            {
                get
                {
                    if (dB || Rasters || MagneticDecl || Scales)
                        return false;
                    else
                        return true;
                }
            }

            public static void ResetAllFiles(string SrcDirectory, string ResDirectory, string Ext)
            {
                //Видаляю всі файли
                Directory.Delete(ResDirectory, true);
                Directory.CreateDirectory(ResDirectory);

                //Копіюю всі файли
                List<string> SrcFiles = new List<string>();
                SrcFiles.AddRange(Directory.GetFiles(SrcDirectory, "*." + Ext, SearchOption.TopDirectoryOnly));
                for (int I = 0; I <= SrcFiles.Count - 1; I++)
                {
                    string ResFile = ResDirectory + @"\" + Path.GetFileName(SrcFiles[I]);
                    File.Copy(SrcFiles[I], ResFile);
                }
            }
        }

        private class ProjectOp
        {
            public enum Operation
            {
                CopyToTablet, CopyFromTablet, Merge, SyncData, ReadTaskPoints
            }

            public Operation Op;
            public string OpName;
            public bool MainProjectRequired;
            public bool MainProject_Win;

            public ProjectOp(Operation _Op)
            {
                Op = _Op;
                switch (Op)
                {
                    case Operation.CopyToTablet:
                        {
                            OpName = "Раздача проекта на планшеты";
                            MainProjectRequired = true;
                            MainProject_Win = true;
                            break;
                        }

                    case Operation.CopyFromTablet:
                        {
                            OpName = "Копирование проекта с планшета";
                            MainProjectRequired = false;
                            MainProject_Win = true;
                            break;
                        }

                    case Operation.Merge:
                        {
                            OpName = "Слияние данных двух проектов";
                            MainProjectRequired = true;
                            MainProject_Win = false;
                            break;
                        }

                    case Operation.SyncData:
                        {
                            OpName = "Синхронизация данных проектов";
                            MainProjectRequired = true;
                            MainProject_Win = true;
                            break;
                        }

                    case Operation.ReadTaskPoints:
                        {
                            OpName = "Ввод точек посещения из Shape";
                            MainProjectRequired = true;
                            MainProject_Win = false;
                            break;
                        }
                }
            }

            public string MyOpName
            {
                get
                {
                    return OpName;
                }
            }
        }

        private class RasterPreViewParameters
        {
            public enum MouseToolType
            {
                None,
                HandButton,
                NewPointByHandButton,
                SelectRaster
            }

            public double Scale;
            public PointD PanelPos;
            public PointD TargetPointXY;
            public bool FlagStrongShow;
            private PointD XY;
            private PointD LonLat;

            public MouseToolType ActiveMouseTool;

            //Координаты соответствующие началу 0,0 координат при обработке панелей
            public int X0;
            public int Y0;

            public Graphics Graphics;
            public PanelDef Screen;

            public Panel PreViewMapPanel;

            public RasterPreViewParameters(Panel PreViewMapPanel)
            {
                Scale = -1;
                PanelPos = null;
                TargetPointXY = null;
                FlagStrongShow = true;
                XY = null;
                LonLat = null;
                ActiveMouseTool = MouseToolType.None;
                X0 = -999;
                Y0 = -999;
                Graphics = null;
                Screen = null;

                this.PreViewMapPanel = PreViewMapPanel;
            }

            //Функция рассчетов параметров визуализации
            // При первом обращении вычисляется масштаб, позиция на панель соответствующая центру обработки и координаты центра обработки
            //Ничего не возвращает, но задает 
            public void DefineScreen(Panel PreViewMapPanel, SherpaClass MyProject)
            {
                Screen = null;
                if (PreViewMapPanel != null)
                {
                    if (MyProject.ProjectFolder == "")
                        return;
                    //Рассчитываю область покрываемую всеми растрами в проекте м. проверкой файлов
                    rRectangleD MyRectangle = null;

                    switch (My.MyProject.Forms.Form1.RastersEditMode)
                    {
                        case RastersEditModeType.BaseRastersMode:
                            {
                                if (My.MyProject.Forms.Form1.selectedRasterDef != null)
                                    MyRectangle = My.MyProject.Forms.Form1.ComputeAllRectXY_base();
                                break;
                            }

                        case RastersEditModeType.WorkRastersMode:
                            {
                                MyRectangle = My.MyProject.Forms.Form1.ComputeAllRectXY_work();
                                break;
                            }
                    }

                    if (MyRectangle == null)
                        return;

                    //РАссчитываю размеры рабочего поля
                    Graphics myNewGraph = PreViewMapPanel.CreateGraphics();
                    double dpi_x = myNewGraph.DpiX;
                    double dpi_y = myNewGraph.DpiY;
                    double MyDpx = (PreViewMapPanel.Width - 10) * 0.0254 / dpi_x;
                    double MyDpy = (PreViewMapPanel.Height - 10) * 0.0254 / dpi_y;
                    double ScX = MyDpx / (MyRectangle.width * MyProject.CoordDef.x2m);
                    double ScY = MyDpy / (MyRectangle.height * MyProject.CoordDef.x2m);

                    double ScaleX = Math.Min(ScX, ScY);

                    PointD xyCenter = new PointD(MyRectangle.xCenter, MyRectangle.yCenter);
                    if (Scale < 0)
                    {
                        Screen = new PanelDef(new System.Drawing.Size(this.PreViewMapPanel.Width, this.PreViewMapPanel.Height), xyCenter, (MyProject.MinScale + MyProject.MaxScale) / 2, myNewGraph.DpiX, myNewGraph.DpiY, MyProject.CoordDef);
                        Screen.newScale(ScaleX);
                        Screen.xyCenter = xyCenter;
                        PanelPos = Screen.PanelPosUp;
                        Scale = Screen.Scale;
                    }

                    Screen = new PanelDef(new System.Drawing.Size(this.PreViewMapPanel.Width, this.PreViewMapPanel.Height), PanelPos, Scale, myNewGraph.DpiX, myNewGraph.DpiY, MyProject.CoordDef);

                    myNewGraph.Dispose();
                }
            }

            public void PrintCoordinates(SherpaClass Project, Label XY_Label, Label LatLonLabel)
            {
                LonLat = Project.CoordDef.myXY_myLonLat(TargetPointXY);
                XY = Project.CoordDef.myLonLat_zoneXY(LonLat);

                string myText1 = "Lon,Lat: ";
                if (LonLat != null)
                {
                    double myLon = Math.Round(LonLat.x, 4);
                    double myLat = Math.Round(LonLat.y, 4);
                    myText1 = myText1 + Strings.Trim(CoordPar.GeoCoordToPrint(myLon, false)) + ", " + Strings.Trim(CoordPar.GeoCoordToPrint(myLat, false));
                    LatLonLabel.Text = myText1;
                }

                string myText = "X,Y: ";
                if (XY != null)
                {
                    myText = myText + CoordPar.XCoordToPrint_km(XY.x) + " , " + CoordPar.YCoordToPrint_km(XY.y);
                    XY_Label.Text = myText;
                }
            }
        }

        private enum ExportShapeType
        {
            RoutLine,
            IntervalLine,
            OOBSP,
            OOPRP,
            BEDD,
            UserPoint,
            UserLine,
            UserPolygon
        }

        private enum ProjStatus
        {
            OK = 0,
            NotDefine = 1,
            Unacceptable = 2,
            ErrFormat = 3,
            FileNotFound = 4,
            ReadErr = 5,
            WriteErr = 6
        }

        //Типы возможных операций с растрами
        private enum RasterOperation
        {
            //Нет операции
            None,
            //Предварительный просмотр растров
            Preview,
            //Редактирование растров
            Edit,
            //Удалить ассоциацию растра с проектом
            Delete,
            //Переместить ассоциацию растра в пределах открытого проекта
            Move,
            //Группировать ассоциации растров в открытом проекте
            CreateGroup,
            //Разгруппировать ассоциации растров в открытом проекте
            Ungroup,
            //Пеоренос(Ассоцииовать раст с проектом)
            Import,
            //Скопировать ассоциации растров из одного проекта в другой
            Copy
        }

        //Типы режимов редактирования растров
        private enum RastersEditModeType
        {
            //Неопределенно
            None,
            //Редактирование базовых растров
            BaseRastersMode,
            //Редактирование рабочих растров
            WorkRastersMode
        }
    }
}
