/*
 * Wraps a SQLite database of routes and observations kept in the db folder under a project root,
 * with jpg photos in a sibling images folder. The constructor only resolves and checks the file
 * path. The first read of Context opens a connection, runs embedded migration scripts up to schema
 * version 3, turns on foreign keys and optionally preloads lookup tables, and that context is then
 * cached. Static creators build a new file from an embedded script and return an instance. Deletes
 * pair an EF transaction with removal of matching photo files. The conversion and truncate methods
 * open their own raw connections next to the cached context.
 */
using System;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;
using System.Data.SQLite.EF6;
using System.IO;
using System.Linq;
using System.Reflection;
using RouteLib.DataContracts;
using RouteLib.DB;
using RouteLib.SequentialGuid;

namespace RouteLib
{
    public class RoutesLibrary
    {
        #region Version and Consts

        /// <summary>
        /// Версия схемы БД
        /// </summary>
        private const long schema_version = 3;

        /// <summary>
        /// Папка, где лежит БД
        /// </summary>
        private const string dbFolder = "db";
        /// <summary>
        /// Папка, где лежат картинки
        /// </summary>
        private const string imagesFolder = "images";

        #endregion
        
        #region Поля

        /// <summary>
        /// projectRoot is kept as given and feeds DBPath and ImagesPath; dbPath is the full file
        /// path, fixed once in the constructor.
        /// </summary>
        string projectRoot;
        string dbPath;
        /// <summary>
        /// Stays null until the first Context read; Close and TruncateDatabase set it back to null
        /// so the next read builds a new context.
        /// </summary>
        RoutesContext dbContext;

        /// <summary>
        /// When true, createDbContext sends EF's generated SQL to Console.Write.
        /// </summary>
        private bool enableLog;

        /// <summary>
        /// When true, five lookup sets are loaded into the new context right after it is created.
        /// </summary>
        private bool preloadLookups;
        #endregion

        #region Конструкторы

        /// <summary>
        /// Opens nothing; it only builds the path and throws FileNotFoundException if routes.sqlite
        /// is missing, so an instance can exist long before any database access.
        /// </summary>
        public RoutesLibrary(string path, bool enableLog = false, bool preloadLookups = true)
        {
            projectRoot = path;
            this.enableLog = enableLog;
            this.preloadLookups = preloadLookups;
            dbPath = DBPath + "\\routes.sqlite";
            if (!File.Exists(dbPath)) throw new FileNotFoundException("Не найден файл базы данных маршрутов.", dbPath);
            
            // Runs after the existence check, so File.Exists sees the plain path; a UNC path such
            // as \\srv\share\db\routes.sqlite gets two more backslashes in front and reaches
            // SQLite as \\\\srv\share\db\routes.sqlite.
            if (dbPath.StartsWith("\\")) // network path
                dbPath = @"\\" + dbPath;
        }

        #endregion

        public Guid NewId()
        {
            // Ids come from a shared SequentialGuidGenerator instance rather than Guid.NewGuid.
            return SequentialGuidGenerator.Instance.NewGuid();
        }

        public static RoutesLibrary CreateDatabase(string path, bool enableLog = false)
        {
            // Unlike the constructor, the backslash doubling happens here before the directory and
            // file checks.
            var dbpath = Path.Combine(path, dbFolder);
            if (dbpath.StartsWith("\\")) // network path
                dbpath = @"\\" + dbpath;
            
            // The db folder must already exist and routes.sqlite must not; an existing file is
            // never overwritten.
            if (!Directory.Exists(dbpath)) throw new DirectoryNotFoundException("Папка базы данных не существует.");
            if (File.Exists(dbpath + "\\routes.sqlite")) throw new IOException("Файл базы данных уже существует.");

            SQLiteConnection.CreateFile(dbpath + "\\routes.sqlite");

            // The whole CreateDB.sql text is sent as one command, so it may hold several
            // statements.
            var createDb = getSqlFromResource("CreateDB.sql");

            // BinaryGUID = false keeps GUIDs as text; every connection in this class uses the same
            // setting, so GUID columns stay readable by all of them.
            var csb = new SQLiteConnectionStringBuilder
                        {
                            DataSource = dbpath + "\\routes.sqlite", //pv3.5
                            Version = 3,
                            BinaryGUID = false
                        };

            using (var conn = SQLiteProviderFactory.Instance.CreateConnection())
            {
                conn.ConnectionString = csb.ConnectionString;

                using (DbCommand command = conn.CreateCommand())
                {
                    conn.Open();
                    command.CommandText = createDb;
                    command.ExecuteNonQuery();
                    conn.Close();
                }
            }

            // Passes the original path, so the constructor derives and checks the file path again;
            // preloadLookups keeps its default of true.
            return new RoutesLibrary(path, enableLog);
        }
        //Метод, создающий файл роутс2
        public static RoutesLibrary CreateDatabase2(string path, bool enableLog = false)
        {
            // Follows the same steps as CreateDatabase but targets routes2.sqlite and runs
            // CreateDB2.sql.
            var dbpath = Path.Combine(path, dbFolder);
            if (dbpath.StartsWith("\\")) // network path
                dbpath = @"\\" + dbpath;

            if (!Directory.Exists(dbpath)) throw new DirectoryNotFoundException("Папка базы данных не существует.");
            if (File.Exists(dbpath + "\\routes2.sqlite")) throw new IOException("Файл базы данных уже существует.");

            SQLiteConnection.CreateFile(dbpath + "\\routes2.sqlite");

            var createDb = getSqlFromResource("CreateDB2.sql");

            var csb = new SQLiteConnectionStringBuilder
            {
                DataSource = dbpath + "\\routes2.sqlite", //pv3.5
                Version = 3,
                BinaryGUID = false
            };

            using (var conn = SQLiteProviderFactory.Instance.CreateConnection())
            {
                conn.ConnectionString = csb.ConnectionString;

                using (DbCommand command = conn.CreateCommand())
                {
                    conn.Open();
                    command.CommandText = createDb;
                    command.ExecuteNonQuery();
                    conn.Close();
                }
            }

            return new RoutesLibrary(path, enableLog);
        }

        /// <summary>
        /// Полный путь к папке с базой данных
        /// </summary>
        public string DBPath
        {
            // Recomputed on every read and never gets the network-path backslash doubling.
            get { return Path.Combine(projectRoot, dbFolder); }
        }

        /// <summary>
        /// Полный путь к папке с картинками
        /// </summary>
        public string ImagesPath
        {
            get { return Path.Combine(projectRoot, imagesFolder); }
        }



        /// <summary>
        /// Коллекция авторов
        /// </summary>
        public DbSet<Author> Authors
        {
            // Returned straight from Context, so the first read opens the database and may run
            // migrations.
            get { return Context.Authors; }
        }

        /// <summary>
        /// Коллекция маршрутов
        /// </summary>
        public System.Collections.Generic.IEnumerable<Route> Routes
        {
            // Typed as IEnumerable, so LINQ written against this property binds to Enumerable and
            // reads every route into memory before filtering.
            get { return Context.Routes; }
        }

        /// <summary>
        /// Конекст Entity Framework по библиотеке
        /// </summary>
        public RoutesContext Context
        {
            get
            {
                // Lazy creation: the first read pays for opening, migration and preloading; later
                // reads reuse the same instance.
                if (dbContext == null)
                    dbContext = createDbContext();
                return dbContext;
            }
        }

        /// <summary>
        /// Создает контекст EF
        /// </summary>
        /// <returns></returns>
        RoutesContext createDbContext()
        {
            // Pooling is off here only; the other connections in this class keep the provider
            // default.
            var csb = new SQLiteConnectionStringBuilder
                        {
                            DataSource = dbPath, //pv3.5
                            Version = 3,
                            BinaryGUID = false,
                            Pooling = false
                        };

            var connection = SQLiteProviderFactory.Instance.CreateConnection();
            connection.ConnectionString = csb.ConnectionString;
            // This connection is opened here and handed to RoutesContext, so it is not disposed
            // inside this method.
            connection.Open();

            using (var command = connection.CreateCommand())
            {
                // получение версии схемы
                command.CommandText = "PRAGMA user_version";

                // SQLite reports user_version as 0 on a file no script has set it on, and the
                // value comes back as a long, which the cast relies on.
                var version = (long)command.ExecuteScalar();

                // Try to run any migrations
                if (version < schema_version)
                {
                    // From version 1 this runs Schema_1_2 and then Schema_2_3, in order, on the
                    // same connection; the loop writes no user_version itself, so the next open
                    // reads whatever the scripts left.
                    for (var i = version; i < schema_version; i++)
                    {
                        string sql;

                        try
                        {
                            // The name becomes the resource RouteLib.DB.Migrations.Schema_1_2.sql,
                            // for example, after the prefix added in getSqlFromResource.
                            sql = getSqlFromResource("Migrations.Schema_" + i + "_" + (i + 1) + ".sql");
                        }
                        catch (FileNotFoundException)
                        {
                            // The message gives the overall range from the file's version to
                            // schema_version, not the single missing step i.
                            throw new ApplicationException(string.Format("Отсутствует преобразование схемы базы данных из версии '{0}' в версию '{1}'.", version, schema_version));
                        }

                        command.CommandText = sql;
                        command.ExecuteNonQuery();
                    }
                }
            }

            using (var command = connection.CreateCommand())
            {
                // enable foreign key constraints
                command.CommandText = "PRAGMA foreign_keys = ON";
                command.ExecuteNonQuery();
            }
            var context = new RoutesContext(connection);
            if (enableLog) context.Database.Log = Console.Write;
            if (preloadLookups)
            {
                // Load fills the context's local cache with these tables so later lookups and
                // relationship fixup can use the loaded rows.
                context.Authors.Load();
                context.ObservationPointTypes.Load();
                context.StrikeDipTypes.Load();
                context.SampleTypes.Load();
                context.RouteTypes.Load();
            }
            return context;
            
        }

        public void Close()
        {
            // Does nothing when no context exists; otherwise it disposes it and runs a full
            // collection and pending finalizers before clearing the field.
            if (dbContext != null)
            {
                dbContext.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                dbContext = null;
            }
        }

        /// <summary>
        /// A missing resource yields a null stream, which becomes a FileNotFoundException with no
        /// message; createDbContext relies on that exception type to report a missing migration.
        /// </summary>
        private static string getSqlFromResource(string resourceName)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            using (Stream stream = assembly.GetManifestResourceStream("RouteLib.DB." + resourceName))
            {
                if (stream == null)
                {
                    throw new FileNotFoundException();
                }

                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        public void TruncateDatabase(bool dropAuthors = false)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            String sqlName = "RouteLib.DB.Truncate.sql";
            // Reads the resource directly, so a missing Truncate.sql makes StreamReader throw
            // ArgumentNullException rather than FileNotFoundException.
            using (Stream stream = assembly.GetManifestResourceStream(sqlName))
            using (StreamReader reader = new StreamReader(stream))
            {
                String createDb = reader.ReadToEnd();
                
                var csb = new SQLiteConnectionStringBuilder
                {
                    DataSource = dbPath, //pv3.5
                    Version = 3,
                    BinaryGUID = false
                };

                // Uses a new connection apart from any cached context, so it goes around EF's
                // change tracking.
                using (var conn = SQLiteProviderFactory.Instance.CreateConnection())
                {
                    conn.ConnectionString = csb.ConnectionString;

                    using (DbCommand command = conn.CreateCommand())
                    {
                        conn.Open();
                        command.CommandText = createDb;
                        command.ExecuteNonQuery();
                        conn.Close();
                    }

                    // Authors are only cleared on request, after the truncate script, by reopening
                    // the same connection.
                    if (dropAuthors)
                    using (DbCommand command = conn.CreateCommand())
                    {
                        conn.Open();
                        command.CommandText = @"delete from Authors;";
                        command.ExecuteNonQuery();
                        conn.Close();
                    }
                }
            }
            // The cached context is dropped so the next Context read builds a new one against the
            // emptied tables.
            dbContext = null;
            GC.Collect();
        }

        public void DeleteRoute(Guid id)
        {
            // Does nothing when no route has this id.
            var rec = Context.Routes.Where(x => x.Id.Equals(id)).FirstOrDefault();
            // Формирование списка фоток для их удаления
            if (rec != null)
            {
                var pl = new System.Collections.Generic.List<Guid>();
                // Photo set ids are gathered from points that implement IPhotoSetContainer before
                // any entity is removed.
                foreach (var p in rec.Points.OfType<IPhotoSetContainer>())
                {
                    pl.AddRange(p.PhotoSets.Select(x => x.Id));
                }

                using (var tran = Context.Database.BeginTransaction())
                {
                    try
                    {
                        // Points are removed before the route itself, and both go out in a single
                        // SaveChanges.
                        Context.Observations.RemoveRange(rec.Points);
                        Context.Routes.Remove(rec);
                        Context.SaveChanges();
                        // Удаление фоток
                        var di = new DirectoryInfo(ImagesPath);

                        foreach (var guid in pl)
                        {
                            // Matches any jpg whose name contains the 32-digit N form of the id,
                            // for example *0f8fad5bd9cb469fa16570867728950e*.jpg.
                            var fl = di.GetFiles(string.Format(@"*{0}*.jpg", guid.ToString(@"N")));
                            foreach (var fileInfo in fl)
                            {
                                // Files are deleted before commit; if a later step throws,
                                // rollback restores the rows but files already deleted stay gone.
                                fileInfo.Delete();
                            }
                        }
                        
                        tran.Commit();
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        // The original exception is kept as InnerException, and the id is shown in
                        // braced B form.
                        throw new ApplicationException(
                            string.Format(@"Произошла ошибка при удалении маршрута с Id={0}.", rec.Id.ToString(@"B")),
                            ex);
                    }
                }
            }
        }

        public void DeleteObservation(Guid id)
        {
            // Does nothing when no observation has this id.
            var rec = Context.Observations.Where(x => x.Id.Equals(id)).FirstOrDefault();
            if (rec != null)
            {
                using (var tran = Context.Database.BeginTransaction())
                {
                    try
                    {
                        Context.Observations.Remove(rec);
                        Context.SaveChanges();
                        // Удаление фоток
                        var c = rec as IPhotoSetContainer;
                        if (c != null)
                        {
                            foreach (var s in c.PhotoSets)
                            {
                                // The images folder is read again for each photo set.
                                var di = new DirectoryInfo(ImagesPath);
                                var fl = di.GetFiles(string.Format(@"*{0}*.jpg", s.Id.ToString(@"N")));
                                foreach (var fileInfo in fl)
                                {
                                    fileInfo.Delete();
                                }
                            }
                        }
                        tran.Commit();
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        throw new ApplicationException(
                            string.Format(@"Произошла ошибка при удалении объекта наблюдения с Id={0}.", rec.Id.ToString(@"B")),
                            ex);
                    }
                }
            }
        }

        public Observation GetObservation(Guid id)
        {
            // Throws InvalidOperationException if more than one row matches, and ArgumentException
            // when none does.
            var obs = Context.Observations.SingleOrDefault(x=>x.Id == id);
            if (obs == null) throw new ArgumentException(string.Format("Не найден объект наблюдения с id={0}", id), "id");
            // Collections are loaded only after the observation is found.
            Context.LoadCollections(obs);
            return obs;
        }
        //Сохраняет файл совместимый со старым Routes.exe
        public void ConvertToRoutes2(string path)
        {
            // Reading Context builds it if needed, which runs any pending migrations on this file
            // before the raw connection reads it.
            var context = this.Context;
           
            var csb = new SQLiteConnectionStringBuilder
            {
                DataSource = dbPath, //pv3.5
                Version = 3,
                BinaryGUID = false
            };

            using (var conn = SQLiteProviderFactory.Instance.CreateConnection())
            {
                conn.ConnectionString = csb.ConnectionString;
                using (var cmd = conn.CreateCommand())
                {
                    conn.Open();
                    const string attachedDb = "p"; // attached db alias name
                    // The file path goes in as a parameter, while the alias p is put into the
                    // text, so the scripts can refer to the attached file as p; SQLite makes an
                    // empty database if the file does not exist.
                    cmd.CommandText = string.Format("ATTACH DATABASE @path AS {0}", attachedDb);
                    var pathParameter = cmd.CreateParameter();
                    pathParameter.ParameterName = "@path";
                    pathParameter.Value = path;
                    cmd.Parameters.Add(pathParameter);
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();

                    // Truncate2.sql runs before Convert.sql on the same open connection that holds
                    // the attachment.
                    cmd.CommandText = getSqlFromResource("Routes2.Truncate2.sql");
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = getSqlFromResource("Routes2.Convert.sql");
                    cmd.ExecuteNonQuery();
                    conn.Close();
                    
                }
            }

           
        }

        public void ConvertFromRoutes2(string path)
        {
            // As in ConvertToRoutes2, reading Context first brings this file up to the current
            // schema.
            var context = this.Context;

            var csb = new SQLiteConnectionStringBuilder
            {
                DataSource = dbPath, //pv3.5
                Version = 3,
                BinaryGUID = false
            };

            using (var conn = SQLiteProviderFactory.Instance.CreateConnection())
            {
                conn.ConnectionString = csb.ConnectionString;
                using (var cmd = conn.CreateCommand())
                {
                    conn.Open();
                    const string attachedDb = "p"; // attached db alias name
                    cmd.CommandText = string.Format("ATTACH DATABASE @path AS {0}", attachedDb);
                    var pathParameter = cmd.CreateParameter();
                    pathParameter.ParameterName = "@path";
                    pathParameter.Value = path;
                    cmd.Parameters.Add(pathParameter);
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();

                    // db_convback.sql runs with the other file attached as p; closing the
                    // connection ends the attachment.
                    cmd.CommandText = getSqlFromResource("Routes2.db_convback.sql");
                    cmd.ExecuteNonQuery();

                    conn.Close();

                }
            }
        }
    }
}
