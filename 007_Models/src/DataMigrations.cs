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
        private bool enableLog;

        public DataMigrations(bool enableLog)
        {
            this.enableLog = enableLog;
        }

        public void MergeDatabase(string sourcePath, string destPath, Func<Author, IEnumerable<DateTime>, bool> filter = null)
        {
            var source = new RoutesLibrary(sourcePath, enableLog, false);
            var spath = source.ImagesPath;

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
            foreach (var invariants in routes)
            {
                invariants.Author = authors.Where(p => p.Id == invariants.Author.Id).FirstOrDefault();
                if (invariants.RouteType != null)
                    invariants.RouteType = routeTypes.Where(p => p.Id == invariants.RouteType.Id).FirstOrDefault();
            }
            foreach (var invariants in routePoints)
            {
                invariants.Point = points.Where(p => p.Id == invariants.PointId).FirstOrDefault();
                if (invariants.Route != null)
                    invariants.Route = routes.Where(p => p.Id == invariants.Route.Id).FirstOrDefault();
            }

            foreach (var invariants in offRoutePoints)
            {
                invariants.Point = points.Where(p => p.Id == invariants.PointId).FirstOrDefault();
                invariants.Author = authors.Where(p => p.Id == invariants.Author.Id).FirstOrDefault();
            }
            foreach (var invariants in observationPoints)
            {
                invariants.Point = points.Where(p => p.Id == invariants.Point.Id).FirstOrDefault();
                if (invariants.ObservationPointType != null)
                    invariants.ObservationPointType = observationPointTypes.Where(p => p.Id == invariants.ObservationPointType.Id).FirstOrDefault();
            }
            foreach (var invariants in intervals)
            {
                invariants.Point = points.Where(p => p.Id == invariants.Point.Id).FirstOrDefault();
            }

            foreach (var invariants in taskPoints)
            {
                invariants.Point = points.Where(p => p.Id == invariants.Point.Id).FirstOrDefault();
            }

            var strikeDips = source.Context.Set<StrikeDip>().Include("Type").AsNoTracking().ToList();
            var strikeDipTypes = source.Context.Set<StrikeDipType>().AsNoTracking().ToList();
            var photoSets = source.Context.Set<PhotoSet>().AsNoTracking().ToList();
            foreach (var invariants in strikeDips)
            {
                invariants.Point = points.Where(p => p.Id == invariants.Point.Id).FirstOrDefault();
                if (invariants.Type != null)
                    invariants.Type = strikeDipTypes.Where(p => p.Id == invariants.Type.Id).FirstOrDefault();
            }
            foreach (var invariants in photoSets)
            {
                invariants.Point = points.Where(p => p.Id == invariants.Point.Id).FirstOrDefault();
            }

            var samples = source.Context.Set<Sample>().AsNoTracking().ToList();
            var sampleTypes = source.Context.Set<SampleType>().AsNoTracking().ToList();
            foreach (var invariants in samples)
            {
                invariants.Point = points.Where(p => p.Id == invariants.Point.Id).FirstOrDefault();
                var sstypes = invariants.SampleTypes.ToList();
                invariants.SampleTypes.Clear();
                foreach (var sampleType in sstypes)
                    invariants.SampleTypes.Add(sampleTypes.Where(p => p.Id == sampleType.Id).FirstOrDefault());
            }

            // отбор данных (filter - по автору и датам): маршрут - целиком, по датам всех его точек; внемаршрутная точка - по своей дате
            if (filter != null)
            {
                routes = routes.Where(r => filter(r.Author, routePoints.Where(rp => rp.Route == r).Select(rp => rp.Point.Created.DateTime))).ToList();
                points = points.Where(p => routePoints.Any(rp => rp.Point == p && routes.Contains(rp.Route)) || offRoutePoints.Any(op => op.Point == p && filter(op.Author, new[] { p.Created.DateTime }))).ToList();
            }

            var destContext = dest.Context;
            MergeSetById<Author, Guid>(destContext, authors);
            MergeSetById<RouteType, int>(destContext, routeTypes);
            MergeSetById<Route, Guid>(destContext, routes);
            MergeSetById<ObservationPointType, int>(destContext, observationPointTypes);
            MergeSetById<StrikeDipType, int>(destContext, strikeDipTypes);
            MergeSetById<SampleType, int>(destContext, sampleTypes);

            var destPoints = new Dictionary<object, DateTimeOffset>();
            foreach (var destPoint in destContext.Set<Point>().AsNoTracking())
            {
                destPoints.Add(destPoint.Id, destPoint.Modified);
            }

            //Add Points if not existing, mark as modified if source is later than destination
            destContext.Configuration.AutoDetectChangesEnabled = false;
            foreach(var invariants in points)
            {
                if (destPoints.ContainsKey(invariants.Id))
                {
                    destContext.Set<Point>().Attach(invariants);
                    var sourceModified = invariants.Modified;
                    var destModified = destPoints[invariants.Id];
                    if (sourceModified > destModified)
                    {
                        destContext.Entry(invariants).State = EntityState.Modified;
                        destContext.AttachRange(routePoints.Where(p => p.Point == invariants), true);
                        destContext.AttachRange(offRoutePoints.Where(p => p.Point == invariants), true);
                        destContext.AttachRange(observationPoints.Where(p => p.Point == invariants), true);
                        destContext.AttachRange(intervals.Where(p => p.Point == invariants), true);
                        destContext.AttachRange<PhotoSet, Guid>(photoSets.Where(p => p.Point == invariants), destContext.Set<PhotoSet>().AsNoTracking().Where(a=>a.Point.Id == invariants.Id));
                        destContext.AttachSamplesRange(samples.Where(p => p.Point == invariants), destContext.Set<Sample>().AsNoTracking().Where(a=>a.Point.Id == invariants.Id), sampleTypes);
                        destContext.AttachRange<StrikeDip, Guid>(strikeDips.Where(p => p.Point == invariants), destContext.Set<StrikeDip>().AsNoTracking().Where(a=>a.Point.Id == invariants.Id));
                        destContext.AttachRange<TaskPoint, Guid>(taskPoints.Where(p => p.Point == invariants), destContext.Set<TaskPoint>().AsNoTracking().Where(a=>a.Point.Id == invariants.Id));
                    }
                }
                else
                {
                    destContext.Set<Point>().Add(invariants);
                    destContext.Set<RoutePoint>().AddRange(routePoints.Where(p => p.Point == invariants));
                    destContext.Set<OffRoutePoint>().AddRange(offRoutePoints.Where(p => p.Point == invariants));
                    destContext.Set<ObservationPoint>().AddRange(observationPoints.Where(p => p.Point == invariants));
                    destContext.Set<Interval>().AddRange(intervals.Where(p => p.Point == invariants));
                    destContext.Set<PhotoSet>().AddRange(photoSets.Where(p => p.Point == invariants));
                    destContext.Set<Sample>().AddRange(samples.Where(p => p.Point == invariants));
                    destContext.Set<StrikeDip>().AddRange(strikeDips.Where(p => p.Point == invariants));
                    destContext.Set<TaskPoint>().AddRange(taskPoints.Where(p => p.Point == invariants));
                }
            }

            var userObjects = source.Context.Set<UserObject>().AsNoTracking().ToList();
            var userObjectsDictionary = new Dictionary<object, DateTimeOffset>();
            foreach (var destUserObject in destContext.Set<UserObject>().AsNoTracking())
            {
                userObjectsDictionary.Add(destUserObject.Id, destUserObject.Created);
            }
            
            foreach (var invariants in userObjects)
            {
                if (!userObjectsDictionary.ContainsKey(invariants.Id) && (filter == null || filter(invariants.Author, new[] { invariants.Created.DateTime })))
                {
                    invariants.Author = authors.Where(p => p.Id == invariants.Author.Id).FirstOrDefault();
                destContext.Set<UserObject>().Add(invariants);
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
                source.Close();
                dest.Close();
            }
            CopyImages(spath, dpath);
        }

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
