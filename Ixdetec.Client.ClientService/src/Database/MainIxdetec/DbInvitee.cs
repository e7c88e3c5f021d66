/*
 * Maps rows of the DbInvitee SQLite table through sqlite-net attributes and wraps reads and writes
 * in static and instance helpers. The generic insert, update, delete, get, find and query
 * operations come in pairs: one overload opens its connection from IxdetecDatabase.GetConnection,
 * the other takes a connection and forwards to the matching sqlite-net call or its WithRetry
 * extension. Async forms run on a SQLiteAsyncConnection obtained with a cancellation token. The
 * in-memory IsNew flag decides whether Save inserts or updates. Named finders filter by meetup,
 * user, contact and account, and ListInviteeStats aggregates invitees across meetups a user owns.
 */
using System;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Linq;

using SQLite;
using System.Threading.Tasks;
using System.Threading;
using Ixdetec.Client.ClientService.Model;

namespace Ixdetec.Client.ClientService.Database.MainIxdetec
{
    /// <summary>
    /// Instances are sqlite-net rows: public properties become columns, Id is the primary key that
    /// Get, Find, Update and Delete match on, and IsNew is kept out of the table.
    /// </summary>
    public class DbInvitee
    {
        /// <summary>
        /// sqlite-net needs this constructor to build query results; it leaves Id as Guid.Empty and
        /// IsNew false, which is the state every loaded row starts from before its columns are
        /// filled.
        /// </summary>
        public DbInvitee() { }

        /// <summary>
        /// Builds an unsaved entity: a fresh Guid key, then ProcessEntityDefaults, then IsNew =
        /// true so that the first Save inserts rather than updates.
        /// </summary>
        public static DbInvitee New()
        {
            var entity = new DbInvitee();
            entity.Id = Guid.NewGuid();
            entity.ProcessEntityDefaults();
            entity.IsNew = true;
            return entity;
        }


        /// <summary>
        /// The overloads without a connection open one from IxdetecDatabase and forward to the
        /// overload that takes it; the row is matched by its Id primary key.
        /// </summary>
        public static void Delete(DbInvitee entity)
        {
            Delete(IxdetecDatabase.GetConnection(), entity);
        }
        public static void DeleteWithRetry(DbInvitee entity)
        {
            DeleteWithRetry(IxdetecDatabase.GetConnection(), entity);
        }

        /// <summary>
        /// sqlite-net returns the number of deleted rows, but it is discarded here, so deleting an
        /// Id that matches no row passes without any signal.
        /// </summary>
        public static void Delete(SQLiteConnection connection, DbInvitee entity)
        {
            connection.Delete(entity);
        }
        public static void DeleteWithRetry(SQLiteConnection connection, DbInvitee entity)
        {
            connection.DeleteWithRetry(entity);
        }

        /// <summary>
        /// Insert writes every mapped column including Id, so inserting an Id that already exists
        /// breaks the primary key constraint. These wrappers leave IsNew unchanged, so a later Save
        /// on an entity created with New would insert it again.
        /// </summary>
        public static void Insert(DbInvitee entity)
        {
            Insert(IxdetecDatabase.GetConnection(), entity);
        }
        public static void InsertWithRetry(DbInvitee entity)
        {
            InsertWithRetry(IxdetecDatabase.GetConnection(), entity);
        }

        public static void Insert(SQLiteConnection connection, DbInvitee entity)
        {
            connection.Insert(entity);
        }
        public static void InsertWithRetry(SQLiteConnection connection, DbInvitee entity)
        {
            connection.InsertWithRetry(entity);
        }

        /// <summary>
        /// Finds the row by Id and overwrites every other mapped column with the entity's values; a
        /// missing row goes unreported because the affected count is dropped.
        /// </summary>
        public static void Update(DbInvitee entity)
        {
            Update(IxdetecDatabase.GetConnection(), entity);
        }
        public static void UpdateWithRetry(DbInvitee entity)
        {
            UpdateWithRetry(IxdetecDatabase.GetConnection(), entity);
        }

        public static void Update(SQLiteConnection connection, DbInvitee entity)
        {
            connection.Update(entity);
        }
        public static void UpdateWithRetry(SQLiteConnection connection, DbInvitee entity)
        {
            connection.UpdateWithRetry(entity);
        }


        /// <summary>
        /// Get throws when no row has the key, while Find below returns null, so use Find where
        /// absence is expected.
        /// </summary>
        public static DbInvitee Get(Guid key)
        {
            return Get(IxdetecDatabase.GetConnection(), key);
        }
        public static DbInvitee GetWithRetry(Guid key)
        {
            return GetWithRetry(IxdetecDatabase.GetConnection(), key);
        }

        public static DbInvitee Get(SQLiteConnection connection, Guid key)
        {
            return connection.Get<DbInvitee>(key);
        }
        public static DbInvitee GetWithRetry(SQLiteConnection connection, Guid key)
        {
            return connection.GetWithRetry<DbInvitee>(key);
        }

        /// <summary>
        /// The token is used only to obtain the SQLiteAsyncConnection; it is not passed on to the
        /// lookup itself.
        /// </summary>
        public static Task<DbInvitee> GetAsync(Guid key, CancellationToken cancellationToken = default(CancellationToken))
        {
            return GetAsync(IxdetecDatabase.GetConnection(cancellationToken), key);
        }

        public static Task<DbInvitee> GetAsync(SQLiteAsyncConnection connection, Guid key)
        {
            return connection.GetAsync<DbInvitee>(key);
        }


        /// <summary>
        /// Returns null when no row has this key.
        /// </summary>
        public static DbInvitee Find(Guid key)
        {
            return Find(IxdetecDatabase.GetConnection(), key);
        }
        public static DbInvitee FindWithRetry(Guid key)
        {
            return FindWithRetry(IxdetecDatabase.GetConnection(), key);
        }

        public static DbInvitee Find(SQLiteConnection connection, Guid key)
        {
            return connection.Find<DbInvitee>(key);
        }
        public static DbInvitee FindWithRetry(SQLiteConnection connection, Guid key)
        {
            return connection.FindWithRetry<DbInvitee>(key);
        }

        public static Task<DbInvitee> FindAsync(Guid key, CancellationToken cancellationToken = default(CancellationToken))
        {
            return FindAsync(IxdetecDatabase.GetConnection(cancellationToken), key);
        }

        public static Task<DbInvitee> FindAsync(SQLiteAsyncConnection connection, Guid key)
        {
            return connection.FindAsync<DbInvitee>(key);
        }


        /// <summary>
        /// Loads the whole table into memory with no filter or order; an empty table gives an empty
        /// list.
        /// </summary>
        public static List<DbInvitee> All()
        {
            return All(IxdetecDatabase.GetConnection());
        }

        public static List<DbInvitee> All(SQLiteConnection connection)
        {
            return Query(connection, "select * from \"DbInvitee\"");
        }
        public static List<DbInvitee> AllWithRetry()
        {
            return AllWithRetry(IxdetecDatabase.GetConnection());
        }

        public static List<DbInvitee> AllWithRetry(SQLiteConnection connection)
        {
            return QueryWithRetry(connection, "select * from \"DbInvitee\"");
        }

        public static Task<List<DbInvitee>> AllAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            return AllAsync(IxdetecDatabase.GetConnection(cancellationToken));
        }

        public static Task<List<DbInvitee>> AllAsync(SQLiteAsyncConnection connection)
        {
            return QueryAsync(connection, "select * from \"DbInvitee\"");
        }


        /// <summary>
        /// Runs caller-supplied SQL and maps result columns onto DbInvitee properties by name; args
        /// bind in order to each ? placeholder, so values belong there and not in the SQL text.
        /// </summary>
        public static List<DbInvitee> Query(string query, params object[] args)
        {
            return Query(IxdetecDatabase.GetConnection(), query, args);
        }

        public static List<DbInvitee> Query(SQLiteConnection connection, string query, params object[] args)
        {
            return connection.Query<DbInvitee>(query, args);
        }
        public static List<DbInvitee> QueryWithRetry(string query, params object[] args)
        {
            return QueryWithRetry(IxdetecDatabase.GetConnection(), query, args);
        }

        public static List<DbInvitee> QueryWithRetry(SQLiteConnection connection, string query, params object[] args)
        {
            return connection.QueryWithRetry<DbInvitee>(query, args);
        }

        /// <summary>
        /// Opens the connection with CancellationToken.None; the next overload takes a token
        /// instead.
        /// </summary>
        public static Task<List<DbInvitee>> QueryAsync(string query, params object[] args)
        {
            return QueryAsync(IxdetecDatabase.GetConnection(CancellationToken.None), query, args);
        }

        public static Task<List<DbInvitee>> QueryAsync(CancellationToken cancellationToken, string query, params object[] args)
        {
            return QueryAsync(IxdetecDatabase.GetConnection(cancellationToken), query, args);
        }

        public static Task<List<DbInvitee>> QueryAsync(SQLiteAsyncConnection connection, string query, params object[] args)
        {
            return connection.QueryAsync<DbInvitee>(query, args);
        }

        #region AutoGenerated
        /// <summary>
        /// [Ignore] keeps this flag out of the table, so rows read back always have it false and
        /// Save on them updates.
        /// </summary>
        [Ignore()]
        public bool IsNew { get; set; }

        /// <summary>
        /// Primary key for every Get, Find, Update and Delete; New fills it, while the bare
        /// constructor leaves Guid.Empty.
        /// </summary>
        [PrimaryKey()]
        public System.Guid Id { get; set; }

        public System.Guid AccountId { get; set; }

        /// <summary>
        /// Id of the meetup in DbIxdetec. The statistics query joins on it.
        /// </summary>
        public System.Guid IxdetecId { get; set; }

        /// <summary>
        /// The Detail finders compare ContactId and UserId with = ? and a non-null Guid, so rows
        /// where that column is NULL never match.
        /// </summary>
        public System.Nullable<System.Guid> ContactId { get; set; }

        public System.Nullable<System.Guid> UserId { get; set; }

        public System.Nullable<System.Guid> InviterId { get; set; }

        public System.Int32 InviteStatus { get; set; }

        [MaxLength(0)]
        public string Firstname { get; set; }

        [MaxLength(0)]
        public string Lastname { get; set; }

        [MaxLength(0)]
        public string AvatarUrl { get; set; }

        public System.Boolean IsMuted { get; set; }

        public System.DateTime Created { get; set; }

        public System.DateTime LastModified { get; set; }


        /// <summary>
        /// IsNew is cleared only after Insert returns, so if Insert throws the flag stays true and
        /// a later Save tries the insert again. An entity that was never inserted but has IsNew
        /// false goes to Update, which matches no row.
        /// </summary>
        public void Save()
        {
            if (IsNew)
            {
                IxdetecDatabase.GetConnection().Insert(this);
                IsNew = false;
            }
            else
            {
                IxdetecDatabase.GetConnection().Update(this);
            }
        }

        /// <summary>
        /// Same insert-or-update choice as Save, made through the WithRetry extension calls.
        /// </summary>
        public void SaveWithRetry()
        {
            if (IsNew)
            {
                IxdetecDatabase.GetConnection().InsertWithRetry(this);
                IsNew = false;
            }
            else
            {
                IxdetecDatabase.GetConnection().UpdateWithRetry(this);
            }
        }

        /// <summary>
        /// Async insert-or-update on the connection obtained with the token; the update path
        /// returns sqlite-net's task directly.
        /// </summary>
        public System.Threading.Tasks.Task Save(CancellationToken cancellationToken = default(CancellationToken))
        {
            if (IsNew)
            {
                // The continuation returns t itself, and Unwrap turns that back into a task that
                // ends as the insert ended, so callers still see its exception or cancellation.
                var result = IxdetecDatabase.GetConnection(cancellationToken).InsertAsync(this);
                // Cleared only after the insert task succeeds, so a failed insert leaves IsNew true
                // and the next Save tries the insert again.
                return result.ContinueWith(t => { if (t.Status == TaskStatus.RanToCompletion) IsNew = false; return t; }, TaskScheduler.Default).Unwrap();
            }
            else
            {
                return IxdetecDatabase.GetConnection(cancellationToken).UpdateAsync(this);
            }
        }


        /// <summary>
        /// Deletes by Id but leaves IsNew false, so saving the same object again goes to Update and
        /// finds no row.
        /// </summary>
        public void Delete()
        {
            IxdetecDatabase.GetConnection().Delete(this);
        }
        public void DeleteWithRetry()
        {
            IxdetecDatabase.GetConnection().DeleteWithRetry(this);
        }


        public System.Threading.Tasks.Task Delete(CancellationToken cancellationToken = default(CancellationToken))
        {
            return IxdetecDatabase.GetConnection(cancellationToken).DeleteAsync(this);
        }

        /// <summary>
        /// Returns the first match or null. The three values bind in order to the ? placeholders,
        /// and with several matches the first one is not fixed because the query has no ORDER BY.
        /// </summary>
        public static DbInvitee DetailByIxdetecIdAndContactIdAndAccountId(System.Guid ixdetecId, System.Guid contactId, System.Guid accountId)
        {
            return IxdetecDatabase.GetConnection().Query<DbInvitee>("select * from \"DbInvitee\" where (\"IxdetecId\" = ? And \"ContactId\" = ? And \"AccountId\" = ?)", ixdetecId, contactId, accountId).FirstOrDefault();
        }
        public static DbInvitee DetailByIxdetecIdAndContactIdAndAccountIdWithRetry(System.Guid ixdetecId, System.Guid contactId, System.Guid accountId)
        {
            return IxdetecDatabase.GetConnection().QueryWithRetry<DbInvitee>("select * from \"DbInvitee\" where (\"IxdetecId\" = ? And \"ContactId\" = ? And \"AccountId\" = ?)", ixdetecId, contactId, accountId).FirstOrDefault();
        }
        /// <summary>
        /// Uses sqlite-net's GetAsync with a predicate, which faults the task when no row matches,
        /// instead of giving null like the synchronous forms.
        /// </summary>
        public static System.Threading.Tasks.Task<DbInvitee> DetailByIxdetecIdAndContactIdAndAccountIdAsync(System.Guid ixdetecId, System.Guid contactId, System.Guid accountId, CancellationToken cancellationToken = default(CancellationToken))
        {
            return IxdetecDatabase.GetConnection(cancellationToken).GetAsync<DbInvitee>(e => e.IxdetecId == ixdetecId && e.ContactId == contactId && e.AccountId == accountId);
        }

        /// <summary>
        /// Same lookup with UserId in place of ContactId: null when nothing matches, with the first
        /// of several matches in no fixed order.
        /// </summary>
        public static DbInvitee DetailByIxdetecIdAndUserIdAndAccountId(System.Guid ixdetecId, System.Guid userId, System.Guid accountId)
        {
            return IxdetecDatabase.GetConnection().Query<DbInvitee>("select * from \"DbInvitee\" where (\"IxdetecId\" = ? And \"UserId\" = ? And \"AccountId\" = ?)", ixdetecId, userId, accountId).FirstOrDefault();
        }
        public static DbInvitee DetailByIxdetecIdAndUserIdAndAccountIdWithRetry(System.Guid ixdetecId, System.Guid userId, System.Guid accountId)
        {
            return IxdetecDatabase.GetConnection().QueryWithRetry<DbInvitee>("select * from \"DbInvitee\" where (\"IxdetecId\" = ? And \"UserId\" = ? And \"AccountId\" = ?)", ixdetecId, userId, accountId).FirstOrDefault();
        }
        /// <summary>
        /// Like the ContactId form, this task faults when no row matches.
        /// </summary>
        public static System.Threading.Tasks.Task<DbInvitee> DetailByIxdetecIdAndUserIdAndAccountIdAsync(System.Guid ixdetecId, System.Guid userId, System.Guid accountId, CancellationToken cancellationToken = default(CancellationToken))
        {
            return IxdetecDatabase.GetConnection(cancellationToken).GetAsync<DbInvitee>(e => e.IxdetecId == ixdetecId && e.UserId == userId && e.AccountId == accountId);
        }

        /// <summary>
        /// All invitees of one meetup in no particular order; an empty list when there are none.
        /// </summary>
        public static List<DbInvitee> ListByIxdetecId(System.Guid ixdetecId)
        {
            return IxdetecDatabase.GetConnection().Query<DbInvitee>("select * from \"DbInvitee\" where (\"IxdetecId\" = ?)", ixdetecId);
        }
        public static List<DbInvitee> ListByIxdetecIdWithRetry(System.Guid ixdetecId)
        {
            return IxdetecDatabase.GetConnection().QueryWithRetry<DbInvitee>("select * from \"DbInvitee\" where (\"IxdetecId\" = ?)", ixdetecId);
        }
        public static System.Threading.Tasks.Task<List<DbInvitee>> ListByIxdetecIdAsync(System.Guid ixdetecId, CancellationToken cancellationToken = default(CancellationToken))
        {
            return IxdetecDatabase.GetConnection(cancellationToken).QueryAsync<DbInvitee>("select * from \"DbInvitee\" where (\"IxdetecId\" = ?)", ixdetecId);
        }
        /// <summary>
        /// Rows whose UserId equals userId within one account; rows with a NULL UserId are never
        /// returned.
        /// </summary>
        public static List<DbInvitee> ListByUserIdAndAccountId(System.Guid userId, System.Guid accountId)
        {
            return IxdetecDatabase.GetConnection().Query<DbInvitee>("select * from \"DbInvitee\" where (\"UserId\" = ? And \"AccountId\" = ?)", userId, accountId);
        }
        public static List<DbInvitee> ListByUserIdAndAccountIdWithRetry(System.Guid userId, System.Guid accountId)
        {
            return IxdetecDatabase.GetConnection().QueryWithRetry<DbInvitee>("select * from \"DbInvitee\" where (\"UserId\" = ? And \"AccountId\" = ?)", userId, accountId);
        }
        public static System.Threading.Tasks.Task<List<DbInvitee>> ListByUserIdAndAccountIdAsync(System.Guid userId, System.Guid accountId, CancellationToken cancellationToken = default(CancellationToken))
        {
            return IxdetecDatabase.GetConnection(cancellationToken).QueryAsync<DbInvitee>("select * from \"DbInvitee\" where (\"UserId\" = ? And \"AccountId\" = ?)", userId, accountId);
        }
        /// <summary>
        /// Identity is Id alone, so two instances with different field values but the same Id are
        /// equal; other is dereferenced, so passing null throws NullReferenceException.
        /// </summary>
        public bool Equals(DbInvitee other)
		{
			return this.Id == other.Id;
		}


		/// <summary>
		/// New calls this before setting IsNew; with its empty body, New sets nothing beyond Id and
		/// IsNew.
		/// </summary>
		protected void ProcessEntityDefaults()
		{
		}
		#endregion

        /// <summary>
        /// Groups by the invitee's UserId and ContactId, counting the invitee rows that point at
        /// meetups owned by userId in accountId and taking the latest Created of those meetups.
        /// userId filters DbIxdetec.OwnerUserId, not the invitee's own UserId. Example: one contact
        /// invited to three owned meetups created on days 1, 4 and 9 yields one InviteeStat with
        /// NumberOfTimesUsed 3 and LastUsed on day 9. SQLite identifiers ignore case, so dbInvitee
        /// and DbInvitee name the same table.
        /// </summary>
        public static List<InviteeStat> ListInviteeStats(System.Guid userId, System.Guid accountId)
        {
            // The column aliases must match InviteeStat property names, because sqlite-net maps
            // result columns by name. The inner join drops invitee rows whose IxdetecId matches no
            // DbIxdetec Id.
            var query = "SELECT \"dbInvitee\".\"UserId\", \"dbInvitee\".\"ContactId\" As \"ContactId\", COUNT(*) As \"NumberOfTimesUsed\", MAX(\"dbIxdetec\".\"Created\") AS \"LastUsed\" FROM \"dbInvitee\" INNER JOIN \"DbIxdetec\" on \"DbIxdetec\".\"Id\" = \"dbInvitee\".\"IxdetecId\" where \"DbIxdetec\".\"OwnerUserId\" = ? And \"DbInvitee\".\"AccountId\" = ? GROUP BY \"DbInvitee\".\"UserId\", \"DbInvitee\".\"ContactId\"";
            return IxdetecDatabase.GetConnection().QueryWithRetry<InviteeStat>(query, userId, accountId);
        }
    }
}
