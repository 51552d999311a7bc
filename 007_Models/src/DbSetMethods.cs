/*
 * Extension methods that attach detached entities to an Entity Framework 6 context and mark each
 * one Added, Modified or Deleted, so that one later SaveChanges writes the difference. The diff
 * overloads compare an incoming collection with the rows that already exist, matching by Id. Ids
 * found in both become updates, ids found only in the incoming set become inserts, and ids found
 * only in the old set become deletes. Nothing is saved here; the caller must call SaveChanges on
 * the same context.
 */
using Sherpa.Data.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Sherpa.Data
{
    public static class DbSetMethods
    {
        /// <summary>
        /// Each entity is attached as Unchanged. When modified is true it is then flagged Modified,
        /// so all of its scalar columns are written on save.
        /// </summary>
        public static void AttachRange<T>(this DbContext context, IEnumerable<T> entities, bool modified)
            where T : class
        {
            var set = context.Set<T>();
            foreach (var entity in entities)
            {
                set.Attach(entity);
                if (modified) context.Entry(entity).State = EntityState.Modified;
            }
        }

        /// <summary>
        /// Атачит объекты таким образом: добавляет к set то, чего там нет, изменяет то, что было, удаляет то, чего у нас уже нет, оставляет остальное.
        /// </summary>
        public static void AttachRange<T, P>(this DbContext context, IEnumerable<T> added, IEnumerable<T> existed)
            where T : class, IPersistentEntity<P>
            where P : IComparable
        {
            var set = context.Set<T>();
            
            // The existing ids are copied into an array once, but Contains and the Any call below
            // are linear scans, so the diff costs added × existed comparisons.
            var existedIds = existed.Select(a => a.Id).ToArray();
            foreach (var entity in added)
            {
                set.Attach(entity);
                if (existedIds.Contains(entity.Id))
                    context.Entry(entity).State = EntityState.Modified;
                else
                    context.Entry(entity).State = EntityState.Added;
            }

            // In the second pass, an existing entity whose Id is absent from added is attached and
            // marked Deleted. Example: existed ids {A,B} and added ids {B,C} give B Modified, C
            // Added and A Deleted.
            foreach (var entity in existed)
            {
                //если те объекты, в которых больше нет нужды, существуют - удалим их
                if (!added.Any(a => a.Id.Equals(entity.Id)))
                {
                    set.Attach(entity);
                    context.Entry(entity).State = EntityState.Deleted;
                }
            }
        }

        /// <summary>
        /// Про Many-To-Many, именно для пробоподготовки.
        /// </summary>
        public static void AttachSamplesRange(this DbContext context, IEnumerable<Sample> added, IEnumerable<Sample> existed, IList<SampleType> sampleTypes)
        {
            var set = context.Set<Sample>();
            var existedIds = existed.Select(a => a.Id).ToArray();

            foreach (var entity in added)
            {
                if (existedIds.Contains(entity.Id)) //сэмпл с таким ID существует -> изменяем
                {
                    // For an update, the incoming types are stashed first. The collection is then
                    // refilled with the old sample's types, resolved to the sampleTypes instances,
                    // before Attach, so the relationship state EF records on attach matches what
                    // is stored.
                    var before = existed.Where(a => a.Id == entity.Id).First(); //old values
                    var types = entity.SampleTypes.ToArray();
                    entity.SampleTypes.Clear();

                    foreach (var t in before.SampleTypes)
                        entity.SampleTypes.Add(sampleTypes.Where(p => p.Id == t.Id).FirstOrDefault());
                    
                    set.Attach(entity);
                    context.Entry(entity).State = EntityState.Modified;

                    //отсоединилось, поправляем.
                    entity.SampleTypes.Clear();
                    // Restoring the incoming types after attach lets change tracking see added and
                    // removed links against the old set. Taking the instances from sampleTypes
                    // keeps EF working with the same objects the caller supplied.
                    foreach (var t in types)
                        entity.SampleTypes.Add(sampleTypes.Where(p => p.Id == t.Id).FirstOrDefault());


                } else
                {
                    set.Attach(entity);
                    context.Entry(entity).State = EntityState.Added;
                }
            }

            // This deletion pass works as in the generic overload, except that Point is loaded
            // first.
            foreach (var entity in existed)
            {
                //если те объекты, в которых больше нет нужды, существуют - удалим их
                if (!added.Any(a => a.Id.Equals(entity.Id)))
                {
                    set.Attach(entity);
                    context.Entry(entity).Reference(a => a.Point).Load(); // связь с точкой обязательна - без неё пробу не удалить
                    context.Entry(entity).State = EntityState.Deleted;
                }
            }
        }

    }

}
