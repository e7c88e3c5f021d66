/*
 * Maps text resource rows to an SQLite table through sqlite-net attributes, and wraps that
 * library's insert, update, delete and lookup calls as static and instance helpers. Most static
 * helpers come in pairs: one fetches a connection from ActivityDatabase and passes it to an
 * overload that takes an explicit connection. Sync folds a list of model objects into the table,
 * inserting, updating or deleting each one by its Id. The IsNew flag is set by New and cleared
 * after an insert, and it decides whether Save inserts or updates.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using SQLite;
using Ixdetec.Client.ClientService.Model;

namespace Ixdetec.Client.ClientService.Database.Activity
{ 
    public class DbTextResource : TelraTec.ICxTextResource
    {
        /// <summary>
        /// Not stored as a column; only New sets it true, so a row loaded from the database has it
        /// false and its Save takes the update path.
        /// </summary>
        [Ignore]
        public bool IsNew { get; set; }
    
        /// <summary>
        /// The Guid primary key is what Get, Find, Update and Delete match rows by.
        /// </summary>
        [PrimaryKey]
        public System.Guid Id { get; set; }
    
        [MaxLength(0)]
        public string Key { get; set; }
    
        [MaxLength(0)]
        public string Group { get; set; }
    
        [MaxLength(0)]
        public string Text { get; set; }

        static DbTextResource()
        {
        }

        public DbTextResource()
        {
            // empty constructor
        }

        // entity helper constructor
        public static DbTextResource New()
        {
            var e = new DbTextResource();
            // The key is made here rather than by the database, so Id is known before the first
            // Save.
            e.Id = Guid.NewGuid();
            e.ProcessEntityDefaults();
            e.IsNew = true;
            return e;
        }


        // synchronous queries


        public static void Delete(DbTextResource entity)
        {
            // Each parameterless form fetches a connection from ActivityDatabase on every call and
            // hands it to the matching overload; Insert, Update, Get, Find, All and Query follow
            // the same shape.
            Delete(ActivityDatabase.GetConnection(), entity);
        }

        public static void DeleteWithRetry(DbTextResource entity)
        {
            DeleteWithRetry(ActivityDatabase.GetConnection(), entity);
        }

        public static void Delete(SQLiteConnection connection, DbTextResource entity)
        {
            // sqlite-net deletes by primary key, so only entity.Id is used here; an Id with no
            // stored row deletes nothing.
            connection.Delete(entity);
        }

        public static void DeleteWithRetry(SQLiteConnection connection, DbTextResource entity)
        {
            // Forwards to the connection's DeleteWithRetry extension with the same entity; every
            // WithRetry member in this class forwards this way.
            connection.DeleteWithRetry(entity);
        }

        public static void Insert(DbTextResource entity)
        {
            Insert(ActivityDatabase.GetConnection(), entity);
        }

        public static void InsertWithRetry(DbTextResource entity)
        {
            InsertWithRetry(ActivityDatabase.GetConnection(), entity);
        }

        public static void Insert(SQLiteConnection connection, DbTextResource entity)
        {
            // The insert throws on a duplicate primary key, for example when the same entity is
            // inserted twice.
            connection.Insert(entity);
        }

        public static void InsertWithRetry(SQLiteConnection connection, DbTextResource entity)
        {
            connection.InsertWithRetry(entity);
        }

        public static void Update(DbTextResource entity)
        {
            Update(ActivityDatabase.GetConnection(), entity);
        }

        public static void UpdateWithRetry(DbTextResource entity)
        {
            UpdateWithRetry(ActivityDatabase.GetConnection(), entity);
        }

        public static void Update(SQLiteConnection connection, DbTextResource entity)
        {
            // Overwrites every mapped column of the row whose Id matches; if no row has that Id,
            // nothing is written.
            connection.Update(entity);
        }

        public static void UpdateWithRetry(SQLiteConnection connection, DbTextResource entity)
        {
            connection.UpdateWithRetry(entity);
        }

        public static DbTextResource Get(System.Guid key)
        {
            return Get(ActivityDatabase.GetConnection(), key);
        }

        public static DbTextResource GetWithRetry(System.Guid key)
        {
            return GetWithRetry(ActivityDatabase.GetConnection(), key);
        }

        public static DbTextResource Get(SQLiteConnection connection, System.Guid key)
        {
            // Get throws when no row has the key, while Find below returns null, so Find suits
            // lookups where the row may be absent.
            return connection.Get<DbTextResource>(key);
        }

        public static DbTextResource GetWithRetry(SQLiteConnection connection, System.Guid key)
        {
            return connection.GetWithRetry<DbTextResource>(key);
        }

        public static DbTextResource Find(System.Guid key)
        {
            return Find(ActivityDatabase.GetConnection(), key);
        }

        public static DbTextResource FindWithRetry(System.Guid key)
        {
            return FindWithRetry(ActivityDatabase.GetConnection(), key);
        }

        public static DbTextResource Find(SQLiteConnection connection, System.Guid key)
        {
            return connection.Find<DbTextResource>(key);
        }

        public static DbTextResource FindWithRetry(SQLiteConnection connection, System.Guid key)
        {
            return connection.FindWithRetry<DbTextResource>(key);
        }

        public static List<DbTextResource> All()
        {
            return All(ActivityDatabase.GetConnection());
        }

        public static List<DbTextResource> All(SQLiteConnection connection)
        {
            // Reads the whole table into memory; with no order clause, the row order is not fixed.
            return Query(connection, "select * from \"DbTextResource\"");
        }

        public static List<DbTextResource> AllWithRetry()
        {
            return AllWithRetry(ActivityDatabase.GetConnection());
        }

        public static List<DbTextResource> AllWithRetry(SQLiteConnection connection)
        {
            return QueryWithRetry(connection, "select * from \"DbTextResource\"");
        }

        public static List<DbTextResource> Query(String query, params object[] args)
        {
            return Query(ActivityDatabase.GetConnection(), query, args);
        }

        public static List<DbTextResource> Query(SQLiteConnection connection, String query, params object[] args)
        {
            // The query runs as written, with args bound to its ? placeholders in order; result
            // columns fill properties by name.
            return connection.Query<DbTextResource>(query, args);
        }

        public static List<DbTextResource> QueryWithRetry(String query, params object[] args)
        {
            return QueryWithRetry(ActivityDatabase.GetConnection(), query, args);
        }

        public static List<DbTextResource> QueryWithRetry(SQLiteConnection connection, String query, params object[] args)
        {
            return connection.QueryWithRetry<DbTextResource>(query, args);
        }

        // convenience methods for async database operations
        public static Task<DbTextResource> GetAsync(Guid key, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The token is used only to obtain the async connection from ActivityDatabase; the
            // sqlite-net call itself gets no token.
            return GetAsync(ActivityDatabase.GetConnection(cancellationToken), key);
        }

        public static Task<DbTextResource> GetAsync(SQLiteAsyncConnection connection, Guid key)
        {
            return connection.GetAsync<DbTextResource>(key);
        }

        public static Task<DbTextResource> FindAsync(Guid key, CancellationToken cancellationToken = default(CancellationToken))
        {
            return FindAsync(ActivityDatabase.GetConnection(cancellationToken), key);
        }

        public static Task<DbTextResource> FindAsync(SQLiteAsyncConnection connection, Guid key)
        {
            return connection.FindAsync<DbTextResource>(key);
        }

        public static Task<List<DbTextResource>> AllAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            return AllAsync(ActivityDatabase.GetConnection(cancellationToken));
        }

        public static Task<List<DbTextResource>> AllAsync(SQLiteAsyncConnection connection)
        {
            return QueryAsync(connection, "select * from \"DbTextResource\"");
        }

        public static Task<List<DbTextResource>> QueryAsync(string query, params object[] args)
        {
            // default(CancellationToken) is CancellationToken.None, so this is the token overload
            // below with no cancellation.
            return QueryAsync(ActivityDatabase.GetConnection(default(CancellationToken)), query, args);
        }

        public static Task<List<DbTextResource>> QueryAsync(CancellationToken cancellationToken, string query, params object[] args)
        {
            return QueryAsync(ActivityDatabase.GetConnection(cancellationToken), query, args);
        }

        public static Task<List<DbTextResource>> QueryAsync(SQLiteAsyncConnection connection, string query, params object[] args)
        {
            return connection.QueryAsync<DbTextResource>(query, args);
        }
        public static void Sync(List<TextResource> syncEntities)
        {
            // The connection is disposed when the loop ends, also after an exception; no
            // transaction wraps the loop, so entries written before a failure stay written.
            using (var connection = ActivityDatabase.GetConnection())
            {
                // A null list is accepted and writes nothing, and so does an empty one.
                if (syncEntities != null)
                    foreach (var syncEntity in syncEntities)
                    {
                        var mappedEntity = Map(syncEntity);
                        // An inactive entry is deleted by Id whether or not it is stored; an
                        // active entry that Find does not return is inserted, and otherwise its
                        // row is overwritten with the mapped values.
                        if (!syncEntity.IsActive)
                            connection.Delete(mappedEntity);
                        else if (connection.Find<DbTextResource>(syncEntity.Id) == null)
                            connection.Insert(mappedEntity);
                        else
                            connection.Update(mappedEntity);
                    }
            }
        }

        /// <summary>
        /// Copies Id, Key, Group and Text; IsNew stays false, and IsActive is not carried over
        /// because Sync reads it from the source.
        /// </summary>
        public static DbTextResource Map(TextResource source)
        {
            return new DbTextResource
            {
                Id = source.Id,
                Key = source.Key,
                Group = source.Group,
                Text = source.Text,
            };
        }
        public void Save()
        {
            if (IsNew)
	            {
		            // If Insert throws, the next line is skipped and IsNew stays true, so a later
		            // Save tries the insert again.
		            ActivityDatabase.GetConnection().Insert(this);
		            IsNew = false;
	            }
            else
	            {
		            // This branch also runs for an object that was never inserted but has IsNew
		            // false, such as one built by Map; then no row changes.
		            ActivityDatabase.GetConnection().Update(this);
	            }
        }

        public void SaveWithRetry()
        {
            if (IsNew)
	            {
		            // IsNew is cleared only when InsertWithRetry returns without throwing.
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
		            // IsNew is cleared as soon as the insert is started, without waiting for it;
		            // if the insert fails or is cancelled, it is set again so a later Save inserts.
		            var task = ActivityDatabase.GetConnection(cancellationToken).InsertAsync(this);
		            // Because the flag is cleared before the insert finishes, a second Save made
		            // while it is running takes the update path.
		            IsNew = false;
		            // ExecuteSynchronously lets the flag reset run as the insert completes; Unwrap
		            // hands back the insert task itself, so its fault or cancellation reaches the
		            // caller.
		            return task.ContinueWith(t =>
		            {
			            if (t.Status != TaskStatus.RanToCompletion)
				            IsNew = true;
			            return t;
		            }, TaskContinuationOptions.ExecuteSynchronously).Unwrap();
	            }
            else
	            {
		            return ActivityDatabase.GetConnection(cancellationToken).UpdateAsync(this);
	            }
        }

        public void Delete()
        {
            // Deletes by Id; the object keeps its values and its IsNew flag, so a Save afterwards
            // with IsNew false updates a missing row and changes nothing.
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

        public static DbTextResource DetailByGroupAndKey(String group, String key)
        {
            // Group and Key are quoted because GROUP is an SQL keyword; SingleOrDefault returns
            // null when nothing matches and throws when more than one row has the pair.
            return ActivityDatabase.GetConnection().Query<DbTextResource>("select * from \"DbTextResource\" where (\"Group\" = ? And \"Key\" = ?)", 
								group, key).SingleOrDefault();
        }

        public static DbTextResource DetailByGroupAndKeyWithRetry(String group, String key)
        {
            return ActivityDatabase.GetConnection().QueryWithRetry<DbTextResource>("select * from \"DbTextResource\" where (\"Group\" = ? And \"Key\" = ?)", 
								group, key).SingleOrDefault();
        }

        public static Task<DbTextResource> DetailByGroupAndKeyAsync(String group, String key, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Unlike the synchronous forms, GetAsync with a predicate fails the task when no row
            // matches, and returns the first row when several do.
            return ActivityDatabase.GetConnection(cancellationToken).GetAsync<DbTextResource>(e => e.Group == @group && e.Key == @key);
        }
        
        public bool Equals(DbTextResource other)
        {
            // Equality is by Id only, so two instances with different text but the same Id are
            // equal; a null other throws.
            return this.Id == other.Id;
        }

        /// <summary>
        /// Called by New before IsNew is set; the body is empty, so the new entity carries only its
        /// Id and the flag.
        /// </summary>
        protected void ProcessEntityDefaults()
        {
        }
    }
}
