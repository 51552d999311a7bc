/*
 * Photo set stored for a point. The Point constructor copies the point's Id as the set's own key,
 * so a point has at most one PhotoSet and both share the same Guid.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Sherpa.Data.Models
{
    /// <summary>
    /// Набор фотографий на точке.
    /// </summary>
    public class PhotoSet : IPersistentEntity<Guid>
    {
        public PhotoSet(Point p)
        {
            this.Point = p;
            Id = p.Id;
        }
        
        public PhotoSet() //default ctor
        { }

        [Key]
        public Guid Id { get; set; }

        public String Description { get; set; }

        public virtual Point Point { get; set; }
    }


}
