/*
 * Base point entity with WGS84 coordinates, creation and modification stamps, and a PointType that
 * decides which kinds of child data it may hold. Timestamps are stored in private string columns
 * in round-trip "o" format and exposed through unmapped DateTimeOffset properties.
 * PointTypeEnumMethods answers which point types allow strike/dip readings, samples and photos.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Sherpa.Data.Models
{
    /// <summary>
    /// Некая точка, в проекте может являться чем угодно, о чем знает её родитель.
    /// </summary>
    public class Point : IPersistentEntity<Guid>, ITimestampedEntity
    {
        public Point()
        {
            Id = Guid.NewGuid();
            // A new point gets a fresh Guid and identical Created and Modified values, so both
            // getters can parse; coordinates and type are left for the caller to set.
            Modified = Created = DateTimeOffset.Now;
            //дефолтные значения. Остальное обеспечивается потребителем.
        }

        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Широта, WGS84
        /// </summary>
        public double Lat { get; set; }

        /// <summary>
        /// Долгота, WGS84
        /// </summary>
        public double Lon { get; set; }

        /// <summary>
        /// EF maps this backing string, and Created parses it on every read, so a null or
        /// unparseable value in the row throws there.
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
        public DateTimeOffset Modified {
            get {
                return DateTimeOffset.Parse(modified);
            }
            set {
                modified = value.ToString("o");
            }
        }


        public PointTypeEnum PointType { get; set; }
             

    }

    /// <summary>
    /// Each check widens the one before it: strike/dips are allowed for Observation and Interval,
    /// samples also for Sample, and photos also for Photo.
    /// </summary>
    public static class PointTypeEnumMethods
    {
        public static Boolean CanHaveStrikeAndDips(this PointTypeEnum t)
        {
            return (t == PointTypeEnum.Observation) || (t == PointTypeEnum.Interval);
        }

        public static Boolean CanHaveSamples(this PointTypeEnum t)
        {
            return (t == PointTypeEnum.Observation) || (t == PointTypeEnum.Interval) || (t == PointTypeEnum.Sample);
        }

        public static Boolean CanHavePhotos(this PointTypeEnum t)
        {
            return (t == PointTypeEnum.Observation) || (t == PointTypeEnum.Interval) || (t == PointTypeEnum.Sample) || (t == PointTypeEnum.Photo);
        }
    }



}
