using System;
using System.Linq;
using Sherpa.Data;
using Sherpa.Data.Models;
using ImportExt.ImportClasses;

namespace DataTransfer
{
    /// <summary>
    /// Определяет вспомогательные методы для класса <see cref="RoutesContext"/>.
    /// </summary>
    internal static class RoutesContextExtensions
    {
        /// <summary>
        /// Типы маршрутов.
        /// </summary>
        internal static string[] routeTypeNames = { "Тип не определен", "Геологосъемочный", "Поисковый", "Геоморфологический" };

        /// <summary>
        /// Типы образцов/проб.
        /// </summary>
        internal static string[] sampleTypeNames = { "Образец", "Штуф", "Шлиф", "Аншлиф", "" /*unused*/, "Сколковая" , "" /*unused*/, "Протолочная" , "На абсолютный возраст" , "Макрофауна (флора)" , "Микрофауна (простейшие)" , "Споры и пыльца" , "Конодонты" };

        /// <summary>
        /// Типы элементов залегания.
        /// </summary>
        internal static string[] strikeDipTypeNames = {
                                       "Слоистость нормальная",
                                       "Кливаж",
                                       "Отдельность",
                                       "Кристаллизационная сланцеватость",
                                       "Метаморфическая полосчатость",
                                       "Плоскостные структуры течения",
                                       "Зеркала складчатости",
                                       "Осевые плоскости",
                                       "Слоистость опрокинутая" };

        /// <summary>
        /// Комментарии к точкам наблюдений.
        /// </summary>
        internal static string[] obsTypeNames =  { "Тип не определен", "В перемещенных отложениях", "В коренных выходах", "В элювиальных образованиях", "В рыхлых отложениях" };

        internal static RouteType GetRouteType(this RoutesContext context, ImportExt.ImportClasses.ImRoute.ImRouteType value)
        {
            if ((int)value > routeTypeNames.Length)
            {
                throw new ArgumentOutOfRangeException("RouteType", "Тип маршрута в объекте ImRoute должен быть не более '3'");
            }

            string routeName = routeTypeNames[(int)value];

            RouteType r = context.RouteTypes.Local.Where(p => p.Name.Equals(routeName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

            if (r == null)
            {
                var m = context.RouteTypes.Local.Select(x => x.Id).DefaultIfEmpty(0).Max() + 1;

                r = new RouteType()
                {
                    Id = m,
                    Name = routeName
                };

                context.RouteTypes.Add(r);
            }

            return r;
        }

        internal static SampleType GetSampleType(this RoutesContext context, ImportExt.ImportClasses.ImSample.ImSampleType value)
        {
            if ((int)value > sampleTypeNames.Length + 1)
            {
                throw new ArgumentOutOfRangeException("Value", "Тип образца/пробы вне допустимых границ.");
            }

            string typeName = sampleTypeNames[(int)value-1];

            SampleType r = context.SampleTypes.Local.Where(p => p.Name.Equals(typeName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

            if (r == null)
            {
                var m = context.SampleTypes.Local.Select(x => x.Id).DefaultIfEmpty(0).Max() + 1;

                r = new SampleType()
                {
                    Id = m,
                    Name = typeName
                };

                context.SampleTypes.Add(r);
            }

            return r;
        }

        internal static StrikeDipType GetStrikeDipType(this RoutesContext context, ImportExt.ImportClasses.ImStrike.ImStrikeType value)
        {
            if ((int)value > strikeDipTypeNames.Length + 1)
            {
                throw new ArgumentOutOfRangeException("value", "Тип элемента залегания вне допустимых границ.");
            }

            string typeName = strikeDipTypeNames[(int)value - 1];

            StrikeDipType r = context.StrikeDipTypes.Local.Where(p => p.Name.Equals(typeName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

            if (r == null)
            {
                var m = context.StrikeDipTypes.Local.Select(x => x.Id).DefaultIfEmpty(0).Max() + 1;

                r = new StrikeDipType()
                {
                    Id = m,
                    Name = typeName
                };

                context.StrikeDipTypes.Add(r);
            }

            return r;
        }

        internal static ObservationPointType GetObsType(this RoutesContext context, ImportExt.ImportClasses.ImObsPoint.ImObsType value)
        {
            if ((int)value > obsTypeNames.Length)
            {
                throw new ArgumentOutOfRangeException("value", "Тип элемента залегания вне допустимых границ.");
            }

            string typeName = obsTypeNames[(int)value];

            ObservationPointType r = context.ObservationPointTypes.Local.Where(p => p.Name.Equals(typeName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

            if (r == null)
            {
                var m = context.ObservationPointTypes.Local.Select(x => x.Id).DefaultIfEmpty(0).Max() + 1;

                r = new ObservationPointType()
                {
                    Id = m,
                    Name = typeName
                };

                context.ObservationPointTypes.Add(r);
            }

            return r;
        }
    }
}
