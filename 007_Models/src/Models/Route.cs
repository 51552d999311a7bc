/*
 * Route entity with a numbered, dated header, its author and type, and an ordered collection of
 * RoutePoint links; RouteType is a lookup with an integer key. CreateRoute is the way to get a
 * route with a fresh Guid, because the parameterless constructor only stamps the date. AddPoint
 * appends a point after the current highest PointOrder.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Spatial;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Sherpa.Data.Models
{
    public class RouteType : IPersistentEntity<Int32>
    {
        public Int32 Id { get; set; }

        public String Name { get; set; }


        public override string ToString()
        {
            return Name;
        }
    }

    public class Route : IPersistentEntity<Guid>
    {
        public Route() //default ctor
        {
            // RouteDate must be set here because its getter parses the backing string, which would
            // otherwise be null and throw.
            RouteDate = DateTimeOffset.Now;
        }

        /// <summary>
        /// Создает любой маршрут (Маршрутный лист, Привязка, ...)
        /// </summary>
        public static Route CreateRoute()
        {
            var rl = new Route();
            rl.Id = Guid.NewGuid();
            return rl;
        }

        [Key]
        public Guid Id { get; set; }

        [Column]
        private string routeDate { get; set; }

        [NotMapped]
        public DateTimeOffset RouteDate
        {
            get
            {
                return DateTimeOffset.Parse(routeDate);
            }
            set
            {
                routeDate = value.ToString("o");
            }
        }

        public Int32 RouteNum { get; set; }        
        
        public virtual Author Author { get; set; }

        /// <summary>
        /// Joins the author code, route number and date year with no separators. For example, code
        /// "AB" and number 7 give "AB7" followed by the four-digit year. Author must be loaded.
        /// </summary>
        public String Code
        {
            get
            {
                return String.Format("{0}{1}{2}", Author.Code, RouteNum, RouteDate.Year );
            }
        }

        public Int32 FirstPointNum { get; set; }

        public String Nom { get; set; }

        public String Objectives { get; set; }

        public String Site { get; set; }

        public String Resume { get; set; }

        public virtual RouteType RouteType { get; set; }

        public virtual ICollection<RoutePoint> RoutePoints { get; set; }

        /// <summary>
        /// Добавить точку к маршруту.
        /// </summary>
        public RoutePoint AddPoint(Point point, Boolean inLineString)
        {
            // PointOrder is one more than the highest existing order, so orders 0, 1 and 4 give 5.
            // On an empty collection Max throws and the catch leaves the order at 0. RoutePoints
            // must already be a collection for Add to succeed.
            var rp = new RoutePoint(this, point, inLineString);
            var po = 0;
            try
            {
                po = (from r in RoutePoints select r.PointOrder).Max() + 1;
            }
            catch
            {

            }
            rp.PointOrder = po;
            RoutePoints.Add(rp);
            return rp;
        }
    }
}
