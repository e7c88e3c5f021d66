using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using System.Linq.Expressions;
using SQLite;

namespace Ixdetec.Client.ClientService.Database.Main
{
    /// <summary>
    /// Row type for one signed-in account: profile, settings and login token. Id is the primary
    /// key, and every by-key call below matches on it.
    /// </summary>
    public class DbAccount
    {
        public DbAccount()
        {
        }

        /// <summary>Create a new instance with new GUID</summary>
        public static DbAccount New()
        {
            // Id is set here, so a new entity never relies on the all-empty Guid. Insert would
            // fail on a second row with the same Id.
            DbAccount entity = new DbAccount() { Id = Guid.NewGuid() };
            entity.ProcessEntityDefaults();
            // This flag sends the first Save to Insert. Rows loaded from the database keep the
            // default false, so saving them runs Update.
            entity.IsNew = true;
            return entity;
        }

        #region Static CRUD methods
        public static void Delete(DbAccount entity)
        {
            // Deletes by primary key only. The other fields of the entity are not compared.
            Delete(MainDatabase.GetConnection(), entity);
        }
        public static void DeleteWithRetry(DbAccount entity)
        {
            DeleteWithRetry(MainDatabase.GetConnection(), entity);
        }

        /// <summary>
        /// Overloads that take a connection let the caller run several calls on one connection, for
        /// example inside one transaction.
        /// </summary>
        public static void Delete(SQLiteConnection connection, DbAccount entity)
        {
            connection.Delete(entity);
        }
        public static void DeleteWithRetry(SQLiteConnection connection, DbAccount entity)
        {
            connection.DeleteWithRetry(entity);
        }

        public static void Insert(DbAccount entity)
        {
            Insert(MainDatabase.GetConnection(), entity);
        }
        public static void InsertWithRetry(DbAccount entity)
        {
            InsertWithRetry(MainDatabase.GetConnection(), entity);
        }

        public static void Insert(SQLiteConnection connection, DbAccount entity)
        {
            // Insert fails if a row with the same Id already exists. Use Update or Save for an
            // existing row.
            connection.Insert(entity);
        }
        public static void InsertWithRetry(SQLiteConnection connection, DbAccount entity)
        {
            connection.InsertWithRetry(entity);
        }

        public static void Update(DbAccount entity)
        {
            Update(MainDatabase.GetConnection(), entity);
        }
        public static void UpdateWithRetry(DbAccount entity)
        {
            UpdateWithRetry(MainDatabase.GetConnection(), entity);
        }

        public static void Update(SQLiteConnection connection, DbAccount entity)
        {
            // Update matches on Id. If no row has that Id, nothing is written and no row is
            // created.
            connection.Update(entity);
        }
        public static void UpdateWithRetry(SQLiteConnection connection, DbAccount entity)
        {
            connection.UpdateWithRetry(entity);
        }

        public static DbAccount Get(Guid key)
        {
            return Get(MainDatabase.GetConnection(), key);
        }
        public static DbAccount GetWithRetry(Guid key)
        {
            return GetWithRetry(MainDatabase.GetConnection(), key);
        }

        /// <summary>
        /// Get throws when no row has the key. Use Find to get null instead.
        /// </summary>
        public static DbAccount Get(SQLiteConnection connection, Guid key)
        {
            return connection.Get<DbAccount>(key);
        }

        public static DbAccount GetWithRetry(SQLiteConnection connection, Guid key)
        {
            return connection.GetWithRetry<DbAccount>(key);
        }

        /// <summary>Get entity or throw exception if not found</summary>
        public static Task<DbAccount> GetAsync(Guid key, CancellationToken cancellationToken = default(CancellationToken))
        {
            return GetAsync(MainDatabase.GetConnection(cancellationToken), key);
        }

        /// <summary>Get entity or throw exception if not found</summary>
        public static Task<DbAccount> GetAsync(SQLiteAsyncConnection connection, Guid key)
        {
            return connection.GetAsync<DbAccount>(key);
        }

        public static DbAccount Find(Guid key)
        {
            return Find(MainDatabase.GetConnection(), key);
        }
        public static DbAccount FindWithRetry(Guid key)
        {
            return FindWithRetry(MainDatabase.GetConnection(), key);
        }

        /// <summary>
        /// Returns null when the key is absent, unlike Get.
        /// </summary>
        public static DbAccount Find(SQLiteConnection connection, Guid key)
        {
            return connection.Find<DbAccount>(key);
        }
        public static DbAccount FindWithRetry(SQLiteConnection connection, Guid key)
        {
            return connection.FindWithRetry<DbAccount>(key);
        }

        public static Task<DbAccount> FindAsync(Guid key, CancellationToken cancellationToken = default(CancellationToken))
        {
            return FindAsync(MainDatabase.GetConnection(cancellationToken), key);
        }

        public static Task<DbAccount> FindAsync(SQLiteAsyncConnection connection, Guid key)
        {
            return connection.FindAsync<DbAccount>(key);
        }

        public static List<DbAccount> All()
        {
            return All(MainDatabase.GetConnection());
        }
        public static List<DbAccount> All(SQLiteConnection connection)
        {
            // The table name is quoted the same way as the class name. Renaming the class without
            // keeping the table name breaks these raw queries.
            return Query(connection, "select * from \"DbAccount\"");
        }
        public static List<DbAccount> AllWithRetry()
        {
            return AllWithRetry(MainDatabase.GetConnection());
        }
        public static List<DbAccount> AllWithRetry(SQLiteConnection connection)
        {
            return QueryWithRetry(connection, "select * from \"DbAccount\"");
        }

        public static Task<List<DbAccount>> AllAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            return AllAsync(MainDatabase.GetConnection(cancellationToken));
        }
        public static Task<List<DbAccount>> AllAsync(SQLiteAsyncConnection connection)
        {
            return QueryAsync(connection, "select * from \"DbAccount\"");
        }

        public static List<DbAccount> Query(string query, params object[] args)
        {
            return Query(MainDatabase.GetConnection(), query, args);
        }
        /// <summary>
        /// Values belong in args as ? parameters, not spliced into the query text.
        /// </summary>
        public static List<DbAccount> Query(SQLiteConnection connection, string query, params object[] args)
        {
            return connection.Query<DbAccount>(query, args);
        }

        public static List<DbAccount> QueryWithRetry(string query, params object[] args)
        {
            return QueryWithRetry(MainDatabase.GetConnection(), query, args);
        }
        public static List<DbAccount> QueryWithRetry(SQLiteConnection connection, string query, params object[] args)
        {
            return connection.QueryWithRetry<DbAccount>(query, args);
        }

        public static Task<List<DbAccount>> QueryAsync(string query, params object[] args)
        {
            // The default token passed here means this overload cannot be cancelled.
            return QueryAsync(MainDatabase.GetConnection(default(CancellationToken)), query, args);
        }
        public static Task<List<DbAccount>> QueryAsync(CancellationToken cancellationToken, string query, params object[] args)
        {
            return QueryAsync(MainDatabase.GetConnection(cancellationToken), query, args);
        }
        public static Task<List<DbAccount>> QueryAsync(SQLiteAsyncConnection connection, string query, params object[] args)
        {
            return connection.QueryAsync<DbAccount>(query, args);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Ignore keeps IsNew out of the table, so it describes only this in-memory object, not the
        /// stored row.
        /// </summary>
        [Ignore]
        public bool IsNew
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[Id]', SQL Type: uniqueidentifier, .NET type: System.Guid
        /// </summary>
        [PrimaryKey]
        public Guid Id
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[UserId]', SQL Type: uniqueidentifier, .NET type: System.Guid
        /// </summary>
        public Guid UserId
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[Email]', SQL Type: nvarchar(2147483647), .NET type: System.String
        /// </summary>
        [MaxLength(0)]
        public string Email
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[Mobile]', SQL Type: nvarchar(2147483647), .NET type: System.String
        /// </summary>
        [MaxLength(0)]
        public string Mobile
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[FacebookId]', SQL Type: nvarchar(2147483647), .NET type: System.String
        /// </summary>
        [MaxLength(0)]
        public string FacebookId
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[Firstname]', SQL Type: nvarchar(2147483647), .NET type: System.String
        /// </summary>
        [MaxLength(0)]
        public string Firstname
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[Lastname]', SQL Type: nvarchar(2147483647), .NET type: System.String
        /// </summary>
        [MaxLength(0)]
        public string Lastname
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[AvatarUrl]', SQL Type: nvarchar(2147483647), .NET type: System.String
        /// </summary>
        [MaxLength(0)]
        public string AvatarUrl
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[DeviceIdentifier]', SQL Type: nvarchar(2147483647), .NET type: System.String
        /// </summary>
        [MaxLength(0)]
        public string DeviceIdentifier
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[TimeZone]', SQL Type: nvarchar(2147483647), .NET type: System.String
        /// </summary>
        [MaxLength(0)]
        public string TimeZone
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[Modified]', SQL Type: datetimeoffset, .NET type: System.DateTime
        /// </summary>
        public DateTime Modified
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[Created]', SQL Type: datetimeoffset, .NET type: System.DateTime
        /// </summary>
        public DateTime Created
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[FacebookToken]', SQL Type: nvarchar(2147483647), .NET type: System.String
        /// </summary>
        [MaxLength(0)]
        public string FacebookToken
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[Language]', SQL Type: nvarchar(2), .NET type: System.String
        /// </summary>
        [MaxLength(2)]
        public string Language
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[LastPhoneContactUpdate]', SQL Type: datetimeoffset, .NET type: System.DateTime
        /// </summary>
        public DateTime LastPhoneContactUpdate
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[LastFacebookContactUpdate]', SQL Type: datetimeoffset, .NET type: System.DateTime
        /// </summary>
        public DateTime LastFacebookContactUpdate
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[LastActivitiesRead]', SQL Type: datetimeoffset, .NET type: System.DateTime
        /// </summary>
        public DateTime LastActivitiesRead
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[LastUsedVenueSearchCity]', SQL Type: nvarchar(2147483647), .NET type: System.String
        /// </summary>
        [MaxLength(0)]
        public string LastUsedVenueSearchCity
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[LastUsedVenueSearchLatitude]', SQL Type: real, .NET type: System.Single
        /// </summary>
        public float LastUsedVenueSearchLatitude
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[LastUsedVenueSearchLongitude]', SQL Type: real, .NET type: System.Single
        /// </summary>
        public float LastUsedVenueSearchLongitude
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[HasSeenWelcomeScreen]', SQL Type: bool, .NET type: System.Boolean
        /// </summary>
        public bool HasSeenWelcomeScreen
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[HasBeenSetup]', SQL Type: bool, .NET type: System.Boolean
        /// </summary>
        public bool HasBeenSetup
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[ContactAccessRequested]', SQL Type: bool, .NET type: System.Boolean
        /// </summary>
        public bool ContactAccessRequested
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[LocationAccessRequested]', SQL Type: bool, .NET type: System.Boolean
        /// </summary>
        public bool LocationAccessRequested
        { get; set; }

        /// <summary>
        /// SQL Column '[DbAccount].[Permissions]', SQL Type: nvarchar(2147483647), .NET type: System.String
        /// </summary>
        [MaxLength(0)]
        public string Permissions
        { get; set; }

        #endregion

        /// <summary>
        /// Save entity (Insert if New, otherwise Update)
        /// </summary>
        public void Save()
        {
            // IsNew is cleared only after Insert returns. If Insert throws, the next Save tries
            // Insert again.
            if (this.IsNew)
            {
                MainDatabase.GetConnection().Insert(this);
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
        public async Task Save(CancellationToken cancellationToken = default(CancellationToken))
        {

            if (this.IsNew)
            {
                await MainDatabase.GetConnection(cancellationToken).InsertAsync(this);
                this.IsNew = false;
                return;
            }
            await MainDatabase.GetConnection(cancellationToken).UpdateAsync(this);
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
        public Task Delete(CancellationToken cancellationToken = default(CancellationToken))
        {
            return MainDatabase.GetConnection(cancellationToken).DeleteAsync(this);
        }

        // DbMapper
        public static DbAccount DetailById(Guid id)
        {
            // Id is the primary key, so at most one row matches. Returns null when there is none.
            return MainDatabase.GetConnection().Query<DbAccount>(@"select * from ""DbAccount"" where (""Id"" = ?)", id).FirstOrDefault();
        }

        // DbMapper
        public static DbAccount DetailByIdWithRetry(Guid id)
        {
            return MainDatabase.GetConnection().QueryWithRetry<DbAccount>(@"select * from ""DbAccount"" where (""Id"" = ?)", id).FirstOrDefault();
        }

        // DbMapper
        public static Task<DbAccount> DetailByIdAsync(Guid id, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The library's GetAsync with a predicate throws when nothing matches, while the
            // synchronous DetailById returns null.
            return MainDatabase.GetConnection(cancellationToken).GetAsync<DbAccount>(
                e =>
                    e.Id == id);
        }

        // DbMapper
        public static DbAccount DetailByUserId(Guid userId)
        {
            // Nothing shown keeps UserId unique. If several rows match, the first row in query
            // order is returned and the rest are ignored.
            return MainDatabase.GetConnection().Query<DbAccount>(@"select * from ""DbAccount"" where (""UserId"" = ?)", userId).FirstOrDefault();
        }

        // DbMapper
        public static DbAccount DetailByUserIdWithRetry(Guid userId)
        {
            return MainDatabase.GetConnection().QueryWithRetry<DbAccount>(@"select * from ""DbAccount"" where (""UserId"" = ?)", userId).FirstOrDefault();
        }

        // DbMapper
        public static Task<DbAccount> DetailByUserIdAsync(Guid userId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Throws when no row matches, unlike the synchronous variant, which returns null.
            return MainDatabase.GetConnection(cancellationToken).GetAsync<DbAccount>(
                e =>
                    e.UserId == userId);
        }

        // DbMapper
        public static DbAccount DetailByFacebookToken(string facebookToken)
        {
            // Matches the token exactly. A null argument compares as SQL "= NULL", which matches
            // no row.
            return MainDatabase.GetConnection().Query<DbAccount>(@"select * from ""DbAccount"" where (""FacebookToken"" = ?)", facebookToken).FirstOrDefault();
        }

        // DbMapper
        public static DbAccount DetailByFacebookTokenWithRetry(string facebookToken)
        {
            return MainDatabase.GetConnection().QueryWithRetry<DbAccount>(@"select * from ""DbAccount"" where (""FacebookToken"" = ?)", facebookToken).FirstOrDefault();
        }

        // DbMapper
        public static Task<DbAccount> DetailByFacebookTokenAsync(string facebookToken, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Throws when no row matches, unlike the synchronous variant, which returns null.
            return MainDatabase.GetConnection(cancellationToken).GetAsync<DbAccount>(
                e =>
                    e.FacebookToken == facebookToken);
        }

        /// <summary>
        /// Identity is the Id alone. Two objects with the same Id but different fields count as
        /// equal.
        /// </summary>
        public bool Equals(DbAccount other)
        {
            return Id == other.Id;
        }

        protected void ProcessEntityDefaults()
        {
        }

    }
}
