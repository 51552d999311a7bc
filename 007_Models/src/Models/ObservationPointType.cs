/*
 * Lookup row for observation point types with an integer key; ToString returns Name, so lists and
 * bound controls show the name.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Sherpa.Data.Models
{
    public class ObservationPointType : IPersistentEntity<Int32>
    {
        public Int32 Id { get; set; }

        public String Name { get; set; }


        public override string ToString()
        {
            return Name;
        }
    }
}
