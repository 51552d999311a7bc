using System;
using System.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Collections.Generic;
using System.Drawing;
using Sherpa.Data.Models;
using Sherpa.Data;

namespace SherpaProject
{
    /// <summary>
    /// Сегмент задаваемый двумя точками(pBeg, pEnd). Класс имеет методы: построения сегмента,
    /// а так же деления сегмента системой непрерывных прямых (bool CSclip).
    /// </summary>
    class segmentD
    {
        //**********Поля класса segmentD
        public PointD pBeg;
        public PointD pEnd;
        //************************************
        //**********Методы класса segmentD
        /// <summary>
        /// Конструктор для сегмента x:[0,0], y[0,0].
        /// </summary>
        public segmentD()
        {
            pBeg = new PointD(0.0, 0.0);
            pEnd = new PointD(0.0, 0.0);
        }
        /// <summary>
        /// Конструктор задающий сегмент двумя точками, заданными объектом
        /// класса pointD.
        /// </summary>
        /// <param name="_pBeg">Начальная точка сегмента.</param>
        /// <param name="_pEnd">Конечная точка сегмента.</param>
        public segmentD(PointD _pBeg, PointD _pEnd)
        {
            pBeg = _pBeg.Clone();
            pEnd = _pEnd.Clone();
        }
        /// <summary>
        /// Определяет исходный сегмент из точки (x1, y1) в точку (x2, y2).
        /// </summary>
        /// <param name="x1">X-координата начальной точки сегмента.</param>
        /// <param name="y1">Y-координата начальной точки сегмента.</param>
        /// <param name="x2">X-координата конечной точки сегмента.</param>
        /// <param name="y2">Y-координата конечной точки сегмента.</param>
        public void reset(double x1, double y1, double x2, double y2)
        {
            pBeg = new PointD(x1, y1);
            pEnd = new PointD(x2, y2);
        }
        /// <summary>
        /// Разбиение сегмента системой непрерывных прямых.
        /// </summary>
        /// <param name="rect">RectangleD - прямоугольник с заданными границами.</param>
        /// <param name="pntCode">Код первой точки сегмента. Разбиение производится только сегменту поступающему с этим кодом.
        /// Цель - исключить лишние операции при последовательном делении сегмента для случая n > 1 - в противном случае 
        /// программа определяет этот код сама.</param>
        /// <returns>
        /// true  - сегмент или его часть попадает в отбираемый прямоугольник.
        /// false - сегмент полностью лежит вне отбираемого прямоугольника (выбрасывается)
        /// </returns>
        public bool CSclip(rRectangleD rect, ref byte pntCode)
        {
            byte i, k, code;
            double dx, dy;
            double kx = 0.0, ky = 0.0;
            dx = pEnd.x - pBeg.x; dy = pEnd.y - pBeg.y;
            if ((dx == 0.0) && (dy == 0.0))
            {
                return false;
            }
            if ((dx != 0.0)) { ky = dy / dx; }
            if ((dy != 0.0)) { kx = dx / dy; }
            if ((pntCode == 255))
            {
                i = pBeg.CScode(rect);
            }
            else
            {
                i = pntCode;
            }
            k = pEnd.CScode(rect);
            pntCode = k;
            PointD t1, t2, tmp;
            t1 = pBeg; t2 = pEnd;
            while (true)
            {
                if (((i & k) != 0))
                {
                    return false;
                }
                if ((i == 0) && (k == 0))
                {
                    return true;
                }
                if ((i == 0))
                {
                    tmp = t1; t1 = t2; t2 = tmp;
                    code = i; i = k; k = code;
                }
                if (((i & 1) != 0))
                {
                    t1.y = t1.y + ky * (rect.xLeft - t1.x);
                    t1.x = rect.xLeft;
                }
                else if (((i & 2) != 0))
                {
                    t1.y = t1.y + ky * (rect.xRight - t1.x);
                    t1.x = rect.xRight;
                }
                else if (((i & 4) != 0))
                {
                    t1.x = t1.x + kx * (rect.yBottom - t1.y);
                    t1.y = rect.yBottom;
                }
                else if (((i & 8) != 0))
                {
                    t1.x = t1.x + kx * (rect.yTop - t1.y);
                    t1.y = rect.yTop;
                }
                i = t1.CScode(rect);
            }
        }
        /// <summary>
        /// Пересечение сегментов.
        /// <para><see cref="http://rosettacode.org/wiki/Find_the_intersection_of_two_lines"/></para>
        /// </summary>
        /// <param name="s">Сегмент, с которым определяется пересечение.</param>
        /// <param name="eps">Точность сравнения чисел.</param>
        /// <returns></returns>
        public bool isSegmentCross(segmentD s, double eps)
        {
            double a23, a24, a31, a32, a, b;

            a23 = vectorMulti(s.pEnd.x - s.pBeg.x, s.pEnd.y - s.pBeg.y, this.pBeg.x - s.pBeg.x, this.pBeg.y - s.pBeg.y);
            a24 = vectorMulti(s.pEnd.x - s.pBeg.x, s.pEnd.y - s.pBeg.y, this.pEnd.x - s.pBeg.x, this.pEnd.y - s.pBeg.y);
            a31 = vectorMulti(pEnd.x - pBeg.x, pEnd.y - pBeg.y, s.pBeg.x - this.pBeg.x, s.pBeg.y - this.pBeg.y);
            a32 = vectorMulti(pEnd.x - pBeg.x, pEnd.y - pBeg.y, s.pEnd.x - this.pBeg.x, s.pEnd.y - this.pBeg.y);

            a = a23 * a24;
            b = a31 * a32;
            return (realLess(a, 0, eps) && realLess(b, 0, eps));
        }
        /// <summary>
        /// Сравнивает два double с точностью E. 
        /// <para>Возвращает true если a меньше b больше чем на E.</para>
        /// </summary>
        /// <param name="a">первое число</param>
        /// <param name="b">второв число</param>
        /// <param name="eps">точность Е</param>
        /// <returns></returns>
        bool realLess(double a, double b, double eps)
        {
            return (b - a > eps);
        }
        /// <summary>
        /// Векторное произведение.
        /// </summary>
        /// <param name="ax">конец первого вектора</param>
        /// <param name="ay">конец первого вектора</param>
        /// <param name="bx">конец второго вектора</param>
        /// <param name="by">конец второго вектора</param>
        /// <returns></returns>
        double vectorMulti(double ax, double ay, double bx, double by)
        {
            return (ax * by - bx * ay);
        }
    }
    #region class ObsPoint : PointD

    class ObsPoint : PointD
    {
        public enum ObsPointType : byte
        {
            NoData = 0,
            ObsPoint = 1,
            IntervalPoint = 2,
            VertexPoint = 3,
            SamplePoint = 4,
            PhotoPoint = 5,
            TaskPoint = 6,
            UserPoint = 7
        }
        public Guid Id;
        public string sNmb;
        public ObsPointType Type;
        public Route RouteRef;
        public bool InLineString;
        public int PointOrder;
        public System.DateTime CreateDate;

        public ObsPoint(DateTime _CreateDate, Guid _Id, double _x, double _y, ObsPointType _Type = ObsPointType.NoData, Route _RouteRef = null, string _sNmb = "1956", bool _InLineString = true, int _PointOrder = 0) : base(_x, _y)
        {
            CreateDate = _CreateDate;
            Id = _Id;
            sNmb = _sNmb;
            Type = _Type;
            RouteRef = _RouteRef;
            InLineString = _InLineString;
            PointOrder = _PointOrder;
        }

        [System.Runtime.CompilerServices.IndexerName("Interval_IdObj")]
        public string this[RoutesLibrary MyDbLib]
        {
            get
            {
                return "";
            }
        }

        public string get_Own_IdObj(RoutesLibrary MyDbLib)
        {
            return "";
        }

    public void Draw(System.Drawing.Graphics Graphics, PanelDef Screen, DrawParameters DrawPars, int SelectedCodes,
            rRectangleD TagRectangle, SolidBrush IdObsPointBrush = null, FontWithFontMetrics IdObsPointFont = null)
        {
            if (TagRectangle.IsPointInsideMe(this))
            {
                switch (Type)
                {
                    case ObsPoint.ObsPointType.ObsPoint:
                        if ((SelectedCodes & ((int)SherpaClass.SelectObjCode.ObsPoint)) != 0)
                        {
                            DrawPars.RouteObsPointDef.DrawPoint(Graphics, Screen, this);
                            if ((SelectedCodes & ((int)SherpaClass.SelectObjCode.IdObg)) != 0)
                            {
                                ObsIdForDraw IdObs = new ObsIdForDraw(new textForDraw(Strings.Trim(sNmb), IdObsPointFont),
                                    DrawPars.RouteObsPointDef.UpperRight(Screen, this));
                                textForDraw.BackgroundColor BgCol;
                                if (this.RouteRef != null)
                                {
                                    BgCol = textForDraw.BackgroundColor.Yellow;
                                }
                                else
                                {
                                    BgCol = textForDraw.BackgroundColor.LightPink;
                                }
                                IdObs.Draw(Graphics, IdObsPointBrush, BgCol);
                            }
                        }
                        break;
                    case ObsPoint.ObsPointType.IntervalPoint:
                        if ((SelectedCodes & ((int)SherpaClass.SelectObjCode.IntervalPoint)) != 0)
                        {
                            DrawPars.RouteIntervalPointDef.DrawPoint(Graphics, Screen, this);
                            if ((SelectedCodes & ((int)SherpaClass.SelectObjCode.IdInt)) != 0)
                            {
                                ObsIdForDraw IdInterval = new ObsIdForDraw(
                                    new textForDraw(Strings.Trim(sNmb) + "-" + Strings.Trim(Conversion.Str(((ObsIntervalPoint)this).IntNmb)), IdObsPointFont),
                                    DrawPars.RouteIntervalPointDef.UpperRight(Screen, this));
                                IdInterval.Draw(Graphics, IdObsPointBrush, textForDraw.BackgroundColor.Yellow);
                            }
                        }
                        break;

                    case ObsPoint.ObsPointType.SamplePoint:
                        if ((SelectedCodes & ((int)SherpaClass.SelectObjCode.SamplePoint)) != 0)
                        {
                            if (this.RouteRef != null)
                            {
                                DrawPars.RouteSamplePointDef.DrawPoint(Graphics, Screen, this);
                            }
                            else
                            {
                                DrawPars.SamplePointDef.DrawPoint(Graphics, Screen, this);
                            }
                        }
                        break;
                    case ObsPoint.ObsPointType.PhotoPoint:
                        if ((SelectedCodes & ((int)SherpaClass.SelectObjCode.PhotoPoint)) != 0)
                        {
                            if (this.RouteRef != null)
                            {
                                DrawPars.RoutePhotoPointDef.DrawPoint(Graphics, Screen, this);
                            }
                            else
                            {
                                DrawPars.PhotoPointDef.DrawPoint(Graphics, Screen, this);
                            }
                        }
                        break;
                    case ObsPoint.ObsPointType.TaskPoint:
                        if ((SelectedCodes & ((int)SherpaClass.SelectObjCode.TaskPoint)) != 0)
                        {
                            string taskText = Strings.Trim(sNmb);
                            if (this.RouteRef != null)
                            {
                                DrawPars.RouteTaskPointDef.DrawPoint(Graphics, Screen, this);
                                if (taskText!="")
                                {
                                    ObsIdForDraw IdTask = new ObsIdForDraw(new textForDraw(taskText, IdObsPointFont),
                                        DrawPars.RouteTaskPointDef.UpperRight(Screen, this));
                                    IdTask.Draw(Graphics, IdObsPointBrush, textForDraw.BackgroundColor.LightGreen);
                                }
                            }
                            else
                            {
                                DrawPars.TaskPointDef.DrawPoint(Graphics, Screen, this);
                                if (taskText != "")
                                {
                                    ObsIdForDraw IdTask = new ObsIdForDraw(new textForDraw(taskText, IdObsPointFont),
                                        DrawPars.TaskPointDef.UpperRight(Screen, this));
                                    IdTask.Draw(Graphics, IdObsPointBrush, textForDraw.BackgroundColor.LightGreen);
                                }
                            }
                        }
                        break;

                    case ObsPoint.ObsPointType.UserPoint:
                        if ((SelectedCodes & ((int)SherpaClass.SelectObjCode.Point)) != 0)
                        {
                            if (this.RouteRef != null)
                            {
                                DrawPars.UserPointDef.DrawPoint(Graphics, Screen, this);
                            }
                            else
                            {
                                DrawPars.UserPointDef.DrawPoint(Graphics, Screen, this);
                            }
                        }
                        break;
                }
            }
        }
    }
    #endregion
    #region class ObsIntervalPoint : ObsPoint
    class ObsIntervalPoint : ObsPoint
    {
        public int IntNmb;

        public ObsIntervalPoint(DateTime _CreateDate, Guid _Id, double _x, double _y, Route _RouteRef,
            string _sNmb, int _IntNmb, int _PointOrder) : base(_CreateDate, _Id, _x, _y, ObsPointType.IntervalPoint,
            _RouteRef, _sNmb, true, _PointOrder)
        {
            this.IntNmb = _IntNmb;
        }
    }
    #endregion

    #region class Route
    class Route
    {
        public Guid Id;
        public int Nmb;
        public string Author;
        public List<ObsPoint> ObsPointRef;
        public rRectangleD BoundRect;


        public Route()
        {
            this.Id = Guid.NewGuid();
            this.Nmb = 0;
            this.Author = "Автор";
            this.ObsPointRef = new List<ObsPoint>();
            this.BoundRect = null;
        }
        public Route(Guid _Id, int _Nmb, string _Author)
        {
            this.Id = _Id;
            this.Nmb = _Nmb;
            this.Author = System.String.Copy(_Author);
            this.ObsPointRef = new List<ObsPoint>();
            this.BoundRect = null;
        }


        public int LastIntNmb
        {
            get
            {
                int Result = 0;

                if (ObsPointRef != null)
                {
                    for (int i = 0; i <= ObsPointRef.Count - 1; i++)
                    {
                        if ((ObsPointRef[i].Type == ObsPoint.ObsPointType.ObsPoint))
                        {
                            Result = 0;
                        }
                        else if ((ObsPointRef[i].Type == ObsPoint.ObsPointType.IntervalPoint))
                        {
                            Result = Result + 1;
                        }
                    }
                }
                return Result;
            }
        }

        public string LastObsNmb
        {
            get
            {
                int Result = 0;

                if (ObsPointRef != null)
                {

                    for (int i = 0; i <= ObsPointRef.Count - 1; i++)
                    {
                        if ((ObsPointRef[i].Type == ObsPoint.ObsPointType.ObsPoint))
                        {
                            Result = Conversions.ToInteger(ObsPointRef[i].sNmb);
                        }
                    }

                }
                return Conversions.ToString(Result);
            }
        }

        [System.Runtime.CompilerServices.IndexerName("CrossRectangle")]
        public bool this[rRectangleD TagRect]
        {
            get
            {
                if (TagRect.Intersect(BoundRect))
                {
                    BrokenLine RouteLine = new BrokenLine();
                    for (int i = 0; i <= ObsPointRef.Count - 1; i++)
                    {
                        ObsPoint t = ObsPointRef[i];
                        if ((t.Type == ObsPoint.ObsPointType.ObsPoint) || (t.Type == ObsPoint.ObsPointType.IntervalPoint) || (t.Type == ObsPoint.ObsPointType.VertexPoint))
                        {
                            RouteLine.AddNewPoint(t.Clone());
                        }
                    }

                    if (RouteLine.Points.Count > 1)
                    {
                        if (RouteLine[TagRect])
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

                return false;
            }
        }

        public string get_RouteType(RoutesLibrary MyDBLib)
        {
            object r = MyDBLib.Context.Routes.ToList();

            for (int i = 0; i <= Conversions.ToInteger(Operators.SubtractObject(NewLateBinding.LateGet(r, null, "count", new object[] { }, null, null, null), 1)); i++)
            {
                Sherpa.Data.Models.Route t = (Sherpa.Data.Models.Route)NewLateBinding.LateIndexGet(r, new object[] { i }, null);
                if ((t.Id == this.Id))
                {
                    if (t.RouteType != null && t.RouteType.Name != null)
                    {
                        return t.RouteType.Name;
                    }
                    else
                    {
                        return "";
                    }

                }
            }

            return "";

        }

        public string get_Code_M(RoutesLibrary MyDBLib)
        {
            object r = MyDBLib.Context.Routes.ToList();

            for (int i = 0; i <= Conversions.ToInteger(Operators.SubtractObject(NewLateBinding.LateGet(r, null, "count", new object[] { }, null, null, null), 1)); i++)
            {
                Sherpa.Data.Models.Route t = (Sherpa.Data.Models.Route)NewLateBinding.LateIndexGet(r, new object[] { i }, null);
                if ((t.Id == this.Id))
                {
                    return t.Code;
                }
            }

            return "";
        }

        public DatesInterval DatesInterval
        {
            get
            {
                DatesInterval Result = new DatesInterval();

                foreach (ObsPoint T in ObsPointRef)
                {
                    Result.AddDate(T.CreateDate);
                }

                return Result;
            }
        }

        public ExtRouteProperties get_ExtRouteProperties(RoutesLibrary MyDBLib)
        {
            object r = MyDBLib.Context.Routes.ToList();

            for (int i = 0; i <= Conversions.ToInteger(Operators.SubtractObject(NewLateBinding.LateGet(r, null, "count", new object[] { }, null, null, null), 1)); i++)
            {
                Sherpa.Data.Models.Route t = (Sherpa.Data.Models.Route)NewLateBinding.LateIndexGet(r, new object[] { i }, null);
                if ((t.Id == this.Id))
                {
                    DatesInterval MyDatesInterval = new DatesInterval();
                    foreach (ObsPoint T in ObsPointRef)
                    {
                        MyDatesInterval.AddDate(T.CreateDate);
                    }

                    string RouteTypeName = "";
                    if (t.RouteType != null && t.RouteType.Name != null)
                    {
                        RouteTypeName = t.RouteType.Name;
                    }
                    else
                    {
                        RouteTypeName = "";
                    }

                    string ObjectivesStr = "";
                    if (t.Objectives != null)
                    {
                        ObjectivesStr = t.Objectives;
                    }
                    else
                    {
                        ObjectivesStr = "";
                    }
                    string ResumeStr = "";
                    if (t.Resume != null)
                    {
                        ResumeStr = t.Resume;
                    }
                    else
                    {
                        ResumeStr = "";
                    }
                    string SiteStr = "";
                    if (t.Site != null)
                    {
                        SiteStr = t.Site;
                    }
                    else
                    {
                        SiteStr = "";
                    }
                    return new ExtRouteProperties(RouteTypeName, ObjectivesStr, ResumeStr, SiteStr, MyDatesInterval);
                }
            }

            return null;
        }

        public double Length
        {
            get
            {
                PointD W;
                double Result;
                Result = 0;
                W = null;

                if (ObsPointRef != null)
                {
                    for (int i = 0; i <= ObsPointRef.Count - 1; i++)
                    {
                        ObsPoint T = ObsPointRef[i];

                        if ((T.Type == ObsPoint.ObsPointType.ObsPoint) || (T.Type == ObsPoint.ObsPointType.IntervalPoint) || (T.Type == ObsPoint.ObsPointType.VertexPoint) || T.InLineString == true)
                        {
                            if (W != null)
                            {
                                Result = Result + Math.Sqrt((T.x - W.x) * (T.x - W.x) + (T.y - W.y) * (T.y - W.y));
                            }
                            W = T;
                        }
                    }
                }

                return Result;
            }
        }

        public bool RouteWithObservations
        {
            get
            {
                if (ObsPointRef == null)
                {
                    return false;
                }
                else
                {
                    foreach (ObsPoint s in ObsPointRef)
                    {
                        if (s.Type != ObsPoint.ObsPointType.TaskPoint)
                        {
                            return true;
                        }
                    }

                    return false;
                }
            }
        }

        /// <summary>
        /// Возвращает ключ интервала, к которому относится точка: ищется первая точка наблюдения
        /// или интервальная точка, начиная с заданной. Для пустых точек и точек задания возвращается null.
        /// </summary>
        /// <param name="iPoint"></param>
        /// <param name="MyDbLib"></param>
        /// <returns></returns>
        public object get_PointIntervalId(int iPoint, RoutesLibrary MyDbLib)
        {
            switch (ObsPointRef[iPoint].Type)
            {
                case ObsPoint.ObsPointType.NoData:
                case ObsPoint.ObsPointType.TaskPoint:
                    return null;

                default:
                    for (int i = iPoint; i <= ObsPointRef.Count - 1; i++)
                    {
                        switch (ObsPointRef[i].Type)
                        {
                            case ObsPoint.ObsPointType.ObsPoint:
                            case ObsPoint.ObsPointType.IntervalPoint:
                                Sherpa.Data.Models.Point P = MyDbLib.Context.Points.Find(ObsPointRef[i].Id);
                                Interval MyInterval = MyDbLib.Context.GetIntervalPoint(P);
                                if (MyInterval == null)
                                {
                                    return null;
                                }
                                else
                                {
                                    return MyInterval.Id;
                                }
                        }
                    }

                    return null;
            }
        }

        public void SortObjRefsByPointOrder()
        {
            this.ObsPointRef.Sort(ComparePointOrder);
        }

        public void AddNewPoint(ObsPoint newPoint)
        {
            newPoint.RouteRef = this;
            ObsPointRef.Add(newPoint);

            rRectangleD pntRect = new rRectangleD(newPoint.x, newPoint.y, 0, 0);
            if (this.BoundRect == null)
            {
                this.BoundRect = pntRect;
            }
            else
            {
                this.BoundRect = this.BoundRect.Union(pntRect);
            }
        }

        public void Draw(System.Drawing.Graphics Graphics, PanelDef Screen, DrawParameters DrawPars, int SelectedCodes, System.Drawing.SolidBrush IdBrush, FontWithFontMetrics IdFontPlus)
        {
            rRectangleD InRectangle = Screen.MyRegion;
            InRectangle.Expand(20.0 * Screen.kPx2X);
            if (InRectangle.Intersect(BoundRect))
            {
                Pen LinePen = DrawPars.RouteLinePen;

                if ((LinePen != null) && ((SelectedCodes & ((int)SherpaClass.SelectObjCode.Line)) != 0))
                {
                    BrokenLine RouteLine = new BrokenLine();
                    for (int i = 0; i <= this.ObsPointRef.Count - 1; i++)
                    {
                        ObsPoint t = ObsPointRef[i];
                        if ((t.Type == ObsPoint.ObsPointType.ObsPoint) || (t.Type == ObsPoint.ObsPointType.IntervalPoint) || (t.Type == ObsPoint.ObsPointType.VertexPoint) || (t.InLineString == true))
                        {
                            RouteLine.AddNewPoint(t.Clone());
                        }
                    }

                    if (RouteLine.Points.Count > 1)
                    {
                        RouteLine.Draw(Graphics, Screen, LinePen);
                    }
                }

                foreach (ObsPoint T in this.ObsPointRef)
                {
                    T.Draw(Graphics, Screen, DrawPars, SelectedCodes, InRectangle, IdBrush, IdFontPlus);
                }
            }
        }

        public static int ComparePointOrder(ObsPoint x, ObsPoint y)
        {
            if (x.PointOrder == y.PointOrder)
            {
                return 0;
            }
            else if (x.PointOrder > y.PointOrder)
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }

        public static int Compare_AuthorNmb(Route x, Route y)
        {
            int CN;

            CN = string.Compare(x.Author, y.Author);

            if (CN == 0)
            {
                CN = x.Nmb - y.Nmb;
            }

            if (CN == 0)
            {
                return 0;
            }
            else if (CN > 0)
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }
    }
    #endregion

    #region class ExtRouteProperties
    /// <summary>
    /// класс расширенных дополнительных элементов маршрута из БД 
    /// SherpaDB: тип, цель, резюме, район работ и интервал дат наблюдений.
    /// </summary>
    class ExtRouteProperties
    {
        /// <summary>Тип маршрута.</summary>
        public string RouteType;
        /// <summary>Цель маршрута.</summary>
        public string Objectives;
        /// <summary>Резюме маршрута.</summary>
        public string ResumeTxt;
        /// <summary>Район работ.</summary>
        public string Site;
        /// <summary>Объект класса DatesInterval, хранящий обобщенные сведения об
        /// интервале наблюдений на маршруте.
        /// </summary>
        public DatesInterval DatesInterval;

        public ExtRouteProperties(string _RouteType, string _Objectives, string _ResumeTxt,
            string _Site, DatesInterval _DatesInterval)
        {
            RouteType = _RouteType;
            Objectives = _Objectives;
            ResumeTxt = _ResumeTxt;
            Site = _Site;
            DatesInterval = _DatesInterval;
        }
    }
    #endregion

    #region class BrokenLine
    /// <summary>Ломаная линия.
    /// </summary>
    class BrokenLine
    {
        /// <summary>
        /// Список точек ломаной линии.
        /// </summary>
        public List<PointD> Points;
        /// <summary>
        /// Координаты (левый верхний угол и размер прямоугольника) 
        /// включающего все точки ломаной линии.
        /// </summary>
        public rRectangleD BoundRect;

        /// <summary>
        /// Инициализация ломаной линии с заданным списком точек.
        /// </summary>
        /// <param name="newList">Список точек ломаной линии.</param>
        public BrokenLine(List<PointD> newList = null)
        {
            Points = new List<PointD>();
            BoundRect = null;
            if (newList != null)
            {
                int pp, i, ii;
                rRectangleD rr;

                pp = 0;
                ii = newList.Count - 1;
                for (i = pp; i <= ii; i += 1)
                {
                    this.Points.Add(newList[i].Clone());
                    rr = new rRectangleD(newList[i].x, newList[i].y, 0, 0);
                    if (this.BoundRect == null)
                    {
                        this.BoundRect = rr;
                    }
                    else
                    {
                        this.BoundRect = this.BoundRect.Union(rr);
                    }
                }
            }
        }

        /// <summary>
        /// Длина ломаной линии в метрах.
        /// </summary>
        public double PathLength
        {
            get
            {
                double Result = 0;
                for (int i = 1; i <= Points.Count - 1; i++)
                {
                    Result = Result + Math.Sqrt((Points[i].x - Points[i - 1].x) * (Points[i].x - Points[i - 1].x) +
                        (Points[i].y - Points[i - 1].y) * (Points[i].y - Points[i - 1].y));
                }

                return Result;
            }
        }

        /// <summary>
        /// Проверяет, пересекает ли ломаная линия прямоугольник с координатами TagRect.
        /// </summary>
        /// <param name="TagRect"></param>
        [System.Runtime.CompilerServices.IndexerName("CrossRectangle")]
        public bool this[rRectangleD TagRect]
        {
            get
            {
                int i;
                segmentD s;
                byte c;

                bool Result = false;

                if (TagRect.Intersect(BoundRect))
                {
                    c = (byte)255;
                    for (i = 1; i <= Points.Count - 1; i++)
                    {
                        //Simple way to find intersection with a rectangle
                        //This approach can detect the intersection of the 
                        //polygonal chain with a rectangle of a big size, but
                        //which lies inside a rectangle TagRect, so we try this method.
                        s = new segmentD(Points[i - 1], Points[i]);

                        if (s.CSclip(TagRect, ref c))
                        {
                            return true;
                        }
                    }
                }
                return Result;
            }
        }

        /// <summary>
        /// Добавляет точку к массиву точек ломаной линии.
        /// </summary>
        /// <param name="newPoint">Добавляемая точка.</param>
        public void AddNewPoint(PointD newPoint)
        {
            this.Points.Add(newPoint);
            rRectangleD pntRect = new rRectangleD(newPoint.x, newPoint.y, 0, 0);
            if (this.BoundRect == null)
            {
                this.BoundRect = pntRect;
            }
            else
            {
                this.BoundRect = this.BoundRect.Union(pntRect);
            }
        }

        /// <summary>
        /// Рисует ломаную линию.
        /// </summary>
        /// <param name="Graphics">Объект дл рисования линии на графическом представлении.</param>
        /// <param name="Screen">Экран, на котором будет выведена линия.</param>
        /// <param name="MyPen">Перо, которым рисуется линия.</param>
        public void Draw(System.Drawing.Graphics Graphics, PanelDef Screen, Pen MyPen)
        {
            int i;
            segmentD s;
            byte c;
            rRectangleD InScreenRectangle = Screen.MyRegion;
            InScreenRectangle.Expand(2.0 * Screen.kPx2X);
            if (InScreenRectangle.Intersect(this.BoundRect))
            {
                c = (byte)255;
                for (i = 1; i <= this.Points.Count - 1; i++)
                {

                    s = new segmentD(this.Points[i - 1], this.Points[i]);

                    if (s.CSclip(InScreenRectangle, ref c))
                    {
                        Graphics.DrawLine(MyPen, Screen.get_ij_PanelPxlsWithoutTranc(s.pBeg), Screen.get_ij_PanelPxlsWithoutTranc(s.pEnd));
                    }
                }
            }
        }
    }
    #endregion

    #region class UserLine : BrokenLine
    /// <summary>
    /// Объект пользовательской линии.
    /// </summary>
    class UserLine : BrokenLine
    {
        /// <summary>Идентификатор линии.</summary>
        public Guid Id;
        /// <summary>
        /// Указатель на объект маршрута, которому принадлежит линия.
        /// Может быть равен нулю.
        /// </summary>
        public Route RouteRef;

        public UserLine(Guid _Id, Route _RouteRef, List<PointD> newList = null) :
            base(newList)
        {
            Id = _Id;
            RouteRef = _RouteRef;
        }
    }
    #endregion
}
