/*
 * Maps rows of the DbIxdetec SQLite table, with owner, location, action, status and timing
 * columns, and offers static and instance helpers for reading and writing them through sqlite-net.
 * The generic operations pair an overload that opens its connection from
 * IxdetecDatabase.GetConnection with one that takes a connection, and add WithRetry and async
 * forms. IsNew lives only in memory and makes Save insert an entity built by New and update one
 * loaded from the table. Named finders select by meetup and account, by owner, or by the active
 * flag, and DbInvitee.ListInviteeStats joins its rows on this table's Id.
 */
using System;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Linq;

using SQLite;
using System.Threading.Tasks;
using System.Threading;

namespace Ixdetec.Client.ClientService.Database.MainIxdetec
{
    /// <summary>
    /// Id and IxdetecId are separate columns: Get, Find, Update and Delete use the primary key Id,
    /// while the Detail finders look up by IxdetecId together with AccountId.
    /// </summary>
    public class DbIxdetec
    {
        /// <summary>
        /// sqlite-net uses this constructor when it materializes rows; Id stays Guid.Empty and
        /// IsNew false until the columns are filled or New is used.
        /// </summary>
        public DbIxdetec() { }

        /// <summary>
        /// Creates an unsaved meetup row: a new Guid key, then ProcessEntityDefaults, then IsNew =
        /// true so that the first Save chooses Insert.
        /// </summary>
        public static DbIxdetec New()
        {
            var entity = new DbIxdetec();
            entity.Id = Guid.NewGuid();
            entity.ProcessEntityDefaults();
            entity.IsNew = true;
            return entity;
        }


        /// <summary>
        /// Opens a connection from IxdetecDatabase and forwards to the overload that takes one; the
        /// row is matched by its Id.
        /// </summary>
        public static void Delete(DbIxdetec entity)
        {
            Delete(IxdetecDatabase.GetConnection(), entity);
        }
        public static void DeleteWithRetry(DbIxdetec entity)
        {
            DeleteWithRetry(IxdetecDatabase.GetConnection(), entity);
        }

        /// <summary>
        /// The overloads that take a connection let several calls share one connection. The
        /// overloads without one open theirs from IxdetecDatabase.
        /// </summary>
        public static void Delete(SQLiteConnection connection, DbIxdetec entity)
        {
            // sqlite-net deletes by primary key and returns a row count that is discarded here, so
            // deleting an absent Id gives no signal.
            connection.Delete(entity);
        }
        public static void DeleteWithRetry(SQLiteConnection connection, DbIxdetec entity)
        {
            connection.DeleteWithRetry(entity);
        }

        /// <summary>
        /// These wrappers do not touch IsNew: after inserting an entity created with New through
        /// them, Save would try a second insert and break the primary key constraint.
        /// </summary>
        public static void Insert(DbIxdetec entity)
        {
            Insert(IxdetecDatabase.GetConnection(), entity);
        }
        public static void InsertWithRetry(DbIxdetec entity)
        {
            InsertWithRetry(IxdetecDatabase.GetConnection(), entity);
        }

        public static void Insert(SQLiteConnection connection, DbIxdetec entity)
        {
            connection.Insert(entity);
        }
        public static void InsertWithRetry(SQLiteConnection connection, DbIxdetec entity)
        {
            connection.InsertWithRetry(entity);
        }

        /// <summary>
        /// Finds the row by Id and overwrites every other mapped column; when no row has that Id
        /// nothing changes and nothing is reported.
        /// </summary>
        public static void Update(DbIxdetec entity)
        {
            Update(IxdetecDatabase.GetConnection(), entity);
        }
        public static void UpdateWithRetry(DbIxdetec entity)
        {
            UpdateWithRetry(IxdetecDatabase.GetConnection(), entity);
        }

        public static void Update(SQLiteConnection connection, DbIxdetec entity)
        {
            connection.Update(entity);
        }
        public static void UpdateWithRetry(SQLiteConnection connection, DbIxdetec entity)
        {
            connection.UpdateWithRetry(entity);
        }


        /// <summary>
        /// Get throws if no row has this key; the Find methods below return null instead.
        /// </summary>
        public static DbIxdetec Get(Guid key)
        {
            return Get(IxdetecDatabase.GetConnection(), key);
        }
        public static DbIxdetec GetWithRetry(Guid key)
        {
            return GetWithRetry(IxdetecDatabase.GetConnection(), key);
        }

        public static DbIxdetec Get(SQLiteConnection connection, Guid key)
        {
            return connection.Get<DbIxdetec>(key);
        }
        public static DbIxdetec GetWithRetry(SQLiteConnection connection, Guid key)
        {
            return connection.GetWithRetry<DbIxdetec>(key);
        }

        /// <summary>
        /// The token only selects the SQLiteAsyncConnection; the lookup itself receives no token.
        /// </summary>
        public static Task<DbIxdetec> GetAsync(Guid key, CancellationToken cancellationToken = default(CancellationToken))
        {
            return GetAsync(IxdetecDatabase.GetConnection(cancellationToken), key);
        }

        public static Task<DbIxdetec> GetAsync(SQLiteAsyncConnection connection, Guid key)
        {
            return connection.GetAsync<DbIxdetec>(key);
        }


        /// <summary>
        /// Returns null when no row has this key, so callers must check the result.
        /// </summary>
        public static DbIxdetec Find(Guid key)
        {
            return Find(IxdetecDatabase.GetConnection(), key);
        }
        public static DbIxdetec FindWithRetry(Guid key)
        {
            return FindWithRetry(IxdetecDatabase.GetConnection(), key);
        }

        public static DbIxdetec Find(SQLiteConnection connection, Guid key)
        {
            return connection.Find<DbIxdetec>(key);
        }
        public static DbIxdetec FindWithRetry(SQLiteConnection connection, Guid key)
        {
            return connection.FindWithRetry<DbIxdetec>(key);
        }

        public static Task<DbIxdetec> FindAsync(Guid key, CancellationToken cancellationToken = default(CancellationToken))
        {
            return FindAsync(IxdetecDatabase.GetConnection(cancellationToken), key);
        }

        public static Task<DbIxdetec> FindAsync(SQLiteAsyncConnection connection, Guid key)
        {
            return connection.FindAsync<DbIxdetec>(key);
        }


        /// <summary>
        /// Loads every meetup row, active or not, into memory in no particular order;
        /// ListByAccountIdAndIsActive narrows by account and flag.
        /// </summary>
        public static List<DbIxdetec> All()
        {
            return All(IxdetecDatabase.GetConnection());
        }

        public static List<DbIxdetec> All(SQLiteConnection connection)
        {
            return Query(connection, "select * from \"DbIxdetec\"");
        }
        public static List<DbIxdetec> AllWithRetry()
        {
            return AllWithRetry(IxdetecDatabase.GetConnection());
        }

        public static List<DbIxdetec> AllWithRetry(SQLiteConnection connection)
        {
            return QueryWithRetry(connection, "select * from \"DbIxdetec\"");
        }

        public static Task<List<DbIxdetec>> AllAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            return AllAsync(IxdetecDatabase.GetConnection(cancellationToken));
        }

        public static Task<List<DbIxdetec>> AllAsync(SQLiteAsyncConnection connection)
        {
            return QueryAsync(connection, "select * from \"DbIxdetec\"");
        }


        /// <summary>
        /// Caller-supplied SQL whose result columns map onto DbIxdetec properties by name; args
        /// bind in order to the ? placeholders.
        /// </summary>
        public static List<DbIxdetec> Query(string query, params object[] args)
        {
            return Query(IxdetecDatabase.GetConnection(), query, args);
        }

        public static List<DbIxdetec> Query(SQLiteConnection connection, string query, params object[] args)
        {
            return connection.Query<DbIxdetec>(query, args);
        }
        public static List<DbIxdetec> QueryWithRetry(string query, params object[] args)
        {
            return QueryWithRetry(IxdetecDatabase.GetConnection(), query, args);
        }

        public static List<DbIxdetec> QueryWithRetry(SQLiteConnection connection, string query, params object[] args)
        {
            return connection.QueryWithRetry<DbIxdetec>(query, args);
        }

        /// <summary>
        /// Opens the connection with CancellationToken.None; use the next overload to pass a token.
        /// </summary>
        public static Task<List<DbIxdetec>> QueryAsync(string query, params object[] args)
        {
            return QueryAsync(IxdetecDatabase.GetConnection(CancellationToken.None), query, args);
        }

        public static Task<List<DbIxdetec>> QueryAsync(CancellationToken cancellationToken, string query, params object[] args)
        {
            return QueryAsync(IxdetecDatabase.GetConnection(cancellationToken), query, args);
        }

        public static Task<List<DbIxdetec>> QueryAsync(SQLiteAsyncConnection connection, string query, params object[] args)
        {
            return connection.QueryAsync<DbIxdetec>(query, args);
        }

        #region AutoGenerated
        /// <summary>
        /// Ignored by sqlite-net, so it is never stored: rows read back have it false, and only New
        /// sets it true.
        /// </summary>
        [Ignore()]
        public bool IsNew { get; set; }

        /// <summary>
        /// Primary key matched by Get, Find, Update and Delete; DbInvitee.ListInviteeStats joins
        /// DbInvitee.IxdetecId against this column.
        /// </summary>
        [PrimaryKey()]
        public System.Guid Id { get; set; }

        public System.Guid AccountId { get; set; }

        /// <summary>
        /// An ordinary column, not the key; DetailByIxdetecIdAndAccountId filters on it together
        /// with AccountId.
        /// </summary>
        public System.Guid IxdetecId { get; set; }

        public System.Guid UserId { get; set; }

        /// <summary>
        /// ListByOwnerUserIdAndAccountId and DbInvitee.ListInviteeStats both filter on this column.
        /// </summary>
        public System.Guid OwnerUserId { get; set; }

        [MaxLength(0)]
        public string OwnerAvatarUrl { get; set; }

        [MaxLength(0)]
        public string OwnerFirstname { get; set; }

        [MaxLength(0)]
        public string OwnerLastname { get; set; }

        public bool OwnerIsMuted { get; set; }

        public System.Int32 MyInviteStatus { get; set; }

        public System.Int32 Seats { get; set; }

        public System.Int32 Type { get; set; }

        public System.DateTime Start { get; set; }

        [MaxLength(0)]
        public string Timezone { get; set; }

        [MaxLength(0)]
        public string Description { get; set; }

        [MaxLength(0)]
        public string Url { get; set; }

        [MaxLength(0)]
        public string LocationId { get; set; }

        [MaxLength(0)]
        public string LocationIcon { get; set; }

        [MaxLength(0)]
        public string LocationName { get; set; }

        [MaxLength(0)]
        public string LocationPlace { get; set; }

        [MaxLength(0)]
        public string LocationCountry { get; set; }

        [MaxLength(0)]
        public string LocationTitle { get; set; }

        [MaxLength(0)]
        public string LocationType { get; set; }

        public float Latitude { get; set; }

        public float Longitude { get; set; }

        [MaxLength(0)]
        public string Action { get; set; }

        [MaxLength(0)]
        public string ActionParameters { get; set; }

        [MaxLength(0)]
        public string Source { get; set; }

        public System.Nullable<System.Int32> QuestionType { get; set; }

        [MaxLength(0)]
        public string AcceptAction { get; set; }

        [MaxLength(0)]
        public string DeclineAction { get; set; }

        public System.Nullable<System.Int32> DetailType { get; set; }

        public System.DateTime Modified { get; set; }

        /// <summary>
        /// DbInvitee.ListInviteeStats takes the MAX of this column over the joined meetups as
        /// LastUsed.
        /// </summary>
        public System.DateTime Created { get; set; }

        /// <summary>
        /// sqlite-net stores a bool as integer 0 or 1 and binds bool parameters the same way, which
        /// is how ListByAccountIdAndIsActive compares it.
        /// </summary>
        public System.Boolean IsActive { get; set; }


        /// <summary>
        /// IsNew is cleared only after Insert returns, so a throwing Insert leaves it true and the
        /// next Save tries the insert again; otherwise Update matches the existing row by Id.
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
        /// Same insert-or-update choice as Save, made through the WithRetry extension calls on the
        /// connection.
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
        /// Async insert-or-update; the token only selects the async connection, and the update path
        /// returns sqlite-net's task directly.
        /// </summary>
        public System.Threading.Tasks.Task Save(CancellationToken cancellationToken = default(CancellationToken))
        {
            if (IsNew)
            {
                // The continuation hands back t itself, and Unwrap makes the returned task finish
                // exactly as the insert did, carrying its exception or cancellation to the caller.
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
        /// Deletes by Id without resetting IsNew, so a later Save on the same object runs Update
        /// against a row that no longer exists.
        /// </summary>
        public void Delete()
        {
            IxdetecDatabase.GetConnection().Delete(this);
        }
        public void DeleteWithRetry()
        {
            IxdetecDatabase.GetConnection().DeleteWithRetry(this);
        }


        /// <summary>
        /// Async delete by Id; the task is returned as a plain Task, so the deleted-row count is
        /// not visible to callers.
        /// </summary>
        public System.Threading.Tasks.Task Delete(CancellationToken cancellationToken = default(CancellationToken))
        {
            return IxdetecDatabase.GetConnection(cancellationToken).DeleteAsync(this);
        }

        /// <summary>
        /// Returns the first row matching both values, or null. Without an ORDER BY, which of
        /// several matching rows comes first is not fixed.
        /// </summary>
        public static DbIxdetec DetailByIxdetecIdAndAccountId(System.Guid ixdetecId, System.Guid accountId)
        {
            return IxdetecDatabase.GetConnection().Query<DbIxdetec>("select * from \"DbIxdetec\" where (\"IxdetecId\" = ? And \"AccountId\" = ?)", ixdetecId, accountId).FirstOrDefault();
        }
        public static DbIxdetec DetailByIxdetecIdAndAccountIdWithRetry(System.Guid ixdetecId, System.Guid accountId)
        {
            return IxdetecDatabase.GetConnection().QueryWithRetry<DbIxdetec>("select * from \"DbIxdetec\" where (\"IxdetecId\" = ? And \"AccountId\" = ?)", ixdetecId, accountId).FirstOrDefault();
        }
        /// <summary>
        /// GetAsync with a predicate faults the task when no row matches, whereas the synchronous
        /// forms return null.
        /// </summary>
        public static System.Threading.Tasks.Task<DbIxdetec> DetailByIxdetecIdAndAccountIdAsync(System.Guid ixdetecId, System.Guid accountId, CancellationToken cancellationToken = default(CancellationToken))
        {
            return IxdetecDatabase.GetConnection(cancellationToken).GetAsync<DbIxdetec>(e => e.IxdetecId == ixdetecId && e.AccountId == accountId);
        }

        /// <summary>
        /// Both conditions must hold, so isActive false lists only inactive meetups of the account;
        /// an empty list when none match.
        /// </summary>
        public static List<DbIxdetec> ListByAccountIdAndIsActive(System.Guid accountId, System.Boolean isActive)
        {
            return IxdetecDatabase.GetConnection().Query<DbIxdetec>("select * from \"DbIxdetec\" where (\"AccountId\" = ? And \"IsActive\" = ?)", accountId, isActive);
        }
        public static List<DbIxdetec> ListByAccountIdAndIsActiveWithRetry(System.Guid accountId, System.Boolean isActive)
        {
            return IxdetecDatabase.GetConnection().QueryWithRetry<DbIxdetec>("select * from \"DbIxdetec\" where (\"AccountId\" = ? And \"IsActive\" = ?)", accountId, isActive);
        }
        public static System.Threading.Tasks.Task<List<DbIxdetec>> ListByAccountIdAndIsActiveAsync(System.Guid accountId, System.Boolean isActive, CancellationToken cancellationToken = default(CancellationToken))
        {
            return IxdetecDatabase.GetConnection(cancellationToken).QueryAsync<DbIxdetec>("select * from \"DbIxdetec\" where (\"AccountId\" = ? And \"IsActive\" = ?)", accountId, isActive);
        }
        /// <summary>
        /// Selects by OwnerUserId, not by the UserId column, so it returns the meetups a user owns
        /// in one account.
        /// </summary>
        public static List<DbIxdetec> ListByOwnerUserIdAndAccountId(System.Guid ownerUserId, System.Guid accountId)
        {
            return IxdetecDatabase.GetConnection().Query<DbIxdetec>("select * from \"DbIxdetec\" where (\"OwnerUserId\" = ? And \"AccountId\" = ?)", ownerUserId, accountId);
        }
        public static List<DbIxdetec> ListByOwnerUserIdAndAccountIdWithRetry(System.Guid ownerUserId, System.Guid accountId)
        {
            return IxdetecDatabase.GetConnection().QueryWithRetry<DbIxdetec>("select * from \"DbIxdetec\" where (\"OwnerUserId\" = ? And \"AccountId\" = ?)", ownerUserId, accountId);
        }
        public static System.Threading.Tasks.Task<List<DbIxdetec>> ListByOwnerUserIdAndAccountIdAsync(System.Guid ownerUserId, System.Guid accountId, CancellationToken cancellationToken = default(CancellationToken))
        {
            return IxdetecDatabase.GetConnection(cancellationToken).QueryAsync<DbIxdetec>("select * from \"DbIxdetec\" where (\"OwnerUserId\" = ? And \"AccountId\" = ?)", ownerUserId, accountId);
        }
        /// <summary>
        /// Every meetup of the account whether IsActive is true or false.
        /// </summary>
        public static List<DbIxdetec> ListByAccountId(System.Guid accountId)
        {
            return IxdetecDatabase.GetConnection().Query<DbIxdetec>("select * from \"DbIxdetec\" where (\"AccountId\" = ?)", accountId);
        }
        public static List<DbIxdetec> ListByAccountIdWithRetry(System.Guid accountId)
        {
            return IxdetecDatabase.GetConnection().QueryWithRetry<DbIxdetec>("select * from \"DbIxdetec\" where (\"AccountId\" = ?)", accountId);
        }
        public static System.Threading.Tasks.Task<List<DbIxdetec>> ListByAccountIdAsync(System.Guid accountId, CancellationToken cancellationToken = default(CancellationToken))
        {
            return IxdetecDatabase.GetConnection(cancellationToken).QueryAsync<DbIxdetec>("select * from \"DbIxdetec\" where (\"AccountId\" = ?)", accountId);
        }
        /// <summary>
        /// Equality rests on Id alone, so other field values are ignored; other is dereferenced, so
        /// a null argument throws NullReferenceException.
        /// </summary>
        public bool Equals(DbIxdetec other)
		{
			return this.Id == other.Id;
		}


		/// <summary>
		/// Called by New before IsNew is set; its empty body leaves every field except Id at its
		/// default.
		/// </summary>
		protected void ProcessEntityDefaults()
		{
		}
		#endregion

    }
}
