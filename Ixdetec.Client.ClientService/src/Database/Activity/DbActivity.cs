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
    /// Persisted activity record with a Guid key; static helpers use the shared ActivityDatabase
    /// connection unless one is passed in.
    /// </summary>
    public class DbActivity 
	{	
		public DbActivity() 
		{		
		}

		/// <summary>
		/// Use this rather than the constructor for records that will be saved, since Save decides
		/// between insert and update from IsNew.
		/// </summary>
		public static DbActivity New() 
		{
			DbActivity entity = new DbActivity();

			// The key is made on the client, so a record can be referenced before it is ever
			// inserted.
			entity.Id = Guid.NewGuid();

            entity.ProcessEntityDefaults();

			// Marks the record for insert on the first Save; records read back from the database
			// keep IsNew false and are updated.
			entity.IsNew = true;

			return entity;
		}

		#region CRUDF Methods

		/// <summary>
		/// Delete this instance.
		/// </summary>
		public static void Delete(DbActivity entity)
		{
			DbActivity.Delete(ActivityDatabase.GetConnection(), entity);
		}	

		/// <summary>
		/// Delete the specified connection and entity. Uses a retry mechanism on failure.
		/// </summary>
		/// <param name="entity">Entity.</param>
		public static void DeleteWithRetry(DbActivity entity)
		{
			DbActivity.DeleteWithRetry(ActivityDatabase.GetConnection(), entity);
		}	

		/// <summary>
		/// Delete the specified connection and entity.
		/// </summary>
		/// <param name="connection">Connection.</param>
		/// <param name="entity">Entity.</param>
		public static void Delete(SQLiteConnection connection, DbActivity entity)
		{
			connection.Delete(entity);
		}	

		/// <summary>
		/// Delete the specified connection and entity. Uses a retry mechanism on failure.
		/// </summary>
		/// <param name="connection">Connection.</param>
		/// <param name="entity">Entity.</param>
		public static void DeleteWithRetry(SQLiteConnection connection, DbActivity entity)
		{
			connection.DeleteWithRetry(entity);
		}	

		/// <summary>
		/// Insert this instance.
		/// </summary>
		public static void Insert(DbActivity entity)
		{
			DbActivity.Insert(ActivityDatabase.GetConnection(), entity);
		}	

		/// <summary>
		/// Insert the specified connection and entity. Uses a retry mechanism on failure.
		/// </summary>
		/// <param name="entity">Entity.</param>
		public static void InsertWithRetry(DbActivity entity)
		{
			DbActivity.InsertWithRetry(ActivityDatabase.GetConnection(), entity);
		}	

		/// <summary>
		/// Insert the specified connection and entity.
		/// </summary>
		/// <param name="connection">Connection.</param>
		/// <param name="entity">Entity.</param>
		public static void Insert(SQLiteConnection connection, DbActivity entity)
		{
			connection.Insert(entity);
		}	

		/// <summary>
		/// Insert the specified connection and entity. Uses a retry mechanism on failure.
		/// </summary>
		/// <param name="connection">Connection.</param>
		/// <param name="entity">Entity.</param>
		public static void InsertWithRetry(SQLiteConnection connection, DbActivity entity)
		{
			connection.InsertWithRetry(entity);
		}	

		/// <summary>
		/// Update this instance.
		/// </summary>
		public static void Update(DbActivity entity)
		{
			DbActivity.Update(ActivityDatabase.GetConnection(), entity);
		}	

		/// <summary>
		/// Update the specified connection and entity. Uses a retry mechanism on failure.
		/// </summary>
		/// <param name="entity">Entity.</param>
		public static void UpdateWithRetry(DbActivity entity)
		{
			DbActivity.UpdateWithRetry(ActivityDatabase.GetConnection(), entity);
		}	

		/// <summary>
		/// Update the specified connection and entity.
		/// </summary>
		/// <param name="connection">Connection.</param>
		/// <param name="entity">Entity.</param>
		public static void Update(SQLiteConnection connection, DbActivity entity)
		{
			connection.Update(entity);
		}	

		/// <summary>
		/// Update the specified connection and entity. Uses a retry mechanism on failure.
		/// </summary>
		/// <param name="connection">Connection.</param>
		/// <param name="entity">Entity.</param>
		public static void UpdateWithRetry(SQLiteConnection connection, DbActivity entity)
		{
			connection.UpdateWithRetry(entity);
		}	

		/// <summary>
		/// Get an instance using its primary key
		/// </summary>
		public static DbActivity Get(Guid key)
		{
			return DbActivity.Get(ActivityDatabase.GetConnection(),  key);
		}

		public static DbActivity GetWithRetry(Guid key)
		{
			return DbActivity.GetWithRetry(ActivityDatabase.GetConnection(),  key);
		}

		/// <summary>
		/// Get throws when no row has the key, whereas Find returns null.
		/// </summary>
		public static DbActivity Get(SQLiteConnection connection, Guid key)
		{
			return connection.Get<DbActivity>(key);
		}

		public static DbActivity GetWithRetry(SQLiteConnection connection, Guid key)
		{
			return connection.GetWithRetry<DbActivity>(key);
		}

		public static Task<DbActivity> GetAsync(Guid key, CancellationToken cancellationToken = default(CancellationToken))
		{
			return DbActivity.GetAsync(ActivityDatabase.GetConnection(cancellationToken),  key);
		}

		public static Task<DbActivity> GetAsync(SQLiteAsyncConnection connection, Guid key) 
		{
			return connection.GetAsync<DbActivity>(key);
		}
 
		/// <summary>
		/// Get an instance using its primary key
		/// </summary>
		public static DbActivity Find(Guid key)
		{
			return DbActivity.Find(ActivityDatabase.GetConnection(),  key);
		}

		public static DbActivity FindWithRetry(Guid key)
		{
			return DbActivity.FindWithRetry(ActivityDatabase.GetConnection(),  key);
		}

		/// <summary>
		/// Returns null when no row has the key, so callers must check the result.
		/// </summary>
		public static DbActivity Find(SQLiteConnection connection, Guid key)
		{
			return connection.Find<DbActivity>(key);
		}

		public static DbActivity FindWithRetry(SQLiteConnection connection, Guid key)
		{
			return connection.FindWithRetry<DbActivity>(key);
		}

		public static Task<DbActivity> FindAsync(Guid key, CancellationToken cancellationToken = default(CancellationToken))
		{
			return DbActivity.FindAsync(ActivityDatabase.GetConnection(cancellationToken),  key);
		}

		public static Task<DbActivity> FindAsync(SQLiteAsyncConnection connection, Guid key) 
		{
			return connection.FindAsync<DbActivity>(key);
		}
 
		/// <summary>
		/// Get a list of all entities/tables.
		/// </summary>
		public static List<DbActivity> All()
		{
			return DbActivity.All(ActivityDatabase.GetConnection());
		}

		public static List<DbActivity> All(SQLiteConnection connection)
		{
			// Loads every row with no filter, so the cost grows with the table.
			return DbActivity.Query(connection, "select * from \"DbActivity\"");
		}

		public static List<DbActivity> AllWithRetry()
		{
			return DbActivity.AllWithRetry(ActivityDatabase.GetConnection());
		}

		public static List<DbActivity> AllWithRetry(SQLiteConnection connection)
		{
			return DbActivity.QueryWithRetry(connection, "select * from \"DbActivity\"");
		}

		public static Task<List<DbActivity>> AllAsync(CancellationToken cancellationToken = default(CancellationToken)) 
		{
			return DbActivity.AllAsync(ActivityDatabase.GetConnection(cancellationToken));
		}

		public static Task<List<DbActivity>> AllAsync(SQLiteAsyncConnection connection)  
		{
			return DbActivity.QueryAsync(connection, "select * from \"DbActivity\"");
		}
 		
		/// <summary>
		/// Return a list of DbActivitys
		/// </summary>
		public static List<DbActivity> Query(string query, params object[] args)
		{
			return DbActivity.Query(ActivityDatabase.GetConnection(),  query, args);
		}

		/// <summary>
		/// Return a list of DbActivitys
		/// </summary>
		public static List<DbActivity> Query(SQLiteConnection connection, string query, params object[] args)
		{
			return connection.Query<DbActivity>(query, args);
		}

		public static List<DbActivity> QueryWithRetry(string query, params object[] args)
		{
			return DbActivity.QueryWithRetry(ActivityDatabase.GetConnection(),  query, args);
		}

		public static List<DbActivity> QueryWithRetry(SQLiteConnection connection, string query, params object[] args)
		{
			return connection.QueryWithRetry<DbActivity>(query, args);
		}
 
		public static Task<List<DbActivity>> QueryAsync(string query, params object[] args) 
		{
			return DbActivity.QueryAsync(ActivityDatabase.GetConnection(default(CancellationToken)), query, args);
		}

		public static Task<List<DbActivity>> QueryAsync(CancellationToken cancellationToken, string query, params object[] args) 
		{
			return DbActivity.QueryAsync(ActivityDatabase.GetConnection(cancellationToken), query, args);
		}

		public static Task<List<DbActivity>> QueryAsync(SQLiteAsyncConnection connection, string query, params object[] args) 
		{
			return connection.QueryAsync<DbActivity>(query, args);
		}
				
		#endregion
		#region Properties

		/// <summary>
		/// Not stored; it lives only on this object and is false on rows loaded from the database.
		/// </summary>
		[Ignore()]
		public bool IsNew { get; set; }
								
		[PrimaryKey()]
		public Guid Id { get; set; }
										
		public Guid AccountId { get; set; }
										
		public Guid? UserId { get; set; }

		public Guid? ContactId { get; set; }
										
		public Guid? IxdetecId { get; set; }

        /// <summary>
        /// Maximum length of 0 is given here; the column type this produces depends on SQLite-net's
        /// mapping.
        /// </summary>
        [MaxLength(0)]
		public string ResourceKey { get; set; }
										
        [MaxLength(0)]
		public string ResourceParameters { get; set; }
										
		public int Type { get; set; }
										
		public DateTime Created { get; set; }
										
		public DateTime Modified { get; set; }

		public bool IsActive { get; set; }
				
	    #endregion
		#region CRUDF Instance Methods

		/// <summary>
		/// Inserts once, then updates; calling Save on a record from the constructor rather than
		/// New updates a row that may not exist.
		/// </summary>
		public void Save()
		{
		    if (IsNew)
		    {
			    ActivityDatabase.GetConnection().Insert(this);
                // Cleared only after Insert returns, so a failed insert leaves the record marked
                // new and a later Save inserts again.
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

		/// <summary>
		/// Returns the pending task; awaiting it is what surfaces a failed write.
		/// </summary>
		public Task Save(CancellationToken cancellationToken = default(CancellationToken)) 
		{
			if (IsNew)
			{
				Task result = ActivityDatabase.GetConnection(cancellationToken).InsertAsync(this);
                // IsNew is cleared only once the insert succeeds; if the insert fails, a later Save
                // tries the insert again.
                return result.ContinueWith(t => { if (t.Status == TaskStatus.RanToCompletion) IsNew = false; return t; }, TaskScheduler.Default).Unwrap();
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
		#region Custom Methods
		
		/// <summary>
        /// Return a list of DbActivities by AccountId and IsActive
        /// </summary>
		public static List<DbActivity> ListByAccountIdAndIsActive(Guid accountId, bool isActive) 
		{ 
		    return ActivityDatabase.GetConnection().Query<DbActivity>("select * from \"DbActivity\" where (\"AccountId\" = ? And \"IsActive\" = ?)", accountId, isActive);
        }

        public static List<DbActivity> ListByAccountIdAndIsActiveWithRetry(Guid accountId, bool isActive) 
		{ 
		    return ActivityDatabase.GetConnection().QueryWithRetry<DbActivity>("select * from \"DbActivity\" where (\"AccountId\" = ? And \"IsActive\" = ?)", accountId, isActive);
        }

		public static Task<List<DbActivity>> ListByAccountIdAndIsActiveAsync(Guid accountId, bool isActive, CancellationToken cancellationToken = default(CancellationToken)) 
		{
		    return ActivityDatabase.GetConnection(cancellationToken).QueryAsync<DbActivity>("select * from \"DbActivity\" where (\"AccountId\" = ? And \"IsActive\" = ?)", accountId, isActive);
        }
		/// <summary>
        /// Return a DbActivity by Id and AccountId
        /// </summary>
		public static DbActivity DetailByIdAndAccountId(Guid id, Guid accountId) 
		{ 
		    // SingleOrDefault gives null when nothing matches and throws if more than one row
		    // matches.
		    return ActivityDatabase.GetConnection().Query<DbActivity>("select * from \"DbActivity\" where (\"Id\" = ? And \"AccountId\" = ?)", id, accountId).SingleOrDefault();
        }

        public static DbActivity DetailByIdAndAccountIdWithRetry(Guid id, Guid accountId) 
		{ 
		    return ActivityDatabase.GetConnection().QueryWithRetry<DbActivity>("select * from \"DbActivity\" where (\"Id\" = ? And \"AccountId\" = ?)", id, accountId).SingleOrDefault();
        }

		public static Task<DbActivity> DetailByIdAndAccountIdAsync(Guid id, Guid accountId, CancellationToken cancellationToken = default(CancellationToken)) 
		{
		    // Unlike the sync variants this uses GetAsync with a predicate, which fails instead of
		    // returning null when no row matches.
		    return ActivityDatabase.GetConnection(cancellationToken).GetAsync<DbActivity>(e => e.Id == id && e.AccountId == accountId);
        }
        #endregion // Custom Methods

		#region IEquatable<DbActivity> Members

		/// <summary>
		/// Compares only Id, so two copies of one record with different field values count as
		/// equal; other must not be null.
		/// </summary>
		public bool Equals(DbActivity other)
		{
			return this.Id == other.Id;
		}

		#endregion // IEquatable<DbActivity> Members

		#region Entity Defaults

		protected void ProcessEntityDefaults()
		{
		}

		#endregion // Entity Defaults
	}
}
