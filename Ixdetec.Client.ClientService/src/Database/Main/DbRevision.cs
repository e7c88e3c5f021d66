/*
 * Maps a SQLite table of rows identified by a Guid, each with a UserId, a string Key and a long
 * Value, and wraps sqlite-net calls to read and write them. Static helpers without a connection
 * take MainDatabase.GetConnection() and forward to overloads that accept a connection; instance
 * Save picks insert or update from the unmapped IsNew flag. On top of the usual accessors, the
 * class lists rows by UserId and fetches one row by UserId and Key. New gives a record with a
 * fresh Guid that Save will insert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SQLite;

using TelraTec.Client;

namespace Ixdetec.Client.ClientService.Database.Main
{
    /// <summary>
    /// Each entity carries its own Guid key, so unlike auto-increment rows the Id is known before
    /// the row is written.
    /// </summary>
    public class DbRevision
    {
        public DbRevision ()
        {
        }

        public static DbRevision New()
        {
            var record =  new DbRevision();

            // The primary key is not AutoIncrement, so it has to be set here; a record made with
            // the bare constructor keeps Guid.Empty until a caller assigns one.
            record.Id = Guid.NewGuid();
            
            record.ProcessEntityDefaults();

            // Set after the defaults hook, so Save inserts the record the first time.
            record.IsNew = true;

            return record;
        }

        #region Static SQLite accessors

        /// <summary>
        /// Overloads without a connection fetch MainDatabase.GetConnection() on each call and
        /// forward; the WithRetry pair forwards to the connection's method of the same name.
        /// </summary>
        public static void Delete(DbRevision entity)
        {
            Delete(MainDatabase.GetConnection(), entity);
        }

        public static void DeleteWithRetry(DbRevision entity)
        {
            DeleteWithRetry(MainDatabase.GetConnection(), entity);
        }

        public static void Delete(SQLiteConnection connection, DbRevision entity)
        {
            connection.Delete(entity);
        }

        public static void DeleteWithRetry(SQLiteConnection connection, DbRevision entity)
        {
            connection.DeleteWithRetry(entity);
        }

        public static void Insert(DbRevision entity)
        {
            Insert(MainDatabase.GetConnection(), entity);
        }

        public static void InsertWithRetry(DbRevision entity)
        {
            InsertWithRetry(MainDatabase.GetConnection(), entity);
        }

        public static void Insert(SQLiteConnection connection, DbRevision entity)
        {
            connection.Insert(entity);
        }

        public static void InsertWithRetry(SQLiteConnection connection, DbRevision entity)
        {
            connection.InsertWithRetry(entity);
        }

        public static void Update(DbRevision entity)
        {
            Update(MainDatabase.GetConnection(), entity);
        }

        public static void UpdateWithRetry(DbRevision entity)
        {
            UpdateWithRetry(MainDatabase.GetConnection(), entity);
        }

        public static void Update(SQLiteConnection connection, DbRevision entity)
        {
            connection.Update(entity);
        }

        public static void UpdateWithRetry(SQLiteConnection connection, DbRevision entity)
        {
            connection.UpdateWithRetry(entity);
        }

        /// <summary>
        /// Get throws when no row has the Guid; Find below returns null instead.
        /// </summary>
        public static DbRevision Get(System.Guid key)
        {
            return Get(MainDatabase.GetConnection(), key);
        }

        public static DbRevision GetWithRetry(System.Guid key)
        {
            return GetWithRetry(MainDatabase.GetConnection(), key);
        }

        public static DbRevision Get(SQLiteConnection connection, System.Guid key)
        {
            return connection.Get<DbRevision>(key);
        }

        public static DbRevision GetWithRetry(SQLiteConnection connection, System.Guid key)
        {
            return connection.GetWithRetry<DbRevision>(key);
        }

        /// <summary>
        /// The token only reaches MainDatabase.GetConnection, not the GetAsync call itself.
        /// </summary>
        public static System.Threading.Tasks.Task<DbRevision> GetAsync(System.Guid key, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            return GetAsync(MainDatabase.GetConnection(cancellationToken), key);
        }

        public static System.Threading.Tasks.Task<DbRevision> GetAsync(SQLiteAsyncConnection connection, System.Guid key)
        {
            return connection.GetAsync<DbRevision>(key);
        }

        public static DbRevision Find(System.Guid key)
        {
            return Find(MainDatabase.GetConnection(), key);
        }

        public static DbRevision FindWithRetry(System.Guid key)
        {
            return FindWithRetry(MainDatabase.GetConnection(), key);
        }

        public static DbRevision Find(SQLiteConnection connection, System.Guid key)
        {
            return connection.Find<DbRevision>(key);
        }

        public static DbRevision FindWithRetry(SQLiteConnection connection, System.Guid key)
        {
            return connection.FindWithRetry<DbRevision>(key);
        }

        public static System.Threading.Tasks.Task<DbRevision> FindAsync(System.Guid key, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            return FindAsync(MainDatabase.GetConnection(cancellationToken), key);
        }

        public static System.Threading.Tasks.Task<DbRevision> FindAsync(SQLiteAsyncConnection connection, System.Guid key)
        {
            return connection.FindAsync<DbRevision>(key);
        }

        public static List<DbRevision> All()
        {
            return All(MainDatabase.GetConnection());
        }

        public static List<DbRevision> All(SQLiteConnection connection)
        {
            // The table name is the class name because no table attribute is given, and the query
            // text matches it.
            return Query(connection, @"select * from ""DbRevision""");
        }

        public static List<DbRevision> AllWithRetry()
        {
            return AllWithRetry(MainDatabase.GetConnection());
        }

        public static List<DbRevision> AllWithRetry(SQLiteConnection connection)
        {
            return QueryWithRetry(connection, @"select * from ""DbRevision""");
        }

        public static System.Threading.Tasks.Task<List<DbRevision>> AllAsync(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            return AllAsync(MainDatabase.GetConnection(cancellationToken));
        }

        public static System.Threading.Tasks.Task<List<DbRevision>> AllAsync(SQLiteAsyncConnection connection)
        {
            return QueryAsync(connection, @"select * from ""DbRevision""");
        }

        public static List<DbRevision> Query(string query, params object[] args)
        {
            return Query(MainDatabase.GetConnection(), query, args);
        }

        public static List<DbRevision> Query(SQLiteConnection connection, string query, params object[] args)
        {
            return connection.Query<DbRevision>(query, args);
        }

        public static List<DbRevision> QueryWithRetry(string query, params object[] args)
        {
            return QueryWithRetry(MainDatabase.GetConnection(), query, args);
        }

        public static List<DbRevision> QueryWithRetry(SQLiteConnection connection, string query, params object[] args)
        {
            return connection.QueryWithRetry<DbRevision>(query, args);
        }

        /// <summary>
        /// Uses a new default token, so this call is never cancelled through the token.
        /// </summary>
        public static System.Threading.Tasks.Task<List<DbRevision>> QueryAsync(string query, params object[] args)
        {
            return QueryAsync(MainDatabase.GetConnection(new System.Threading.CancellationToken()), query, args);
        }

        public static System.Threading.Tasks.Task<List<DbRevision>> QueryAsync(System.Threading.CancellationToken cancellationToken, string query, params object[] args)
        {
            return QueryAsync(MainDatabase.GetConnection(cancellationToken), query, args);
        }

        public static System.Threading.Tasks.Task<List<DbRevision>> QueryAsync(SQLiteAsyncConnection connection, string query, params object[] args)
        {
            return connection.QueryAsync<DbRevision>(query, args);
        }

        #endregion

        /// <summary>
        /// Not stored, so rows read back have IsNew false and Save on them updates.
        /// </summary>
        [Ignore]
        public bool IsNew { get;set; }

        /// <summary>
        /// Insert and Update locate the row by this Guid; Update on a Guid that has no row changes
        /// nothing.
        /// </summary>
        [PrimaryKey]
        public System.Guid Id { get;set; }

        public System.Guid UserId { get;set; }

        [MaxLength(0)]
        public string Key { get;set; }

        public long Value { get;set; }


        /// <summary>
        /// When Insert throws, IsNew stays true and the next Save inserts again. Example: New(),
        /// Save(), then change Value and Save() again gives one INSERT and then one UPDATE.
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
        /// Same insert-or-update choice as Save, through the connection's WithRetry methods.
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

        public System.Threading.Tasks.Task Save(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            if (IsNew)
            {
                // IsNew is cleared only once the insert has completed; if that task fails or is
                // cancelled, a later Save tries the insert again.
                var task = MainDatabase.GetConnection(cancellationToken).InsertAsync(this);

                // No scheduler is given, so the continuation runs on TaskScheduler.Current as it
                // is when Save is called; returning t and unwrapping keeps the insert's own
                // result, fault or cancellation for the caller.
                return System.Threading.Tasks.TaskExtensions.Unwrap(task.ContinueWith(t =>
                {
                    if (t.Status == System.Threading.Tasks.TaskStatus.RanToCompletion)
                    {
                        IsNew = false;
                    }

                    return t;
                }));
            }

            // Updates by Id and leaves IsNew unchanged.
            return MainDatabase.GetConnection(cancellationToken).UpdateAsync(this);
        }

        public void Delete()
        {
            MainDatabase.GetConnection().Delete(this);
        }

        public void DeleteWithRetry()
        {
            MainDatabase.GetConnection().DeleteWithRetry(this);
        }

        public System.Threading.Tasks.Task Delete(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Deletes the row with this Id; the record itself is not changed.
            return MainDatabase.GetConnection(cancellationToken).DeleteAsync(this);
        }

        /// <summary>
        /// userId is bound to the ? placeholder, not spliced into the text; an unknown user gives
        /// an empty list.
        /// </summary>
        public static List<DbRevision> ListByUserId(System.Guid userId)
        {
            return MainDatabase.GetConnection().Query<DbRevision>(@"select * from ""DbRevision"" where (""UserId"" = ?)", userId);
        }

        public static List<DbRevision> ListByUserIdWithRetry(System.Guid userId)
        {
            return MainDatabase.GetConnection().QueryWithRetry<DbRevision>(@"select * from ""DbRevision"" where (""UserId"" = ?)", userId);
        }

        public static System.Threading.Tasks.Task<List<DbRevision>> ListByUserIdAsync(System.Guid userId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            return MainDatabase.GetConnection(cancellationToken).QueryAsync<DbRevision>(@"select * from ""DbRevision"" where (""UserId"" = ?)", userId);
        }

        /// <summary>
        /// SingleOrDefault returns null when no row matches and throws InvalidOperationException
        /// when two or more rows share this UserId and Key. A null key matches nothing, because in
        /// SQL "Key" = NULL is never true.
        /// </summary>
        public static DbRevision DetailByUserIdAndKey(System.Guid userId, string key)
        {
            return  MainDatabase.GetConnection().Query<DbRevision>(@"select * from ""DbRevision"" where (""UserId"" = ? And ""Key"" = ?)", userId, key).SingleOrDefault();
        }

        /// <summary>
        /// Same lookup and the same zero-or-one rule as DetailByUserIdAndKey, run through the
        /// connection's QueryWithRetry.
        /// </summary>
        public static DbRevision DetailByUserIdAndKeyWithRetry(System.Guid userId, string key)
        {
            return  MainDatabase.GetConnection().QueryWithRetry<DbRevision>(@"select * from ""DbRevision"" where (""UserId"" = ? And ""Key"" = ?)", userId, key).SingleOrDefault();
        }

        public static System.Threading.Tasks.Task<DbRevision> DetailByUserIdAndKeyAsync(System.Guid userId, string key, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
			// This path differs from the synchronous lookups: sqlite-net's GetAsync with a
			// predicate throws when no row matches, and with several matches it returns the first
			// one instead of throwing.
			return MainDatabase.GetConnection(cancellationToken).GetAsync<DbRevision>(e => (e.UserId == userId) && (e.Key == key));
        }

#region Equality members
        /// <summary>
        /// Compares Id only; other must not be null. Two records built with the constructor and
        /// never given an Id both hold Guid.Empty and compare equal.
        /// </summary>
        public bool Equals(DbRevision other)
        {
            return this.Id == other.Id;
        }
#endregion

#region Partial support
        /// <summary>
        /// Empty, so after New only Id and IsNew differ from the defaults.
        /// </summary>
        protected void ProcessEntityDefaults()
        {
        }
#endregion
    }
}
