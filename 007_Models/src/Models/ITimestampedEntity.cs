/*
 * Contract for entities carrying a settable modification time that keeps its UTC offset.
 */
using System;

namespace Sherpa.Data.Models
{
    public interface ITimestampedEntity
    {
        DateTimeOffset Modified { get; set; }
    }
}
