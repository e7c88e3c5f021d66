/*
 * Maps the DbUserKey table of the main SQLite database through sqlite-net attributes and offers
 * row access in plain, WithRetry and async forms. Static members either take a connection or fetch
 * one from MainDatabase.GetConnection; the overload taking a CancellationToken yields the
 * SQLiteAsyncConnection that the async calls need. Instances record whether they are already
 * stored through the unmapped IsNew flag. New() sets it, Save inserts while it is set and clears
 * it only after a successful insert, and later saves update by primary key. Lookups by Id and
 * lists by UserId are hand-written SQL with ? placeholders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using System.Linq.Expressions;
using SQLite;

namespace Ixdetec.Client.ClientService.Database.Main
{
    public class DbUserKey
    {
        public DbUserKey()
        {
        }

        /// <summary>Create a new instance with new GUID</summary>
        public static DbUserKey New()
        {
            // Id is assigned here rather than by the database, so the key is known before insert;
            // a plain constructor instead leaves Id as Guid.Empty and IsNew false.
            DbUserKey entity = new DbUserKey() { Id = Guid.NewGuid() };
            // The hook is empty, so apart from Id every column keeps its CLR default. For example,
            // Created and Modified stay DateTime.MinValue and IsActive stays false, and nothing in
            // this class stamps them later.
            entity.ProcessEntityDefaults();
            // Without this flag Save would issue an UPDATE, which matches no row for a freshly
            // generated Id.
            entity.IsNew = true;
            return entity;
        }

        #region Static CRUD methods
        public static void Delete(DbUserKey entity)
        {
            Delete(MainDatabase.GetConnection(), entity);
        }
        public static void DeleteWithRetry(DbUserKey entity)
        {
            DeleteWithRetry(MainDatabase.GetConnection(), entity);
        }

        /// <summary>
        /// Delete and Update locate the row by the [PrimaryKey] Id, so the entity must carry the
        /// right Id; its other column values do not affect which row is hit.
        /// </summary>
        public static void Delete(SQLiteConnection connection, DbUserKey entity)
        {
            connection.Delete(entity);
        }
        public static void DeleteWithRetry(SQLiteConnection connection, DbUserKey entity)
        {
            connection.DeleteWithRetry(entity);
        }

        public static void Insert(DbUserKey entity)
        {
            Insert(MainDatabase.GetConnection(), entity);
        }
        public static void InsertWithRetry(DbUserKey entity)
        {
            InsertWithRetry(MainDatabase.GetConnection(), entity);
        }

        public static void Insert(SQLiteConnection connection, DbUserKey entity)
        {
            connection.Insert(entity);
        }
        public static void InsertWithRetry(SQLiteConnection connection, DbUserKey entity)
        {
            connection.InsertWithRetry(entity);
        }

        public static void Update(DbUserKey entity)
        {
            Update(MainDatabase.GetConnection(), entity);
        }
        public static void UpdateWithRetry(DbUserKey entity)
        {
            UpdateWithRetry(MainDatabase.GetConnection(), entity);
        }

        public static void Update(SQLiteConnection connection, DbUserKey entity)
        {
            connection.Update(entity);
        }
        public static void UpdateWithRetry(SQLiteConnection connection, DbUserKey entity)
        {
            connection.UpdateWithRetry(entity);
        }

        public static DbUserKey Get(Guid key)
        {
            return Get(MainDatabase.GetConnection(), key);
        }
        public static DbUserKey GetWithRetry(Guid key)
        {
            return GetWithRetry(MainDatabase.GetConnection(), key);
        }

        /// <summary>
        /// Get throws when no row has this key, while Find below returns null; choose by whether a
        /// missing row is an error for the caller.
        /// </summary>
        public static DbUserKey Get(SQLiteConnection connection, Guid key)
        {
            return connection.Get<DbUserKey>(key);
        }

        public static DbUserKey GetWithRetry(SQLiteConnection connection, Guid key)
        {
            return connection.GetWithRetry<DbUserKey>(key);
        }

        /// <summary>Get entity or throw exception if not found</summary>
        public static Task<DbUserKey> GetAsync(Guid key, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The token only reaches GetConnection, which supplies the async connection; GetAsync
            // itself is not given the token.
            return GetAsync(MainDatabase.GetConnection(cancellationToken), key);
        }

        /// <summary>Get entity or throw exception if not found</summary>
        public static Task<DbUserKey> GetAsync(SQLiteAsyncConnection connection, Guid key)
        {
            return connection.GetAsync<DbUserKey>(key);
        }

        public static DbUserKey Find(Guid key)
        {
            return Find(MainDatabase.GetConnection(), key);
        }
        public static DbUserKey FindWithRetry(Guid key)
        {
            return FindWithRetry(MainDatabase.GetConnection(), key);
        }

        public static DbUserKey Find(SQLiteConnection connection, Guid key)
        {
            return connection.Find<DbUserKey>(key);
        }
        public static DbUserKey FindWithRetry(SQLiteConnection connection, Guid key)
        {
            return connection.FindWithRetry<DbUserKey>(key);
        }

        public static Task<DbUserKey> FindAsync(Guid key, CancellationToken cancellationToken = default(CancellationToken))
        {
            return FindAsync(MainDatabase.GetConnection(cancellationToken), key);
        }

        public static Task<DbUserKey> FindAsync(SQLiteAsyncConnection connection, Guid key)
        {
            return connection.FindAsync<DbUserKey>(key);
        }

        public static List<DbUserKey> All()
        {
            return All(MainDatabase.GetConnection());
        }
        /// <summary>
        /// There is no ORDER BY, so row order is whatever SQLite returns; an empty table yields an
        /// empty list, not null.
        /// </summary>
        public static List<DbUserKey> All(SQLiteConnection connection)
        {
            return Query(connection, "select * from \"DbUserKey\"");
        }
        public static List<DbUserKey> AllWithRetry()
        {
            return AllWithRetry(MainDatabase.GetConnection());
        }
        public static List<DbUserKey> AllWithRetry(SQLiteConnection connection)
        {
            return QueryWithRetry(connection, "select * from \"DbUserKey\"");
        }

        public static Task<List<DbUserKey>> AllAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            return AllAsync(MainDatabase.GetConnection(cancellationToken));
        }
        public static Task<List<DbUserKey>> AllAsync(SQLiteAsyncConnection connection)
        {
            return QueryAsync(connection, "select * from \"DbUserKey\"");
        }

        public static List<DbUserKey> Query(string query, params object[] args)
        {
            return Query(MainDatabase.GetConnection(), query, args);
        }
        /// <summary>
        /// Each element of args binds in order to a ? placeholder in query, and result columns fill
        /// properties of the same name; IsNew is never filled because it is [Ignore]d.
        /// </summary>
        public static List<DbUserKey> Query(SQLiteConnection connection, string query, params object[] args)
        {
            return connection.Query<DbUserKey>(query, args);
        }

        public static List<DbUserKey> QueryWithRetry(string query, params object[] args)
        {
            return QueryWithRetry(MainDatabase.GetConnection(), query, args);
        }
        public static List<DbUserKey> QueryWithRetry(SQLiteConnection connection, string query, params object[] args)
        {
            return connection.QueryWithRetry<DbUserKey>(query, args);
        }

        /// <summary>
        /// The token-taking overload below puts the token first because params must be the last
        /// parameter; this one passes default, meaning no cancellation.
        /// </summary>
        public static Task<List<DbUserKey>> QueryAsync(string query, params object[] args)
        {
            return QueryAsync(MainDatabase.GetConnection(default(CancellationToken)), query, args);
        }
        public static Task<List<DbUserKey>> QueryAsync(CancellationToken cancellationToken, string query, params object[] args)
        {
            return QueryAsync(MainDatabase.GetConnection(cancellationToken), query, args);
        }
        public static Task<List<DbUserKey>> QueryAsync(SQLiteAsyncConnection connection, string query, params object[] args)
        {
            return connection.QueryAsync<DbUserKey>(query, args);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Not a stored column: rows read back through any query keep the default false, so saving
        /// them updates rather than inserts.
        /// </summary>
        [Ignore]
        public bool IsNew
        { get; set; }

        /// <summary>
        /// SQL Column '[DbUserKey].[Id]', SQL Type: uniqueidentifier, .NET type: System.Guid
        /// </summary>
        [PrimaryKey]
        public Guid Id
        { get; set; }

        /// <summary>
        /// SQL Column '[DbUserKey].[UserId]', SQL Type: uniqueidentifier, .NET type: System.Guid
        /// </summary>
        public Guid UserId
        { get; set; }

        /// <summary>
        /// SQL Column '[DbUserKey].[Key]', SQL Type: nvarchar(200), .NET type: System.String
        /// </summary>
        [MaxLength(200)]
        public string Key
        { get; set; }

        /// <summary>
        /// SQL Column '[DbUserKey].[KeyType]', SQL Type: nvarchar(50), .NET type: System.String
        /// </summary>
        [MaxLength(50)]
        public string KeyType
        { get; set; }

        /// <summary>
        /// SQL Column '[DbUserKey].[Modified]', SQL Type: datetimeoffset, .NET type: System.DateTime
        /// </summary>
        public DateTime Modified
        { get; set; }

        /// <summary>
        /// SQL Column '[DbUserKey].[Created]', SQL Type: datetimeoffset, .NET type: System.DateTime
        /// </summary>
        public DateTime Created
        { get; set; }

        /// <summary>
        /// SQL Column '[DbUserKey].[IsActive]', SQL Type: bool, .NET type: System.Boolean
        /// </summary>
        public bool IsActive
        { get; set; }

        #endregion

        /// <summary>
        /// Save entity (Insert if New, otherwise Update)
        /// </summary>
        public void Save()
        {
            // Calling Save() with no arguments binds to this synchronous overload, because C#
            // prefers the candidate needing no default arguments; pass a token to reach the async
            // one.
            if (this.IsNew)
            {
                MainDatabase.GetConnection().Insert(this);
                // Cleared only after Insert returns. If Insert throws, IsNew stays true, so a
                // later Save retries the insert instead of updating a row that does not exist.
                this.IsNew = false;
                return;
            }
            MainDatabase.GetConnection().Update(this);
        }

        /// <summary>
        /// Save entity (Insert if New, otherwise Update), with retry
        /// </summary>
        public void SaveWithRetry()
        {
            if (this.IsNew)
            {
                MainDatabase.GetConnection().InsertWithRetry(this);
                this.IsNew = false;
                return;
            }
            MainDatabase.GetConnection().UpdateWithRetry(this);
        }
        /// <summary>
        /// Save entity (Insert if New, otherwise Update)
        /// </summary>
        public Task Save(CancellationToken cancellationToken = default(CancellationToken))
        {

            if (this.IsNew)
            {
                var task = MainDatabase.GetConnection(cancellationToken).InsertAsync(this);
                // The continuation runs on the thread pool through TaskScheduler.Default and
                // clears IsNew only when the insert ran to completion; a faulted or cancelled
                // insert leaves it set.
                return task.ContinueWith(t =>
                {
                    if (t.Status == TaskStatus.RanToCompletion)
                    {
                        this.IsNew = false;
                    }
                    // Returning the antecedent and unwrapping makes the returned task finish with
                    // the insert's own outcome, so exceptions and cancellation still reach the
                    // caller. Await it before saving again, because until then IsNew is still true
                    // and a second call would insert again.
                    return t;
                }, TaskScheduler.Default).Unwrap();
            }
            return MainDatabase.GetConnection(cancellationToken).UpdateAsync(this);
        }

        /// <summary>
        /// Deletes entity
        /// </summary>
        public void Delete()
        {
            MainDatabase.GetConnection().Delete(this);
            return;
        }
        public void DeleteWithRetry()
        {
            MainDatabase.GetConnection().DeleteWithRetry(this);
        }
        /// <summary>
        /// As with Save, Delete() with no arguments resolves to the synchronous version; this one
        /// is reached only when a token is passed.
        /// </summary>
        public Task Delete(CancellationToken cancellationToken = default(CancellationToken))
        {
            return MainDatabase.GetConnection(cancellationToken).DeleteAsync(this);
        }

        // DbMapper
        public static DbUserKey DetailById(Guid id)
        {
            // SingleOrDefault returns null when no row matches and throws if more than one does;
            // since Id is the primary key, at most one row can match.
            return MainDatabase.GetConnection().Query<DbUserKey>(@"select * from ""DbUserKey"" where (""Id"" = ?)", id).SingleOrDefault();
        }

        // DbMapper
        public static DbUserKey DetailByIdWithRetry(Guid id)
        {
            return MainDatabase.GetConnection().QueryWithRetry<DbUserKey>(@"select * from ""DbUserKey"" where (""Id"" = ?)", id).SingleOrDefault();
        }

        // DbMapper
        public static Task<DbUserKey> DetailByIdAsync(Guid id, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This goes through GetAsync with a predicate, which throws when nothing matches,
            // whereas DetailById returns null for the same case.
            return MainDatabase.GetConnection(cancellationToken).GetAsync<DbUserKey>(
                e =>
                    e.Id == id);
        }

        // DbMapper
        public static List<DbUserKey> ListByUserId(Guid userId)
        {
            // UserId is not a key, so any number of rows may match, and no match gives an empty
            // list.
            return MainDatabase.GetConnection().Query<DbUserKey>(@"select * from ""DbUserKey"" where (""UserId"" = ?)", userId);
        }

        // DbMapper
        public static List<DbUserKey> ListByUserIdWithRetry(Guid userId)
        {
            return MainDatabase.GetConnection().QueryWithRetry<DbUserKey>(@"select * from ""DbUserKey"" where (""UserId"" = ?)", userId);
        }

        // DbMapper
        public static Task<List<DbUserKey>> ListByUserIdAsync(Guid userId, CancellationToken cancellationToken = default(CancellationToken))
        {
            return MainDatabase.GetConnection(cancellationToken).QueryAsync<DbUserKey>(
                @"select * from ""DbUserKey"" where (""UserId"" = ?)", userId);
        }

        /// <summary>
        /// Only Id is compared, so two instances with different column values but the same key are
        /// equal; other must not be null, since its Id is read directly.
        /// </summary>
        public bool Equals(DbUserKey other)
        {
            return Id == other.Id;
        }

        protected void ProcessEntityDefaults()
        {
        }

    }
}
