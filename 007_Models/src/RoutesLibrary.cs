/*
 * Manages a SQLite route database kept in a "db" folder under a project root, with image files in
 * an "images" folder beside it, and reaches it through an Entity Framework 6 context. The
 * constructor checks that the database file exists and registers schema migrations, but opens
 * nothing. The first read of Context builds one shared RoutesContext: the schema is upgraded to
 * schema_version, foreign keys are switched on and lookup tables are preloaded. Static members
 * build a fresh version-2 file from an embedded script or convert a version-1 file into one. Close
 * or TruncateDatabase drops the shared context, and the next access builds a new one.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;
using System.Data.SQLite.EF6;
using System.IO;
using System.Linq;
using System.Reflection;
using Sherpa.Data.Migrations;
using Sherpa.Data.Models;

namespace Sherpa.Data
{
    public class RoutesLibrary
    {
        private const long schema_version = 2L;
        private const string dbName = "routes2.sqlite";
        private const string dbFolder = "db";
        private const string imagesFolder = "images";

        private string projectRoot;
        private string dbPath;
        private RoutesContext dbContext;
        private bool enableLog;
        private bool preloadLookups;
        /// <summary>
        /// Upgrade steps looked up by their FromVersion during context creation; the constructor
        /// fills it, so it must run before any context is built.
        /// </summary>
        private IList<ISchemaMigration> migrations = new List<ISchemaMigration>();

        /// <summary>
        /// Fails at once with FileNotFoundException if root/db/routes2.sqlite is missing; no
        /// connection is opened here.
        /// </summary>
        public RoutesLibrary(string path, bool enableLog = false, bool preloadLookups = true)
        {
            projectRoot = path;
            this.enableLog = enableLog;
            this.preloadLookups = preloadLookups;

            // dbPath is root/db/routes2.sqlite; CreateDbContext and TruncateDatabase open this
            // path.
            dbPath = Path.Combine(DBPath, dbName);

            if (!File.Exists(dbPath))
                throw new FileNotFoundException("Не найден файл базы данных маршрутов.", dbPath);

            // не работает с UNC-адресами, если второй слеш экранирован
            if (dbPath.StartsWith("\\"))
                dbPath = @"\\" + dbPath;

            migrations.Add(new Migration_1_2());
        }

        public Guid NewId()
        {
            return Guid.NewGuid();
        }

        public string ConnectionString
        {
            get
            {
                // BinaryGUID = false makes System.Data.SQLite store Guid values as text, matching
                // the other connections in this class.
                var connectionStringBuilder = new SQLiteConnectionStringBuilder
                {
                    DataSource = Path.Combine(DBPath, dbName),
                    Version = 3,
                    BinaryGUID = false
                };
                return connectionStringBuilder.ConnectionString;
            }
        }

        #region Статическое создание/конвертация БД

        /// <summary>
        /// Writes an empty SQLite file at path and runs the embedded CreateDB2.sql script on it as
        /// a single command, which gives the version-2 schema.
        /// </summary>
        private static void createDatabaseFile(string path)
        {
            SQLiteConnection.CreateFile(path);

            var sql = getSqlFromResource("Sql.CreateDB2.sql");
            var connectionStringBuilder = new SQLiteConnectionStringBuilder
            {
                DataSource = path,
                Version = 3,
                BinaryGUID = false
            };
            using (var connection = SQLiteProviderFactory.Instance.CreateConnection())
            {
                connection.ConnectionString = connectionStringBuilder.ConnectionString;
                using (var sqlCommand = connection.CreateCommand())
                {
                    connection.Open();
                    sqlCommand.CommandText = sql;
                    sqlCommand.ExecuteNonQuery();
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Precondition: root/db must exist and root/db/routes2.sqlite must not, so an existing
        /// library is never overwritten. The returned library has no context open yet.
        /// </summary>
        public static RoutesLibrary CreateDatabase(string path, bool enableLog = false)
        {
            var dbFolder = Path.Combine(path, RoutesLibrary.dbFolder);
            // не работает с UNC-адресами, если второй слеш экранирован
            if (dbFolder.StartsWith("\\"))
                dbFolder = @"\\" + dbFolder;
            if (!Directory.Exists(dbFolder))
                throw new DirectoryNotFoundException("Папка базы данных не существует.");
            if (File.Exists(Path.Combine(dbFolder, dbName)))
                throw new IOException("Файл базы данных уже существует.");

            createDatabaseFile(Path.Combine(dbFolder, dbName));

            // The constructor checks again that the file now exists.
            return new RoutesLibrary(path, enableLog);
        }


        // создание новой библиотеки на версии 2 и импорт данных из старой
        public static void ConvertFromRoutes1(string path1, string path2)
        {
            // удалить файл path2, если он  существует
            if (File.Exists(path2))
                File.Delete(path2);
            // создать библиотеку
            createDatabaseFile(path2);
            // The connection opens path1, the version-1 file, as its main database.
            var connectionStringBuilder = new SQLiteConnectionStringBuilder
            {
                DataSource = path1,
                Version = 3,
                BinaryGUID = false
            };
            var dbConnection = SQLiteProviderFactory.Instance.CreateConnection();
            dbConnection.ConnectionString = connectionStringBuilder.ConnectionString;
            using (var dbCommand = dbConnection.CreateCommand())
            {
                dbConnection.Open();
                // Attaches the new file under the schema name p, so Convert.sql can use tables of
                // both databases in one statement batch.
                dbCommand.CommandText = "ATTACH DATABASE @path AS p";
                var pathParameter = dbCommand.CreateParameter();
                pathParameter.ParameterName = "@path";
                pathParameter.Value = path2;
                dbCommand.Parameters.Add(pathParameter);
                dbCommand.ExecuteNonQuery();
                dbCommand.Parameters.Clear();
                dbCommand.CommandText = getSqlFromResource("Sql.Convert.sql");
                dbCommand.ExecuteNonQuery();
                dbConnection.Close();
            }
            // Создаем контекст для новой библиотеки (путь 2)
            connectionStringBuilder = new SQLiteConnectionStringBuilder
            {
                DataSource = path2,
                Version = 3,
                BinaryGUID = false
            };
            dbConnection = SQLiteProviderFactory.Instance.CreateConnection();
            dbConnection.ConnectionString = connectionStringBuilder.ConnectionString;

            RoutesContext dbContext = new RoutesContext(dbConnection);
            // добавляем точки наблюдения для пересечений маршрутов
            foreach (Route route in dbContext.Routes)
            {
                // для каждой точки наблюдения маршрута
                foreach (ObservationPoint op in dbContext.GetObservationPoints(route))
                {
                    // Per-observation counter for the new points it derives. An observation
                    // numbered "12" with three interval points in its march gives "12-1", "12-2"
                    // and "12-3".
                    var n = 1;

                    foreach (Point p in dbContext.GetMarch(op).Where(p => p.PointType == PointTypeEnum.Interval))
                    {
                        dbContext.GetIntervalPoint(p);

                        var newop = new ObservationPoint(p) { PointNum = $"{op.PointNum}-{n}" };
                        dbContext.ObservationPoints.Add(newop);
                        n++;
                    }
                }
            }

            // id интервалов в БД v1 не уникальны, поэтому сначала генерируем новый id для всех интервалов
            var intervalIds = new List<Guid>();
            // Ids are read before SaveChanges, so the list holds the intervals as they stand in
            // the converted file.
            foreach (var interval in dbContext.Intervals)
                intervalIds.Add(interval.Id);
            dbContext.SaveChanges(false);
            dbConnection.Open();
            using (var dbCommand = dbConnection.CreateCommand())
            {
                foreach (var intervalId in intervalIds)
                {
                    // With BinaryGUID off, ids are text, so the quoted Guid literal compares
                    // against the stored value as a string.
                    dbCommand.CommandText = $"UPDATE Intervals SET id='{Guid.NewGuid()}' WHERE id='{intervalId}'";
                    dbCommand.ExecuteNonQuery();

                }
                dbConnection.Close();
                // The context is disposed and a collection with finalization is forced before
                // returning, so objects it released are finalized by then.
                dbContext.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                dbContext = null;
            }
        }



        #endregion
        #region Свойства

        /// <summary>
        /// Both paths are recomputed from projectRoot on every read.
        /// </summary>
        public string DBPath => Path.Combine(projectRoot, dbFolder);

        public string ImagesPath => Path.Combine(projectRoot, imagesFolder);

        public DbSet<Author> Authors => Context.Authors;

        /// <summary>
        /// Enumerating this runs a query through Context, so the first read also creates the shared
        /// context.
        /// </summary>
        public IEnumerable<Route> Routes => Context.Routes;

        /// <summary>
        /// Lazily built, shared context. It is reused until Close or TruncateDatabase clears the
        /// field.
        /// </summary>
        public RoutesContext Context
        {
            get
            {
                if (dbContext == null)
                    dbContext = CreateDbContext();
                return dbContext;
            }
        }

        #endregion


        // Функция возвращает объект RoutesContext - контекст, изменения в котором надо сохранять самостоятельно (!!!),
        // с помощью LINQ (?) позволяющий работать с базой данных.
        // RoutesLibrary хранит в себе этот с контекст с именем dbContext, и функции обращения к БД:
        // в большинстве случаев нужна формулировка вида
        // RoutesContext context = library.CreateDbContext();
        // какие-то манипуляции с context

        private RoutesContext createDbContext(string path, bool upgradeDbStructure, bool enableLog, bool preloadLookups)
        {
            var connectionStringBuilder = new SQLiteConnectionStringBuilder
            {
                DataSource = path,
                Version = 3,
                BinaryGUID = false
            };
            var dbConnection = SQLiteProviderFactory.Instance.CreateConnection();
            dbConnection.ConnectionString = connectionStringBuilder.ConnectionString;
            dbConnection.Open();

            if (upgradeDbStructure)
            {
                using (var sqlCommand = dbConnection.CreateCommand())
                {
                    sqlCommand.CommandText = @"select sqlite_version()";
                    var s = sqlCommand.ExecuteScalar().ToString();

                    sqlCommand.CommandText = @"PRAGMA user_version";
                    // user_version is 0 unless a script or migration has set it.
                    var schemaVersion = (long)sqlCommand.ExecuteScalar();

                    if (schemaVersion < schema_version)
                    {
                        var version = schemaVersion;
                        // Applies one migration per version step. With user_version 1 and
                        // schema_version 2, the loop looks up the migration whose FromVersion is
                        // 1, runs it and stops. A version already at or above schema_version skips
                        // the loop.
                        while (version < schema_version)
                        {
                            var migration = migrations.Where(m => m.FromVersion == version).FirstOrDefault();
                            // A missing step halts the upgrade with ApplicationException; steps
                            // already run stay applied.
                            if (migration == null)
                                throw new ApplicationException($@"Отсутствует преобразование схемы базы данных из версии '{schemaVersion}' в версию '{schema_version}'.");
                            // The migration gets the file path, not this open connection. version
                            // is incremented locally and user_version is not read again.
                            migration.DoUpgrade(path);
                            version++;
                        }
                    }
                }
            }
            using (var sqlCommand = dbConnection.CreateCommand())
            {
                // Activate support for foreign keys constraints
                sqlCommand.CommandText = @"PRAGMA foreign_keys = ON";
                // SQLite keeps foreign-key enforcement per connection and off by default, so it
                // must be set here on each new connection.
                sqlCommand.ExecuteNonQuery();
            }
            var rc = new RoutesContext(dbConnection);
            if (enableLog)
                rc.Database.Log = Console.Write;
            // Loads the author and type lookup tables into the context's local cache in one pass,
            // so later lookups can be served from memory.
            if (preloadLookups)
            {
                rc.Authors.Load();
                rc.ObservationPointTypes.Load();
                rc.StrikeDipTypes.Load();
                rc.SampleTypes.Load();
                rc.RouteTypes.Load();
            }
            return rc;
        }

        // создает контекст
        public RoutesContext CreateDbContext()
        {
            return createDbContext(dbPath, true, enableLog, preloadLookups);
        }

        /// <summary>
        /// Nothing happens if no context exists. Otherwise it is disposed, finalization is forced
        /// and the field is cleared, so the next Context access builds a fresh one.
        /// </summary>
        public void Close()
        {
            if (dbContext != null)
            {
                dbContext.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                dbContext = null;
            }
        }

        /// <summary>
        /// Prefixes the resource name with "Sherpa.Data.", so "Sql.Convert.sql" loads
        /// "Sherpa.Data.Sql.Convert.sql". A missing resource throws FileNotFoundException.
        /// </summary>
        private static string getSqlFromResource(string resourceName)
        {
            var assembly = Assembly.GetExecutingAssembly();

            using (var stream = assembly.GetManifestResourceStream($"Sherpa.Data.{resourceName}"))
            {
                if (stream == null)
                    throw new FileNotFoundException();
                using (var reader = new StreamReader(stream))
                    return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Runs the embedded Truncate.sql on its own connection to dbPath, away from the shared
        /// context. With dropAuthors, the Authors rows are deleted afterwards through a second open
        /// of the same connection.
        /// </summary>
        public void TruncateDatabase(bool dropAuthors = false)
        {
            var assembly = Assembly.GetExecutingAssembly();
            var resourceName = @"Sherpa.Data.Truncate.sql";

            using (var stream = assembly.GetManifestResourceStream(resourceName))
            {
                using (var reader = new StreamReader(stream))
                {
                    var sql = reader.ReadToEnd();

                    var connectionStringBuilder = new SQLiteConnectionStringBuilder
                    {
                        DataSource = dbPath,
                        Version = 3,
                        BinaryGUID = false
                    };
                    using (var connection = SQLiteProviderFactory.Instance.CreateConnection())
                    {
                        connection.ConnectionString = connectionStringBuilder.ConnectionString;
                        using (var sqlCommand = connection.CreateCommand())
                        {
                            connection.Open();
                            sqlCommand.CommandText = sql;
                            sqlCommand.ExecuteNonQuery();
                            connection.Close();
                        }

                        if (dropAuthors)
                        {
                            using (var sqlCommand = connection.CreateCommand())
                            {
                                connection.Open();
                                sqlCommand.CommandText = "delete from Authors;";
                                sqlCommand.ExecuteNonQuery();
                                connection.Close();
                            }
                        }
                    }
                }
            }

            // The shared context is dropped, so entities cached from before the truncation are not
            // served; the next Context access builds a new one.
            dbContext = null;
            GC.Collect();
        }

        /// <summary>
        /// Creates a task-type point and its TaskPoint in the shared context without saving; the
        /// caller must call SaveChanges. An unknown routeId throws ArgumentException, and more than
        /// one route with that id makes SingleOrDefault throw.
        /// </summary>
        public TaskPoint AddTaskOnRoutePoint(Guid routeId, double lon, double lat, Author supervisor, string description, string tag)
        {
            var route = Context.Routes.SingleOrDefault(x => x.Id == routeId);

            if (route == null)
                throw new ArgumentException($"Не найден маршрут с id={routeId}", nameof(routeId));

            var p = new Point()
            {
                Id = NewId(),
                Lon = lon,
                Lat = lat,
                PointType = PointTypeEnum.Task
            };
            var t = new TaskPoint()
            {
                Id = NewId(),
                Point = p,
                Supervisor = supervisor,
                Description = description,
                PointTag = tag
            };
            // The point is linked through the route, while the task is added to its own set; both
            // reach the database on the next save.
            route.AddPoint(p, false);
            Context.TaskPoints.Add(t);
            return t;
        }

        /// <summary>
        /// Like AddTaskOnRoutePoint, but the point is tied to an author through an OffRoutePoint
        /// rather than a route. A null author is replaced by a named author taken from the context.
        /// Nothing is saved here.
        /// </summary>
        public TaskPoint AddTaskOffRoutePoint(Author author, double lon, double lat, Author supervisor, string description, string tag)
        {
            // выбор пользователя - в приложении
            if (author == null)
            {
                // временный автор
                author = Context.GetAuthor(@"Импорт данных");
            }
            var p = new Point()
            {
                Id = NewId(),
                Lon = lon,
                Lat = lat,
                PointType = PointTypeEnum.Task
            };
            var t = new TaskPoint()
            {
                Id = NewId(),
                Point = p,
                Supervisor = supervisor, 
                Description = description,
                PointTag = tag
            };
            var o = new OffRoutePoint(p, author);

            Context.OffRoutePoints.Add(o);
            Context.TaskPoints.Add(t);
            return t;
        }

        /// <summary>
        /// Deletes a route, every point on it with all their records, and their photo files. An
        /// unknown id does nothing.
        /// </summary>
        public void DeleteRoute(Guid id)
        {
            var rec = Context.Routes.Where(x => x.Id == id).FirstOrDefault();
            // Формирование списка фоток для их удаления
            if (rec != null)
            {
                var points = rec.RoutePoints.Select(x => x.Point).ToList();
                // Photo set ids are collected before removal, because removePoint also removes the
                // PhotoSets rows that hold them.
                var pl = new List<Guid>();
                foreach (var p in points)
                    pl.AddRange(Context.GetPointPhotos(p).Select(x => x.Id));

                using (var tran = Context.Database.BeginTransaction())
                {
                    try
                    {
                        foreach (var p in points)
                            removePoint(p);
                        Context.Routes.Remove(rec);
                        Context.SaveChanges();
                        // Удаление фоток
                        deletePhotos(pl);
                        tran.Commit();
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        // Any failure is rolled back and rethrown as ApplicationException, with
                        // the original as inner exception.
                        throw new ApplicationException($@"Произошла ошибка при удалении маршрута с Id={rec.Id:B}.", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence as DeleteRoute for a single point. An unknown id does nothing.
        /// </summary>
        public void DeleteObservation(Guid id)
        {
            var rec = Context.Points.Where(x => x.Id == id).FirstOrDefault();
            if (rec != null)
            {
                var pl = Context.GetPointPhotos(rec).Select(x => x.Id).ToList();
                using (var tran = Context.Database.BeginTransaction())
                {
                    try
                    {
                        removePoint(rec);
                        Context.SaveChanges();
                        // Удаление фоток
                        deletePhotos(pl);
                        tran.Commit();
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        throw new ApplicationException($@"Произошла ошибка при удалении объекта наблюдения с Id={rec.Id:B}.", ex);
                    }
                }
            }
        }

        // удаляет точку со всем, что на ней записано
        private void removePoint(Point p)
        {
            Context.RoutePoints.RemoveRange(Context.RoutePoints.Where(x => x.PointId == p.Id));
            Context.OffRoutePoints.RemoveRange(Context.OffRoutePoints.Where(x => x.PointId == p.Id));
            Context.ObservationPoints.RemoveRange(Context.ObservationPoints.Where(x => x.Point.Id == p.Id));
            Context.Intervals.RemoveRange(Context.Intervals.Where(x => x.Point.Id == p.Id));
            Context.TaskPoints.RemoveRange(Context.TaskPoints.Where(x => x.Point.Id == p.Id));
            Context.Samples.RemoveRange(Context.GetPointSamples(p));
            Context.StrikeDips.RemoveRange(Context.GetPointStrikes(p));
            Context.PhotoSets.RemoveRange(Context.GetPointPhotos(p));
            Context.Points.Remove(p);
        }

        /// <summary>
        /// Searches only the top level of the images folder. Every .jpg whose name holds the id in
        /// N format is deleted, so id 0f8fad5b-d9cb-469f-a165-70867728950e matches
        /// "*0f8fad5bd9cb469fa16570867728950e*.jpg". No match deletes nothing.
        /// </summary>
        private void deletePhotos(IEnumerable<Guid> photoSets)
        {
            var di = new DirectoryInfo(ImagesPath);
            foreach (var guid in photoSets)
                foreach (var fileInfo in di.GetFiles($@"*{guid:N}*.jpg"))
                    fileInfo.Delete();
        }

        /// <summary>
        /// Throws ArgumentException for an unknown point id. The returned Observation has only
        /// Author filled in, taken from the point.
        /// </summary>
        public Observation GetObservation(Guid id)
        {
            var p = Context.Points.SingleOrDefault(x => x.Id == id);
            if (p == null)
                throw new ArgumentException($"Не найден объект наблюдения с id={id}", nameof(id));

            return new Observation()
            {
                Author = Context.GetAuthorFromPoint(p),
            };
        }
    }

    /// <summary>
    /// Entity Framework 6 configuration that registers the System.Data.SQLite ADO.NET and EF6
    /// provider factories, plus the provider services under the "System.Data.SQLite" invariant
    /// name.
    /// </summary>
    class SQLiteConfiguration : DbConfiguration
    {
        public SQLiteConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            SetProviderServices("System.Data.SQLite", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
            // под Mono SQLiteConnection не находит своей фабрики (System.Data.SQLite не зарегистрирован в DbProviderFactories)
            SetProviderFactoryResolver(new SQLiteProviderFactoryResolver());
        }
    }

    class SQLiteProviderFactoryResolver : IDbProviderFactoryResolver
    {
        /// <summary>
        /// SQLite connections get SQLiteFactory directly. Any other connection falls back to the
        /// standard DbProviderFactories lookup.
        /// </summary>
        public DbProviderFactory ResolveProviderFactory(DbConnection connection) =>
            connection is SQLiteConnection ? SQLiteFactory.Instance : DbProviderFactories.GetFactory(connection);
    }

}
