/*
 * Observation point tied to a Point and keyed by Guid, with a type, a description, a reference and
 * a display number. The Point constructor generates a new Id. The version 1 to 2 migration uses
 * that constructor and sets PointNum to values such as "12-3".
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Sherpa.Data.Models
{
    /// <summary>
    /// Точка наблюдения.
    /// </summary>
    public class ObservationPoint : IPersistentEntity<Guid>
    {
        public ObservationPoint(Point p)
        {
            this.Point = p;
            Id = Guid.NewGuid();
        }

        public ObservationPoint() //default ctor
        { }

        [Key]
        public Guid Id { get; set; }

        public virtual ObservationPointType ObservationPointType { get; set; }

        public String Description { get; set; }

        public String Reference { get; set; }

        public String PointNum { get; set; }

        public virtual Point Point { get; set; }
    }
}
