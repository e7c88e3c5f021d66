/*
 * Manages the contact SQLite file: it lazily opens one shared synchronous and one shared
 * asynchronous connection to a fixed path, and Init decides whether to create, recreate or upgrade
 * that file. Init must run before callers rely on the tables, since it sets the target version
 * that creation and upgrade use. A new file comes from an embedded resource when one matches,
 * otherwise from empty tables plus a version row. An existing file's first DbDatabaseSchema row is
 * compared with the target version to choose between mapping tables, rebuilding, or stepping
 * through upgrades.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using TelraTec.Client;
using SQLite;
using Ixdetec.Client.ClientService.Database.Contact;
using System.Linq;


namespace Ixdetec.Client.ClientService.Database.Contact 
{
    public class ContactDatabase
    {
		/// <summary>
		/// Target schema version; set by Init and read by CreateDatabase and UpgradeDatabase, so it
		/// is zero until Init has run.
		/// </summary>
		private static int _currentVersion;
		
		private static SQLiteConnection _sqlLiteConnection;
		private static SQLiteAsyncConnection _sqlLiteAsyncConnection; 
		public ContactDatabase()
		{
		}
		
		private static void DataLoadOnCreate(SQLiteConnection connection)
		{
		

		}
		
		private static void UpgradeDatabaseTo(SQLiteConnection connection, int version) 
		{

		}		
		
        public static string Path 
        {
            get 
			{
                return System.IO.Path.Combine(CxFileStorage.DatabasePath, "Contact.db");
            }
        }		
			
		public static SQLiteAsyncConnection GetConnection(CancellationToken cancellationToken) 
		{		
			// The connection is created on the first call and reused until DeleteDatabase clears
			// the cached field.
			if (_sqlLiteAsyncConnection == null)
			{
                _sqlLiteAsyncConnection = new SQLiteAsyncConnection(Path, true);
			}
		
			return _sqlLiteAsyncConnection;
		}
		
		public static SQLiteConnection GetConnection() 
		{		
			if (_sqlLiteConnection == null)
			{
                _sqlLiteConnection = new SQLiteConnection(Path, true);
			}
		
			return _sqlLiteConnection;
		}

        public static void Init(int currentVersion, bool forceClean = false, bool forceCleanOnUpgrade = false) 
		{
			_currentVersion = currentVersion;
		
		    if (!CxFileStorage.Exists(Path) || forceClean)
			{
				DeleteDatabase();
				CreateDatabase(new SQLiteConnection(Path, true));
			}
			else
			{
				SQLiteConnection connection = new SQLiteConnection(Path, true);
                connection.CreateTable<DbDatabaseSchema>();
				// First throws when the table has no rows, such as a file that exists but never
				// received a version row.
				DbDatabaseSchema schema = connection.Table<DbDatabaseSchema>().First();

				if (schema.Version == _currentVersion)
				{
					MapTables(connection);
				}
				else 
				{
					if (forceCleanOnUpgrade)
					{
						// The file must be closed before DeleteDatabase removes it; CreateDatabase
						// then opens its own fresh connection.
						connection.Close();
						DeleteDatabase();
						CreateDatabase(connection);
					}
					else 
					{
						UpgradeDatabase(connection, schema);
						MapTables(connection);
					}
				}
			}
		}
		
		public static void Init(bool forceClean = false, bool forceCleanOnUpgrade = false) 
		{
			Init(ContactDatabase.Version, forceClean, forceCleanOnUpgrade);	
		}

		private static void CreateDatabase(SQLiteConnection connection)
		{
            // Closing first lets PreloadDatabase overwrite the file on disk.
            connection.Close();
			bool isPreloaded = ContactDatabase.PreloadDatabase();

			connection = new SQLiteConnection(Path, true);

		    ContactDatabase.MapTables(connection);

            // A preloaded file is expected to carry its own version row, so one is inserted only
            // for a freshly built file.
            if (!isPreloaded)
            {
                connection.Insert(new DbDatabaseSchema() { Version = _currentVersion });
            }

            ContactDatabase.CreateIndices(connection);
            
            ContactDatabase.DataLoadOnCreate(connection);
		}
		
		private static void DeleteDatabase()
		{
		    // A connection kept from before would go on writing to the deleted file.
		    _sqlLiteConnection = null;
		    _sqlLiteAsyncConnection = null;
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
            connection.CreateTable<DbContact>();
			connection.CreateTable<DbDatabaseSchema>();
		}
		
		private static void CreateIndices(SQLiteConnection connection)
		{	

            // Indices are built only on creation; IF NOT EXISTS keeps a rerun harmless.
            connection.Execute("CREATE INDEX IF NOT EXISTS [DbContact_AccountId] ON [DbContact]([AccountId])");
            connection.Execute("CREATE INDEX IF NOT EXISTS [DbContact_ExternalId-AccountId] ON [DbContact]([ExternalId],[AccountId])");
            connection.Execute("CREATE INDEX IF NOT EXISTS [DbContact_Email-AccountId] ON [DbContact]([Email],[AccountId])");
            connection.Execute("CREATE INDEX IF NOT EXISTS [DbContact_UserId-AccountId] ON [DbContact]([UserId],[AccountId])");}
		
		private static bool PreloadDatabase()
		{
		    bool isPreloaded = false;
			
			var names = typeof(ContactDatabase).GetTypeInfo().Assembly.GetManifestResourceNames();
			foreach (String name in names) 
			{
				// Every resource whose name contains this text is written to the same path, so if
				// several match, the last one written wins.
				if (name.Contains("Contact.db"))
				{	
					using (Stream stream = typeof(ContactDatabase).GetTypeInfo().Assembly.GetManifestResourceStream(name))
					{		
						int length = (int) stream.Length;
						
						// create a byte array to hold our incoming data. 
						byte[] data = new byte[length];
						
						// read the incoming data into our byte array
						stream.Read(data, 0, length);
						
						// close our stream, we won't be using it anymore as we now have our byte array. 
						stream.Dispose();

						CxFileStorage.WriteFile(Path, (IEnumerable<byte>) data);

						isPreloaded = true;
					}

				}
			}

			return isPreloaded;
		}

		private static void UpgradeDatabase(SQLiteConnection connection, DbDatabaseSchema schema)
		{
		
			// The stored version is raised before the steps run. For example, stored 26 and target
			// 28 saves 28, then calls UpgradeDatabaseTo with 27 and then 28. A stored version
			// above the target only rewrites the number.
			int schemaVersion = schema.Version;
			schema.Version = _currentVersion;
			connection.Update(schema);

			while (schemaVersion < _currentVersion)
			{		
				schemaVersion++;
				UpgradeDatabaseTo(connection, schemaVersion);
			}
		}
		
        /// <summary>
        /// Used by the Init overload that takes no version; being a mutable static, it can be
        /// changed before Init is called.
        /// </summary>
        public static int Version = 28;
	}
}
