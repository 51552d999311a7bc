/*
 * Converts an imported field survey (routes with their points, samples, strike/dip measurements
 * and photos) into entities of the routes context and copies the photo files into the library's
 * image folder. ImportIm walks the routes and their points in order. For each type code it calls
 * one of four lookup helpers, which map the code to a name through the static arrays and reuse or
 * create the matching dictionary entity. The helpers search only the context's Local set, so a
 * type created for one route is found again for the next. Nothing is saved here: the caller
 * commits the context afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Sherpa.Data;
using Sherpa.Data.Models;
using ImportExt.ImportClasses;

namespace DataTransfer
{
    /// <summary>
    /// Определяет вспомогательные методы для класса <see cref="RoutesContext"/>.
    /// </summary>
    public static class RoutesContextExtensions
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

        /// <summary>
        /// The code indexes the name array directly, so code 0 gives "Тип не определен" and code 2
        /// gives "Поисковый".
        /// </summary>
        internal static RouteType GetRouteType(this RoutesContext context, ImportExt.ImportClasses.ImRoute.ImRouteType value)
        {
            if ((int)value > routeTypeNames.Length)
            {
                throw new ArgumentOutOfRangeException("RouteType", "Тип маршрута в объекте ImRoute должен быть не более '3'");
            }

            string routeName = routeTypeNames[(int)value];

            // The name comparison ignores case. A match against an already loaded or already added
            // type returns that same instance, so duplicate type rows are not created.
            RouteType r = context.RouteTypes.Local.Where(p => p.Name.Equals(routeName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

            if (r == null)
            {
                // The new Id is one more than the largest Id in Local. With Ids 1 and 3 present it
                // is 4, and with none present DefaultIfEmpty(0) makes it 1.
                var m = context.RouteTypes.Local.Select(x => x.Id).DefaultIfEmpty(0).Max() + 1;

                r = new RouteType()
                {
                    Id = m,
                    Name = routeName
                };

                // Adding to the set makes the new type visible in Local for the next call with the
                // same name.
                context.RouteTypes.Add(r);
            }

            return r;
        }

        /// <summary>
        /// Sample type codes are offset by one, so code 1 maps to "Образец" and code 3 to "Шлиф".
        /// </summary>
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
                // Same Id rule as for route types: max of the local Ids plus one, or 1 when the
                // set is empty.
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

        /// <summary>
        /// Strike/dip type codes are offset by one, so code 1 gives "Слоистость нормальная".
        /// NoDefined yields null instead of an entity.
        /// </summary>
        internal static StrikeDipType GetStrikeDipType(this RoutesContext context, ImportExt.ImportClasses.ImStrike.ImStrikeType value)
        {
            if ((int)value > strikeDipTypeNames.Length + 1)
            {
                throw new ArgumentOutOfRangeException("value", "Тип элемента залегания вне допустимых границ.");
            }

            // тип не определен (ImStrikeTypeUnknow): элемент залегания без типа
            if (value == ImportExt.ImportClasses.ImStrike.ImStrikeType.NoDefined)
                return null;

            string typeName = strikeDipTypeNames[(int)value - 1];

            StrikeDipType r = context.StrikeDipTypes.Local.Where(p => p.Name.Equals(typeName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

            if (r == null)
            {
                // Next Id is the local maximum plus one, for example 9 after Ids 1..8.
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

        /// <summary>
        /// Observation type codes index the array directly, so code 2 gives "В коренных выходах".
        /// </summary>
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
                // Same Id scheme as the other lookups: one past the highest local Id, starting at
                // 1.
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

        /// <summary>
        /// Шаг импорта: добавляет в контекст библиотеки маршруты и точки, прочитанные из базы данных BPM
        /// (ReadMDB.Fill), фотографии копирует в папку изображений проекта. Изменения сохраняет вызывающий.
        /// </summary>
        public static void ImportIm(this RoutesLibrary lib, Im im)
        {
            // Every entity below is only added to this context, and the photo files are written to
            // disk at once. A failure part-way therefore leaves copied files even if the caller
            // never saves.
            var context = lib.Context;
            foreach (ImRoute imRoute in im.Routes)
            {
                // RoutePoints is set to a fresh list before any AddPoint call, so the route
                // collects its points in source order.
                var route = Route.CreateRoute();
                route.Author = context.GetAuthor(imRoute.Author);
                route.RouteNum = imRoute.Number;
                route.RouteDate = imRoute.RouteDate;
                route.Nom = imRoute.List;
                route.Site = imRoute.Uchastok;
                route.Objectives = imRoute.Tsel;
                route.Resume = imRoute.Vyvod;
                route.RouteType = context.GetRouteType(imRoute.Type);
                route.RoutePoints = new List<RoutePoint>();
                context.Routes.Add(route);

                foreach (ImRoutePoint imPoint in imRoute.Points)
                {
                    // Created and Modified both take the source creation date, because the source
                    // gives no separate modification time.
                    var point = new Point { Lat = imPoint.Lat, Lon = imPoint.Lon, Created = imPoint.DateCreated, Modified = imPoint.DateCreated };
                    // The switch tests the runtime type, and the first matching case wins, so a
                    // subtype must appear above its base. Anything unmatched becomes a plain route
                    // vertex.
                    switch (imPoint)
                    {
                        case ImObsPoint obs:
                            point.PointType = PointTypeEnum.Observation;
                            // The point number is stored as text, which is why the numeric source
                            // value is converted with ToString.
                            context.ObservationPoints.Add(new ObservationPoint(point) { PointNum = obs.PointNum.ToString(), Description = obs.Description,
                                Reference = obs.Reference, ObservationPointType = context.GetObsType(obs.ObsType) });
                            // интервал, кончающийся в точке наблюдения
                            if (!string.IsNullOrEmpty(obs.PrevInterval))
                                context.Intervals.Add(new Interval(point) { Description = obs.PrevInterval });
                            break;
                        // An interval-end point carries only the description of the stretch that
                        // leads up to it.
                        case ImEndIntervalPoint interval:
                            point.PointType = PointTypeEnum.Interval;
                            context.Intervals.Add(new Interval(point) { Description = interval.PrevInterval });
                            break;
                        // Sample and photo points get only a point type here. Their samples and
                        // photos are attached by the loops below, which run for every point kind.
                        case ImSamplePoint _:
                            point.PointType = PointTypeEnum.Sample;
                            break;
                        case ImPhotoPoint _:
                            point.PointType = PointTypeEnum.Photo;
                            break;
                        default:
                            point.PointType = PointTypeEnum.Vertex;
                            break;
                    }
                    // The Point entity is added for every kind, so the observation, interval,
                    // sample and photo records always refer to a point in the context.
                    context.Points.Add(point);
                    // точки отбора и фото - вне линии маршрута
                    route.AddPoint(point, !(imPoint is ImSamplePoint || imPoint is ImPhotoPoint));

                    // Each sample gets a new Guid. One sample may carry several type codes, and
                    // each is resolved through GetSampleType.
                    foreach (ImSample imSample in imPoint.Samples)
                    {
                        var sample = new Sample { Id = Guid.NewGuid(), SampleNum = imSample.Number, FieldDesc = imSample.FieldDesc, PetrogDesc = imSample.PetrDesc, Point = point };
                        foreach (var type in imSample.Types)
                            sample.SampleTypes.Add(context.GetSampleType(type));
                        context.Samples.Add(sample);
                    }

                    // -999 - значение ReadMDB для пустого поля
                    foreach (ImStrike imStrike in imPoint.Strikes)
                        context.StrikeDips.Add(new StrikeDip { Id = Guid.NewGuid(), Reference = imStrike.Reference, Type = context.GetStrikeDipType(imStrike.Type),
                            Direction = imStrike.Direction == -999 ? (double?)null : imStrike.Direction, Angle = imStrike.Angle == -999 ? (double?)null : imStrike.Angle, Point = point });

                    // One PhotoSet is created per source photo entry. All its files share the
                    // set's Id, which keeps names unique across sets.
                    foreach (ImPhoto imPhoto in imPoint.Photos)
                    {
                        var set = new PhotoSet { Id = Guid.NewGuid(), Description = imPhoto.Description, Point = point };
                        context.PhotoSets.Add(set);
                        // имена файлов - как у снимков Sherpa: <имя>_<Id серии>.jpg и миниатюра <имя>_<Id серии>_thm.jpg
                        foreach (var photoRef in imPhoto.PhotoRefs)
                        {
                            // The "N" format gives the Guid as 32 hex digits without hyphens. For
                            // example, photoRef "IMG1.JPG" becomes <ImagesPath>/IMG1_<32 hex
                            // digits>.
                            string name = Path.Combine(lib.ImagesPath, Path.GetFileNameWithoutExtension(photoRef) + "_" + set.Id.ToString("N"));
                            // File.Copy is called without overwrite, so it throws if the
                            // destination already exists. The original extension is replaced by
                            // ".jpg".
                            File.Copy(photoRef, name + ".jpg");
                            // The source image is opened a second time to draw a 96×96 thumbnail.
                            // Both images are disposed by the using blocks, which releases the
                            // file handle.
                            using (var image = System.Drawing.Image.FromFile(photoRef))
                            using (var thumbnail = image.GetThumbnailImage(96, 96, null, IntPtr.Zero))
                                thumbnail.Save((name + "_thm.jpg").Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Jpeg); // путь уходит в libgdiplus мимо MONO_IOMAP
                        }
                    }
                }
            }
        }
    }
}
