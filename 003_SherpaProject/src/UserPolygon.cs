using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

namespace SherpaProject//TreeDateTime
{
//--------------------------------------------
    class UserPolygon
    {
    public Guid Id;
    public Route RouteRef;
    public List<PointD> Points;
    public rRectangleD BoundRect;

    public UserPolygon(Guid _Id, Route _RouteRef, List<PointD> newList = null)
    {
      Id = _Id;  RouteRef = _RouteRef;
      Points = new List<PointD>();
      BoundRect = null;
      if (newList != null)
        for (int i = 0; i <= newList.Count - 1; i++)
        {
          Points.Add(newList[i].Clone());
          var rr1 = new rRectangleD(newList[i].x, newList[i].y, 0, 0);
          if (BoundRect == null) BoundRect = rr1;
          else BoundRect = BoundRect.Union(rr1);
        }
    }

    [System.Runtime.CompilerServices.IndexerName("CrossRectangle")]
    public bool this[rRectangleD TagRect]
    {
      get
      {
        if (Points == null  ||  Points.Count < 3) return false;
        if (TagRect.Intersect(BoundRect, 0))
        {
          if (TagRect.xLeft <= BoundRect.xLeft && TagRect.xRight >= BoundRect.xRight && TagRect.yBottom <= BoundRect.yBottom && TagRect.yTop >= BoundRect.yTop)
            return true;
          var br = new BrokenLine(Points);
          if (br[TagRect]) return true;

          var TagPoint = new PointD(TagRect.xLeft, TagRect.yTop);

          var iCross = 0;
          for (var j = 1; j <= Points.Count - 1; j++)
          {
            var sb = new segmentD(Points[j - 1], Points[j]);
            if (Math.Min(sb.pBeg.y, sb.pEnd.y) > TagPoint.y) continue;
            if (Math.Max(sb.pBeg.y, sb.pEnd.y) < TagPoint.y) continue;
            if (sb.pBeg.y == sb.pEnd.y) continue;
            if (sb.pBeg.y == TagPoint.y) continue;
            var dx = sb.pEnd.x - sb.pBeg.x;
            var dy = sb.pEnd.y - sb.pBeg.y;
            var cday = 0.0;
            if (dy != 0) cday = dx / dy;
            var xCross = sb.pBeg.x + cday * (TagPoint.y - sb.pBeg.y);
            if (xCross > TagPoint.x) iCross += 1;
          }
          return (iCross & 1) != 0;
        }
        return false;
      }
    }
    public void AddNewPoint(PointD newPoint)
    {
      Points.Add(newPoint);
      var rr1 = new rRectangleD(newPoint.x, newPoint.y, 0, 0);
      if (BoundRect == null) BoundRect = rr1;
      else BoundRect = BoundRect.Union(rr1);
    }
    public static string FinishTest(List<PointD> Points)
    {
      if (Points == null  ||  Points.Count < 3) return "число исходных вершин < 3";

      for (var i = Points.Count - 1; i >= 1; i--)
        if (Points[i].x == Points[i - 1].x && Points[i].y == Points[i - 1].y) Points.RemoveAt(i);
      if (Points.Count < 3) return "число вершин после удаления дубликатов < 3";
      if (Points.Last().x == Points.First().x && Points.Last().y == Points.First().y)
      {
        if (Points.Count < 4) return "число вершин после замыкания контура < 4";
      }
      else Points.Add(new PointD(Points.First().x, Points.First().y));


      var cdZero = 0.001;
      var sb = new segmentD();
      var se = new segmentD();
      for (var j = 0; j <= Points.Count - 3; j++)
      {
        sb.reset(Points[j].x, Points[j].y, Points[j + 1].x, Points[j + 1].y);
        var BegIndx = j + 2;
        int EndIndx;
        if (j > 0) EndIndx = Points.Count - 2; else EndIndx = Points.Count - 3;
        if (EndIndx < BegIndx) break;
        for (var j1 = BegIndx; j1 <= EndIndx; j1 += 1)
        {
          se.reset(Points[j1].x, Points[j1].y, Points[j1 + 1].x, Points[j1 + 1].y);
          if (sb.isSegmentCross(se, cdZero)) return "контур с самопересечением";
        }
      }

      var Sq = 0.0;
      for (var j = 0; j <= Points.Count - 2; j++) Sq += Points[j].x * Points[j + 1].y - Points[j + 1].x * Points[j].y;
      Sq /= 2;
      if (Sq == 0) return "площадь полигона равна нулю";
      if (Sq > 0) Points.Reverse();
      return "";
    }

    public void Draw(Graphics Graphics, PanelDef Screen, Pen MyPen)
    {
      var r = Screen.MyRegion;
      r.Expand(2 * Screen.kPx2X);
      if (r.Intersect(BoundRect, 0))
      {
        var curPoints = new Point[Points.Count - 1 + 1];
        for (var j = 0; j <= Points.Count - 1; j++) curPoints[j] = Screen.get_ij_PanelPxlsWithoutTranc(Points[j]);
        var MyAlpha = 50;
        var MyR = MyPen.Color.R;
        var MyG = MyPen.Color.G;
        var MyB = MyPen.Color.B;
        var MyBrush = new SolidBrush(Color.FromArgb(MyAlpha, MyR, MyG, MyB));
        Graphics.FillPolygon(MyBrush, curPoints);
        MyBrush.Dispose();  MyBrush = null;
        Graphics.DrawPolygon(MyPen, curPoints);

        curPoints = null;
      }
    }
    }
//--------------------------------------------
    class UserPoint
    {
    public Guid Id;
    public Route RouteRef;
    public PointD Position;

    public UserPoint(Guid _Id, Route _RouteRef, PointD newPoint)
    { 
      Id = _Id;  RouteRef = _RouteRef; 
      Position = newPoint.Clone();
    }
    [System.Runtime.CompilerServices.IndexerName("CrossRectangle")]
    public bool this[rRectangleD TagRect]
    {
      get
      {
        return TagRect.IsPointInsideMe(Position, true);
      }
    }
    }
//--------------------------------------------
    class PointPositionOnRoute
    {
    public double TrackLen_Obs2IntBeg;
    public double TrackLen_Obs2IntEnd;
    public double Dist_IntBeg2IntEnd;
    public double Azmt_IntBeg2IntEnd;
    public bool FlagErr;

    public PointPositionOnRoute() //пустой конструктор
    {
      TrackLen_Obs2IntBeg = 0;
      TrackLen_Obs2IntEnd = 0;
      Dist_IntBeg2IntEnd = 0;
      Azmt_IntBeg2IntEnd = 0;
      FlagErr = false;
    }
    public PointPositionOnRoute(CoordPar CoordDef, Route fRoute, PointD IntEndPoint) 
    {
      ComputeMyFields(CoordDef, fRoute, fRoute.ObsPointRef.Count - 1, IntEndPoint);
    }
    public PointPositionOnRoute(CoordPar CoordDef, Route fRoute, int IndxEndPoint = -1)
    {
      if (IndxEndPoint < 0) IndxEndPoint = fRoute.ObsPointRef.Count - 1;
      PointD LastRoutePoint = null;
      if (IndxEndPoint >= 0) LastRoutePoint = fRoute.ObsPointRef[IndxEndPoint];
      var IndxLastRoutePoint = IndxEndPoint - 1;
      ComputeMyFields(CoordDef, fRoute, IndxLastRoutePoint, LastRoutePoint);
    }
    public void ComputeMyFields(CoordPar CoordDef, Route fRoute, int IndxLastRoutePoint, PointD IntEndPoint)
    {
      FlagErr = true;
      if (IntEndPoint != null)
      {
        if (IndxLastRoutePoint < 0) return;
        var FirstIndx = -1;
        var LastIndx = -1;
        for (int i = IndxLastRoutePoint; i >= 0; i -= 1)
        {
          var obs = fRoute.ObsPointRef[i];
          if (obs.Type == ObsPoint.ObsPointType.ObsPoint)
          {
            FirstIndx = i;
            if (LastIndx < 0) LastIndx = i;
            break;
          }
          if (obs.Type == ObsPoint.ObsPointType.IntervalPoint)
          {
            if (LastIndx < 0)
              LastIndx = i;
          }
        }

        if (FirstIndx >= 0)
        {
          if (LastIndx < 0) return;
          var PointIntBeg = fRoute.ObsPointRef[LastIndx];
          Azmt_IntBeg2IntEnd = CoordDef.xyAzimuth(PointIntBeg, IntEndPoint);
          Dist_IntBeg2IntEnd = Math.Sqrt((IntEndPoint.x - PointIntBeg.x) * (IntEndPoint.x - PointIntBeg.x) + (IntEndPoint.y - PointIntBeg.y) * (IntEndPoint.y - PointIntBeg.y));
          var bl = new BrokenLine(null);
          for (var i = FirstIndx; i <= LastIndx; i++)
          {
            var obs = fRoute.ObsPointRef[i];
            switch (obs.Type)
            {          
              case ObsPoint.ObsPointType.ObsPoint:
              case ObsPoint.ObsPointType.IntervalPoint:
              case ObsPoint.ObsPointType.VertexPoint:
              {
                bl.AddNewPoint(fRoute.ObsPointRef[i]);
                break;
              }
            }
          }
          TrackLen_Obs2IntBeg = bl.PathLength;

          bl = new BrokenLine(null);
          for (var i = LastIndx; i <= IndxLastRoutePoint; i++)
          {
            var obs = fRoute.ObsPointRef[i];
            switch (obs.Type)
            {
              case ObsPoint.ObsPointType.ObsPoint:
              case ObsPoint.ObsPointType.IntervalPoint:
              case ObsPoint.ObsPointType.VertexPoint:
              {
                bl.AddNewPoint(fRoute.ObsPointRef[i]);
                break;
              }
            }
          }
          bl.AddNewPoint(IntEndPoint);
          TrackLen_Obs2IntEnd = TrackLen_Obs2IntBeg + bl.PathLength;
          FlagErr = false;
        }
      }
    }
    }
//--------------------------------------------
    class DatesInterval
    {
    public bool FilterNotDefind;
    public DateTime DateBeg;
    public DateTime DateEnd;

    public DatesInterval()
    {
      FilterNotDefind = true;
    }
    public DatesInterval(DateTime _DateBeg, DateTime _DateEnd)
    {
      FilterNotDefind = false;
      DateBeg = _DateBeg.AddMilliseconds(0.0);
      DateEnd = _DateEnd.AddHours(23.0);
      DateEnd = DateEnd.AddMinutes(59.0);
      DateEnd = DateEnd.AddSeconds(59.0);
      DateEnd = DateEnd.AddMilliseconds(999.0);
    }
    public bool IsCorrect
    {
      get
      {
        if (FilterNotDefind) return true;
        return DateTime.Compare(DateBeg, DateEnd) <= 0;
      }
    }
    [System.Runtime.CompilerServices.IndexerName("InInterval")]
    public bool this[DateTime MyDate]
    {
      get
      {
        if (FilterNotDefind) return true;
        if (DateTime.Compare(MyDate, DateBeg) < 0 || DateTime.Compare(MyDate, DateEnd) > 0) return false;
        return true;
      }
    }
    public bool get_Intersect(DatesInterval Int)
    {
      if (FilterNotDefind || Int.FilterNotDefind) return true;
      if (DateTime.Compare(DateEnd, Int.DateBeg) < 0 || DateTime.Compare(Int.DateEnd, DateBeg) < 0) return false;
      return true;
    }
    public void AddDate(DateTime PlusDate)
    {
      if (FilterNotDefind)
      {
        DateBeg = PlusDate;
        DateEnd = PlusDate;
      }
      else
      {
        if (DateTime.Compare(DateBeg, PlusDate) > 0)
          DateBeg = PlusDate;
        if (DateTime.Compare(DateEnd, PlusDate) < 0)
          DateEnd = PlusDate;
      }
      FilterNotDefind = false;
    }
    }
}
