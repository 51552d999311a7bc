/*
 * Contract for entities exposing a read-write identifier whose type T the implementer chooses.
 */
namespace Sherpa.Data.Models
{
    public interface IPersistentEntity<T>
    {
        T Id { get; set; }
    }
}
