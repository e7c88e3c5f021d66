/*
 * Maps rows of the DbDatabaseSchema table to objects through sqlite-net and wraps each basic
 * operation in static and instance helpers. Each static operation comes in pairs: one overload
 * gets a connection from IxdetecDatabase.GetConnection and forwards to an overload that takes an
 * explicit connection and makes the single sqlite-net call. Async variants take a cancellation
 * token only to obtain an async connection. Instance Save picks insert or update from the IsNew
 * flag, so entities meant for insertion should come from New rather than the bare constructor.
 */
using TelraTec.Client.DI;
using SQLite;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Ixdetec.Client.ClientService.Database.MainIxdetec
{
    public class DbDatabaseSchema
    {
        #region Constructors

        /// <summary>
        /// sqlite-net needs a parameterless constructor to build each row it reads; objects made
        /// this way have IsNew false, so Save on them updates.
        /// </summary>
        public DbDatabaseSchema() { }

        public static DbDatabaseSchema New()
        {
            var entity = new DbDatabaseSchema();
            // ProcessEntityDefaults has an empty body, so the result differs from the constructor
            // only in IsNew being true, which makes the first Save insert.
            entity.ProcessEntityDefaults();
            entity.IsNew = true;
            return entity;
        }

        #endregion

        #region CRUD - Static

        // Delete
        public static void Delete(DbDatabaseSchema entity)
        {
            // Each overload without a connection forwards to the matching connection overload
            // below, so the work for an operation happens in one place.
            Delete(IxdetecDatabase.GetConnection(), entity);
        }

        public static void DeleteWithRetry(DbDatabaseSchema entity)
        {
            DeleteWithRetry(IxdetecDatabase.GetConnection(), entity);
        }

        public static void Delete(SQLiteConnection connection, DbDatabaseSchema entity)
        {
            connection.Delete(entity);
        }

        public static void DeleteWithRetry(SQLiteConnection connection, DbDatabaseSchema entity)
        {
            connection.DeleteWithRetry(entity);
        }


        // Insert
        public static void Insert(DbDatabaseSchema entity)
        {
            Insert(IxdetecDatabase.GetConnection(), entity);
        }

        public static void InsertWithRetry(DbDatabaseSchema entity)
        {
            InsertWithRetry(IxdetecDatabase.GetConnection(), entity);
        }

        public static void Insert(SQLiteConnection connection, DbDatabaseSchema entity)
        {
            // Because Id is marked AutoIncrement, sqlite-net writes the new row's key back into
            // entity.Id once the insert completes.
            connection.Insert(entity);
        }

        public static void InsertWithRetry(SQLiteConnection connection, DbDatabaseSchema entity)
        {
            connection.InsertWithRetry(entity);
        }

        // Update
        public static void Update(DbDatabaseSchema entity)
        {
            Update(IxdetecDatabase.GetConnection(), entity);
        }

        public static void UpdateWithRetry(DbDatabaseSchema entity)
        {
            UpdateWithRetry(IxdetecDatabase.GetConnection(), entity);
        }

        public static void Update(SQLiteConnection connection, DbDatabaseSchema entity)
        {
            // Update matches the row by primary key, so an entity that was never inserted, with Id
            // 0, changes no row.
            connection.Update(entity);
        }

        public static void UpdateWithRetry(SQLiteConnection connection, DbDatabaseSchema entity)
        {
            connection.UpdateWithRetry(entity);
        }


        // Get
        public static DbDatabaseSchema Get(int key)
        {
            return Get(IxdetecDatabase.GetConnection(), key);
        }

        public static DbDatabaseSchema GetWithRetry(int key)
        {
            return GetWithRetry(IxdetecDatabase.GetConnection(), key);
        }

        public static DbDatabaseSchema Get(SQLiteConnection connection, int key)
        {
            // In sqlite-net, Get throws when no row has this key, while Find below returns null;
            // use Get when a missing row is an error.
            return connection.Get<DbDatabaseSchema>(key);
        }

        public static DbDatabaseSchema GetWithRetry(SQLiteConnection connection, int key)
        {
            return connection.GetWithRetry<DbDatabaseSchema>(key);
        }

        public static Task<DbDatabaseSchema> GetAsync(int key, CancellationToken cancellationToken = new CancellationToken())
        {
            return GetAsync(IxdetecDatabase.GetConnection(cancellationToken), key);
        }

        public static Task<DbDatabaseSchema> GetAsync(SQLiteAsyncConnection connection, int key)
        {
            return connection.GetAsync<DbDatabaseSchema>(key);
        }


        // Find
        public static DbDatabaseSchema Find(int key)
        {
            return Find(IxdetecDatabase.GetConnection(), key);
        }

        public static DbDatabaseSchema FindWithRetry(int key)
        {
            return FindWithRetry(IxdetecDatabase.GetConnection(), key);
        }

        public static DbDatabaseSchema Find(SQLiteConnection connection, int key)
        {
            // Returns null rather than throwing when the key is missing, so callers must check the
            // result.
            return connection.Find<DbDatabaseSchema>(key);
        }

        public static DbDatabaseSchema FindWithRetry(SQLiteConnection connection, int key)
        {
            return connection.FindWithRetry<DbDatabaseSchema>(key);
        }

        public static Task<DbDatabaseSchema> FindAsync(int key, CancellationToken cancellationToken = new CancellationToken())
        {
            return FindAsync(IxdetecDatabase.GetConnection(cancellationToken), key);
        }

        public static Task<DbDatabaseSchema> FindAsync(SQLiteAsyncConnection connection, int key)
        {
            return connection.FindAsync<DbDatabaseSchema>(key);
        }


        // All
        public static List<DbDatabaseSchema> All()
        {
            return All(IxdetecDatabase.GetConnection());
        }

        public static List<DbDatabaseSchema> All(SQLiteConnection connection)
        {
            // The quoted table name matches the class name, which is the table name sqlite-net
            // uses for a class with no Table attribute.
            return Query(connection, "select * from \"DbDatabaseSchema\"");
        }

        public static List<DbDatabaseSchema> AllWithRetry()
        {
            return AllWithRetry(IxdetecDatabase.GetConnection());
        }

        public static List<DbDatabaseSchema> AllWithRetry(SQLiteConnection connection)
        {
            return QueryWithRetry(connection, "select * from \"DbDatabaseSchema\"");
        }

        public static Task<List<DbDatabaseSchema>> AllAsync(CancellationToken cancellationToken = new CancellationToken())
        {
            return AllAsync(IxdetecDatabase.GetConnection(cancellationToken));
        }

        public static Task<List<DbDatabaseSchema>> AllAsync(SQLiteAsyncConnection connection)
        {
            return QueryAsync(connection, "select * from \"DbDatabaseSchema\"");
        }


        // Query
        public static List<DbDatabaseSchema> Query(string query, params object[] args)
        {
            return Query(IxdetecDatabase.GetConnection(), query, args);
        }

        public static List<DbDatabaseSchema> Query(SQLiteConnection connection, string query, params object[] args)
        {
            return connection.Query<DbDatabaseSchema>(query, args);
        }

        public static List<DbDatabaseSchema> QueryWithRetry(string query, params object[] args)
        {
            return QueryWithRetry(IxdetecDatabase.GetConnection(), query, args);
        }

        public static List<DbDatabaseSchema> QueryWithRetry(SQLiteConnection connection, string query, params object[] args)
        {
            return connection.QueryWithRetry<DbDatabaseSchema>(query, args);
        }

        public static Task<List<DbDatabaseSchema>> QueryAsync(string query, params object[] args)
        {
            // The new CancellationToken is never cancelled, so a connection obtained here cannot
            // be cancelled.
            return QueryAsync(IxdetecDatabase.GetConnection(new CancellationToken()), query, args);
        }

        /// <summary>
        /// The token comes first because a params array must be the last parameter;
        /// QueryAsync(token, sql) and QueryAsync(sql) resolve to different overloads by the first
        /// argument's type.
        /// </summary>
        public static Task<List<DbDatabaseSchema>> QueryAsync(CancellationToken cancellationToken, string query, params object[] args)
        {
            return QueryAsync(IxdetecDatabase.GetConnection(cancellationToken), query, args);
        }

        public static Task<List<DbDatabaseSchema>> QueryAsync(SQLiteAsyncConnection connection, string query, params object[] args)
        {
            return connection.QueryAsync<DbDatabaseSchema>(query, args);
        }
        #endregion

        #region CRUD - Instance

        // Returns true if the record is a new insert
        [Ignore]
        public bool IsNew { get; set; }

        // Increment on insert
        [AutoIncrement, PrimaryKey]
        public int Id { get; set; }

        /// <summary>
        /// Stored as an ordinary integer column; nothing in this class sets it, so it stays 0
        /// unless a caller assigns it.
        /// </summary>
        public int Version { get; set; }

        // Save
        public void Save()
        {
            // Example: New() gives IsNew true, so the first Save inserts, sqlite-net fills in Id,
            // and IsNew becomes false; a second Save then updates the row with that Id. If Insert
            // throws, IsNew stays true and the next Save inserts again.
            if (IsNew)
            {
                IxdetecDatabase.GetConnection().Insert(this);
                IsNew = false;
            }
            else
                IxdetecDatabase.GetConnection().Update(this);
        }

        /// <summary>
        /// Makes the same choice as Save, using the retry variants; IsNew is cleared only after
        /// InsertWithRetry returns.
        /// </summary>
        public void SaveWithRetry()
        {
            if (IsNew)
            {
                IxdetecDatabase.GetConnection().InsertWithRetry(this);
                IsNew = false;
            }
            else
                IxdetecDatabase.GetConnection().UpdateWithRetry(this);
        }

        /// <summary>
        /// IsNew is cleared only when the insert completes. If the insert fails, it stays true and
        /// a later Save inserts again.
        /// </summary>
        public async Task Save(CancellationToken cancellationToken = new CancellationToken())
        {
            if (IsNew)
            {
                await IxdetecDatabase.GetConnection(cancellationToken).InsertAsync(this);
                IsNew = false;
                return;
            }
            // The early return in the insert branch keeps one call from both inserting and
            // updating.
            await IxdetecDatabase.GetConnection(cancellationToken).UpdateAsync(this);
        }

        // Delete
        public void Delete()
        {
            IxdetecDatabase.GetConnection().Delete(this);
        }

        public void DeleteWithRetry()
        {
            IxdetecDatabase.GetConnection().DeleteWithRetry(this);
        }

        /// <summary>
        /// The task is returned without being awaited, so exceptions appear only when the caller
        /// awaits it.
        /// </summary>
        public Task Delete(CancellationToken cancellationToken = new CancellationToken())
        {
            return IxdetecDatabase.GetConnection(cancellationToken).DeleteAsync(this);
        }
        #endregion

        #region Equals

        /// <summary>
        /// Compares only Id, so two entities not yet inserted (both Id 0) count as equal; other
        /// must be non-null.
        /// </summary>
        public bool Equals(DbDatabaseSchema other)
        {
            // Returns true if the primary key values are the same for both entities
            return Id == other.Id;
        }

        #endregion

        #region Helpers

        protected void ProcessEntityDefaults()
        {
        }
        #endregion
    }
}
