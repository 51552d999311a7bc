/*
 * Strike-and-dip reading on a point, with a typed lookup plus Direction and Angle. Both values are
 * nullable, so a reading can be stored without them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Sherpa.Data.Models
{
    public class StrikeDipType : IPersistentEntity<Int32>
    {
        [Key]
        public Int32 Id { get; set; }
        public String Name { get; set; }

    }

    
    public class StrikeDip: IPersistentEntity<Guid>
    {
        [Key]
        public Guid Id { get; set; }

        public String Reference { get; set; }

        public virtual StrikeDipType Type { get; set; }

        public Double? Direction { get; set; }        
        public Double? Angle { get; set; }
        
        public virtual Point Point { get; set; }
    }

    

}
