// Замена движка Access (Jet OLE DB, Provider=Microsoft.Jet.OLEDB.4.0) там, где его нет: под Mono OleDb не реализован,
// а финализатор OleDbConnection роняет весь процесс. Код Sherpa (MdbWriter, ReadMDB, mdbTable) берёт здесь соединение,
// адаптер данных на таблицу и построитель команд (кавычки [ ]) как базовые типы System.Data.Common:
// в Windows это типы System.Data.OleDb над движком Jet, в других системах - System.Data.SQLite над файлом SQLite,
// который лежит на месте .mdb (путь берётся из Data Source строки подключения Jet).
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace AccessEngine
{
    public static class Jet
    {
        /// <summary>Движок Jet есть только в Windows.</summary>
        public static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

        static DbProviderFactory Factory => IsWindows ? OleDb() : SQLiteFactory.Instance;

        // типы OleDb загружаются только в Windows
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DbProviderFactory OleDb() => OleDbFactory.Instance;

        public static DbConnection Connection(string jetConnectionString)
        {
            var connection = Factory.CreateConnection();
            connection.ConnectionString = IsWindows ? jetConnectionString
                : new SQLiteConnectionStringBuilder { DataSource = DataSource(jetConnectionString), Version = 3 }.ConnectionString;
            return connection;
        }

        public static DbDataAdapter Adapter(string selectCommandText, DbConnection connection)
        {
            var adapter = Factory.CreateDataAdapter();
            adapter.SelectCommand = connection.CreateCommand();
            adapter.SelectCommand.CommandText = selectCommandText;
            return adapter;
        }

        public static DbCommandBuilder CommandBuilder(DbDataAdapter adapter)
        {
            var builder = Factory.CreateCommandBuilder();
            builder.DataAdapter = adapter;
            return builder;
        }

        /// <summary>Создаёт пустую базу данных (в Windows - .mdb через ADOX.Catalog).</summary>
        public static void CreateDatabase(string jetConnectionString)
        {
            if (!IsWindows)
            {
                SQLiteConnection.CreateFile(DataSource(jetConnectionString));
                return;
            }
            var catalog = Activator.CreateInstance(Type.GetTypeFromProgID("ADOX.Catalog"));
            var connection = catalog.GetType().InvokeMember("Create", BindingFlags.InvokeMethod, null, catalog, new object[] { jetConnectionString });
            connection.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, connection, null);
        }

        // путь к файлу из строки подключения Jet; разделители "\" - как в Windows
        static string DataSource(string jetConnectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = jetConnectionString };
            return ((string)builder["Data Source"]).Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
