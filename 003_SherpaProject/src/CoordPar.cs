using System;
using System.Collections.Generic;
using System.Globalization;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;

namespace SherpaProject
{
    /// <summary>
    /// Система координат проекта: проекция Гаусса - Крюгера на эллипсоиде Красовского (Пулково 1942/1995),
    /// заданная WKT-строкой (PRJ). Пересчёты выполняет ProjNET.
    /// Точки: x - восток (долгота), y - север (широта).
    /// </summary>
    class CoordPar
    {
        public GeoWKT PRJ;
        public double x2m; // перевод единиц проекции в метры
        public double y2m;

        GeographicCoordinateSystem myGeoCS;
        MathTransform myLonLat2XY;
        MathTransform myXY2LonLat;
        MathTransform wgs84LonLat2myLonLat;
        Dictionary<int, MathTransform> zoneTransforms = new Dictionary<int, MathTransform>();

        static readonly CoordinateSystemFactory csFactory = new CoordinateSystemFactory();
        static readonly CoordinateTransformationFactory ctFactory = new CoordinateTransformationFactory();

        public CoordPar(GeoWKT _PRJ)
        {
            PRJ = _PRJ;
            x2m = PRJ.xy2m;
            y2m = x2m;

            // параметры проекции и датума - из proj4-описания, которое строит GeoWKT
            Dictionary<string, string> p4 = new Dictionary<string, string>();
            foreach (string item in PRJ.DefineProj4Def().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = item.TrimStart('+').Split('=');
                if (kv.Length == 2) p4[kv[0]] = kv[1];
            }
            if (!p4.ContainsKey("towgs84"))
                throw new ArgumentException("Недопустимая проекция проекта: " + PRJ.WKTString);

            double[] towgs84 = Array.ConvertAll(p4["towgs84"].Split(','), Num);
            Ellipsoid krass = csFactory.CreateFlattenedSphere("Krasovsky_1940", 6378245.0, 298.3, LinearUnit.Metre);
            HorizontalDatum datum = csFactory.CreateHorizontalDatum(MyDatumName, DatumType.HD_Geocentric, krass,
                new Wgs84ConversionInfo(towgs84[0], towgs84[1], towgs84[2], towgs84[3], towgs84[4], towgs84[5], towgs84[6]));
            myGeoCS = csFactory.CreateGeographicCoordinateSystem("GCS_" + MyDatumName, AngularUnit.Degrees, datum, PrimeMeridian.Greenwich,
                new AxisInfo("Lon", AxisOrientationEnum.East), new AxisInfo("Lat", AxisOrientationEnum.North));

            myLonLat2XY = GaussKruger(Num(p4["lat_0"]), Num(p4["lon_0"]), Num(p4["k"]), Num(p4["x_0"]), Num(p4["y_0"]));
            myXY2LonLat = myLonLat2XY.Inverse();
            wgs84LonLat2myLonLat = ctFactory.CreateFromCoordinateSystems(GeographicCoordinateSystem.WGS84, myGeoCS).MathTransform;
        }

        static double Num(string s)
        {
            return double.Parse(s, CultureInfo.InvariantCulture);
        }

        MathTransform GaussKruger(double lat0, double lon0, double k, double x0, double y0)
        {
            List<ProjectionParameter> pars = new List<ProjectionParameter>
            {
                new ProjectionParameter("latitude_of_origin", lat0),
                new ProjectionParameter("central_meridian", lon0),
                new ProjectionParameter("scale_factor", k),
                new ProjectionParameter("false_easting", x0),
                new ProjectionParameter("false_northing", y0)
            };
            IProjection projection = csFactory.CreateProjection("Gauss_Kruger", "Transverse_Mercator", pars);
            ProjectedCoordinateSystem pcs = csFactory.CreateProjectedCoordinateSystem("GK_" + MyDatumName, myGeoCS, projection, LinearUnit.Metre,
                new AxisInfo("East", AxisOrientationEnum.East), new AxisInfo("North", AxisOrientationEnum.North));
            return ctFactory.CreateFromCoordinateSystems(myGeoCS, pcs).MathTransform;
        }

        static PointD Apply(MathTransform t, PointD p)
        {
            if (p == null) return null;
            double[] r = t.Transform(new[] { p.x, p.y });
            return new PointD(r[0], r[1]);
        }

        /// <summary>Имя датума проекта</summary>
        public string MyDatumName
        {
            get
            {
                PROJCS pr = PRJ.ResPar as PROJCS;
                if (pr == null || pr.Geographic_cs == null || pr.Geographic_cs.Datum == null) return "";
                return pr.Geographic_cs.Datum.Name.Name;
            }
        }

        /// <summary>Географические координаты проекта -> координаты проекции</summary>
        public PointD myLonLat_myXY(PointD LonLat)
        {
            return Apply(myLonLat2XY, LonLat);
        }

        /// <summary>Координаты проекции -> географические координаты проекта</summary>
        public PointD myXY_myLonLat(PointD XY)
        {
            return Apply(myXY2LonLat, XY);
        }

        /// <summary>
        /// Географические координаты проекта -> прямоугольные координаты Гаусса - Крюгера в 6-градусной зоне точки
        /// (к восточному смещению 500 км приписан номер зоны)
        /// </summary>
        public PointD myLonLat_zoneXY(PointD LonLat)
        {
            if (LonLat == null) return null;
            int zone = (int)Math.Floor(LonLat.x / 6.0) + 1;
            if (zone < 1) zone += 60;
            MathTransform t;
            if (!zoneTransforms.TryGetValue(zone, out t))
            {
                t = GaussKruger(0.0, zone * 6.0 - 3.0, 1.0, zone * 1000000.0 + 500000.0, 0.0);
                zoneTransforms.Add(zone, t);
            }
            return Apply(t, LonLat);
        }

        /// <summary>WGS84 (x - долгота, y - широта) -> географические координаты проекта</summary>
        public PointD wgs84_myLatLon(PointD wgs84)
        {
            return Apply(wgs84LonLat2myLonLat, wgs84);
        }

        /// <summary>WGS84 (x - долгота, y - широта) -> координаты проекции</summary>
        public PointD wgs84_myXY(PointD wgs84)
        {
            return myLonLat_myXY(wgs84_myLatLon(wgs84));
        }

        /// <summary>Дирекционный угол направления p0 -> p1 в градусах (0 - 360, от севера по часовой стрелке)</summary>
        public double xyAzimuth(PointD p0, PointD p1)
        {
            double az = Math.Atan2(p1.x - p0.x, p1.y - p0.y) * 180.0 / Math.PI;
            if (az < 0) az += 360.0;
            return az;
        }

        public static string XCoordToPrint_km(double x)
        {
            return (x / 1000.0).ToString("0.000");
        }

        public static string YCoordToPrint_km(double y)
        {
            return (y / 1000.0).ToString("0.000");
        }

        /// <summary>Градусы - десятичной дробью или в виде градусы, минуты, секунды</summary>
        public static string GeoCoordToPrint(double Coord, bool FlagDecimal)
        {
            if (FlagDecimal)
                return Coord.ToString("0.00000") + "°";
            string sign = Coord < 0 ? "-" : "";
            double sec = Math.Round(Math.Abs(Coord) * 3600.0, 1);
            int deg = (int)(sec / 3600.0);
            sec -= deg * 3600.0;
            int min = (int)(sec / 60.0);
            sec -= min * 60.0;
            return sign + deg + "°" + min.ToString("00") + "'" + sec.ToString("00.0") + "\"";
        }

        public static string LatCoordToPrint(double Lat, bool FlagDecimal)
        {
            return GeoCoordToPrint(Math.Abs(Lat), FlagDecimal) + (Lat < 0 ? " ю.ш." : " с.ш.");
        }

        public static string LonCoordToPrint(double Lon, bool FlagDecimal)
        {
            return GeoCoordToPrint(Math.Abs(Lon), FlagDecimal) + (Lon < 0 ? " з.д." : " в.д.");
        }
    }
}
