/*
 * Merges one routes database into another. It opens the source and makes sure the destination
 * exists, then loads every source table without change tracking. It rewires the navigation
 * properties so that each one points at the single loaded instance with that Id. Next it attaches
 * or adds these graphs to the destination context, principals before dependents, and saves once.
 * Rows whose Id already exists are kept as they are, except observations, which are marked
 * modified when the source copy is newer. After the save both databases are closed and missing
 * .jpg files are copied across.
 */
using RouteLib.DataContracts;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.IO;
using System.Linq.Expressions;

namespace RouteLib.DB
{
    public class DataMigrations
    {
        /// <summary>
        /// Passed to every RoutesLibrary this class opens.
        /// </summary>
        bool enableLog;

        public DataMigrations(bool enableLog)
        {
            this.enableLog = enableLog;
        }

        public void MergeDatabase(String sourcePath, String destPath)
        {
            String sourceImagesRef, destImagesRef;
            // ImagesPath is read now because both libraries are closed before the images are
            // copied.
            RoutesLibrary sourceDb = new RoutesLibrary(sourcePath, enableLog, false);
            sourceImagesRef = sourceDb.ImagesPath;

            RoutesLibrary destDb;
            // Creating and closing at once leaves one way to reach the destination, the open
            // below; an IOException from creation is ignored and the existing path is opened
            // instead.
            try
            {
                destDb = RoutesLibrary.CreateDatabase(destPath, enableLog);
                destDb.Close();
            }
            catch (System.IO.IOException)
            {
                // continue
            }

            destDb = new RoutesLibrary(destPath, enableLog, false);
            destImagesRef = destDb.ImagesPath;

            // AsNoTracking returns detached objects, so the destination context can take them
            // without clashing with the source context.
            List<Author> sAuthors = sourceDb.Context.Authors.AsNoTracking().ToList();

            List<RouteType> sRouteTypes = sourceDb.Context.RouteTypes.AsNoTracking().ToList();

            List<Route> sRoutes = sourceDb.Context.Routes.AsNoTracking().ToList();

            // заполняем навигационные свойства сущностей
            foreach(Route n in sRoutes)
            {
                // Only the Id of the loaded reference is used, and the instance from sAuthors is
                // put in its place, so routes that share an author share one object and the
                // destination context tracks one author per Id. Author is read without a null
                // check, so every route needs one.
                n.Author = sAuthors.Where(p => p.Id == n.Author.Id).FirstOrDefault();
                if (n.RouteType != null)
                    n.RouteType = sRouteTypes.Where(p => p.Id == n.RouteType.Id).FirstOrDefault();
            }

            List<ObservationPointType> sObsPointTypes = sourceDb.Context.ObservationPointTypes.AsNoTracking().ToList();
            List<Observation> sObsPoints = sourceDb.Context.Observations.AsNoTracking().ToList();

            foreach (Observation n in sObsPoints)
            {
                n.Author = sAuthors.Where(p => p.Id == n.Author.Id).FirstOrDefault();
                if (n.Route != null)
                    n.Route = sRoutes.Where(p => p.Id == n.Route.Id).FirstOrDefault();
            }

            // A previous-interval reference resolves to null through the cast when the observation
            // with that Id is not an Interval.
            foreach (ObservationPoint n in sObsPoints.OfType<ObservationPoint>())
            {
                if (n.PointType != null)
                    n.PointType = sObsPointTypes.Where(p => p.Id == n.PointType.Id).FirstOrDefault();

                if (n.PrevIntervalRef != null)
                    n.PrevIntervalRef = sObsPoints.Where(p => p.Id == n.PrevIntervalRef.Id).FirstOrDefault() as Interval;
            }

            // Photo, sample and vertex points each refer to another observation point in the same
            // list, so they are relinked the same way in the loops below.
            foreach (PhotoPoint n in sObsPoints.OfType<PhotoPoint>())
            {
                if (n.ObservationPoint != null)
                    n.ObservationPoint = sObsPoints.Where(p => p.Id == n.ObservationPoint.Id).FirstOrDefault() as ObservationPoint;
            }

            foreach (SamplePoint n in sObsPoints.OfType<SamplePoint>())
            {
                if (n.ObservationPoint != null)
                    n.ObservationPoint = sObsPoints.Where(p => p.Id == n.ObservationPoint.Id).FirstOrDefault() as ObservationPoint;
            }

            foreach (Vertex n in sObsPoints.OfType<Vertex>())
            {
                if (n.ObservationPoint != null)
                    n.ObservationPoint = sObsPoints.Where(p => p.Id == n.ObservationPoint.Id).FirstOrDefault() as ObservationPoint;
            }

            // материализуем замеры и залипшие в EF типы связанных тел
            List<StrikeDipSet> sSrikeDipSets = sourceDb.Context.Set<StrikeDipSet>()
                .Include("StrikeAndDips")
                .Include("StrikeAndDips.Type")
                .AsNoTracking().ToList();

            List<StrikeDipType> sStrikeDipTypes = sourceDb.Context.Set<StrikeDipType>().AsNoTracking().ToList();

            List<PhotoSet> sPhotoSets = sourceDb.Context.Set<PhotoSet>()
                .AsNoTracking().ToList();

            foreach (IStrikeAndDipContainer n in sObsPoints.OfType<IStrikeAndDipContainer>())
            {
                if (n.StrikeDipSet != null)
                {
                    // Swaps in the set loaded with its StrikeAndDips and their Types; the next
                    // line needs a set with this Id to have been loaded.
                    n.StrikeDipSet = sSrikeDipSets.Where(p => p.Id == n.StrikeDipSet.Id).FirstOrDefault();
                    n.StrikeDipSet.StrikeAndDips = n.StrikeDipSet.StrikeAndDips.ToList(); // иначе типы останутся из старого контекста
                    
                    foreach (StrikeDip s in n.StrikeDipSet.StrikeAndDips)
                    {
                        // Points every measurement at the shared StrikeDipType instance with the
                        // same Id.
                        s.Type = sStrikeDipTypes.Where(p => p.Id == s.Type.Id).FirstOrDefault();
                    }
                }
            }

            foreach (IPhotoSetContainer n in sObsPoints.OfType<IPhotoSetContainer>())
            {
                n.PhotoSets = n.PhotoSets.ToList();
            }

            List<SampleType> ssrc = sourceDb.Context.Set<SampleType>().AsNoTracking().ToList();
            foreach (ISampleContainer n in sObsPoints.OfType<ISampleContainer>())
            {
                n.Samples = n.Samples.ToList(); // иначе типы останутся из старого контекста
                if (n.Samples != null)
                {
                    foreach (Sample s in n.Samples)
                    {
                        // The types are copied out first because the collection cannot be cleared
                        // while it is being enumerated. Each one is then replaced by the instance
                        // from ssrc with the same Id, or by null when no Id matches.
                        List<SampleType> tt = s.SampleTypes.ToList();
                        s.SampleTypes.Clear();
                        foreach (SampleType t in tt)
                        {
                             s.SampleTypes.Add(ssrc.Where(p => p.Id == t.Id).FirstOrDefault());
                        }
                    }
                }
            }

            {
                var destContext = destDb.Context;

                // добавление сущностей в новую БД в нужной последовательности
                MergeSetById<Author, Guid>(destContext, sAuthors);
                MergeSetById<RouteType, int>(destContext, sRouteTypes);
                MergeSetById<Route, Guid>(destContext, sRoutes);
                MergeSetById<ObservationPointType, int>(destContext, sObsPointTypes);
                MergeSetById<StrikeDipType, int>(destContext, sStrikeDipTypes);
                MergeSetById<SampleType, int>(destContext, ssrc);

                // Observations go last so that the authors, routes and types they refer to are
                // already tracked. Only here does a newer source copy overwrite an existing row;
                // earlier sets keep the destination's values for ids that already exist.
                MergeSetByTimeAndId<Observation, Guid>(destContext, sObsPoints);

                try
                {
                    // One SaveChanges writes every Added and Modified entity; attached Unchanged
                    // entities produce no writes.
                    destDb.Context.SaveChanges();
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    // Both databases are closed whether or not the save succeeded.
                    sourceDb.Close();
                    destDb.Close();
                }

                // Reached only after a successful save, because a failed save throws past this
                // point.
                CopyImages(sourceImagesRef, destImagesRef);
            }
        }


        /// <summary>
        /// Reads the destination's Ids once. A source entity whose Id is present is attached as
        /// Unchanged, which keeps the destination row; any other entity is added as new. Attach and
        /// Add also reach related objects, which is why the call order and the shared instances set
        /// up above matter.
        /// </summary>
        private void MergeSetById<T, P>(RoutesContext context, IEnumerable<T> source)
            where T : class, IPersistentEntity<P> where P : IComparable
        {
            P[] destIds = context.Set<T>().AsNoTracking().Select(a => a.Id).ToArray();

            // Turning off automatic change detection skips a DetectChanges scan on every Attach or
            // Add in the loop; it is turned back on afterwards.
            context.Configuration.AutoDetectChangesEnabled = false;

            foreach (T entity in source)
            {
                if (destIds.Contains(entity.Id))
                {
                    context.Set<T>().Attach(entity);
                }
                else
                {
                    context.Set<T>().Add(entity);
                }
            }

            context.Configuration.AutoDetectChangesEnabled = true;
        }

        private void MergeSetByTimeAndId<T, P>(RoutesContext context, IEnumerable<T> source)
            where T : class, IPersistentEntity<P>, ITimestampedEntity where P : IComparable
        {
            var pks = context.Set<T>().AsNoTracking().Select(a => new { Id = a.Id, ModifiedUTC = a.ModifiedUTC }).ToArray();

            context.Configuration.AutoDetectChangesEnabled = false;

            foreach (T entity in source)
            {
                var pk = pks.Where(p => p.Id.Equals(entity.Id)).FirstOrDefault();

                if (pk != null) // найден объект с тем же Id                
                {
                    context.Set<T>().Attach(entity);
                    // проверить время ModifiedUTC, при необходимости обновить
                    DateTimeOffset entityModifiedTime, pkModifiedTime;
                    // A string that fails to parse leaves the time at DateTimeOffset.MinValue. An
                    // unparsable source time therefore never wins, and any valid source time beats
                    // an unparsable destination time. Equal times leave the entity Unchanged.
                    DateTimeOffset.TryParse(entity.ModifiedUTC, out entityModifiedTime);
                    DateTimeOffset.TryParse(pk.ModifiedUTC, out pkModifiedTime);

                    if (entityModifiedTime > pkModifiedTime)
                    {
                        context.Entry(entity).State = EntityState.Modified;
                    }
                }
                else
                {
                    context.Set<T>().Add(entity);
                }
            }

            context.Configuration.AutoDetectChangesEnabled = true;
        }

        private void CopyImages(String sourcePath, String destPath)
        {
            foreach (var src in Directory.EnumerateFiles(sourcePath, "*.jpg"))
            {
                // The destination name is the source path with its folder part replaced. Only .jpg
                // files directly in the folder are copied, and existing files are never
                // overwritten.
                var dst = src.Replace(sourcePath, destPath);
                if (!File.Exists(dst))
                {
                    File.Copy(src, dst);
                }
            }
        }
    }
}
