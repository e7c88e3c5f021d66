using System;
using System.Collections.Generic;
using System.Linq;
using SQLite;
using System.Threading.Tasks;
using System.Threading;
using System.Linq.Expressions;


namespace Ixdetec.Client.ClientService.Database.Activity 
{
    /// <summary>
	/// Represents the version information for the database.
	/// </summary>
	public class DbDatabaseSchema 
	{	
		public DbDatabaseSchema() 
		{		
		}

		/// <summary>
		/// New leaves Id at 0 so AutoIncrement assigns it on insert.
		/// </summary>
		public static DbDatabaseSchema New() 
		{
			DbDatabaseSchema entity = new DbDatabaseSchema();

            entity.ProcessEntityDefaults();

			entity.IsNew = true;

			return entity;
		}

		#region CRUDF Methods

		/// <summary>
		/// Delete this instance.
		/// </summary>
		public static void Delete(DbDatabaseSchema entity)
		{
			DbDatabaseSchema.Delete(ActivityDatabase.GetConnection(), entity);
		}	

		/// <summary>
		/// Delete the specified connection and entity. Uses a retry mechanism on failure.
		/// </summary>
		/// <param name="entity">Entity.</param>
		public static void DeleteWithRetry(DbDatabaseSchema entity)
		{
			DbDatabaseSchema.DeleteWithRetry(ActivityDatabase.GetConnection(), entity);
		}	

		/// <summary>
		/// Delete the specified connection and entity.
		/// </summary>
		/// <param name="connection">Connection.</param>
		/// <param name="entity">Entity.</param>
		public static void Delete(SQLiteConnection connection, DbDatabaseSchema entity)
		{
			connection.Delete(entity);
		}	

		/// <summary>
		/// Delete the specified connection and entity. Uses a retry mechanism on failure.
		/// </summary>
		/// <param name="connection">Connection.</param>
		/// <param name="entity">Entity.</param>
		public static void DeleteWithRetry(SQLiteConnection connection, DbDatabaseSchema entity)
		{
			connection.DeleteWithRetry(entity);
		}	

		/// <summary>
		/// Insert this instance.
		/// </summary>
		public static void Insert(DbDatabaseSchema entity)
		{
			DbDatabaseSchema.Insert(ActivityDatabase.GetConnection(), entity);
		}	

		/// <summary>
		/// Insert the specified connection and entity. Uses a retry mechanism on failure.
		/// </summary>
		/// <param name="entity">Entity.</param>
		public static void InsertWithRetry(DbDatabaseSchema entity)
		{
			DbDatabaseSchema.InsertWithRetry(ActivityDatabase.GetConnection(), entity);
		}	

		/// <summary>
		/// Insert the specified connection and entity.
		/// </summary>
		/// <param name="connection">Connection.</param>
		/// <param name="entity">Entity.</param>
		public static void Insert(SQLiteConnection connection, DbDatabaseSchema entity)
		{
			connection.Insert(entity);
		}	

		/// <summary>
		/// Insert the specified connection and entity. Uses a retry mechanism on failure.
		/// </summary>
		/// <param name="connection">Connection.</param>
		/// <param name="entity">Entity.</param>
		public static void InsertWithRetry(SQLiteConnection connection, DbDatabaseSchema entity)
		{
			connection.InsertWithRetry(entity);
		}	

		/// <summary>
		/// Update this instance.
		/// </summary>
		public static void Update(DbDatabaseSchema entity)
		{
			DbDatabaseSchema.Update(ActivityDatabase.GetConnection(), entity);
		}	

		/// <summary>
		/// Update the specified connection and entity. Uses a retry mechanism on failure.
		/// </summary>
		/// <param name="entity">Entity.</param>
		public static void UpdateWithRetry(DbDatabaseSchema entity)
		{
			DbDatabaseSchema.UpdateWithRetry(ActivityDatabase.GetConnection(), entity);
		}	

		/// <summary>
		/// Update the specified connection and entity.
		/// </summary>
		/// <param name="connection">Connection.</param>
		/// <param name="entity">Entity.</param>
		public static void Update(SQLiteConnection connection, DbDatabaseSchema entity)
		{
			connection.Update(entity);
		}	

		/// <summary>
		/// Update the specified connection and entity. Uses a retry mechanism on failure.
		/// </summary>
		/// <param name="connection">Connection.</param>
		/// <param name="entity">Entity.</param>
		public static void UpdateWithRetry(SQLiteConnection connection, DbDatabaseSchema entity)
		{
			connection.UpdateWithRetry(entity);
		}	

		/// <summary>
		/// Get an instance using its primary key
		/// </summary>
		public static DbDatabaseSchema Get(int key)
		{
			return DbDatabaseSchema.Get(ActivityDatabase.GetConnection(),  key);
		}

		public static DbDatabaseSchema GetWithRetry(int key)
		{
			return DbDatabaseSchema.GetWithRetry(ActivityDatabase.GetConnection(),  key);
		}

		public static DbDatabaseSchema Get(SQLiteConnection connection, int key)
		{
			return connection.Get<DbDatabaseSchema>(key);
		}

		public static DbDatabaseSchema GetWithRetry(SQLiteConnection connection, int key)
		{
			return connection.GetWithRetry<DbDatabaseSchema>(key);
		}

		public static Task<DbDatabaseSchema> GetAsync(int key, CancellationToken cancellationToken = default(CancellationToken))
		{
			return DbDatabaseSchema.GetAsync(ActivityDatabase.GetConnection(cancellationToken),  key);
		}

		public static Task<DbDatabaseSchema> GetAsync(SQLiteAsyncConnection connection, int key) 
		{
			return connection.GetAsync<DbDatabaseSchema>(key);
		}
 
		/// <summary>
		/// Get an instance using its primary key
		/// </summary>
		public static DbDatabaseSchema Find(int key)
		{
			return DbDatabaseSchema.Find(ActivityDatabase.GetConnection(),  key);
		}

		public static DbDatabaseSchema FindWithRetry(int key)
		{
			return DbDatabaseSchema.FindWithRetry(ActivityDatabase.GetConnection(),  key);
		}

		/// <summary>
		/// Returns null when no row has the key.
		/// </summary>
		public static DbDatabaseSchema Find(SQLiteConnection connection, int key)
		{
			return connection.Find<DbDatabaseSchema>(key);
		}

		public static DbDatabaseSchema FindWithRetry(SQLiteConnection connection, int key)
		{
			return connection.FindWithRetry<DbDatabaseSchema>(key);
		}

		public static Task<DbDatabaseSchema> FindAsync(int key, CancellationToken cancellationToken = default(CancellationToken))
		{
			return DbDatabaseSchema.FindAsync(ActivityDatabase.GetConnection(cancellationToken),  key);
		}

		public static Task<DbDatabaseSchema> FindAsync(SQLiteAsyncConnection connection, int key) 
		{
			return connection.FindAsync<DbDatabaseSchema>(key);
		}
 
		/// <summary>
		/// Get a list of all entities/tables.
		/// </summary>
		public static List<DbDatabaseSchema> All()
		{
			return DbDatabaseSchema.All(ActivityDatabase.GetConnection());
		}

		public static List<DbDatabaseSchema> All(SQLiteConnection connection)
		{
			return DbDatabaseSchema.Query(connection, "select * from \"DbDatabaseSchema\"");
		}

		public static List<DbDatabaseSchema> AllWithRetry()
		{
			return DbDatabaseSchema.AllWithRetry(ActivityDatabase.GetConnection());
		}

		public static List<DbDatabaseSchema> AllWithRetry(SQLiteConnection connection)
		{
			return DbDatabaseSchema.QueryWithRetry(connection, "select * from \"DbDatabaseSchema\"");
		}

		public static Task<List<DbDatabaseSchema>> AllAsync(CancellationToken cancellationToken = default(CancellationToken)) 
		{
			return DbDatabaseSchema.AllAsync(ActivityDatabase.GetConnection(cancellationToken));
		}

		public static Task<List<DbDatabaseSchema>> AllAsync(SQLiteAsyncConnection connection)  
		{
			return DbDatabaseSchema.QueryAsync(connection, "select * from \"DbDatabaseSchema\"");
		}
 		
		/// <summary>
		/// Return a list of DbDatabaseSchemas
		/// </summary>
		public static List<DbDatabaseSchema> Query(string query, params object[] args)
		{
			return DbDatabaseSchema.Query(ActivityDatabase.GetConnection(),  query, args);
		}

		/// <summary>
		/// Return a list of DbDatabaseSchemas
		/// </summary>
		public static List<DbDatabaseSchema> Query(SQLiteConnection connection, string query, params object[] args)
		{
			return connection.Query<DbDatabaseSchema>(query, args);
		}

		public static List<DbDatabaseSchema> QueryWithRetry(string query, params object[] args)
		{
			return DbDatabaseSchema.QueryWithRetry(ActivityDatabase.GetConnection(),  query, args);
		}

		public static List<DbDatabaseSchema> QueryWithRetry(SQLiteConnection connection, string query, params object[] args)
		{
			return connection.QueryWithRetry<DbDatabaseSchema>(query, args);
		}
 
		public static Task<List<DbDatabaseSchema>> QueryAsync(string query, params object[] args) 
		{
			return DbDatabaseSchema.QueryAsync(ActivityDatabase.GetConnection(default(CancellationToken)), query, args);
		}

		public static Task<List<DbDatabaseSchema>> QueryAsync(CancellationToken cancellationToken, string query, params object[] args) 
		{
			return DbDatabaseSchema.QueryAsync(ActivityDatabase.GetConnection(cancellationToken), query, args);
		}

		public static Task<List<DbDatabaseSchema>> QueryAsync(SQLiteAsyncConnection connection, string query, params object[] args) 
		{
			return connection.QueryAsync<DbDatabaseSchema>(query, args);
		}
				
		#endregion
		#region Properties

		[Ignore()]
		public bool IsNew { get; set; }
								
		/// <summary>
		/// AutoIncrement lets SQLite assign the Id on insert, so a new instance needs no key set by
		/// hand.
		/// </summary>
		[PrimaryKey, AutoIncrement()]
		public int Id { get; set; }
										
		/// <summary>
		/// Version the file was last created or upgraded to; Init compares it with the expected
		/// version.
		/// </summary>
		public int Version { get; set; }
				
	    #endregion
		#region CRUDF Instance Methods

		/// <summary>
		/// Inserts once, then updates; IsNew is cleared only after Insert returns.
		/// </summary>
		public void Save()
		{
		    if (IsNew)
		    {
			    ActivityDatabase.GetConnection().Insert(this);
                IsNew = false;
			}
			else
			{
			    ActivityDatabase.GetConnection().Update(this);
			}
		}
		public void SaveWithRetry()
		{
		    if (IsNew)
		    {
			    ActivityDatabase.GetConnection().InsertWithRetry(this);
			    IsNew = false;
			}
			else
			{
			    ActivityDatabase.GetConnection().UpdateWithRetry(this);
			}
		}

		public Task Save(CancellationToken cancellationToken = default(CancellationToken)) 
		{
			if (IsNew)
			{
				Task result = ActivityDatabase.GetConnection(cancellationToken).InsertAsync(this);
                // IsNew is cleared only once the async insert has completed successfully.
                return result.ContinueWith(t =>
                {
                    if (t.Status == TaskStatus.RanToCompletion)
                        IsNew = false;
                    return t;
                }, TaskScheduler.Default).Unwrap();
			}
			else
			{
   				return ActivityDatabase.GetConnection(cancellationToken).UpdateAsync(this);
			}
		}

		#region Delete

		public void Delete()
		{
			ActivityDatabase.GetConnection().Delete(this);
		}
		
		public void DeleteWithRetry()
		{
			ActivityDatabase.GetConnection().DeleteWithRetry(this);
		}

		public Task Delete(CancellationToken cancellationToken = default(CancellationToken)) 
		{
			return ActivityDatabase.GetConnection(cancellationToken).DeleteAsync(this);
		}
	
		#endregion // Delete
		#endregion // CRUD Instance Methods

		#region IEquatable<DbDatabaseSchema> Members

		/// <summary>
		/// Compares only Id; other must not be null.
		/// </summary>
		public bool Equals(DbDatabaseSchema other)
		{
			return this.Id == other.Id;
		}

		#endregion // IEquatable<DbDatabaseSchema> Members

		#region Entity Defaults

		protected void ProcessEntityDefaults()
		{
		}

		#endregion // Entity Defaults
	}
}
