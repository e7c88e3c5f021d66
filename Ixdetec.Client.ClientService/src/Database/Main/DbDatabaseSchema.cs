/*
 * Maps one SQLite table whose rows each hold a schema version number, and gives static and
 * instance helpers to read and write those rows. The static helpers come in pairs: an overload
 * without a connection fetches MainDatabase.GetConnection() and forwards to the overload that
 * takes a connection, which makes the sqlite-net call. Instance Save uses the unmapped IsNew flag
 * to choose insert or update. New is the way to get a record that Save will insert; rows read back
 * from the database come with IsNew false and are updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SQLite;

using TelraTec.Client;

namespace Ixdetec.Client.ClientService.Database.Main
{
    /// <summary>
    /// Row holding the schema version of the database file; IxdetecDatabase.Init reads the first
    /// row to decide whether to upgrade.
    /// </summary>
    public class DbDatabaseSchema
    {
        /// <summary>
        /// sqlite-net builds each row it reads through this public parameterless constructor, so
        /// Query and Get need it to stay.
        /// </summary>
        public DbDatabaseSchema ()
        {
        }

        /// <summary>
        /// Id is left at 0 here; because it is an AutoIncrement primary key, sqlite-net writes the
        /// assigned value back into Id when the record is inserted.
        /// </summary>
        public static DbDatabaseSchema New()
        {
            var record =  new DbDatabaseSchema();

            
            
            record.ProcessEntityDefaults();

            // Set last so Save inserts this record instead of updating a row with Id 0.
            record.IsNew = true;

            return record;
        }

        #region Static SQLite accessors

        /// <summary>
        /// Each overload without a connection asks MainDatabase for its connection on every call
        /// and passes it on; the WithRetry variants forward in the same way to the connection's
        /// method of the same name.
        /// </summary>
        public static void Delete(DbDatabaseSchema entity)
        {
            Delete(MainDatabase.GetConnection(), entity);
        }

        public static void DeleteWithRetry(DbDatabaseSchema entity)
        {
            DeleteWithRetry(MainDatabase.GetConnection(), entity);
        }

        public static void Delete(SQLiteConnection connection, DbDatabaseSchema entity)
        {
            connection.Delete(entity);
        }

        public static void DeleteWithRetry(SQLiteConnection connection, DbDatabaseSchema entity)
        {
            connection.DeleteWithRetry(entity);
        }

        public static void Insert(DbDatabaseSchema entity)
        {
            Insert(MainDatabase.GetConnection(), entity);
        }

        public static void InsertWithRetry(DbDatabaseSchema entity)
        {
            InsertWithRetry(MainDatabase.GetConnection(), entity);
        }

        public static void Insert(SQLiteConnection connection, DbDatabaseSchema entity)
        {
            connection.Insert(entity);
        }

        public static void InsertWithRetry(SQLiteConnection connection, DbDatabaseSchema entity)
        {
            connection.InsertWithRetry(entity);
        }

        public static void Update(DbDatabaseSchema entity)
        {
            Update(MainDatabase.GetConnection(), entity);
        }

        public static void UpdateWithRetry(DbDatabaseSchema entity)
        {
            UpdateWithRetry(MainDatabase.GetConnection(), entity);
        }

        public static void Update(SQLiteConnection connection, DbDatabaseSchema entity)
        {
            connection.Update(entity);
        }

        public static void UpdateWithRetry(SQLiteConnection connection, DbDatabaseSchema entity)
        {
            connection.UpdateWithRetry(entity);
        }

        /// <summary>
        /// Get throws when no row has this key, while Find below returns null, so callers that may
        /// miss should use Find.
        /// </summary>
        public static DbDatabaseSchema Get(int key)
        {
            return Get(MainDatabase.GetConnection(), key);
        }

        public static DbDatabaseSchema GetWithRetry(int key)
        {
            return GetWithRetry(MainDatabase.GetConnection(), key);
        }

        public static DbDatabaseSchema Get(SQLiteConnection connection, int key)
        {
            return connection.Get<DbDatabaseSchema>(key);
        }

        public static DbDatabaseSchema GetWithRetry(SQLiteConnection connection, int key)
        {
            return connection.GetWithRetry<DbDatabaseSchema>(key);
        }

        /// <summary>
        /// The token is handed only to MainDatabase.GetConnection; GetAsync on the connection does
        /// not receive it.
        /// </summary>
        public static System.Threading.Tasks.Task<DbDatabaseSchema> GetAsync(int key, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            return GetAsync(MainDatabase.GetConnection(cancellationToken), key);
        }

        public static System.Threading.Tasks.Task<DbDatabaseSchema> GetAsync(SQLiteAsyncConnection connection, int key)
        {
            return connection.GetAsync<DbDatabaseSchema>(key);
        }

        public static DbDatabaseSchema Find(int key)
        {
            return Find(MainDatabase.GetConnection(), key);
        }

        public static DbDatabaseSchema FindWithRetry(int key)
        {
            return FindWithRetry(MainDatabase.GetConnection(), key);
        }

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
            return FindAsync(MainDatabase.GetConnection(cancellationToken), key);
        }

        public static System.Threading.Tasks.Task<DbDatabaseSchema> FindAsync(SQLiteAsyncConnection connection, int key)
        {
            return connection.FindAsync<DbDatabaseSchema>(key);
        }

        public static List<DbDatabaseSchema> All()
        {
            return All(MainDatabase.GetConnection());
        }

        /// <summary>
        /// With no table attribute, sqlite-net names the table after the class, which is why the
        /// query text uses "DbDatabaseSchema".
        /// </summary>
        public static List<DbDatabaseSchema> All(SQLiteConnection connection)
        {
            return Query(connection, @"select * from ""DbDatabaseSchema""");
        }

        public static List<DbDatabaseSchema> AllWithRetry()
        {
            return AllWithRetry(MainDatabase.GetConnection());
        }

        public static List<DbDatabaseSchema> AllWithRetry(SQLiteConnection connection)
        {
            return QueryWithRetry(connection, @"select * from ""DbDatabaseSchema""");
        }

        public static System.Threading.Tasks.Task<List<DbDatabaseSchema>> AllAsync(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            return AllAsync(MainDatabase.GetConnection(cancellationToken));
        }

        public static System.Threading.Tasks.Task<List<DbDatabaseSchema>> AllAsync(SQLiteAsyncConnection connection)
        {
            return QueryAsync(connection, @"select * from ""DbDatabaseSchema""");
        }

        public static List<DbDatabaseSchema> Query(string query, params object[] args)
        {
            return Query(MainDatabase.GetConnection(), query, args);
        }

        public static List<DbDatabaseSchema> Query(SQLiteConnection connection, string query, params object[] args)
        {
            return connection.Query<DbDatabaseSchema>(query, args);
        }

        public static List<DbDatabaseSchema> QueryWithRetry(string query, params object[] args)
        {
            return QueryWithRetry(MainDatabase.GetConnection(), query, args);
        }

        public static List<DbDatabaseSchema> QueryWithRetry(SQLiteConnection connection, string query, params object[] args)
        {
            return connection.QueryWithRetry<DbDatabaseSchema>(query, args);
        }

        /// <summary>
        /// Passes a new default token, so it behaves the same as calling the token overload with no
        /// cancellation.
        /// </summary>
        public static System.Threading.Tasks.Task<List<DbDatabaseSchema>> QueryAsync(string query, params object[] args)
        {
            return QueryAsync(MainDatabase.GetConnection(new System.Threading.CancellationToken()), query, args);
        }

        public static System.Threading.Tasks.Task<List<DbDatabaseSchema>> QueryAsync(System.Threading.CancellationToken cancellationToken, string query, params object[] args)
        {
            return QueryAsync(MainDatabase.GetConnection(cancellationToken), query, args);
        }

        public static System.Threading.Tasks.Task<List<DbDatabaseSchema>> QueryAsync(SQLiteAsyncConnection connection, string query, params object[] args)
        {
            return connection.QueryAsync<DbDatabaseSchema>(query, args);
        }

        #endregion

        /// <summary>
        /// Not a column, so any record loaded by Query, Get or Find has IsNew false and Save on it
        /// issues an update.
        /// </summary>
        [Ignore]
        public bool IsNew { get;set; }

        /// <summary>
        /// Stays 0 until an insert; two records that have never been inserted therefore share Id 0.
        /// </summary>
        [AutoIncrement, PrimaryKey]
        public int Id { get;set; }

        /// <summary>
        /// Compared with the expected version in IxdetecDatabase.Init; the rows are never read in
        /// any other way there.
        /// </summary>
        public int Version { get;set; }


        /// <summary>
        /// If Insert throws, IsNew stays true and the next Save tries the insert again; after a
        /// successful insert every later Save is an update. Example: New(), Save(), Save() gives
        /// one INSERT and then one UPDATE of the same Id.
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
        /// Same choice between insert and update as Save, made through the WithRetry methods of the
        /// connection.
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
                // IsNew is cleared only once the insert has completed; if it fails, a later Save
                // inserts again.
                var task = MainDatabase.GetConnection(cancellationToken).InsertAsync(this);

                // The continuation returns the finished insert task itself and Unwrap flattens it,
                // so the caller's task faults or cancels exactly as the insert did.
                // TaskScheduler.Default makes the continuation run on the thread pool, not on
                // whatever scheduler is current for the caller.
                return System.Threading.Tasks.TaskExtensions.Unwrap(task.ContinueWith(t => { if (t.Status == System.Threading.Tasks.TaskStatus.RanToCompletion) IsNew = false; return t; }, System.Threading.Tasks.TaskScheduler.Default));
            }

            // Records not flagged as new are always updated by primary key; this update path does
            // not change IsNew.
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

        /// <summary>
        /// Removes the row matching this record's Id; the record keeps its values and its IsNew
        /// flag afterwards.
        /// </summary>
        public System.Threading.Tasks.Task Delete(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            return MainDatabase.GetConnection(cancellationToken).DeleteAsync(this);
        }


#region Equality members
        /// <summary>
        /// Equality rests on Id alone, so two records that were never inserted (both Id 0) compare
        /// equal; other must be non-null because its Id is read directly.
        /// </summary>
        public bool Equals(DbDatabaseSchema other)
        {
            return this.Id == other.Id;
        }
#endregion

#region Partial support
        /// <summary>
        /// Empty, so New leaves every property at its default except IsNew.
        /// </summary>
        protected void ProcessEntityDefaults()
        {
        }
#endregion
    }
}
