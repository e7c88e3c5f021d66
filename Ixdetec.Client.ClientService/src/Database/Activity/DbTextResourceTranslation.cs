/*
 * Maps text resource translation rows to an SQLite table through sqlite-net attributes, with
 * static and instance helpers for insert, update, delete, lookup and sync. Each row links to a
 * DbTextResource through the stored TextResourceId column. The TextResource property loads that
 * parent lazily and caches it until the Id changes. Sync and Map fold model translations into the
 * table by Id, and IsNew decides whether Save inserts or updates. Lookups by parent Id and
 * language code return one translation.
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
    public class DbTextResourceTranslation : TelraTec.ICxTextResourceTranslation
    {
        /// <summary>
        /// Not stored as a column; only New sets it true, so rows loaded from the database have it
        /// false and their Save updates.
        /// </summary>
        [Ignore]
        public bool IsNew { get; set; }
    
        /// <summary>
        /// Primary key used by Get, Find, Update and Delete; New fills it with a fresh Guid.
        /// </summary>
        [PrimaryKey]
        public System.Guid Id { get; set; }
    
        [MaxLength(0)]
        public string LanguageCode { get; set; }
    
        [MaxLength(0)]
        public string Text { get; set; }
    
        /// <summary>
        /// Backing value of the stored TextResourceId column; it is Guid.Empty until set.
        /// </summary>
        private System.Guid _textResourceId;
        /// <summary>
        /// Set when TextResourceId changes to a different value and cleared after the TextResource
        /// getter reloads; it starts false, so on a fresh instance TextResource returns null.
        /// </summary>
        private bool _textResourceIdChanged;
        /// <summary>
        /// Cached parent row, written only by the TextResource getter.
        /// </summary>
        private DbTextResource _textResource;

        static DbTextResourceTranslation()
        {
        }

        public DbTextResourceTranslation()
        {
            // empty constructor
        }

        // entity helper constructor
        public static DbTextResourceTranslation New()
        {
            var e = new DbTextResourceTranslation();
            // The key is made here rather than by the database, so Id is known before the first
            // Save.
            e.Id = Guid.NewGuid();
            e.ProcessEntityDefaults();
            e.IsNew = true;
            return e;
        }


        // synchronous queries


        public static void Delete(DbTextResourceTranslation entity)
        {
            // Each parameterless form fetches a connection from ActivityDatabase on every call and
            // passes it to the overload that takes one; Insert, Update, Get, Find, All and Query
            // follow the same shape.
            Delete(ActivityDatabase.GetConnection(), entity);
        }

        public static void DeleteWithRetry(DbTextResourceTranslation entity)
        {
            DeleteWithRetry(ActivityDatabase.GetConnection(), entity);
        }

        public static void Delete(SQLiteConnection connection, DbTextResourceTranslation entity)
        {
            // Deletes by primary key, so only entity.Id is used; an Id with no row deletes
            // nothing.
            connection.Delete(entity);
        }

        public static void DeleteWithRetry(SQLiteConnection connection, DbTextResourceTranslation entity)
        {
            // Forwards to the connection's DeleteWithRetry extension; every WithRetry member here
            // forwards the same way.
            connection.DeleteWithRetry(entity);
        }

        public static void Insert(DbTextResourceTranslation entity)
        {
            Insert(ActivityDatabase.GetConnection(), entity);
        }

        public static void InsertWithRetry(DbTextResourceTranslation entity)
        {
            InsertWithRetry(ActivityDatabase.GetConnection(), entity);
        }

        public static void Insert(SQLiteConnection connection, DbTextResourceTranslation entity)
        {
            // A duplicate primary key makes the insert throw.
            connection.Insert(entity);
        }

        public static void InsertWithRetry(SQLiteConnection connection, DbTextResourceTranslation entity)
        {
            connection.InsertWithRetry(entity);
        }

        public static void Update(DbTextResourceTranslation entity)
        {
            Update(ActivityDatabase.GetConnection(), entity);
        }

        public static void UpdateWithRetry(DbTextResourceTranslation entity)
        {
            UpdateWithRetry(ActivityDatabase.GetConnection(), entity);
        }

        public static void Update(SQLiteConnection connection, DbTextResourceTranslation entity)
        {
            // Overwrites every mapped column, TextResourceId included, in the row with this Id;
            // with no such row nothing changes.
            connection.Update(entity);
        }

        public static void UpdateWithRetry(SQLiteConnection connection, DbTextResourceTranslation entity)
        {
            connection.UpdateWithRetry(entity);
        }

        public static DbTextResourceTranslation Get(System.Guid key)
        {
            return Get(ActivityDatabase.GetConnection(), key);
        }

        public static DbTextResourceTranslation GetWithRetry(System.Guid key)
        {
            return GetWithRetry(ActivityDatabase.GetConnection(), key);
        }

        public static DbTextResourceTranslation Get(SQLiteConnection connection, System.Guid key)
        {
            // Get throws when no row has the key; Find below returns null instead.
            return connection.Get<DbTextResourceTranslation>(key);
        }

        public static DbTextResourceTranslation GetWithRetry(SQLiteConnection connection, System.Guid key)
        {
            return connection.GetWithRetry<DbTextResourceTranslation>(key);
        }

        public static DbTextResourceTranslation Find(System.Guid key)
        {
            return Find(ActivityDatabase.GetConnection(), key);
        }

        public static DbTextResourceTranslation FindWithRetry(System.Guid key)
        {
            return FindWithRetry(ActivityDatabase.GetConnection(), key);
        }

        public static DbTextResourceTranslation Find(SQLiteConnection connection, System.Guid key)
        {
            return connection.Find<DbTextResourceTranslation>(key);
        }

        public static DbTextResourceTranslation FindWithRetry(SQLiteConnection connection, System.Guid key)
        {
            return connection.FindWithRetry<DbTextResourceTranslation>(key);
        }

        public static List<DbTextResourceTranslation> All()
        {
            return All(ActivityDatabase.GetConnection());
        }

        public static List<DbTextResourceTranslation> All(SQLiteConnection connection)
        {
            // Loads the whole table; with no order clause, the row order is not fixed.
            return Query(connection, "select * from \"DbTextResourceTranslation\"");
        }

        public static List<DbTextResourceTranslation> AllWithRetry()
        {
            return AllWithRetry(ActivityDatabase.GetConnection());
        }

        public static List<DbTextResourceTranslation> AllWithRetry(SQLiteConnection connection)
        {
            return QueryWithRetry(connection, "select * from \"DbTextResourceTranslation\"");
        }

        public static List<DbTextResourceTranslation> Query(String query, params object[] args)
        {
            return Query(ActivityDatabase.GetConnection(), query, args);
        }

        public static List<DbTextResourceTranslation> Query(SQLiteConnection connection, String query, params object[] args)
        {
            // args bind to the ? placeholders in order; result columns fill properties by name,
            // and the TextResourceId column goes through its setter, which marks the parent for
            // loading.
            return connection.Query<DbTextResourceTranslation>(query, args);
        }

        public static List<DbTextResourceTranslation> QueryWithRetry(String query, params object[] args)
        {
            return QueryWithRetry(ActivityDatabase.GetConnection(), query, args);
        }

        public static List<DbTextResourceTranslation> QueryWithRetry(SQLiteConnection connection, String query, params object[] args)
        {
            return connection.QueryWithRetry<DbTextResourceTranslation>(query, args);
        }

        // convenience methods for async database operations
        public static Task<DbTextResourceTranslation> GetAsync(Guid key, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The token is used only to obtain the async connection from ActivityDatabase; the
            // sqlite-net call gets none.
            return GetAsync(ActivityDatabase.GetConnection(cancellationToken), key);
        }

        public static Task<DbTextResourceTranslation> GetAsync(SQLiteAsyncConnection connection, Guid key)
        {
            return connection.GetAsync<DbTextResourceTranslation>(key);
        }

        public static Task<DbTextResourceTranslation> FindAsync(Guid key, CancellationToken cancellationToken = default(CancellationToken))
        {
            return FindAsync(ActivityDatabase.GetConnection(cancellationToken), key);
        }

        public static Task<DbTextResourceTranslation> FindAsync(SQLiteAsyncConnection connection, Guid key)
        {
            return connection.FindAsync<DbTextResourceTranslation>(key);
        }

        public static Task<List<DbTextResourceTranslation>> AllAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            return AllAsync(ActivityDatabase.GetConnection(cancellationToken));
        }

        public static Task<List<DbTextResourceTranslation>> AllAsync(SQLiteAsyncConnection connection)
        {
            return QueryAsync(connection, "select * from \"DbTextResourceTranslation\"");
        }

        public static Task<List<DbTextResourceTranslation>> QueryAsync(string query, params object[] args)
        {
            // default(CancellationToken) is CancellationToken.None, so this is the token overload
            // below with no cancellation.
            return QueryAsync(ActivityDatabase.GetConnection(default(CancellationToken)), query, args);
        }

        public static Task<List<DbTextResourceTranslation>> QueryAsync(CancellationToken cancellationToken, string query, params object[] args)
        {
            return QueryAsync(ActivityDatabase.GetConnection(cancellationToken), query, args);
        }

        public static Task<List<DbTextResourceTranslation>> QueryAsync(SQLiteAsyncConnection connection, string query, params object[] args)
        {
            return connection.QueryAsync<DbTextResourceTranslation>(query, args);
        }
        public System.Guid TextResourceId
        {
            get
            {
                return _textResourceId;
            }
            set
            {
                // Setting the current value again returns early, so the cached parent and the flag
                // stay as they were.
                if (this._textResourceId == value) return;
                this._textResourceId = value;
                // Marks the cache stale; the parent is loaded on the next read of TextResource,
                // not here.
                this._textResourceIdChanged = true;
            }
        }

        /// <summary>
        /// Not a column; only TextResourceId is stored, and this property is derived from it.
        /// </summary>
        [Ignore]
        public DbTextResource TextResource
        {
            get
            {
		        // The parent is reloaded only after the Id has changed; for example, a row read
		        // from the database had its Id set by the mapper, so its first read loads the
		        // parent and later reads reuse _textResource.
		        if (_textResourceIdChanged)
			        {
				        // Get throws when no DbTextResource has this Id, including Guid.Empty
				        // after the property was set to null; the flag then stays set, so the next
				        // read tries again.
				        _textResource = ActivityDatabase.GetConnection().Get<DbTextResource>(TextResourceId);
				        _textResourceIdChanged = false;
			        }
		        return _textResource;
            }
            set
            {
                // The assigned object is not cached; only its Id is kept, so the next read loads
                // the stored row with that Id, which must already be saved. If the Id equals the
                // current one, nothing changes.
                if (value != null)
                {
			        TextResourceId = value.Id;
                }
                else
                {
                    // Clearing the parent stores Guid.Empty; if the Id was not already empty, the
                    // next read looks up Guid.Empty.
                    TextResourceId = System.Guid.Empty;
                }
            }
        }



        public static void Sync(List<TextResourceTranslation> syncEntities)
        {
            // The connection is disposed when the loop ends, also on an exception; no transaction
            // wraps the loop, so entries written before a failure stay.
            using (var connection = ActivityDatabase.GetConnection())
            {
                // A null or empty list writes nothing.
                if (syncEntities != null)
                    foreach (var syncEntity in syncEntities)
                    {
                        var mappedEntity = Map(syncEntity);
                        // An inactive entry is deleted by Id even if absent; an active one is
                        // inserted when Find returns null, and otherwise it overwrites the stored
                        // row.
                        if (!syncEntity.IsActive)
                            connection.Delete(mappedEntity);
                        else if (connection.Find<DbTextResourceTranslation>(syncEntity.Id) == null)
                            connection.Insert(mappedEntity);
                        else
                            connection.Update(mappedEntity);
                    }
            }
        }

        /// <summary>
        /// Copies Id, LanguageCode, Text and TextResourceId; a non-empty TextResourceId set in the
        /// initializer marks the parent for loading, and IsNew stays false.
        /// </summary>
        public static DbTextResourceTranslation Map(TextResourceTranslation source)
        {
            return new DbTextResourceTranslation
            {
                Id = source.Id,
				LanguageCode = source.LanguageCode,
				Text = source.Text,
				TextResourceId = source.TextResourceId,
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
		            // false, such as one from Map; then no row changes.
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
		            // IsNew is cleared only once the insert task completes successfully, so if the
		            // returned task fails, a later Save tries the insert again.
		            var task = ActivityDatabase.GetConnection(cancellationToken).InsertAsync(this);
		            // IsNew stays true while the insert runs, so a second Save made in that window
		            // also takes the insert path. Unwrap returns the insert task itself, so its
		            // failure or cancellation reaches the caller.
		            return task.ContinueWith(t => { if (t.Status == TaskStatus.RanToCompletion) IsNew = false; return t; }).Unwrap();
	            }
            else
	            {
		            return ActivityDatabase.GetConnection(cancellationToken).UpdateAsync(this);
	            }
        }

        public void Delete()
        {
            // Deletes by Id and leaves IsNew and the cached parent on this object untouched.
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

        public static DbTextResourceTranslation DetailByTextResourceIdAndLanguageCode(System.Guid textResourceId, String languageCode)
        {
            // SingleOrDefault gives null when nothing matches and throws when more than one row
            // has this pair.
            return ActivityDatabase.GetConnection().Query<DbTextResourceTranslation>("select * from \"DbTextResourceTranslation\" where (\"TextResourceId\" = ? And \"LanguageCode\" = ?)", 
								textResourceId, languageCode).SingleOrDefault();
        }

        public static DbTextResourceTranslation DetailByTextResourceIdAndLanguageCodeWithRetry(System.Guid textResourceId, String languageCode)
        {
            return ActivityDatabase.GetConnection().QueryWithRetry<DbTextResourceTranslation>("select * from \"DbTextResourceTranslation\" where (\"TextResourceId\" = ? And \"LanguageCode\" = ?)", 
								textResourceId, languageCode).SingleOrDefault();
        }

        public static Task<DbTextResourceTranslation> DetailByTextResourceIdAndLanguageCodeAsync(System.Guid textResourceId, String languageCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            // GetAsync with a predicate fails the task when nothing matches and returns the first
            // row when several do, unlike the synchronous forms, which return null.
            return ActivityDatabase.GetConnection(cancellationToken).GetAsync<DbTextResourceTranslation>(e => e.TextResourceId == @textResourceId && e.LanguageCode == @languageCode);
        }
        
        public bool Equals(DbTextResourceTranslation other)
        {
            // Compares Ids only; a null other throws.
            return this.Id == other.Id;
        }

        /// <summary>
        /// Called by New before IsNew is set; the empty body leaves every field but Id at its
        /// default.
        /// </summary>
        protected void ProcessEntityDefaults()
        {
        }
    }
}
