using System;
using System.Linq;
using System.Threading;
using SQLite;
using TelraTec.Client;
using System.Reflection;
using System.IO;

namespace Ixdetec.Client.ClientService.Database.Activity
{
    /// <summary>
    /// A SQLite database which stores the activities and text resources on the device
    /// and keeps its schema up to date.
    /// </summary>
    public class ActivityDatabase
    {
        public static int Version = 34;
        private static int _currentVersion;
        public ActivityDatabase()
        {
        }

        static void DataLoadOnCreate(SQLiteConnection connection)
        {
        }
       
        static void UpgradeDatabaseTo(SQLiteConnection connection, int version)
        {
        }

        public static string Path
        {
            get
            {
                return System.IO.Path.Combine(CxFileStorage.DatabasePath, "Activity.db");
            }
        }

        
        static SQLiteConnection _sqlLiteConnection;
        static SQLiteAsyncConnection _sqlLiteAsyncConnection;


        /// <summary>
        /// Both connections are created once and then shared; the token is not used.
        /// </summary>
        public static SQLiteAsyncConnection GetConnection(CancellationToken cancellationToken)
        {
            if (_sqlLiteAsyncConnection == null)
            {
                _sqlLiteAsyncConnection = new SQLiteAsyncConnection(Path);
            }
            return _sqlLiteAsyncConnection;
        }

        public static SQLiteConnection GetConnection() 
        {
            if (_sqlLiteConnection == null)
            {
                _sqlLiteConnection = new SQLiteConnection(Path);
            }
            return _sqlLiteConnection;
        }

        /// <summary>
        /// A missing file or forceClean rebuilds from scratch; a matching schema version only maps
        /// tables; otherwise the schema is either rebuilt, when forceCleanOnUpgrade is set, or
        /// upgraded step by step.
        /// </summary>
        public static void Init(int currentVersion, bool forceClean = false, bool forceCleanOnUpgrade = false)
        {
            _currentVersion = currentVersion;
            if (!CxFileStorage.Exists(Path) || forceClean)
            {
                DeleteDatabase();
                CreateDatabase(new SQLiteConnection(Path));
                return;
            }
            
            // Open the existing database
            var connection = new SQLiteConnection(Path);

            // Get the current (old) databse version
            connection.CreateTable<DbDatabaseSchema>();
            // First() throws if the schema table is empty, so every database must hold exactly one
            // schema row, written either by CreateDatabase or by the preloaded file.
            var dbVersion = connection.Table<DbDatabaseSchema>().First();
            if (dbVersion.Version == _currentVersion)
            {
                // If it's the same version, we don't have to do anything else as the latest changes to the database will already be there
                MapTables(connection);
                return;
            }

            // If it's a version upgrade, 
            if (forceCleanOnUpgrade)
            {
                // Delete local databse an recreate in latest version
                connection.Close();
                DeleteDatabase();
                CreateDatabase(connection);
                return;
            }

            // migrate the database to latest version using upgrade queries.
            UpgradeDatabase(connection, dbVersion);
            MapTables(connection);
        }
        public static void Init(bool forceClean = false, bool forceCleanOnUpgrade = false)
        {
            Init(Version, forceClean, forceCleanOnUpgrade);
        }

        static void CreateDatabase(SQLiteConnection connection)
        {
            // close the outstanding connection used to check to see if the database existed before creating it
            connection.Close(); 
            // copy a preloaded database from the assembly resources, if there is one
            var databasePreloaded = PreloadDatabase();
            // create / open the database... (the database will be created if it is missing)
            connection = new SQLiteConnection(Path);
            
            
            // map the database tables to the code
            MapTables(connection);
            
            // If the database was preloaded, it should have the database schema record, otherwise, we need to create it.
            if (!databasePreloaded)
            {
                connection.Insert(new DbDatabaseSchema() { Version = _currentVersion });
            }
            
            // create indices
            CreateIndices(connection);

            DataLoadOnCreate(connection);
        }

        static void DeleteDatabase()
        {
            // A connection kept from before would go on writing to the deleted file.
            _sqlLiteConnection = null;
            _sqlLiteAsyncConnection = null;
            if (CxFileStorage.Exists(Path))
            {
                CxFileStorage.DeleteFile(Path);
            }
            // The SQLite journal file is removed too, so a leftover journal is never applied to
            // the recreated database.
            if (CxFileStorage.Exists(Path + "-journal"))
            {
                CxFileStorage.DeleteFile(Path + "-journal");
            }
        }
        static void MapTables(SQLiteConnection connection)
        {
            connection.CreateTable<DbActivity>();
            connection.CreateTable<DbDatabaseSchema>();
            connection.CreateTable<DbTextResource>();
            connection.CreateTable<DbTextResourceTranslation>();
        }

        static void CreateIndices(SQLiteConnection connection)
        {
            connection.Execute("CREATE INDEX IF NOT EXISTS [DbActivity_AccountId] ON [DbActivity]([AccountId])");
            connection.Execute("CREATE UNIQUE INDEX IF NOT EXISTS [DbTextResource_Group-Key] ON [DbTextResource]([Group],[Key])");
            connection.Execute("CREATE UNIQUE INDEX IF NOT EXISTS [DbTextResourceTranslation_TextResourceId-LanguageCode] ON [DbTextResourceTranslation]([TextResourceId],[LanguageCode])");
        }

        // Copy any database file embedded in the assembly to the database path
        static bool PreloadDatabase()
        {
            var result = false;
            var allResources = typeof(ActivityDatabase).GetTypeInfo().Assembly.GetManifestResourceNames();
            foreach (var resource in allResources)
            {
                // Every resource whose name contains Activity.db is written to the same path, so
                // when there are several, the last one found is the one kept.
                if (resource.Contains("Activity.db"))
                {
                    using (Stream stream = typeof(ActivityDatabase).GetTypeInfo().Assembly.GetManifestResourceStream(resource))
                    {
                        // Read stream contents
                        var lenght = (int)stream.Length;
                        var bytes = new byte[lenght];
                        stream.Read(bytes, 0, lenght);
                        stream.Dispose();

                        // Write stream into file
                        CxFileStorage.WriteFile(Path, bytes);
                        result = true;
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// The new version is stored before the steps run, so a failing step still leaves the
        /// database marked as current and the remaining steps will not run again.
        /// </summary>
        static void UpgradeDatabase(SQLiteConnection connection, DbDatabaseSchema schema)
        {
            var schemaVersion = schema.Version;
            // Store the new schema version
            schema.Version = _currentVersion;
            connection.Update(schema);

            // Protocol upgrade by executing code for each not connected version between old and new schema version
            while (schemaVersion < _currentVersion)
            {
                schemaVersion++;
                UpgradeDatabaseTo(connection, schemaVersion);
            }
        }
    }
}
