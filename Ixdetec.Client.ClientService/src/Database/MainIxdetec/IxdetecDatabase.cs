/*
 * Manages the Ixdetec.db SQLite file: it hands out cached connections and, through Init, creates
 * the file or brings an existing one to the expected schema version. Init first stores the target
 * version in _currentVersion. If the file is missing or a clean start is forced, it deletes any
 * old file, copies in an embedded database if one is found, maps tables and builds indices.
 * Otherwise it reads the first schema row and, when the stored version is not the target, either
 * rebuilds the file or applies the numbered ALTER TABLE steps one version at a time before mapping
 * the tables.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

using SQLite;

using TelraTec.Client;

using Ixdetec.Client.ClientService.Database.Main;

namespace Ixdetec.Client.ClientService.Database.MainIxdetec
{
    public class IxdetecDatabase
    {
        /// <summary>
        /// Target version used by the parameterless Init; UpgradeDatabaseTo has steps for 23
        /// through 27, and a step number with no branch there changes nothing.
        /// </summary>
        public static int Version = 27;

        /// <summary>
        /// Written only by Init and read by CreateDatabase and UpgradeDatabase, so both depend on
        /// Init having run first.
        /// </summary>
        static int _currentVersion;

        /// <summary>
        /// Runs last in CreateDatabase, after tables and indices exist; it currently does nothing.
        /// </summary>
        static void DataLoadOnCreate(SQLiteConnection connection)
        {
        }

        #region Version upgrade handling

        /// <summary>
        /// Applies the changes for exactly one version number. Example: stored 24 and target 27
        /// gives calls with 25, 26 and 27, adding the two mute columns, then four question and
        /// action columns, then Url.
        /// </summary>
        static void UpgradeDatabaseTo (SQLiteConnection connection, int version)
        {
            if (version == 23)
            {
                connection.Execute(@"ALTER TABLE dbIxdetec ADD Action VARCHAR(100) NULL");
                connection.Execute(@"ALTER TABLE dbIxdetec ADD ActionParameters VARCHAR(1000) NULL");
            }
            if (version == 24)
            {
                connection.Execute(@"ALTER TABLE dbIxdetec ADD Source VARCHAR(100) NULL");
            }
			if (version == 25)
			{
				connection.Execute(@"ALTER TABLE dbIxdetec ADD OwnerIsMuted BIT NULL");
				// Existing rows get 0 rather than being left NULL by the new column; the same is
				// done for invitees two lines below.
				connection.Execute(@"UPDATE dbIxdetec SET OwnerIsMuted = 0");
				connection.Execute(@"ALTER TABLE dbInvitee ADD IsMuted BIT NULL");
				connection.Execute(@"UPDATE dbInvitee SET IsMuted = 0");
			}
            if (version == 26)
            {
                connection.Execute(@"ALTER TABLE dbIxdetec ADD QuestionType INT NULL");
                connection.Execute(@"ALTER TABLE dbIxdetec ADD DetailType INT NULL");
                connection.Execute(@"ALTER TABLE dbIxdetec ADD AcceptAction VARCHAR(1000) NULL");
                connection.Execute(@"ALTER TABLE dbIxdetec ADD DeclineAction VARCHAR(1000) NULL");
            }
            if (version == 27)
            {
                connection.Execute(@"ALTER TABLE dbIxdetec ADD Url VARCHAR(1000) NULL");
            }
        }

        #endregion
        
        #region Database initialisation

        public static string Path
        {
            get{
                // The same path plus "-journal" is what DeleteDatabase removes alongside the
                // database file.
                return System.IO.Path.Combine(
                    CxFileStorage.DatabasePath,
                    "Ixdetec.db");
            }
        }

        /// <summary>
        /// Both start null, are created on first request and are set back to null by
        /// DeleteDatabase, so the next request opens the new file.
        /// </summary>
        static SQLiteConnection _sqlLiteConnection;
        static SQLiteAsyncConnection _sqlLiteAsyncConnection;

        /// <summary>
        /// The token plays no part in creating or returning the connection. The second constructor
        /// argument is sqlite-net's storeDateTimeAsTicks, the same as for every connection opened
        /// in this class.
        /// </summary>
        public static SQLiteAsyncConnection GetConnection(System.Threading.CancellationToken cancellationToken)
        {
            if (_sqlLiteAsyncConnection == null)
                _sqlLiteAsyncConnection = new SQLiteAsyncConnection(Path, true);
            
            return _sqlLiteAsyncConnection;
        }
        
        public static SQLiteConnection GetConnection()
        {
            if (_sqlLiteConnection == null)
                _sqlLiteConnection = new SQLiteConnection(Path, true);
            
            return _sqlLiteConnection;
        }

        /// <summary>
        /// Init must run before the tables here are used, because it alone creates or upgrades the
        /// file.
        /// </summary>
        public static void Init (int currentVersion, bool forceClean = false, bool forceCleanOnUpgrade = false)
        {
            _currentVersion = currentVersion;

            //当第一次打开的时候，或者强清理，则创建新表。
            if (!CxFileStorage.Exists(Path) || forceClean)
            {
                DeleteDatabase();
				// CreateDatabase closes this connection at once and opens its own after the
				// embedded file may have been copied over the path.
				CreateDatabase(new SQLiteConnection(Path, true));
            } else
            {
                var connection = new SQLiteConnection(Path, true);

                // Ensures the schema table exists, so the read below does not fail on an older
                // file that lacks it.
                connection.CreateTable<DbDatabaseSchema>();

                // First throws when the table has no rows, so an existing file with no version row
                // stops Init here.
                var schema = connection.Table<DbDatabaseSchema>().First();

                //如果数据库不是最新版本
                if (schema.Version != _currentVersion)
                {
                    if (forceCleanOnUpgrade)
                    {
                        // The connection is closed before the file is deleted; CreateDatabase
                        // closes it again and opens a fresh one, and the return skips MapTables
                        // because CreateDatabase has already mapped the tables.
                        connection.Close();
                        DeleteDatabase();
						CreateDatabase(connection);
                        return;
                    } else
                    {
                        UpgradeDatabase(connection, schema);
                    }
                }

                // Runs after any upgrade steps; sqlite-net's CreateTable creates missing tables
                // and adds columns a mapped type has but the table lacks.
                MapTables(connection);
            }
        }

        public static void Init(bool forceClean = false, bool forceCleanOnUpgrade = false)
        {
            // Passes the static Version as the target.
            Init(Version, forceClean, forceCleanOnUpgrade);
        }
        static void CreateDatabase(SQLiteConnection connection)
        {
			connection.Close();
            // Any embedded copy is written while no connection in this method holds the file open.
            bool isPreloaded = PreloadDatabase();

            connection = new SQLiteConnection(Path, true);
            
            MapTables(connection);

            // A copied file is expected to carry its own schema row, so a version row is added
            // only for a database built from scratch; the copied file's version is not compared
            // with the target here.
            if (!isPreloaded)
            {
                // if no database was copied set the Version
                connection.Insert(new DbDatabaseSchema() { Version = _currentVersion });
            }

            // Indices are built only on this creation path; an upgraded file keeps whatever
            // indices it already had.
            CreateIndices(connection);
            DataLoadOnCreate(connection);
        }

        static void DeleteDatabase()
        {
            // A connection kept from before would go on writing to the deleted file.
            _sqlLiteConnection = null;
            _sqlLiteAsyncConnection = null;
            if (CxFileStorage.Exists(Path))
                CxFileStorage.DeleteFile(Path);

            // Removing the rollback journal as well keeps SQLite from applying a journal left by
            // the old file to the new one.
            if (CxFileStorage.Exists(Path + "-journal"))
                CxFileStorage.DeleteFile(Path + "-journal");
        }

        static void MapTables(SQLiteConnection connection)
        {
            // Order of creation matters only in that each call is independent; the schema table is
            // mapped again here so a created database always has it.
            connection.CreateTable<DbIxdetec>();
            connection.CreateTable<DbInvitee>();
            connection.CreateTable<DbDatabaseSchema>();
        }

        static void CreateIndices(SQLiteConnection connection)
        {
			// IF NOT EXISTS makes every statement a no-op when the index is already present, for
			// example in a copied database.
			connection.Execute(@"CREATE INDEX IF NOT EXISTS [DbIxdetec_IxdetecId-AccountId] ON [DbIxdetec]([IxdetecId],[AccountId])");
			connection.Execute(@"CREATE INDEX IF NOT EXISTS [DbIxdetec_OwnerUserId-AccountId] ON [DbIxdetec]([OwnerUserId],[AccountId])");
			connection.Execute(@"CREATE INDEX IF NOT EXISTS [DbIxdetec_AccountId] ON [DbIxdetec]([AccountId])");
			connection.Execute(@"CREATE INDEX IF NOT EXISTS [DbIxdetec_AccountId-IsActive] ON [DbIxdetec]([AccountId],[IsActive])");
			connection.Execute(@"CREATE INDEX IF NOT EXISTS [DbInvitee_IxdetecId-ContactId-AccountId] ON [DbInvitee]([IxdetecId],[ContactId],[AccountId])");
			connection.Execute(@"CREATE INDEX IF NOT EXISTS [DbInvitee_IxdetecId-UserId-AccountId] ON [DbInvitee]([IxdetecId],[UserId],[AccountId])");
			connection.Execute(@"CREATE INDEX IF NOT EXISTS [DbInvitee_IxdetecId-AccountId] ON [DbInvitee]([IxdetecId],[AccountId])");
        }

        /// <summary>
        /// Copies every embedded resource whose name contains Ixdetec.db to the database path; if
        /// several match, the last one wins.
        /// </summary>
        static bool PreloadDatabase()
        {
            // Matching uses Contains, so any resource whose name includes Ixdetec.db counts, and
            // each match overwrites the file written by the one before.
            bool isPreloaded = false;

            var assembly = typeof(IxdetecDatabase).GetTypeInfo().Assembly;
            var resourceNames = assembly.GetManifestResourceNames();

            foreach (var resource in resourceNames)
            {
                if (resource.Contains("Ixdetec.db"))
                {
                    using (Stream stream = assembly.GetManifestResourceStream(resource))
                    {
                        // The whole resource is read into one array sized from the stream length
                        // and written out in a single call.
                        int l = (int)stream.Length;
                        var bytes = new byte[l];
                        stream.Read(bytes, 0, l);
                        stream.Dispose();

                        CxFileStorage.WriteFile(Path, bytes);                     
                        isPreloaded = true;
                    }
                }
            }

            return isPreloaded;
        }

        /// <summary>
        /// Walks from the stored version up to the target one step at a time. Example: stored 25
        /// and target 27 saves 27 first, then calls UpgradeDatabaseTo with 26 and then 27.
        /// </summary>
        static void UpgradeDatabase(SQLiteConnection connection, DbDatabaseSchema schema)
        {
            int ver = schema.Version;

            // update version first so we don't get a stack overflow of update calls if an error is made
            schema.Version = _currentVersion;

            // Because the new number is saved before any step runs, a step that throws leaves the
            // file marked as current, and that step is not tried again on the next Init.
            connection.Update(schema);

            while (ver < _currentVersion)
            {
                ver++; 
                
                UpgradeDatabaseTo(connection, ver);
            }
        }
        #endregion
    }
}
