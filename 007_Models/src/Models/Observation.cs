/*
 * Observation holds only an Author reference and a parameterless constructor; it declares no key
 * of its own.
 */
using System.Data.Entity.Spatial;
using System.ComponentModel.DataAnnotations;

namespace Sherpa.Data.Models
{
    /// <summary>
    /// Точки наблюдений - топографические, геологические, стратиграфические.
    /// </summary>
    public class Observation
    {
        

        public Author Author { get; set; }

        public Observation() //default ctor
        {}
    }
}
