/*
 * Maps the settings table of the main database and wraps sqlite-net calls on it. Each static
 * overload without a connection opens a new one through MainDatabase.GetConnection and passes it
 * on to the overload that takes a connection. That overload calls sqlite-net directly or through
 * its WithRetry counterpart. IsNew is set by New and cleared after a successful insert, and it
 * lets Save choose between insert and update. MainDatabase stores the first setting row when it
 * creates the database, and its version 84 upgrade adds the LocalAccountId column.
 */
namespace Ixdetec.Client.ClientService.Database.Main
{
	using System;
	using TelraTec.Client;
	using SQLite;
	using System.Collections.Generic;
	using System.Threading.Tasks;

	public class DbSetting
	{

		#region Constructors

		/// <summary>
		/// Leaves IsNew false, so Save updates rather than inserts. Call New for a row that has not
		/// been stored.
		/// </summary>
		public DbSetting()
		{
		}

		/// <summary>
		/// Applies the defaults hook, which is empty, and then flags the object as new so its first
		/// Save inserts it.
		/// </summary>
		public static DbSetting New()
		{
			var result = new DbSetting();
			result.ProcessEntityDefaults();
			result.IsNew = true;
			return result;
		}

		#endregion
		#region Static Methods

		#region Delete

		/// <summary>
		/// Each parameterless overload opens a separate connection, so several calls share no
		/// connection or transaction.
		/// </summary>
		public static void Delete(DbSetting entity)
		{
			Delete((MainDatabase.GetConnection()), entity);
		}

		public static void DeleteWithRetry(DbSetting entity)
		{
			DeleteWithRetry((MainDatabase.GetConnection()), entity);
		}

		/// <summary>
		/// sqlite-net finds the row to delete by its primary key, Id.
		/// </summary>
		public static void Delete(SQLiteConnection connection, DbSetting entity)
		{
			connection.Delete(entity);
		}

		public static void DeleteWithRetry(SQLiteConnection connection, DbSetting entity)
		{
			connection.DeleteWithRetry(entity);
		}

		#endregion
		#region Insert

		public static void Insert(DbSetting entity)
		{
			Insert((MainDatabase.GetConnection()), entity);
		}
		public static void InsertWithRetry(DbSetting entity)
		{
			InsertWithRetry((MainDatabase.GetConnection()), entity);
		}

		/// <summary>
		/// Id is AutoIncrement, so sqlite-net sets entity.Id to the generated key after the insert.
		/// </summary>
		public static void Insert(SQLiteConnection connection, DbSetting entity)
		{
			connection.Insert(entity);
		}

		public static void InsertWithRetry(SQLiteConnection connection, DbSetting entity)
		{
			connection.InsertWithRetry(entity);
		}

		#endregion
		#region Update

		public static void Update(DbSetting entity)
		{
			Update((MainDatabase.GetConnection()), entity);
		}
		public static void UpdateWithRetry(DbSetting entity)
		{
			UpdateWithRetry((MainDatabase.GetConnection()), entity);
		}

		/// <summary>
		/// Writes all mapped columns to the row with the same Id.
		/// </summary>
		public static void Update(SQLiteConnection connection, DbSetting entity)
		{
			connection.Update(entity);
		}

		public static void UpdateWithRetry(SQLiteConnection connection, DbSetting entity)
		{
			connection.UpdateWithRetry(entity);
		}

		#endregion
		#region Get

		public static DbSetting Get(int key)
		{
			return Get((MainDatabase.GetConnection()), key);
		}
		public static DbSetting GetWithRetry(int key)
		{
			return GetWithRetry((MainDatabase.GetConnection()), key);
		}

		/// <summary>
		/// Throws when no row has this key. Find returns null in that case instead.
		/// </summary>
		public static DbSetting Get(SQLiteConnection connection, int key)
		{
			return connection.Get<DbSetting>(key);
		}

		public static DbSetting GetWithRetry(SQLiteConnection connection, int key)
		{
			return connection.GetWithRetry<DbSetting>(key);
		}

		/// <summary>
		/// The cancellation token is passed only to MainDatabase.GetConnection and not to the
		/// lookup.
		/// </summary>
		public static System.Threading.Tasks.Task<DbSetting> GetAsync(int key, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return GetAsync((MainDatabase.GetConnection(cancellationToken)), key);
		}

		public static System.Threading.Tasks.Task<DbSetting> GetAsync(SQLiteAsyncConnection connection, int key)
		{
			return connection.GetAsync<DbSetting>(key);
		}

		#endregion

		#region Find

		public static DbSetting Find(int key)
		{
			return Find((MainDatabase.GetConnection()), key);
		}
		public static DbSetting FindWithRetry(int key)
		{
			return FindWithRetry((MainDatabase.GetConnection()), key);
		}

		/// <summary>
		/// Returns null for a key that has no row.
		/// </summary>
		public static DbSetting Find(SQLiteConnection connection, int key)
		{
			return connection.Find<DbSetting>(key);
		}

		public static DbSetting FindWithRetry(SQLiteConnection connection, int key)
		{
			return connection.FindWithRetry<DbSetting>(key);
		}

		public static System.Threading.Tasks.Task<DbSetting> FindAsync(int key, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return FindAsync((MainDatabase.GetConnection(cancellationToken)), key);
		}

		public static System.Threading.Tasks.Task<DbSetting> FindAsync(SQLiteAsyncConnection connection, int key)
		{
			return connection.FindAsync<DbSetting>(key);
		}

		#endregion

		#region All

		public static List<DbSetting> All()
		{
			return All((MainDatabase.GetConnection()));
		}

		/// <summary>
		/// The table carries the class name, quoted here. An empty table yields an empty list.
		/// </summary>
		public static List<DbSetting> All(SQLiteConnection connection)
		{
			return Query(connection, "select * from \"DbSetting\"");
		}
		public static List<DbSetting> AllWithRetry()
		{
			return AllWithRetry((MainDatabase.GetConnection()));
		}

		public static List<DbSetting> AllWithRetry(SQLiteConnection connection)
		{
			return QueryWithRetry(connection, "select * from \"DbSetting\"");
		}

		public static System.Threading.Tasks.Task<List<DbSetting>> AllAsync(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return AllAsync((MainDatabase.GetConnection(cancellationToken)));
		}

		public static System.Threading.Tasks.Task<List<DbSetting>> AllAsync(SQLiteAsyncConnection connection)
		{
			return QueryAsync(connection, "select * from \"DbSetting\"");
		}

		#endregion

		#region Queries

		public static List<DbSetting> Query(string query, params object[] args)
		{
			return Query(MainDatabase.GetConnection(), query, args);
		}

		/// <summary>
		/// Args bind in order to ? placeholders, and each row is mapped into a new DbSetting by
		/// column name.
		/// </summary>
		public static List<DbSetting> Query(SQLiteConnection connection, string query, params object[] args)
		{
			return connection.Query<DbSetting>(query, args);
		}

		public static List<DbSetting> QueryWithRetry(string query, params object[] args)
		{
			return QueryWithRetry(MainDatabase.GetConnection(), query, args);
		}

		public static List<DbSetting> QueryWithRetry(SQLiteConnection connection, string query, params object[] args)
		{
			return connection.QueryWithRetry<DbSetting>(query, args);
		}

		public static System.Threading.Tasks.Task<List<DbSetting>> QueryAsync(string query, params object[] args)
		{
			return QueryAsync((MainDatabase.GetConnection(default(System.Threading.CancellationToken))), query, args);
		}

		/// <summary>
		/// The token comes first because params args must be the last parameter.
		/// </summary>
		public static System.Threading.Tasks.Task<List<DbSetting>> QueryAsync(System.Threading.CancellationToken cancellationToken, string query, params object[] args)
		{
			return QueryAsync((MainDatabase.GetConnection(cancellationToken)), query, args);
		}

		public static System.Threading.Tasks.Task<List<DbSetting>> QueryAsync(SQLiteAsyncConnection connection, string query, params object[] args)
		{
			return connection.QueryAsync<DbSetting>(query, args);
		}

		#endregion


		#endregion
		#region Properties

		#region Local Only
		/// <summary>
		/// Ignore keeps this flag out of the table, so rows loaded from the database come back with
		/// IsNew false.
		/// </summary>
		[Ignore]
		public bool IsNew { get; set; }
		#endregion

		/// <summary>
		/// Zero until an insert fills in the generated key.
		/// </summary>
		[AutoIncrement, PrimaryKey]
		public int Id { get; set; }
		[MaxLength(0)]
		public string ServiceUrl { get; set; }
		/// <summary>
		/// DataLoadOnCreate sets this to a fixed past date when the database is first created.
		/// </summary>
		public DateTime LastMetaDataSync { get; set; }
		[MaxLength(2)]
		public string LastUsedLanguageCode { get; set; }
		public bool IntroWatched { get; set; }
		/// <summary>
		/// The version 84 upgrade adds this as a nullable VARCHAR(36) column, so rows written
		/// before that read back as null.
		/// </summary>
		public Guid? LocalAccountId { get; set; }
		public Guid? LastAccountId { get; set; }
		[MaxLength(0)]
		public string LastUsedUserName { get; set; }
		[MaxLength(0)]
		public string LastUsedPassword { get; set; }
		[MaxLength(0)]
		public string LastUsedFacebookAccessToken { get; set; }
		[MaxLength(0)]
		public string LastServerResourcesUpdate { get; set; }

		#endregion
		#region Transient Operations

		/// <summary>
		/// IsNew is cleared only once Insert has returned. If the insert throws, the object stays
		/// new and the next Save inserts again.
		/// </summary>
		public void Save()
		{
			if (IsNew)
			{
				MainDatabase.GetConnection().Insert(this);
				IsNew = false;
			}
			else
			{
				MainDatabase.GetConnection().Update(this);
			}
		}

		/// <summary>
		/// Works like Save but through the WithRetry extensions. The flag is still cleared only
		/// after the insert returns.
		/// </summary>
		public void SaveWithRetry()
		{
			if (IsNew)
			{
				MainDatabase.GetConnection().InsertWithRetry(this);
				IsNew = false;
			}
			else
			{
				MainDatabase.GetConnection().UpdateWithRetry(this);
			}
		}

		/// <summary>
		/// IsNew is cleared only once the insert task has completed successfully.
		/// </summary>
		public System.Threading.Tasks.Task Save(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			if (IsNew)
			{
				var result = MainDatabase.GetConnection(cancellationToken).InsertAsync(this);
				// The continuation hands back the insert task, and Unwrap turns the nested task
				// into one that finishes the way the insert did. A faulted or cancelled insert
				// therefore surfaces to the caller, with IsNew left true.
				return result.ContinueWith(t =>
				{
					if (t.Status == System.Threading.Tasks.TaskStatus.RanToCompletion)
						IsNew = false;
					return t;
				}, System.Threading.Tasks.TaskScheduler.Default).Unwrap();
			}
			else
			{
				return MainDatabase.GetConnection(cancellationToken).UpdateAsync(this);
			}
		}

		#endregion
		#region Delete Operations

		public void Delete()
		{
			Delete((MainDatabase.GetConnection()), this);
		}

		public void DeleteWithRetry()
		{
			DeleteWithRetry((MainDatabase.GetConnection()), this);
		}

		/// <summary>
		/// Removes the row whose Id matches this object.
		/// </summary>
		public System.Threading.Tasks.Task Delete(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return MainDatabase.GetConnection(cancellationToken).DeleteAsync(this);
		}

		#endregion

		#region IEquatable
		/// <summary>
		/// Only Id is compared, so unsaved settings that both have Id 0 are equal. A null argument
		/// throws when other.Id is read.
		/// </summary>
		public bool Equals(DbSetting other)
		{
			return Id.Equals(other.Id);
		}
		#endregion
		#region Processing

		/// <summary>
		/// New calls this before setting IsNew. It is empty, so every property keeps its default
		/// value.
		/// </summary>
		protected void ProcessEntityDefaults()
		{
		}
		#endregion
	}
}
