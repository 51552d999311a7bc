/*
 * Kinds of point, numbered explicitly from 1, so the default value 0 matches no member.
 */
namespace Sherpa.Data.Models
{
    public enum PointTypeEnum
    {
        Vertex = 1,
        Observation = 2,
        Interval = 3,
        Sample = 4,
        Photo = 5,
        Task = 6
    }
}
