// Замена библиотеки DotSpatial.Topology (её нет в реестре пакетов): только типы и члены, которые вызывает
// код Sherpa (UserObject.Geometry, SherpaClass, RouteLib.UI), с работой на NetTopologySuite.
using System.Collections.Generic;
using System.Linq;
using NetTopologySuite.IO;
using Nts = NetTopologySuite.Geometries;

namespace DotSpatial.Topology
{
    public enum FeatureType
    {
        Point = 1,
        Line = 2,
        Polygon = 3
    }

    public class Coordinate
    {
        public double X { get; set; }
        public double Y { get; set; }

        public Coordinate(double x, double y)
        {
            X = x;
            Y = y;
        }

        internal Nts.Coordinate ToNts() => new Nts.Coordinate(X, Y);
    }

    public interface IGeometry
    {
        FeatureType FeatureType { get; }
        byte[] ToBinary();
    }

    public abstract class Geometry : IGeometry
    {
        internal static readonly Nts.GeometryFactory Factory = new Nts.GeometryFactory();
        internal abstract Nts.Geometry Nts { get; }
        public abstract FeatureType FeatureType { get; }

        /// <summary>WKB геометрии.</summary>
        public byte[] ToBinary() => new WKBWriter().Write(Nts);
    }

    public class Point : Geometry
    {
        private readonly Nts.Point point;

        public Point(Coordinate c) { point = Factory.CreatePoint(c.ToNts()); }
        internal Point(Nts.Point p) { point = p; }

        public double X => point.X;
        public double Y => point.Y;
        internal override Nts.Geometry Nts => point;
        public override FeatureType FeatureType => FeatureType.Point;
    }

    public class LineString : Geometry
    {
        private readonly Nts.LineString line;

        public LineString(IEnumerable<Coordinate> points) { line = Factory.CreateLineString(points.Select(c => c.ToNts()).ToArray()); }
        internal LineString(Nts.LineString l) { line = l; }

        public int NumPoints => line.NumPoints;
        public Coordinate this[int i] => new Coordinate(line.GetCoordinateN(i).X, line.GetCoordinateN(i).Y);
        public Point GetPointN(int i) => new Point(line.GetPointN(i));
        internal override Nts.Geometry Nts => line;
        public override FeatureType FeatureType => FeatureType.Line;
    }

    public class Polygon : Geometry
    {
        private readonly Nts.Polygon polygon;

        /// <summary>Полигон по точкам контура; незамкнутый контур замыкается первой точкой.</summary>
        public Polygon(IEnumerable<Coordinate> shell)
        {
            var pnts = shell.Select(c => c.ToNts()).ToList();
            if (pnts.Count > 0 && !pnts[0].Equals2D(pnts[pnts.Count - 1]))
                pnts.Add(pnts[0].Copy());
            polygon = Factory.CreatePolygon(pnts.ToArray());
        }

        internal Polygon(Nts.Polygon p) { polygon = p; }

        public LineString Shell => new LineString(polygon.Shell);
        internal override Nts.Geometry Nts => polygon;
        public override FeatureType FeatureType => FeatureType.Polygon;
    }
}

namespace DotSpatial.Topology.Utilities
{
    public class WkbReader
    {
        /// <summary>Читает геометрию из WKB; null для пустых данных.</summary>
        public IGeometry Read(byte[] data)
        {
            if (data == null || data.Length == 0)
                return null;
            var g = new WKBReader().Read(data);
            switch (g)
            {
                case Nts.Point p: return new Point(p);
                case Nts.LineString l: return new LineString(l);
                case Nts.Polygon pg: return new Polygon(pg);
                default: return null;
            }
        }
    }
}
