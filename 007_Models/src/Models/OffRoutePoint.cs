/*
 * Links a Point that lies outside any route to its Author. PointId is both the key and the foreign
 * key to Point, so each Point has at most one such row; Author is required.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Sherpa.Data.Models
{
    public class OffRoutePoint
    {
        [ForeignKey("PointId")]
        public virtual Point Point { get; set; }

        [Key]
        [Column("point_id", Order = 0)]
        public Guid PointId { get; set; }

        [Required]
        public virtual Author Author { get; set; }

        public OffRoutePoint() { }  //default ctor

        public OffRoutePoint(Point point, Author author)
        {
            Point = point;
            Author = author;
        }

    }
}
