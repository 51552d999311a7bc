/*
 * Maps a route-survey data model onto SQLite through Entity Framework 6: authors, routes, the
 * points along or off a route, and what is recorded at a point (observations, intervals, samples,
 * strike/dip readings, tasks, photos). Saving always passes through a stamping step that sets the
 * Modified time of the point an edit belongs to, before the write. The query helpers locate a
 * point's route and author, and the stretch of a route between one observation point and the next
 * by PointOrder. Interval counts, the highest sample number and the rules for adding points are
 * built on that stretch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.Annotations;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using Sherpa.Data.Models;

namespace Sherpa.Data
{
    /// <summary>
    /// Tells Entity Framework to take its provider settings for this context from
    /// SQLiteConfiguration rather than from the application config.
    /// </summary>
    [DbConfigurationType(typeof(SQLiteConfiguration))]
    public class RoutesContext : DbContext
    {
        /// <summary>
        /// Uses DbContext's default connection lookup, which is based on the context's name.
        /// </summary>
        public RoutesContext()
        {
        }

        /// <summary>
        /// Passing true makes the context own conn, so disposing the context also disposes the
        /// connection.
        /// </summary>
        public RoutesContext(DbConnection conn)
            : base(conn, true)
        {
        }

       #region DbSets

        public DbSet<Author> Authors { get; set; }
        public DbSet<Route> Routes { get; set; }
        public DbSet<RouteType> RouteTypes { get; set; }
        public DbSet<ObservationPointType> ObservationPointTypes { get; set; }
        public DbSet<ObservationPoint> ObservationPoints { get; set; }
        public DbSet<Interval> Intervals { get; set; }
        public DbSet<Point> Points { get; set; }
        public DbSet<RoutePoint> RoutePoints { get; set; }
        public DbSet<OffRoutePoint> OffRoutePoints { get; set; }
        public DbSet<Sample> Samples { get; set; }
        public DbSet<StrikeDip> StrikeDips { get; set; }
        public DbSet<StrikeDipType> StrikeDipTypes { get; set; }
        public DbSet<TaskPoint> TaskPoints { get; set; }
        public DbSet<SampleType> SampleTypes { get; set; }
        public DbSet<PhotoSet> PhotoSets { get; set; }
        public DbSet<UserObject> UserObjects { get; set; }

        #endregion

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<ObservationPoint>()
                .HasRequired(o => o.Point);
            // The type is optional, has no back-navigation, and its foreign key lives in the
            // column PointType_Id instead of the name Entity Framework would generate.
            modelBuilder.Entity<ObservationPoint>()
                .HasOptional(o => o.ObservationPointType)
                .WithMany()
                .Map(m =>
                {
                    m.MapKey("PointType_Id");
                });

            modelBuilder.Entity<Sample>()
                .HasRequired(t => t.Point);
            // Many-to-many with no inverse collection; the link rows go to SampleToSampleTypes,
            // keyed by Sample_Id and SampleType_Id.
            modelBuilder.Entity<Sample>()
                .HasMany(s => s.SampleTypes)
                .WithMany()
                .Map(cs =>
                {
                    cs.MapLeftKey("Sample_Id");
                    cs.MapRightKey("SampleType_Id");
                    cs.ToTable("SampleToSampleTypes");
                });

            // By default Entity Framework maps only public properties. This convention also pulls
            // non-public instance properties marked with [Column] into every entity type, naming
            // the column after the property itself; any name given in the attribute is not used.
            modelBuilder.Types()
                .Configure(c => {
                    var nonPublicProperties = c.ClrType
                        .GetProperties(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Where(propInfo => propInfo.GetCustomAttributes(typeof(ColumnAttribute), true).Length > 0);
                    foreach (var property in nonPublicProperties)
                        c.Property(property).HasColumnName(property.Name);
                });


            base.OnModelCreating(modelBuilder);
        }

        /// <summary>
        /// With updateTimestamp false the context writes as is. With true, it first works out which
        /// existing points were touched, directly or through a dependent record, and sets their
        /// Modified time.
        /// </summary>
        public int SaveChanges(bool updateTimestamp)
        {
            // правка точки или её наблюдения, интервала, проб, залеганий, фото, задания - точка изменена сейчас (по Modified её берёт слияние баз)
            if (updateTimestamp)
            {
                // Only points already in the database (Unchanged or Modified) are stamped; a point
                // being added or deleted is left alone, as is a null.
                void Stamp(ITimestampedEntity point)
                {
                    if (point != null && (Entry(point).State == EntityState.Unchanged || Entry(point).State == EntityState.Modified))
                        point.Modified = DateTimeOffset.Now;
                }
                // Property edits must be detected now so that their entries show as Modified in
                // the filter below.
                ChangeTracker.DetectChanges();
                // Selects every Modified entry, plus any Added or Deleted entry whose entity is
                // not itself timestamped. Such an entity is stamped if it is timestamped;
                // otherwise its "Point" property, read by reflection, is stamped. Example: adding
                // a Sample to an existing point P gives an Added Sample, which is not timestamped,
                // so P is found through Sample.Point and gets the current time.
                foreach (DbEntityEntry entry in ChangeTracker.Entries().Where(e => e.State == EntityState.Modified || (e.State != EntityState.Unchanged && !(e.Entity is ITimestampedEntity))).ToList())
                    Stamp(entry.Entity as ITimestampedEntity ?? entry.Entity.GetType().GetProperty("Point")?.GetValue(entry.Entity) as ITimestampedEntity);
                // у удалённой части (независимая связь) Point уже пуст - точку называет удалённая связь
                var stateManager = ((IObjectContextAdapter)this).ObjectContext.ObjectStateManager;
                // Each deleted independent association has the EntityKeys of its two ends in
                // OriginalValues[0] and [1]. Each end still in the state manager is stamped if it
                // is timestamped, so deleting a record tied to a point still marks that point.
                foreach (var relation in stateManager.GetObjectStateEntries(EntityState.Deleted).Where(e => e.IsRelationship))
                    for (int i = 0; i < 2; i++)
                        if (stateManager.TryGetObjectStateEntry((EntityKey)relation.OriginalValues[i], out var end))
                            Stamp(end.Entity as ITimestampedEntity);
            }
            // The Modified values set above are ordinary property changes, so the save writes them
            // along with the user's edits.
            return base.SaveChanges();
        }

        /// <summary>
        /// Sends every plain SaveChanges call through the stamping path.
        /// </summary>
        public override int SaveChanges()
        {
            return SaveChanges(true);
        }

        /// <summary>
        /// Отменяет изменения для всех измененных полей и состояний для всех сущностей
        /// </summary>
        public void UndoChanges()
        {
            // Get all tracked entities and mark them as untracked to force the 
            // context to discard all in-memory changes.
            foreach (DbEntityEntry entry in ChangeTracker.Entries())
                switch (entry.State)
                {
                    // Under the covers, changing the state of an entity from  
                    // Modified to Unchanged first sets the values of all  
                    // properties to the original values that were read from  
                    // the database when it was queried, and then marks the  
                    // entity as Unchanged. This will also reject changes to  
                    // FK relationships since the original value of the FK  
                    // will be restored.
                    case EntityState.Modified:
                        entry.State = EntityState.Unchanged;
                        break;
                    // Reload re-reads the row from the database, which also returns the entry to
                    // Unchanged.
                    case EntityState.Deleted:
                    {
                        // If the entity was deleted, we have to refresh 
                        entry.Reload();
                        break;
                    }
                    // Detaching an added entity drops it from the context, so it is never
                    // inserted.
                    case EntityState.Added:
                        entry.State = EntityState.Detached;
                        break;
                }
        }

        /// <summary>
        /// Returns the author whose name matches, ignoring case, or creates and adds one; a new
        /// author is written only on the next SaveChanges.
        /// </summary>
        public Author GetAuthor(string authorName)
        {
            // Looking in Local first finds authors added earlier but not yet saved, so repeated
            // calls before a save do not create duplicates.
            Author author = Authors.Local.Where(p => p.Name.Equals(authorName, StringComparison.InvariantCultureIgnoreCase))
                .FirstOrDefault();
            if (author == null)
            {
                author = Authors.Where(p => p.Name.Equals(authorName, StringComparison.InvariantCultureIgnoreCase))
                    .FirstOrDefault();
            }

            if (author == null)
            {
                // The whole table is loaded so that Local holds every existing code when the next
                // number is chosen.
                Authors.Load();
                int max = 0;

                // Only codes that parse as integers count; others are skipped. Example: codes "1",
                // "3" and "X" give a maximum of 3, so the new author gets "4"; with no numeric
                // codes the first one is "1".
                foreach (var a in Authors.Local)
                {
                    int n;
                    if (int.TryParse(a.Code, out n))
                    {
                        if (n > max)
                        {
                            max = n;
                        }
                    }
                }
                max++;
                author = new Author {Id = Guid.NewGuid(), Name = authorName, Code = max.ToString()};
                Authors.Add(author);
            }
            return author;
        }

        /// <summary>
        /// A route point takes its author from its route, an off-route point carries its own
        /// author, and a point that is neither gives null.
        /// </summary>
        public Author GetAuthorFromPoint(Point point)
        {
            var rp = RoutePoints.Where(p => p.PointId == point.Id).FirstOrDefault();
            if (rp != null)
            {
                return rp.Route.Author;
            }
            var offrp = OffRoutePoints.Where(p => p.PointId == point.Id).FirstOrDefault();
            if (offrp != null)
            {
                return offrp.Author;
            }
            return null;
        }

        /// <summary>
        /// Only route points have a route; off-route and unknown points give null.
        /// </summary>
        public Route GetRouteFromPoint(Point point)
        {
            var rp = RoutePoints.Where(p => p.PointId == point.Id).FirstOrDefault();
            if (rp != null)
            {
                return rp.Route;
            }
            return null;
        }

        /// <summary>
        /// метод получающий возможность добавлять точки определенного типа
        /// </summary>
        /// <param name="route">маршрут, для которого проверяется возможность добавления точки</param>
        /// <param name="ptyp">тип проверяемой точки</param>
        /// <param name="msg">сообщение, возникшее при выполнении метода</param>
        /// <returns>состояние маршрута</returns>
        public bool CanAddRoutePoint(Route route, PointTypeEnum ptyp, out string msg)
        {
            // Intervals, vertices and samples need at least one observation point somewhere on the
            // route; any other type is always allowed. At most one of the checks can match ptyp,
            // so msg holds its text or stays empty.
            bool ret = true;
            msg = string.Empty;
            ObservationPoint lastop = GetObservationPoints(route).LastOrDefault();
            if (ptyp == PointTypeEnum.Interval && lastop == null)
            {
                ret = false;
                msg = "Интервал наблюдений не может быть создан без предыдущей точки наблюдения.";
            }
            if (ptyp == PointTypeEnum.Vertex && lastop == null)
            {
                ret = false;
                msg = "Промежуточная точка (вершина) не может быть создана без предыдущей точки наблюдения.";
            }
            if (ptyp == PointTypeEnum.Sample && lastop == null)
            {
                ret = false;
                msg = "Точка отбора проб на маршруте не может быть создана без предыдущей точки наблюдения.";
            }

            return ret;
        }

        /// <summary>
        /// Returns a deferred query of the route's observation records in PointOrder order, found
        /// by joining the route's Observation-type route points to ObservationPoints on the point
        /// id.
        /// </summary>
        public IEnumerable<ObservationPoint> GetObservationPoints(Route route)
        {
            if (route == null)
            {
                throw new ArgumentNullException("route");
            }
            return
                (from rp in RoutePoints
                    join obsp in ObservationPoints on rp.PointId equals obsp.Point.Id
                    where rp.RouteId == route.Id && rp.Point.PointType == PointTypeEnum.Observation
                    orderby rp.PointOrder
                    select obsp);
        }

        /// <summary>
        /// Returns the points after obsp on its route, up to the next observation point, with that
        /// point included if requested. Example: orders 2 (obsp), 3 (interval), 4 (vertex), 5
        /// (observation) give points 3 and 4, or 3, 4 and 5 with includeNextObservationPoint.
        /// </summary>
        public IEnumerable<Point> GetMarch(ObservationPoint obsp, bool includeNextObservationPoint = false)
        {
            var pn1 =
                RoutePoints.Where(rp => rp.PointId == obsp.Point.Id)
                    .Select(rp => new {PointOrder = rp.PointOrder, RouteId = rp.RouteId})
                    .FirstOrDefault();
            // A point with no route point has no stretch, so the result is empty.
            if (pn1 == null)
            {
                return Enumerable.Empty<Point>();
            }
            int pn2 =
                RoutePoints.Where(
                    rp =>
                        rp.RouteId == pn1.RouteId && rp.Point.PointType == PointTypeEnum.Observation &&
                        rp.PointOrder > pn1.PointOrder).OrderBy(rp => rp.PointOrder).Select(rp => rp.PointOrder)
                    .FirstOrDefault();
            // FirstOrDefault returns 0 when no observation follows; Int32.MaxValue then lets the
            // range run to the end of the route.
            if (pn2 == 0)
            {
                pn2 = Int32.MaxValue;
            }

            IEnumerable<Point> points;
            if (includeNextObservationPoint)
            {
                points =
                    RoutePoints.Where(
                        rp => rp.RouteId == pn1.RouteId && rp.PointOrder > pn1.PointOrder && rp.PointOrder <= pn2)
                        .OrderBy(rp => rp.PointOrder)
                        .Select(rp => rp.Point);
            }
            else
            {
                points =
                    RoutePoints.Where(
                        rp => rp.RouteId == pn1.RouteId && rp.PointOrder > pn1.PointOrder && rp.PointOrder < pn2)
                        .OrderBy(rp => rp.PointOrder)
                        .Select(rp => rp.Point);
            }
            return
                points;
        }

        /// <summary>
        /// Counts the Interval-type route points strictly between obsp and the next observation
        /// point on its route, or up to the end of the route. Example: observation at 2, intervals
        /// at 3 and 4, observation at 6 gives 2. obsp's point must have a route point, because pn1
        /// is used with no null check.
        /// </summary>
        public int LastIntervalNum(ObservationPoint obsp)
        {
            int num;
            var pn1 =
                RoutePoints.Where(rp => rp.PointId == obsp.Point.Id)
                    .Select(rp => new {PointOrder = rp.PointOrder, RouteId = rp.RouteId})
                    .FirstOrDefault();

            var pn2 =
                RoutePoints.Where(
                    rp =>
                        rp.Point.PointType == PointTypeEnum.Observation && rp.RouteId == pn1.RouteId &&
                        rp.PointOrder > pn1.PointOrder)
                    .OrderBy(rp => rp.PointOrder)
                    .Select(rp => rp.PointOrder)
                    .FirstOrDefault();

            if (pn2 == 0)
            {
                pn2 = Int32.MaxValue;
            }

            num =
                RoutePoints.Where(
                    rp =>
                        rp.Point.PointType == PointTypeEnum.Interval && rp.RouteId == pn1.RouteId &&
                        rp.PointOrder > pn1.PointOrder && rp.PointOrder < pn2).Select(rp => rp.PointId).Count();

            return num;
        }

        /// <summary>
        /// Walks the route's loaded route points from the highest PointOrder down. After passing
        /// the given point, the first Observation-type point found is the nearest earlier one.
        /// Example: 1 obs A, 2 obs B, 3 interval X gives B for X; null if the point is absent or
        /// nothing precedes it.
        /// </summary>
        public ObservationPoint GetPrevObservationPoint(Route route, Point point)
        {
            RoutePoint startrp = null;
            foreach (RoutePoint rp in route.RoutePoints.OrderByDescending(p => p.PointOrder))
            {
                if (rp.Point.Equals(point))
                {
                    startrp = rp;
                }
                else
                {
                    if (startrp != null && rp.Point.PointType == PointTypeEnum.Observation)
                    {
                        return GetObservationPoint(rp.Point);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the highest sample number among samples at obsp itself (&gt;=) and at route points
        /// before the next observation point; the result is 0 if there are none.
        /// </summary>
        public int LastSampleNum(ObservationPoint obsp)
        {
            int num = 0;
            var pn1 =
                RoutePoints.Where(rp => rp.PointId == obsp.Point.Id)
                    .Select(rp => new {PointOrder = rp.PointOrder, RouteId = rp.RouteId})
                    .FirstOrDefault();

            var pn2 =
                RoutePoints.Where(
                    rp =>
                        rp.Point.PointType == PointTypeEnum.Observation && rp.RouteId == pn1.RouteId &&
                        rp.PointOrder > pn1.PointOrder)
                    .OrderBy(rp => rp.PointOrder)
                    .Select(rp => rp.PointOrder)
                    .FirstOrDefault();

            if (pn2 == 0)
            {
                pn2 = Int32.MaxValue;
            }

            var nums = (from sm in Samples
                        join rp in RoutePoints on sm.Point.Id equals rp.PointId
                        where rp.RouteId == pn1.RouteId && rp.PointOrder >= pn1.PointOrder && rp.PointOrder < pn2
                        select sm.SampleNum);

            try
            {
                foreach (var n in nums)
                {
                    // The number is the text after the first '/'. Example: "5/1", "5/4" and "5/2"
                    // give 4. A value without a '/' or with a non-numeric part ends the loop, and
                    // the largest value found before it is returned.
                    int x = int.Parse(n.Split('/')[1]);
                    num = x > num ? x : num;
                }
            }
            catch (Exception)
            {
            }
            return num;
        }

        /// <summary>
        /// These lookups return null when nothing matches, and SingleOrDefault throws if more than
        /// one record refers to the same point.
        /// </summary>
        public RoutePoint GetRoutePoint(Point p)
        {
            return RoutePoints.SingleOrDefault(x => x.Point.Id == p.Id);
        }

        public OffRoutePoint GetOffRoutePoint(Point p)
        {
            return OffRoutePoints.SingleOrDefault(x => x.Point.Id == p.Id);
        }

        public ObservationPoint GetObservationPoint(Point p)
        {
            return ObservationPoints.SingleOrDefault(x => x.Point.Id == p.Id);
        }

        public TaskPoint GetTaskPoint(Point p)
        {
            return TaskPoints.SingleOrDefault(x => x.Point.Id == p.Id);
        }

        public Interval GetIntervalPoint(Point p)
        {
            return Intervals.SingleOrDefault(x => x.Point.Id == p.Id);
        }

        /// <summary>
        /// Returns an unexecuted query, so callers can add filters or ordering before it runs.
        /// </summary>
        public IQueryable<StrikeDip> GetPointStrikes(Point p)
        {
            return StrikeDips.Where(s => s.Point.Id == p.Id);
        }

        public IQueryable<Sample> GetPointSamples(Point p)
        {
            return Samples.Where(s => s.Point.Id == p.Id);
        }

        public IQueryable<PhotoSet> GetPointPhotos(Point p)
        {
            return PhotoSets.Where(s => s.Point.Id == p.Id);
        }
    }
}
