/*
 * Entity that marks a Point as an interval, keyed by Guid. The Point constructor assigns a new Id,
 * while the parameterless one leaves Id empty for EF to fill when loading.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Sherpa.Data.Models
{
    /// <summary>
    /// Интервал.
    /// </summary>
    public class Interval : IPersistentEntity<Guid>
    {
        public Interval(Point p)
        {
            this.Point = p;
            Id = Guid.NewGuid();
        }

        public Interval() //default ctor
        { }

        [Key]
        public Guid Id { get; set; }

        public String Description { get; set; }

        public virtual Point Point { get; set; }
    }

    



}
