/*
 * Holds a longitude and latitude pair as plain doubles; UserObject keeps lists of these and
 * converts them to and from its stored geometry.
 */
using Sherpa.Data.Models;

namespace Sherpa.Data
{
    /// <summary>
    /// Географические координаты точки пользовательского объекта.
    /// </summary>
    public class Coord
    {
        public Coord(double lon, double lat)
        {
            Lon = lon;
            Lat = lat;
        }

        public double Lon { get; set; }
        public double Lat { get; set; }
    }
}
