/*
 * Upgrades a SQLite database from schema version 1 to 2 inside one transaction.
 * SchemaMigrationBase supplies a connection factory and runs SQL scripts embedded as assembly
 * resources. Migration_1_2 runs its script and then works through an EF RoutesContext on the same
 * open connection. For every Interval-type point that GetMarch returns for each observation point,
 * it adds an ObservationPoint, and it then gives every Interval row a fresh Guid. After commit the
 * file is compacted with VACUUM and the context is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data.SQLite;
using System.Data.Entity;
using System.Data.SQLite.EF6;
using System.Reflection;
using System.IO;
using Sherpa.Data.Models;

namespace Sherpa.Data.Migrations
{
    public class SchemaMigrationBase
    {
        /// <summary>
        /// Resource names get the "Sherpa.Data." prefix, so "Migrations.Schema_1_2.sql" is looked
        /// up as "Sherpa.Data.Migrations.Schema_1_2.sql"; a missing resource raises
        /// FileNotFoundException.
        /// </summary>
        protected string getSqlFromResource(string resourceName)
        {
            var assembly = Assembly.GetExecutingAssembly();
            using (var stream = assembly.GetManifestResourceStream("Sherpa.Data." + resourceName))
            {
                if (stream == null)
                    throw new FileNotFoundException();
                using (var reader = new StreamReader(stream))
                    return reader.ReadToEnd();
            }
        }

        protected DbConnection CreateConnection(string path)
        {
            // BinaryGUID = false makes the provider store Guids as text, which is why the id
            // update below binds Guid.ToString() values.
            var conn_builder = new SQLiteConnectionStringBuilder
            {
                DataSource = path,
                Version = 3,
                BinaryGUID = false
            };
            var conn = SQLiteProviderFactory.Instance.CreateConnection();
            conn.ConnectionString = conn_builder.ConnectionString;
            return conn;
        }

        protected void ExecuteSqlFromResource(DbConnection conn, string resourceName)
        {
            using (DbCommand cmd = conn.CreateCommand())
            {
                // The whole script is sent as the text of a single command.
                cmd.CommandText = getSqlFromResource(resourceName);
                cmd.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// Обновляет схему из версии 1.1 в 1.2.
    /// </summary>
    public class Migration_1_2 : SchemaMigrationBase, ISchemaMigration
    {
        public int FromVersion
        {
            get
            {
                return 1;
            }
        }

        public int ToVersion
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Returns true on success. Any failure inside the transaction is rolled back and rethrown
        /// as an ApplicationException that wraps the original.
        /// </summary>
        public bool DoUpgrade(string path)
        {
            RoutesContext ctx = null;
            var conn = CreateConnection(path);
            conn.Open();
            DbTransaction tran = conn.BeginTransaction();
            try
            {
                ExecuteSqlFromResource(conn, "Migrations.Schema_1_2.sql");
                // The context reuses conn, which is already open with tran begun, so its reads and
                // writes go over the same connection as the script.
                ctx = new RoutesContext(conn);
                //заполняем выборку
                foreach (var route in ctx.Routes)
                {
                    foreach (var op in ctx.GetObservationPoints(route)) //все точки наблюдений маршрута.
                    {
                        // Numbering restarts at 1 for each observation point, so the third
                        // interval after point "12" becomes "12-3".
                        var i = 1;
                        foreach (var m in ctx.GetMarch(op, false).Where(p => p.PointType == PointTypeEnum.Interval))
                        {
                            var interval = ctx.GetIntervalPoint(m);
                            // The new ObservationPoint wraps the interval's Point and gets a fresh
                            // Guid from its constructor; it is only queued here and written later
                            // by SaveChanges(false).
                            ObservationPoint op1 = new ObservationPoint(m);
                            op1.PointNum = String.Format("{0}-{1}", op.PointNum, i);
                            ctx.ObservationPoints.Add(op1);                                
                            i++;
                        }
                    }
                }
                //обновляем ID у интервалов маршрутов.
                var del = new List<Guid>();
                // The interval ids are gathered into a list before the raw SQL runs, so the
                // updates work from a fixed set rather than a live query.
                foreach (var interval in ctx.Intervals)
                {
                    del.Add(interval.Id);                        
                }
                //сохраняем проставление PointNum в ObservationPoints
                ctx.SaveChanges(false);
                

                // By this point SaveChanges(false) has written the queued ObservationPoints. One
                // parameterised UPDATE is reused for every collected id, rewriting each interval's
                // id to a new Guid stored as text.
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "UPDATE Intervals SET id=@newId WHERE id=@oldId";
                    var newId = cmd.CreateParameter();
                    newId.ParameterName = "@newId";
                    cmd.Parameters.Add(newId);
                    var oldId = cmd.CreateParameter();
                    oldId.ParameterName = "@oldId";
                    cmd.Parameters.Add(oldId);
                    foreach (var uuid in del)
                    {
                        newId.Value = Guid.NewGuid().ToString();
                        oldId.Value = uuid.ToString();
                        cmd.ExecuteNonQuery();
                    }
                }
                // Only here do the script, the new rows and the id changes become permanent
                // together.
                tran.Commit();
            }
            catch (Exception ex)
            {
                // A failure during rollback is swallowed, so the exception reported is the one
                // from the upgrade itself.
                try
                {
                    tran.Rollback();
                }
                catch (Exception r) { }
                throw new ApplicationException("Ошибка при обновлении структуры БД", ex);
            }

            // VACUUM cannot run inside a transaction, so it comes after commit; it rebuilds the
            // database file to reclaim free space.
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "VACUUM";
                cmd.ExecuteNonQuery();
            }
            conn.Close();

            // Disposing the context, forcing a collection and waiting for finalizers releases any
            // handles on the database file that finalizers would otherwise still hold.
            if (ctx != null)
            {
                ctx.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();                      
                ctx = null;
            }
           
            return true;
        }
    }

}
