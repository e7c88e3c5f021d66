/*
 * Creates, opens and upgrades the main SQLite database file under CxFileStorage.DatabasePath. Init
 * rebuilds the file when it is missing or a rebuild is forced, copying an embedded Main.db
 * resource when the assembly has one. Otherwise Init reads the stored schema version and compares
 * it with the target, then either rebuilds or runs the upgrade steps one version at a time. Every
 * GetConnection call returns a new connection to the same path, and the entity classes use it for
 * their own reads and writes.
 */
namespace Ixdetec.Client.ClientService.Database.Main
{
	using TelraTec.Client;
	using SQLite;
	using System;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Threading;

	public class MainDatabase
	{
		/// <summary>
		/// The Init overload without a version uses this as its target. UpgradeDatabaseTo has steps
		/// only for 84 and 85.
		/// </summary>
		public static int Version = 85;

		private static int _currentVersion;
		private static SQLiteConnection _sqlLiteConnection;
		private static SQLiteAsyncConnection _sqlLiteAsyncConnection;

		public MainDatabase()
		{
		}

		#region Event Handlers

		/// <summary>
		/// Runs for every new database, preloaded or not. It stores the setting row through
		/// DbSetting.Save, which opens its own connection.
		/// </summary>
		private static void DataLoadOnCreate(SQLiteConnection connection)
		{
			var setting = DbSetting.New();

			setting.LastMetaDataSync = new DateTime(1800, 1, 1);
			setting.IntroWatched = false;
			setting.Save();
		}
		/// <summary>
		/// A version without a step changes nothing here. Each step adds one nullable column.
		/// </summary>
		private static void UpgradeDatabaseTo(SQLiteConnection connection, int version)
		{
			if (version == 84)
			{
				connection.Execute("ALTER TABLE dbSetting ADD LocalAccountId VARCHAR(36) NULL");
			}
			if (version == 85)
			{
				connection.Execute("ALTER TABLE dbAccount ADD Permissions VARCHAR(1000) NULL");
			}
		}
		
		#endregion
		#region Public Static Methods

		public static string Path

		{
			get
			{
				return System.IO.Path.Combine(CxFileStorage.DatabasePath, "Main.db");
			}
		}

		public static SQLiteAsyncConnection GetConnection(CancellationToken cancellationToken)
		{
			return new SQLiteAsyncConnection(Path, true);
		}

		public static SQLiteConnection GetConnection()
		{
			// The 100 ms BusyTimeout makes a call wait up to that long on a locked file before it
			// fails.
			return new SQLiteConnection(Path, true)
			{
				BusyTimeout = TimeSpan.FromMilliseconds(100),
			};
		}

		public static void Init(int currentVersion, bool forceClean = false, bool forceCleanOnUpgrade = false)
		{
			// Handle targeting another schema
			_currentVersion = currentVersion;

			// Create New Database (when requested or does not exist)
			if (!CxFileStorage.Exists(Path) || forceClean)
			{
				DeleteDatabase();
				CreateDatabase(new SQLiteConnection(Path, true));
			}
			else
			{
				// Handle existing database
				var connection = new SQLiteConnection(Path, true);
				// Creates the schema table if it is missing, so the read below never hits a
				// missing table. First throws if the table has no row.
				connection.CreateTable<DbDatabaseSchema>();
				var dbDatabaseSchema = connection.Table<DbDatabaseSchema>().First();

				if (dbDatabaseSchema.Version != _currentVersion)
				{
					if (forceCleanOnUpgrade)
					{
						// The connection is closed so the file can be deleted. CreateDatabase
						// opens a new connection and runs MapTables itself, so the return skips
						// the later call.
						connection.Close();
						DeleteDatabase();
						CreateDatabase(connection);
						return;
					}
					else
					{
						UpgradeDatabase(connection, dbDatabaseSchema);
					}
				}

				MapTables(connection);
			}
		}


		public static void Init(bool forceClean = false, bool forceCleanOnUpgrade = false)
		{
			Init(Version, forceClean, forceCleanOnUpgrade);
		}
		#endregion
		#region Private Static Methods

		private static void CreateDatabase(SQLiteConnection connection)
		{
			connection.Close();
			var preload = PreloadDatabase();
			// The embedded copy may have replaced the file since the connection was closed, so a
			// new connection is opened. MapTables then creates any missing tables.
			connection = new SQLiteConnection(Path, true); // Reopen
			MapTables(connection);

			if (!preload)
			{
				// The version row is inserted only when no embedded file was copied.
				connection.Insert(new DbDatabaseSchema()
				{
					Version = _currentVersion,
				});
			}

			CreateIndices(connection);
			DataLoadOnCreate(connection);
		}

		private static void DeleteDatabase()
		{
			if (CxFileStorage.Exists(Path))
			{
				CxFileStorage.DeleteFile(Path);
			}			
			if (CxFileStorage.Exists(Path + "-journal"))
			{
				CxFileStorage.DeleteFile(Path + "-journal");
			}
		}

		private static void MapTables(SQLiteConnection connection)
		{
			connection.CreateTable<DbSetting>();
			connection.CreateTable<DbAccount>();
			connection.CreateTable<DbUserKey>();
			connection.CreateTable<DbRevision>();
			connection.CreateTable<DbDatabaseSchema>();
		}

		private static void CreateIndices(SQLiteConnection connection)
		{
			connection.Execute("CREATE UNIQUE INDEX IF NOT EXISTS [DbAccount_UserId] ON [DbAccount]([UserId])");
			connection.Execute("CREATE INDEX IF NOT EXISTS [DbUserKey_UserId] ON [DbUserKey]([UserId])");
		}

		private static bool PreloadDatabase()
		{
			var result = false;

			var resourceNames =   typeof(MainDatabase).GetTypeInfo().Assembly.GetManifestResourceNames();
			foreach(var resourceName in resourceNames)
			{
				// Every resource whose name contains Main.db is written to Path, so when several
				// match, the last one written wins.
				if(resourceName.Contains("Main.db"))
				{
					using (Stream stream = typeof(MainDatabase).GetTypeInfo().Assembly.GetManifestResourceStream(resourceName))
					{
						int length = (int)stream.Length;
						byte[] data = new byte[length];
						stream.Read(data, 0, length);
						stream.Dispose();

						CxFileStorage.WriteFile(Path, data);
						result = true;
					}
				}
			}

			return result;
		}

		private static void UpgradeDatabase(SQLiteConnection connection, DbDatabaseSchema schema)
		{
			// The stored version is set to the target first, then each step runs in ascending
			// order. Example: stored 83 with target 85 runs step 84, then step 85. A stored
			// version above the target runs no step but is still overwritten with the target.
			int currentVersion = schema.Version;
			schema.Version = _currentVersion;
			connection.Update(schema);

			while (currentVersion < _currentVersion)
			{
				currentVersion++;

				UpgradeDatabaseTo(connection, currentVersion);
			}
		}

		#endregion
	}
}
