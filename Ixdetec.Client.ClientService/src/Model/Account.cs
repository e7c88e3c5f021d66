/*
 * Holds one user's account profile as a serializable model and adds derived values on top of it: a
 * display name, an avatar Uri, a region code parsed from the mobile number, and a permission test.
 * Four sync revision values are exposed as properties. Reads come from a per-account RevisionSet
 * cache, and writes go to both that cache and the DbRevision table. The cache is filled from the
 * database on the first revision read or write, for the UserId at that moment. UserId must
 * therefore be set before any LastServer* property is touched.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Ixdetec.Shared.Model;

namespace Ixdetec.Client.ClientService.Model
{
    public class Account
    {
        /// <summary>
        /// Each PropertyName constant holds its property's name exactly as written.
        /// </summary>
        public const string AccountIdPropertyName = "AccountId";

        public const string UserIdPropertyName = "UserId";

        public const string EmailPropertyName = "Email";

        public const string MobilePropertyName = "Mobile";

        public const string FacebookIdPropertyName = "FacebookId";

        public const string FirstnamePropertyName = "Firstname";

        public const string LastnamePropertyName = "Lastname";

        public const string AvatarUrlPropertyName = "AvatarUrl";

        public const string DeviceIdentifierPropertyName = "DeviceIdentifier";

        public const string TimeZonePropertyName = "TimeZone";

        public const string LastModifiedPropertyName = "LastModified";

        public const string CreatedPropertyName = "Created";

        public const string LanguagePropertyName = "Language";

        public const string LastPhoneContactUpdatePropertyName = "LastPhoneContactUpdate";

        public const string LastFacebookContactUpdatePropertyName = "LastFacebookContactUpdate";

        public const string LastActivitiesReadPropertyName = "LastActivitiesRead";

        public const string LastUsedVenueSearchCityPropertyName = "LastUsedVenueSearchCity";

        public const string LastUsedVenueSearchLatitudePropertyName = "LastUsedVenueSearchLatitude";

        public const string LastUsedVenueSearchLongitudePropertyName = "LastUsedVenueSearchLongitude";

        public const string HasSeenWelcomeScreenPropertyName = "HasSeenWelcomeScreen";

        public const string HasBeenSetupPropertyName = "HasBeenSetup";

        public const string ContactAccessRequestedPropertyName = "ContactAccessRequested";

        public const string LocationAccessRequestedPropertyName = "LocationAccessRequested";

        public const string PermissionsPropertyName = "Permissions";

        public const string UserKeySetPropertyName = "UserKeySet";

        public const int MINIMUM_PASSWORD_LENGTH = 4;

        public const int MINIMUM_EMAIL_LENGTH = 4;

        // Revision names
        private const string ACTIVITY = "ACTIVITY_{0}";
        /// <summary>
        /// Contact, ixdetec and user revisions use one fixed key each, while activity keys also
        /// carry the language.
        /// </summary>
        private const string CONTACT = "LAST_SERVER_CONTACT_UPDATE";
        private const string IXDETEC = "IXDETEC";
        private const string USER = "USER";

        /// <summary>
        /// Null until Revisions is first read. After that it holds every revision loaded for the
        /// user plus any added through SetRevision, and it is never reloaded.
        /// </summary>
        private RevisionSet _revisions;

        public Account()
        {
        }

        /// <summary>
        /// Copies each argument into its property and does nothing else; the revision cache stays
        /// unloaded until a LastServer* property is used.
        /// </summary>
        public Account(Guid accountId, Guid userId, string email, string mobile, string facebookId, string firstname, string lastname, string avatarUrl, string deviceIdentifier, string timeZone, DateTime lastModified, DateTime created, string language, DateTime lastPhoneContactUpdate, DateTime lastFacebookContactUpdate, DateTime lastActivitiesRead, string lastUsedVenueSearchCity, float lastUsedVenueSearchLatitude, float lastUsedVenueSearchLongitude, bool hasSeenWelcomeScreen, bool hasBeenSetup, bool contactAccessRequested, bool locationAccessRequested, string permissions, UserKeySet userKeySet)
        {
            this.AccountId = accountId;
            this.UserId = userId;
            this.Email = email;
            this.Mobile = mobile;
            this.FacebookId = facebookId;
            this.Firstname = firstname;
            this.Lastname = lastname;
            this.AvatarUrl = avatarUrl;
            this.DeviceIdentifier = deviceIdentifier;
            this.TimeZone = timeZone;
            this.LastModified = lastModified;
            this.Created = created;
            this.Language = language;
            this.LastPhoneContactUpdate = lastPhoneContactUpdate;
            this.LastFacebookContactUpdate = lastFacebookContactUpdate;
            this.LastActivitiesRead = lastActivitiesRead;
            this.LastUsedVenueSearchCity = lastUsedVenueSearchCity;
            this.LastUsedVenueSearchLatitude = lastUsedVenueSearchLatitude;
            this.LastUsedVenueSearchLongitude = lastUsedVenueSearchLongitude;
            this.HasSeenWelcomeScreen = hasSeenWelcomeScreen;
            this.HasBeenSetup = hasBeenSetup;
            this.ContactAccessRequested = contactAccessRequested;
            this.LocationAccessRequested = locationAccessRequested;
            this.Permissions = permissions;
            this.UserKeySet = userKeySet;
        }

        public Guid AccountId { get; set; }

        /// <summary>
        /// The value the latest sync read back from DataService.RetrieveLastSync; not stored.
        /// </summary>
        [IgnoreDataMember]
        public long LastSync { get; set; }

        /// <summary>
        /// Region code (e.g. "DK") of the account's mobile number; null without a mobile number
        /// that parses as an international one.
        /// </summary>
        [IgnoreDataMember]
        public string CountryCode
        {
            get
            {
                if (string.IsNullOrEmpty(Mobile))
                    return null;
                try
                {
                    var util = App.PhoneNumberUtil;
                    // With a null default region, Parse accepts only numbers written with a
                    // leading + and country code. A local form such as "20123456" throws and ends
                    // as null below. Any exception type other than NumberParseException is not
                    // caught.
                    return util.GetRegionCodeForNumber(util.Parse(Mobile, null));
                }
                catch (PhoneNumbers.NumberParseException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// A shallow copy for editing: changes to the copy's own fields leave this account as it is.
        /// </summary>
        public Account Clone()
        {
            // MemberwiseClone copies references. The clone therefore shares the same UserKeySet
            // list and, once loaded, the same revision cache, so revisions set through the clone
            // change this account's cached values too.
            return (Account)MemberwiseClone();
        }

        public Guid UserId { get; set; }

        public string Email { get; set; }

        public string Mobile { get; set; }

        public string FacebookId { get; set; }

        public string Firstname { get; set; }

        public string Lastname { get; set; }

        public string AvatarUrl { get; set; }

        public string DeviceIdentifier { get; set; }

        public string TimeZone { get; set; }

        public DateTime LastModified { get; set; }

        public DateTime Created { get; set; }

        public string Language { get; set; }

        public DateTime LastPhoneContactUpdate { get; set; }

        public DateTime LastFacebookContactUpdate { get; set; }

        public DateTime LastActivitiesRead { get; set; }

        public string LastUsedVenueSearchCity { get; set; }

        public float LastUsedVenueSearchLatitude { get; set; }

        public float LastUsedVenueSearchLongitude { get; set; }

        public bool HasSeenWelcomeScreen { get; set; }

        public bool HasBeenSetup { get; set; }

        public bool ContactAccessRequested { get; set; }

        public bool LocationAccessRequested { get; set; }

        public string Permissions { get; set; }

        public UserKeySet UserKeySet { get; set; }

        [IgnoreDataMember]
        public Uri AvatarUri
        {
            get
            {
                if (string.IsNullOrEmpty(AvatarUrl))
                    return null;
                // A new Uri is built on every read. A non-empty AvatarUrl that is not an absolute
                // URI makes the Uri constructor throw, so callers get the exception rather than
                // null.
                return new Uri(AvatarUrl);
            }
        }

        public string ChangedPassword { get; set; }

        [IgnoreDataMember]
        public string DisplayName
        {
            get
            {
                // Trim drops the joining space when a part is missing: "Ann" and null give "Ann",
                // and two nulls give an empty string.
                return string.Format("{0} {1}", Firstname, Lastname).Trim();
            }
        }

        [IgnoreDataMember]
        public bool IsFacebookUser { get; set; }

        // The server update revision time for activities
        [IgnoreDataMember]
        public long LastServerActivitiesUpdate
        {
            get
            {
                // The key follows the current Language: Language "da" reads "ACTIVITY_da",
                // changing Language switches to another stored revision, and a null Language gives
                // the key "ACTIVITY_".
                return GetRevision(string.Format(ACTIVITY, Language));
            }

            set
            {
                SetRevision(string.Format(ACTIVITY, Language), value);
            }
        }

        // The server update revision time for contacts
        [IgnoreDataMember]
        public long LastServerContactUpdate
        {
            get
            {
                return GetRevision(CONTACT);
            }

            set
            {
                SetRevision(CONTACT, value);
            }
        }

        // The server update revision time for ixdetecs
        [IgnoreDataMember]
        public long LastServerIxdetecUpdate
        {
            get
            {
                return GetRevision(IXDETEC);
            }

            set
            {
                SetRevision(IXDETEC, value);
            }
        }

        // The server update revision time for users
        [IgnoreDataMember]
        public long LastServerUserUpdate
        {
            get
            {
                return GetRevision(USER);
            }

            set
            {
                SetRevision(USER, value);
            }
        }

        public bool HasPermission(UserPermission permission)
        {
            // No permission string means no permissions. Otherwise the permission's string value
            // is searched for anywhere in Permissions as a case-sensitive substring; the string is
            // not split into separate entries.
            if (string.IsNullOrEmpty(Permissions))
                return false;
            return Permissions.Contains(permission.ToStringValue());
        }

        /// <summary>
        /// Returns an internal cache of revsions to allow the manipulation of all, before persisting the values on the database
        /// </summary>
        private RevisionSet Revisions
        {
            get
            {
                // The first access loads every DbRevision row for UserId through
                // Mapper.DatabaseMap and keeps the result. GetRevision and SetRevision both go
                // through here, so whichever runs first may hit the database.
                return _revisions ?? (_revisions = Mapper.DatabaseMap(Database.Main.DbRevision.ListByUserIdWithRetry(UserId)));
            }
        }

        // Returns the revision value of the specified key
        private long GetRevision(string key)
        {
            // With duplicate keys the first match wins; a key that was never stored reads as 0.
            var rev = Revisions.FirstOrDefault(r => r.Key == key);
            if (rev != null)
                return rev.Value;
            return 0;
        }

        // Modifies or create a new revision
        private void SetRevision(string key, long value)
        {
            // The cache is updated before the database, so GetRevision already sees the new value
            // before the row is written.
            var rev = Revisions.FirstOrDefault(r => r.Key == key);
            if (rev != null)
                rev.Value = value;
            else
                Revisions.Add(UserId, key, value);

            // The row is looked up fresh by user and key rather than taken from the cache, so a
            // row stored after the cache loaded is updated, not inserted a second time.
            var revDb = Database.Main.DbRevision.DetailByUserIdAndKeyWithRetry(UserId, key);
            if (revDb != null)
            {
                revDb.Value = value;
                Database.Main.DbRevision.UpdateWithRetry(revDb);
            }
            else
            {
                // No row exists yet, so a new one is filled in and inserted. If a WithRetry write
                // throws, the cache above already holds the new value.
                revDb = Database.Main.DbRevision.New();
                revDb.UserId = UserId;
                revDb.Key = key;
                revDb.Value = value;
                Database.Main.DbRevision.InsertWithRetry(revDb);
            }
        }
    }
}
