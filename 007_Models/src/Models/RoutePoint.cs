/*
 * Join entity that places a Point on a Route, keyed by the route and point ids together. It also
 * stores the point's order on the route and whether the point belongs to the drawn line. The
 * constructor sets only the navigation properties; EF fills RouteId and PointId from them when the
 * row is saved.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Sherpa.Data.Models
{
    public class RoutePoint
    {
        public RoutePoint() { }

        public RoutePoint(Route route, Point point, bool inLineString)
        {
            InLineString = inLineString;

            Route = route;
            Point = point;
        }
         
        [Key]
        [Column("route_id", Order = 0)]
        public Guid RouteId { get; set; }

        [ForeignKey("RouteId")]
        public virtual Route Route { get; set; }

        [Key]
        [Column("point_id", Order = 1)]
        public Guid PointId { get; set; }

        [ForeignKey("PointId")]
        public virtual Point Point { get; set; }

        [Required]
        public Boolean InLineString { get; set; }

        [Required]
        public int PointOrder { get; set; }
    }



}
