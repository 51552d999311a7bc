/*
 * User-drawn point, line or polygon owned by an Author, with timestamps kept as round-trip strings
 * in the same way as Point. In memory the shape is a Coord list plus a GeomType. Geometry converts
 * between that pair and a well-known-binary byte array through DotSpatial, and only the byte array
 * and the other mapped columns are persisted. Setting Geometry replaces both Points and GeomType,
 * while reading it builds fresh WKB from them.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Spatial;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using DotSpatial.Topology;
using DotSpatial.Topology.Utilities;

namespace Sherpa.Data.Models
{
    /// <summary>
    /// Пользовательские объекты. Линии, промеры и пр.
    /// </summary>
    public class UserObject : IPersistentEntity<Guid>
    {

        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Unlike Point, nothing here sets Created or Modified on construction, so reading either
        /// before it is assigned or loaded throws.
        /// </summary>
        [Column]
        private string created { get; set; }

        [NotMapped]
        public DateTimeOffset Created
        {
            get
            {
                return DateTimeOffset.Parse(created);
            }
            set
            {
                created = value.ToString("o");
            }
        }

        [Column]
        private string modified { get; set; }

        [NotMapped]
        public DateTimeOffset Modified
        {
            get
            {
                return DateTimeOffset.Parse(modified);
            }
            set
            {
                modified = value.ToString("o");
            }
        }

        [Required]
        public virtual Author Author { get; set; }

        public String Description { get; set; }

        [NotMapped]
        public IList<Coord> Points { get; set; }

        /// <summary>
        /// This defaults to Line, so a new object with Points but no explicit type encodes as a
        /// line string.
        /// </summary>
        private FeatureType geomType = FeatureType.Line;


        [NotMapped]
        public FeatureType GeomType
        {
            get { return geomType; }
            // Only Point, Line and Polygon are accepted and any other FeatureType throws; the
            // Geometry setter goes through this check too when it copies the decoded type.
            set
            {
                if ((value != FeatureType.Point) && (value != FeatureType.Line) && (value != FeatureType.Polygon))
                    throw new ArgumentOutOfRangeException("Недопустимый тип геометрии пользовательского объекта.");

                geomType = value;
            }
        }

        public byte[] Geometry {
            get {
                // Each Coord becomes a Coordinate with X = Lon and Y = Lat, and a null Points list
                // encodes as null.
                if (Points != null)
                {
                    var pnts = new Coordinate[Points.Count()];
                    for (int i = 0; i < Points.Count(); i++)
                        pnts[i] = new Coordinate(Points[i].Lon, Points[i].Lat);

                    IGeometry geom;

                    // A Point uses only the first coordinate, so it needs at least one entry; a
                    // Polygon takes the whole list as its shell.
                    if (GeomType == FeatureType.Point)
                        geom = new DotSpatial.Topology.Point(pnts[0]);
                    else if (GeomType == FeatureType.Line)
                        geom = new LineString(pnts);
                    else if (GeomType == FeatureType.Polygon)
                        geom = new Polygon(pnts); 
                    else
                        return null;
                    return geom.ToBinary();
                }
                else
                    return null;
            }
            set {
                if (value == null)
                {
                    Points = null;
                    return;
                }
                // The bytes are parsed as WKB. A null value clears Points without any parsing, and
                // a null parse result clears it as well.
                var wkbr = new WkbReader();
                var geom = wkbr.Read(value);                                
                if (geom != null)
                {
                    // GeomType is assigned before the switch, so any decoded type other than
                    // point, line or polygon throws there. Each case rebuilds Points with X as Lon
                    // and Y as Lat, the reverse of the getter.
                    GeomType = geom.FeatureType;
                    switch (geom.FeatureType)
                    {
                        case FeatureType.Line:
                            {
                                Points = new List<Coord>();
                                var ls = geom as LineString;
                                for (int i = 0; i < ls.NumPoints; i++)
                                    Points.Add(new Coord(ls[i].X, ls[i].Y));
                                break;
                            }
                        case FeatureType.Point:
                            {
                                Points = new List<Coord>();
                                var pt = geom as DotSpatial.Topology.Point;
                                Points.Add(new Coord(pt.X, pt.Y));
                                break;
                            }
                        case FeatureType.Polygon:
                            {
                                Points = new List<Coord>();
                                // Only the outer shell is read, so any holes are not kept and a
                                // round trip preserves the outline alone.
                                var sh = (geom as Polygon).Shell;
                                for (int i = 0; i < sh.NumPoints; i++)
                                    Points.Add(new Coord(sh.GetPointN(i).X, sh.GetPointN(i).Y));
                                break;
                            }
                        default:
                            break;
                    }
                }
                else
                    Points = null;
            }
        }
    }



}
