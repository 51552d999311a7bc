/*
 * Sample entity with a number, field and petrographic descriptions, its Point, and a many-to-many
 * set of SampleType lookups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Sherpa.Data.Models
{
    public class SampleType : IPersistentEntity<Int32>
    {
        public Int32 Id { get; set; }

        public String Name { get; set; }
    }

    /// <summary>
    /// Образец
    /// </summary>
    public class Sample : IPersistentEntity<Guid>
    {
        [Key]
        public Guid Id { get; set; }

        public String SampleNum { get; set; }

        public String FieldDesc { get; set; }

        public String PetrogDesc { get; set; }

        public String Privyzka { get; set; }

        /// <summary>
        /// Типы образца.
        /// </summary>
        public virtual ICollection<SampleType> SampleTypes {
            // The getter creates an empty list on first access, so callers can Add without a null
            // check. AttachSamplesRange relies on clearing and refilling this same collection.
            get
            {
                if (sampleTypes == null)
                    sampleTypes = new List<SampleType>();
                return sampleTypes;
            }

            set
            {
                sampleTypes = value;
            }
        }

        private ICollection<SampleType> sampleTypes;

        public virtual Point Point { get; set; }

        public Sample() //default ctor
        { }

    }

}
