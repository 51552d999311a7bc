/*
 * Merges one routes database into another: it reads every source table without tracking, rewires
 * the loaded entities so that shared rows are single objects, and optionally narrows routes and
 * points with an author/date filter. It then adds or attaches lookups, points with their child
 * rows, and user objects to the destination context, saves once, closes both libraries and copies
 * missing .jpg images. Later steps find child rows by comparing object references to a point, so
 * the rewiring must run before the filtering and saving.
 */
using Sherpa.Data.Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.IO;
using System.Linq;

namespace Sherpa.Data
{
    public class DataMigrations
    {
        /// <summary>
        /// Passed to each RoutesLibrary that this class opens or creates.
        /// </summary>
        private bool enableLog;

        public DataMigrations(bool enableLog)
        {
            this.enableLog = enableLog;
        }

        /// <summary>
        /// The filter receives an author and a set of dates; returning false drops the route,
        /// off-route point or user object being checked. A null filter keeps everything.
        /// </summary>
        public void MergeDatabase(string sourcePath, string destPath, Func<Author, IEnumerable<DateTime>, bool> filter = null)
        {
            var source = new RoutesLibrary(sourcePath, enableLog, false);
            var spath = source.ImagesPath;

            // An IOException from creating the destination is ignored, and the code goes on to
            // open destPath either way.
            try
            {
                var newDest = RoutesLibrary.CreateDatabase(destPath, enableLog);
                newDest.Close();
            }
            catch (IOException) { }

            var dest = new RoutesLibrary(destPath, enableLog, false);
            var dpath = dest.ImagesPath;

            var authors = source.Context.Authors.AsNoTracking().ToList();
            var routeTypes = source.Context.RouteTypes.AsNoTracking().ToList();
            var routes = source.Context.Routes.AsNoTracking().ToList();
            var observationPointTypes = source.Context.ObservationPointTypes.AsNoTracking().ToList();
            var points = source.Context.Points.AsNoTracking().ToList();
            var routePoints = source.Context.RoutePoints.AsNoTracking().ToList();
            var offRoutePoints = source.Context.OffRoutePoints.AsNoTracking().ToList();
            var observationPoints = source.Context.ObservationPoints.AsNoTracking().ToList();
            var intervals = source.Context.Intervals.AsNoTracking().ToList();
            var taskPoints = source.Context.TaskPoints.AsNoTracking().ToList();
            // Each navigation is replaced by the instance from the matching list with the same Id,
            // so every row that refers to one author, type or point holds the same object. The
            // reference checks such as rp.Point == point below depend on this, and FirstOrDefault
            // leaves null where no Id matches.
            foreach (var route in routes)
            {
                route.Author = authors.Where(p => p.Id == route.Author.Id).FirstOrDefault();
                if (route.RouteType != null)
                    route.RouteType = routeTypes.Where(p => p.Id == route.RouteType.Id).FirstOrDefault();
            }
            foreach (var routePoint in routePoints)
            {
                routePoint.Point = points.Where(p => p.Id == routePoint.PointId).FirstOrDefault();
                if (routePoint.Route != null)
                    routePoint.Route = routes.Where(p => p.Id == routePoint.Route.Id).FirstOrDefault();
            }

            foreach (var offRoutePoint in offRoutePoints)
            {
                offRoutePoint.Point = points.Where(p => p.Id == offRoutePoint.PointId).FirstOrDefault();
                offRoutePoint.Author = authors.Where(p => p.Id == offRoutePoint.Author.Id).FirstOrDefault();
            }
            foreach (var observationPoint in observationPoints)
            {
                observationPoint.Point = points.Where(p => p.Id == observationPoint.Point.Id).FirstOrDefault();
                if (observationPoint.ObservationPointType != null)
                    observationPoint.ObservationPointType = observationPointTypes.Where(p => p.Id == observationPoint.ObservationPointType.Id).FirstOrDefault();
            }
            foreach (var interval in intervals)
            {
                interval.Point = points.Where(p => p.Id == interval.Point.Id).FirstOrDefault();
            }

            foreach (var taskPoint in taskPoints)
            {
                taskPoint.Point = points.Where(p => p.Id == taskPoint.Point.Id).FirstOrDefault();
            }

            var strikeDips = source.Context.Set<StrikeDip>().Include("Type").AsNoTracking().ToList();
            var strikeDipTypes = source.Context.Set<StrikeDipType>().AsNoTracking().ToList();
            var photoSets = source.Context.Set<PhotoSet>().AsNoTracking().ToList();
            foreach (var strikeDip in strikeDips)
            {
                strikeDip.Point = points.Where(p => p.Id == strikeDip.Point.Id).FirstOrDefault();
                if (strikeDip.Type != null)
                    strikeDip.Type = strikeDipTypes.Where(p => p.Id == strikeDip.Type.Id).FirstOrDefault();
            }
            foreach (var photoSet in photoSets)
            {
                photoSet.Point = points.Where(p => p.Id == photoSet.Point.Id).FirstOrDefault();
            }

            var samples = source.Context.Set<Sample>().AsNoTracking().ToList();
            var sampleTypes = source.Context.Set<SampleType>().AsNoTracking().ToList();
            foreach (var sample in samples)
            {
                sample.Point = points.Where(p => p.Id == sample.Point.Id).FirstOrDefault();
                // The sample's types are copied out before Clear so that they can be re-added as
                // the shared SampleType instances.
                var sstypes = sample.SampleTypes.ToList();
                sample.SampleTypes.Clear();
                foreach (var sampleType in sstypes)
                    sample.SampleTypes.Add(sampleTypes.Where(p => p.Id == sampleType.Id).FirstOrDefault());
            }

            // отбор данных (filter - по автору и датам): маршрут - целиком, по датам всех его точек; внемаршрутная точка - по своей дате
            if (filter != null)
            {
                // A route is judged as a whole, with the Created dates of all its route points.
                // Points are kept if a kept route uses them or if an off-route point on them
                // passes the filter. Other child rows are not filtered here; they reach the
                // destination only through a kept point in the loop below.
                routes = routes.Where(r => filter(r.Author, routePoints.Where(rp => rp.Route == r).Select(rp => rp.Point.Created.DateTime))).ToList();
                points = points.Where(p => routePoints.Any(rp => rp.Point == p && routes.Contains(rp.Route)) || offRoutePoints.Any(op => op.Point == p && filter(op.Author, new[] { p.Created.DateTime }))).ToList();
            }

            var destContext = dest.Context;
            // Lookups and routes are merged before points so that the shared instances that points
            // and child rows refer to are already tracked. All authors and types are merged
            // whatever the filter.
            MergeSetById<Author, Guid>(destContext, authors);
            MergeSetById<RouteType, int>(destContext, routeTypes);
            MergeSetById<Route, Guid>(destContext, routes);
            MergeSetById<ObservationPointType, int>(destContext, observationPointTypes);
            MergeSetById<StrikeDipType, int>(destContext, strikeDipTypes);
            MergeSetById<SampleType, int>(destContext, sampleTypes);

            // Maps each destination point Id to its Modified time, read once so that the loop
            // below does no query per point for points.
            var destPoints = new Dictionary<object, DateTimeOffset>();
            foreach (var destPoint in destContext.Set<Point>().AsNoTracking())
            {
                destPoints.Add(destPoint.Id, destPoint.Modified);
            }

            //Add Points if not existing, mark as modified if source is later than destination
            destContext.Configuration.AutoDetectChangesEnabled = false;
            foreach(var point in points)
            {
                // For an existing point, the newer copy wins. For example, if the source says
                // 10:05 and the destination 10:00, the point is marked Modified and its child rows
                // are attached. If the destination says 10:05 or later, the point is only
                // attached, and the source's child rows are not used.
                if (destPoints.ContainsKey(point.Id))
                {
                    destContext.Set<Point>().Attach(point);
                    var sourceModified = point.Modified;
                    var destModified = destPoints[point.Id];
                    if (sourceModified > destModified)
                    {
                        destContext.Entry(point).State = EntityState.Modified;
                        destContext.AttachRange(routePoints.Where(p => p.Point == point), true);
                        destContext.AttachRange(offRoutePoints.Where(p => p.Point == point), true);
                        destContext.AttachRange(observationPoints.Where(p => p.Point == point), true);
                        destContext.AttachRange(intervals.Where(p => p.Point == point), true);
                        // For these four sets, the destination's rows for the same point Id are
                        // passed in with the source rows. Samples also receive the shared sample
                        // types.
                        destContext.AttachRange<PhotoSet, Guid>(photoSets.Where(p => p.Point == point), destContext.Set<PhotoSet>().AsNoTracking().Where(a=>a.Point.Id == point.Id));
                        destContext.AttachSamplesRange(samples.Where(p => p.Point == point), destContext.Set<Sample>().AsNoTracking().Where(a=>a.Point.Id == point.Id), sampleTypes);
                        destContext.AttachRange<StrikeDip, Guid>(strikeDips.Where(p => p.Point == point), destContext.Set<StrikeDip>().AsNoTracking().Where(a=>a.Point.Id == point.Id));
                        destContext.AttachRange<TaskPoint, Guid>(taskPoints.Where(p => p.Point == point), destContext.Set<TaskPoint>().AsNoTracking().Where(a=>a.Point.Id == point.Id));
                    }
                }
                else
                {
                    // A point the destination lacks is added together with every child row from
                    // the source that refers to it.
                    destContext.Set<Point>().Add(point);
                    destContext.Set<RoutePoint>().AddRange(routePoints.Where(p => p.Point == point));
                    destContext.Set<OffRoutePoint>().AddRange(offRoutePoints.Where(p => p.Point == point));
                    destContext.Set<ObservationPoint>().AddRange(observationPoints.Where(p => p.Point == point));
                    destContext.Set<Interval>().AddRange(intervals.Where(p => p.Point == point));
                    destContext.Set<PhotoSet>().AddRange(photoSets.Where(p => p.Point == point));
                    destContext.Set<Sample>().AddRange(samples.Where(p => p.Point == point));
                    destContext.Set<StrikeDip>().AddRange(strikeDips.Where(p => p.Point == point));
                    destContext.Set<TaskPoint>().AddRange(taskPoints.Where(p => p.Point == point));
                }
            }

            // A user object is only inserted. One whose Id already exists in the destination is
            // left as it is, whatever its dates.
            var userObjects = source.Context.Set<UserObject>().AsNoTracking().ToList();
            var userObjectsDictionary = new Dictionary<object, DateTimeOffset>();
            foreach (var destUserObject in destContext.Set<UserObject>().AsNoTracking())
            {
                userObjectsDictionary.Add(destUserObject.Id, destUserObject.Created);
            }
            
            foreach (var userObject in userObjects)
            {
                // The filter sees the object's own Created date and its author as loaded, before
                // that author is rewired to the shared instance on the next line.
                if (!userObjectsDictionary.ContainsKey(userObject.Id) && (filter == null || filter(userObject.Author, new[] { userObject.Created.DateTime })))
                {
                    userObject.Author = authors.Where(p => p.Id == userObject.Author.Id).FirstOrDefault();
                destContext.Set<UserObject>().Add(userObject);
                }
             }

            destContext.Configuration.AutoDetectChangesEnabled = true;
            try
            {
             dest.Context.SaveChanges(false); // время изменения точек - источника
            }
            catch (Exception e) { throw e; }
            finally
            {
                // Both libraries are closed whether or not saving throws. If it throws, the
                // exception propagates and CopyImages is not reached.
                source.Close();
                dest.Close();
            }
            CopyImages(spath, dpath);
        }

        /// <summary>
        /// Loads the destination's Ids for T once. Each source entity with a known Id is attached
        /// unchanged, so its destination row is not overwritten. Any other entity is added as new.
        /// </summary>
        private void MergeSetById<T, P>(RoutesContext context, IEnumerable<T> source)
            where T : class, IPersistentEntity<P>
            where P : IComparable
            {
            var ids = context.Set<T>().AsNoTracking().Select(a => a.Id).ToArray();
            context.Configuration.AutoDetectChangesEnabled = false;
            foreach (var t in source)
            {
                if (ids.Contains(t.Id))
                    context.Set<T>().Attach(t);
                else
                    context.Set<T>().Add(t);
            }
            context.Configuration.AutoDetectChangesEnabled = true;
        }

        /// <summary>
        /// Copies only the top-level .jpg files and skips any file the destination already has, so
        /// images already there are never overwritten. The target path swaps the folder prefix; for
        /// example, with sourcePath C:\a\img and destPath D:\b\img, the file C:\a\img\x.jpg goes to
        /// D:\b\img\x.jpg.
        /// </summary>
        private void CopyImages(string sourcePath, string destPath)
        {
            foreach (var source in Directory.EnumerateFiles(sourcePath, "*.jpg"))
            {
                var dest = source.Replace(sourcePath, destPath);
                if(!File.Exists(dest))
                    File.Copy(source, dest);
            }
        }

    }
}
