/*
 * Maps a SQLite table whose rows hold a schema version number, and wraps sqlite-net calls on that
 * table. Each static overload without a connection opens a new one through
 * ContactDatabase.GetConnection and hands it to the overload that takes a connection. That
 * overload calls the matching sqlite-net method or its WithRetry counterpart. Instances record
 * through IsNew whether they are stored yet: New sets it and a successful insert clears it, so
 * Save can choose between insert and update. MainDatabase creates this table, writes a row into it
 * and reads its Version to decide whether to upgrade.
 */
namespace Ixdetec.Client.ClientService.Database.Contact
{
	using TelraTec.Client;
	using SQLite;
	using System;
	using System.Collections.Generic;

	public class DbDatabaseSchema
	{
		#region Constructors

		/// <summary>
		/// Leaves IsNew false, so Save on an object built this way runs an update, not an insert.
		/// Use New for a row that is not stored yet.
		/// </summary>
		public DbDatabaseSchema()
		{
		}

		/// <summary>
		/// Runs the defaults hook, which is empty here, before marking the object new, so the first
		/// Save inserts it.
		/// </summary>
		public static DbDatabaseSchema New()
		{
			var result = new DbDatabaseSchema();
			result.ProcessEntityDefaults();
			result.IsNew = true;
			return result;
		}

		#endregion
		#region Static Methods

		#region Delete

		/// <summary>
		/// Each parameterless overload opens its own connection, so separate calls share no
		/// connection or transaction. Pass a connection to the other overloads when they must share
		/// one.
		/// </summary>
		public static void Delete(DbDatabaseSchema entity)
		{
			Delete((ContactDatabase.GetConnection()), entity);
		}

		public static void DeleteWithRetry(DbDatabaseSchema entity)
		{
			DeleteWithRetry((ContactDatabase.GetConnection()), entity);
		}

		/// <summary>
		/// sqlite-net deletes by primary key, so only Id has to match the stored row.
		/// </summary>
		public static void Delete(SQLiteConnection connection, DbDatabaseSchema entity)
		{
			connection.Delete(entity);
		}

		public static void DeleteWithRetry(SQLiteConnection connection, DbDatabaseSchema entity)
		{
			connection.DeleteWithRetry(entity);
		}

		#endregion
		#region Insert

		public static void Insert(DbDatabaseSchema entity)
		{
			Insert((ContactDatabase.GetConnection()), entity);
		}
		public static void InsertWithRetry(DbDatabaseSchema entity)
		{
			InsertWithRetry((ContactDatabase.GetConnection()), entity);
		}

		/// <summary>
		/// Because Id is AutoIncrement, sqlite-net writes the generated key back into entity.Id
		/// once the row is inserted.
		/// </summary>
		public static void Insert(SQLiteConnection connection, DbDatabaseSchema entity)
		{
			connection.Insert(entity);
		}

		public static void InsertWithRetry(SQLiteConnection connection, DbDatabaseSchema entity)
		{
			connection.InsertWithRetry(entity);
		}

		#endregion
		#region Update

		public static void Update(DbDatabaseSchema entity)
		{
			Update((ContactDatabase.GetConnection()), entity);
		}
		public static void UpdateWithRetry(DbDatabaseSchema entity)
		{
			UpdateWithRetry((ContactDatabase.GetConnection()), entity);
		}

		/// <summary>
		/// Rewrites every mapped column of the row whose Id equals entity.Id.
		/// </summary>
		public static void Update(SQLiteConnection connection, DbDatabaseSchema entity)
		{
			connection.Update(entity);
		}

		public static void UpdateWithRetry(SQLiteConnection connection, DbDatabaseSchema entity)
		{
			connection.UpdateWithRetry(entity);
		}

		#endregion
		#region Get

		public static DbDatabaseSchema Get(int key)
		{
			return Get((ContactDatabase.GetConnection()), key);
		}
		public static DbDatabaseSchema GetWithRetry(int key)
		{
			return GetWithRetry((ContactDatabase.GetConnection()), key);
		}

		/// <summary>
		/// sqlite-net Get throws when no row has this key. Find below returns null for the same
		/// case.
		/// </summary>
		public static DbDatabaseSchema Get(SQLiteConnection connection, int key)
		{
			return connection.Get<DbDatabaseSchema>(key);
		}

		public static DbDatabaseSchema GetWithRetry(SQLiteConnection connection, int key)
		{
			return connection.GetWithRetry<DbDatabaseSchema>(key);
		}

		/// <summary>
		/// The token only reaches ContactDatabase.GetConnection; the lookup itself is started
		/// without it.
		/// </summary>
		public static System.Threading.Tasks.Task<DbDatabaseSchema> GetAsync(int key, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return GetAsync((ContactDatabase.GetConnection(cancellationToken)), key);
		}

		public static System.Threading.Tasks.Task<DbDatabaseSchema> GetAsync(SQLiteAsyncConnection connection, int key)
		{
			return connection.GetAsync<DbDatabaseSchema>(key);
		}

		#endregion

		#region Find

		public static DbDatabaseSchema Find(int key)
		{
			return Find((ContactDatabase.GetConnection()), key);
		}
		public static DbDatabaseSchema FindWithRetry(int key)
		{
			return FindWithRetry((ContactDatabase.GetConnection()), key);
		}

		/// <summary>
		/// Returns null when no row has this key.
		/// </summary>
		public static DbDatabaseSchema Find(SQLiteConnection connection, int key)
		{
			return connection.Find<DbDatabaseSchema>(key);
		}

		public static DbDatabaseSchema FindWithRetry(SQLiteConnection connection, int key)
		{
			return connection.FindWithRetry<DbDatabaseSchema>(key);
		}

		public static System.Threading.Tasks.Task<DbDatabaseSchema> FindAsync(int key, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return FindAsync((ContactDatabase.GetConnection(cancellationToken)), key);
		}

		public static System.Threading.Tasks.Task<DbDatabaseSchema> FindAsync(SQLiteAsyncConnection connection, int key)
		{
			return connection.FindAsync<DbDatabaseSchema>(key);
		}

		#endregion

		#region All

		public static List<DbDatabaseSchema> All()
		{
			return All((ContactDatabase.GetConnection()));
		}

		/// <summary>
		/// sqlite-net names the table after the class, so the quoted class name is the table. The
		/// list is empty when the table has no rows.
		/// </summary>
		public static List<DbDatabaseSchema> All(SQLiteConnection connection)
		{
			return Query(connection, "select * from \"DbDatabaseSchema\"");
		}
		public static List<DbDatabaseSchema> AllWithRetry()
		{
			return AllWithRetry((ContactDatabase.GetConnection()));
		}

		public static List<DbDatabaseSchema> AllWithRetry(SQLiteConnection connection)
		{
			return QueryWithRetry(connection, "select * from \"DbDatabaseSchema\"");
		}

		public static System.Threading.Tasks.Task<List<DbDatabaseSchema>> AllAsync(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return AllAsync((ContactDatabase.GetConnection(cancellationToken)));
		}

		public static System.Threading.Tasks.Task<List<DbDatabaseSchema>> AllAsync(SQLiteAsyncConnection connection)
		{
			return QueryAsync(connection, "select * from \"DbDatabaseSchema\"");
		}

		#endregion

		#region Queries

		public static List<DbDatabaseSchema> Query(string query, params object[] args)
		{
			return Query(ContactDatabase.GetConnection(), query, args);
		}

		/// <summary>
		/// Each arg binds to the next ? placeholder in order. Each result row becomes a new
		/// DbDatabaseSchema whose properties are filled by matching column names.
		/// </summary>
		public static List<DbDatabaseSchema> Query(SQLiteConnection connection, string query, params object[] args)
		{
			return connection.Query<DbDatabaseSchema>(query, args);
		}

		public static List<DbDatabaseSchema> QueryWithRetry(string query, params object[] args)
		{
			return QueryWithRetry(ContactDatabase.GetConnection(), query, args);
		}

		public static List<DbDatabaseSchema> QueryWithRetry(SQLiteConnection connection, string query, params object[] args)
		{
			return connection.QueryWithRetry<DbDatabaseSchema>(query, args);
		}

		public static System.Threading.Tasks.Task<List<DbDatabaseSchema>> QueryAsync(string query, params object[] args)
		{
			return QueryAsync((ContactDatabase.GetConnection(default(System.Threading.CancellationToken))), query, args);
		}

		/// <summary>
		/// The token comes first here because a params array has to be the last parameter.
		/// </summary>
		public static System.Threading.Tasks.Task<List<DbDatabaseSchema>> QueryAsync(System.Threading.CancellationToken cancellationToken, string query, params object[] args)
		{
			return QueryAsync((ContactDatabase.GetConnection(cancellationToken)), query, args);
		}

		public static System.Threading.Tasks.Task<List<DbDatabaseSchema>> QueryAsync(SQLiteAsyncConnection connection, string query, params object[] args)
		{
			return connection.QueryAsync<DbDatabaseSchema>(query, args);
		}

		#endregion

		#endregion
		#region Properties

		#region Local Only
		/// <summary>
		/// Ignore keeps IsNew out of the table, so objects read back from the database have it
		/// false and Save updates them.
		/// </summary>
		[Ignore]
		public bool IsNew { get; set; }
		#endregion

		/// <summary>
		/// Stays zero until an insert assigns the generated key.
		/// </summary>
		[AutoIncrement, PrimaryKey]
		public int Id { get; set; }
		/// <summary>
		/// MainDatabase.Init compares this with its target version; any difference leads to an
		/// upgrade or a rebuild.
		/// </summary>
		public int Version { get; set; }

		#endregion
		#region Transient Operations

		/// <summary>
		/// IsNew is cleared only after Insert returns. If Insert throws, the object stays new and
		/// the next Save tries the insert again.
		/// </summary>
		public void Save()
		{
			if (IsNew)
			{
				ContactDatabase.GetConnection().Insert(this);
				IsNew = false;
			}
			else
			{
				ContactDatabase.GetConnection().Update(this);
			}
		}

		public void SaveWithRetry()
		{
			if (IsNew)
			{
				ContactDatabase.GetConnection().InsertWithRetry(this);
				IsNew = false;
			}
			else
			{
				ContactDatabase.GetConnection().UpdateWithRetry(this);
			}
		}

		/// <summary>
		/// IsNew is cleared only once the insert task has completed successfully.
		/// </summary>
		public System.Threading.Tasks.Task Save(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			if (IsNew)
			{
				var result = ContactDatabase.GetConnection(cancellationToken).InsertAsync(this);
				// The continuation returns the insert task itself, and Unwrap yields a task that
				// ends in that task's state. A failed or cancelled insert therefore still faults
				// or cancels the returned task. Example: the insert throws, Status is Faulted,
				// IsNew stays true and the caller receives the exception.
				return System.Threading.Tasks.TaskExtensions.Unwrap(result.ContinueWith(t => { if (t.Status == System.Threading.Tasks.TaskStatus.RanToCompletion) IsNew = false; return t; }, System.Threading.Tasks.TaskScheduler.Default));
			}
			else
			{
				return ContactDatabase.GetConnection(cancellationToken).UpdateAsync(this);
			}
		}

		#endregion
		#region Delete Operations

		public void Delete()
		{
			Delete((ContactDatabase.GetConnection()), this);
		}

		public void DeleteWithRetry()
		{
			DeleteWithRetry((ContactDatabase.GetConnection()), this);
		}

		public System.Threading.Tasks.Task Delete(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// Deletes by Id, the same as the synchronous overloads.
			return ContactDatabase.GetConnection(cancellationToken).DeleteAsync(this);
		}

		#endregion

		#region IEquatable
		/// <summary>
		/// Only Id is compared, so two unsaved objects that both have Id 0 count as equal. A null
		/// argument throws NullReferenceException when other.Id is read.
		/// </summary>
		public bool Equals(DbDatabaseSchema other)
		{
			return Id.Equals(other.Id);
		}
		#endregion
		#region Processing

		/// <summary>
		/// New calls this before setting IsNew. It is empty, so new objects keep the default value
		/// of every property.
		/// </summary>
		protected void ProcessEntityDefaults()
		{
		}
		#endregion
	}
}
