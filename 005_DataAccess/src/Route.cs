/*
 * A persisted route with a sequential Guid key. Its date is held in one DateTimeOffset field:
 * RouteDate exposes it as a DateTime, and RouteDateUTC stores it in the database as a round-trip
 * string. The read-only Code joins the author code, the route number and the year, so author AB
 * with number 5 in year Y gives AB5Y. It throws when Author is null.
 */
using System;
using System.Collections.Generic;


using RouteLib.SequentialGuid;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RouteLib.DataContracts
{
    public class Route: IPersistentEntity<Guid>
    {
        /// <summary>
        /// Only the Id is set; every other property keeps its default.
        /// </summary>
        public static Route CreateRoute()
        {
            var route = new Route()
            {
                Id = SequentialGuidGenerator.Instance.NewGuid(),
            };

            return route;
        }

        // идентификатор
        [Key]
        public Guid Id{get;set;}

        // переменые, поля и свойства для хранения даты, без времени
        DateTimeOffset routeDTO;

        // дата маршрута, длтя работы inernal
        [NotMapped]
        public DateTime RouteDate
        {
            // DateTime drops the offset and returns the stored local clock time.
            get { return routeDTO.DateTime;  }
            // The implicit conversion uses offset zero for a UTC DateTime and the machine's local
            // offset for any other kind.
            set { routeDTO = value; }
        }

        // дата маршрута для хранения в БД
        public String RouteDateUTC
        {
            // The "o" format keeps the offset, so Parse on the setter reads back the same value.
            get { return routeDTO.ToString("o"); }
            set { routeDTO = DateTimeOffset.Parse(value); }
        }

        // порядковый номер маршрута 
        public int RouteNum { get; set; }

        // автор маршрута
        public virtual Author Author { get; set; }

        // код маршрута
        public String Code { get { return String.Format("{0}{1}{2}", Author.Code, RouteNum, RouteDate.Year); } }

        //номер первого пункта наблюдений
        public int FirstPointNum { get; set; }

        // администротивное обозначение
        public String Nom { get; set; }

        // цели маршрута
        public String Objectives { get; set; }

        // местоположение маршрута
        public String Site { get; set; }

        // краткое описание маршрута
        public String Resume { get; set; }

        // тип маршрута
        public virtual RouteType RouteType { get; set; }

        // наблюдения в составе маршрута
        public virtual ICollection<Observation> Points { get; set; }
    }
}
