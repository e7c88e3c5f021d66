/*
 * Keeps the client's account, contacts, invitations (Ixdetec items) and activity feed in step
 * between a local store (DataService) and a remote service (WebService). Most public operations
 * call the server, register the returned items through DataService, rebuild the in-memory caches
 * and then advance the matching revision counter on ActiveAccount. CheckRevisions compares the
 * latest server revisions held on WebService with those counters and starts at most one follow-up
 * sync per call, in the fixed order user, translations, ixdetecs, contacts, activities. Login,
 * registration and Initialize go through LoadOrRegisterAccount, which sets the active account,
 * gives WebService the user and account ids, and loads every cache; many members read those caches
 * directly and rely on that load having happened. Local settings live in a static Setting shared
 * by all instances and are written back only through SaveSettings.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using Ixdetec.Client.ClientService.Platform;
using Ixdetec.Client.ClientService.Utilities;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.ServiceInterface;

using Settings = Ixdetec.Shared.Model.Settings;
using Device = Ixdetec.Shared.Model.Device;
using Contact = Ixdetec.Client.ClientService.Model.Contact;
using ContactSet = Ixdetec.Shared.Model.ContactSet;
using IxdetecSet = Ixdetec.Client.ClientService.Model.IxdetecSet;
using UserKey = Ixdetec.Client.ClientService.Model.UserKey;
using Activity = Ixdetec.Client.ClientService.Model.Activity;
using ActivitySet = Ixdetec.Client.ClientService.Model.ActivitySet;
using InviteeSet = Ixdetec.Client.ClientService.Model.InviteeSet;
using KeyType = Ixdetec.Shared.Model.KeyType;
using Invitee = Ixdetec.Client.ClientService.Model.Invitee;
using Flurl;
using System.Net;
using TelraTec;
using TelraTec.Client;
using Ixdetec.Shared.Model;

namespace Ixdetec.Client.ClientService.Services
{
    public class IxdetecService : BaseService
    {
        /// <summary>
        /// Local store used for every persisted read and write; created once in the constructor and
        /// never replaced.
        /// </summary>
        private readonly DataService _dataService;
        /// <summary>
        /// Remote client; besides making calls it holds ServiceUrl, UserId, AccountId, the last
        /// error response and the latest server Revisions, which several members read after a call
        /// has finished.
        /// </summary>
        private WebService _webService;
        private Account _account;
        /// <summary>
        /// Activity feed cache, filled by LoadActivitiesCache with only the activities
        /// EnrichActivity accepts; Logout sets it to null.
        /// </summary>
        private ActivitySet _cachedActivitySet;
        /// <summary>
        /// Contact list cache, rebuilt by LoadContactCache; AddContact and the phone sync also
        /// append to it directly, so it must be loaded before they run.
        /// </summary>
        private ContactForListSet _cachedContactForListSet;
        /// <summary>
        /// Every stored ixdetec, loaded lazily by AllCachedIxdetecs; LoadIxdetecCache and Logout
        /// reset it to null so the next read goes back to the store.
        /// </summary>
        private IxdetecSet _allCachedIxdetecSet;
        /// <summary>
        /// The store's current ixdetecs, replaced on each LoadIxdetecCache; link, cancel and
        /// activity pruning search it directly.
        /// </summary>
        private IxdetecSet _currentCachedIxdetecSet;
        /// <summary>
        /// Device description sent to the server; built on the first read of Device and kept for
        /// the life of the instance.
        /// </summary>
        private Ixdetec.Shared.Model.Device _device;
        /// <summary>
        /// Platform contact access; when unset, the first read of ContactManager takes
        /// PlatformImplementation.ContactManager.
        /// </summary>
        private IContactManager _contactManager;
        /// <summary>
        /// Static, so every IxdetecService shares one Setting object; the Setting getter fills it
        /// from DataService once, and SaveSettings writes that same object back.
        /// </summary>
        internal static Setting CachedSetting;

        /// <summary>
        /// Each instance owns its own DataService and WebService; the WebService has no ServiceUrl
        /// until Initialize sets one from Setting.
        /// </summary>
        public IxdetecService()
        {
            _dataService = new DataService();
            _webService = new WebService();
        }

        /// <summary>
        /// Runs on a thread-pool task so the caller is not held up; the screen is reported only
        /// when the platform is iOS, and any exception is logged rather than thrown.
        /// </summary>
        public void TrackScreen(string screen)
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                try
                {
                    if (CxApp.DeviceInfo.Platform != CxDevicePlatformType.iOS)
                        return;
                    CxApp.Analytics.TrackScreen(screen);
                }
                catch (Exception ex)
                {
                    CxApp.Log.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// Same pattern as TrackScreen: background task, iOS only, errors logged.
        /// </summary>
        public void TrackEvent(string category, string action, string label)
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                try
                {
                    if (CxApp.DeviceInfo.Platform != CxDevicePlatformType.iOS)
                        return;
                    CxApp.Analytics.TrackEvent(category, action, label);
                }
                catch (Exception ex)
                {
                    CxApp.Log.Error(ex.ToString());
                }
            });
        }

        public void TrackUser(Ixdetec.Shared.Model.User user)
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                try
                {
                }
                catch (Exception ex)
                {
                    CxApp.Log.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// The getter never returns null: an empty Account is created when the field is null, for
        /// example after Logout sets it to null. The setter also passes the account id to
        /// DataService, or Guid.Empty when set to null, so store queries follow the active account.
        /// </summary>
        public Account ActiveAccount
        {
            get
            {
                return this._account ?? (this._account = new Account());
            }
            set
            {
                this._account = value;
                this.DataService.ActiveAccountId = this._account != null ? this._account.AccountId : Guid.Empty;
            }
        }

        /// <summary>
        /// True only when the active account's AccountId is something other than Guid.Empty.
        /// </summary>
        public bool IsAuthenticated
        {
            get
            {
                return this.ActiveAccount.AccountId != Guid.Empty;
            }
        }

        /// <summary>
        /// Reads the error WebService recorded on its most recent failed call; this class keeps no
        /// error state of its own.
        /// </summary>
        public ErrorResponse LastErrorResponse
        {
            get
            {
                return this.WebService.LastErrorResponse;
            }
        }

        /// <summary>
        /// True only when the last recorded error has the code "auth4"; with no recorded error it
        /// is false.
        /// </summary>
        public bool ReceivedFacebookAppRemovedError
        {
            get
            {
                if (this.WebService.LastErrorResponse != null && this.WebService.LastErrorResponse.ErrorCode == "auth4")
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// True only when the last recorded error has the code "auth5"; with no recorded error it
        /// is false.
        /// </summary>
        public bool ReceivedUserNotActive
        {
            get
            {
                if (this.WebService.LastErrorResponse != null && this.WebService.LastErrorResponse.ErrorCode == "auth5")
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Loaded from DataService on first use into the static CachedSetting; edits made through
        /// this property reach the store only when SaveSettings runs.
        /// </summary>
        public Setting Setting
        {
            get
            {
                return CachedSetting ?? (CachedSetting = this.DataService.GetSetting());
            }
        }

        /// <summary>
        /// Server-side settings; null until Initialize gets a reply that carries them.
        /// LoadContactCache reads AllowSMSInvites from here and treats null as false.
        /// </summary>
        public Settings Settings
        {
            get;
            set;
        }

        public IContactManager ContactManager
        {
            get
            {
                if (this._contactManager == null)
                    this._contactManager = PlatformImplementation.ContactManager;
                return this._contactManager;
            }
            set
            {
                this._contactManager = value;
            }
        }

        private DataService DataService
        {
            get
            {
                return this._dataService;
            }
        }

        /// <summary>
        /// Built once from CxApp.DeviceInfo. The first read also sets the static DeviceIdentifier,
        /// so that value stays null until Device has been read. PushNotificationToken starts as
        /// null and is filled by RegisterPushNotificationToken; the last-location fields are set by
        /// UpdateDeviceWithLocationInfo.
        /// </summary>
        public Ixdetec.Shared.Model.Device Device
        {
            get
            {
                if (this._device == null)
                {
                    var info = CxApp.DeviceInfo;
                    DeviceIdentifier = info.DeviceIdentifier;
                    this._device = new Ixdetec.Shared.Model.Device
                    {
                        Platform = info.Platform.ToStringValue(),
                        DeviceId = DeviceIdentifier,
                        OSVersion = info.PlatformVersion,
                        ModelNumber = info.Model,
                        OSLanguage = info.Language,
                        AppVersion = CxApp.Version,
                        PushNotificationToken = null
                    };
                }
                return this._device;
            }
        }

        /// <summary>
        /// Static and written only by the Device getter; AddContact builds ExternalId from it and
        /// PostDeviceLog sends it.
        /// </summary>
        internal static String DeviceIdentifier
        {
            get;
            private set;
        }

        private WebService WebService
        {
            get
            {
                return this._webService;
            }
        }

        /// <summary>
        /// Decodes the query, asks the server to link the ixdetec named by its "id" parameter,
        /// stores whatever ixdetecs the reply returns, and returns the id only if that ixdetec is
        /// then in the current cache. It returns null when there is no "id", the value is not a
        /// Guid, the server returns an error code, or the ixdetec is not cached.
        /// </summary>
        public async Task<Guid?> LinkIxdetecToAccount(String query)
        {
            query = WebUtility.UrlDecode(query);
            // GroupBy followed by First keeps the first value for each name, so "id=A&id=B"
            // resolves id to A.
            var collection = new QueryParamCollection(query).GroupBy(p => p.Name).ToDictionary(g => g.Key, g => g.First().Value);

            if (collection.ContainsKey("id"))
            {
                Guid ixdetecId;
                if (Guid.TryParse(collection["id"].ToString(), out ixdetecId))
                {
                    // The account's current ixdetec revision is sent so that the reply can carry
                    // the ixdetecs that changed since that revision.
                    var result = await this.WebService.LinkIxdetec(ixdetecId, this.ActiveAccount.LastServerIxdetecUpdate);

                    if (result != null)
                    {
                        // An error code ends the call before anything is stored or the revision
                        // moves.
                        if (!String.IsNullOrEmpty(result.ErrorCode))
                            return null;

                        if (result.Ixdetecs != null && result.Ixdetecs.Count > 0)
                        {
                            foreach (var d in result.Ixdetecs)
                            {
                                var d2 = Mapper.MapService(d, this.ActiveAccount.AccountId);
                                this.DataService.RegisterIxdetec(d2);
                            }
                            // The cache is rebuilt only after all returned items are registered,
                            // so it reflects the whole reply.
                            this.LoadIxdetecCache();
                        }

                        var revision = result.Revision;
                        // The stored revision takes the reply's value whenever the two differ,
                        // even when the reply's value is lower: stored 12 and reply 10 gives 10;
                        // stored 0 and reply 0 leaves 0.
                        if ((this.ActiveAccount.LastServerIxdetecUpdate == 0L || !this.ActiveAccount.LastServerIxdetecUpdate.Equals(revision)))
                            this.ActiveAccount.LastServerIxdetecUpdate = revision;
                    }

                    // This check runs even when the server gave no reply, so an ixdetec already in
                    // the cache still returns its id; it needs _currentCachedIxdetecSet to have
                    // been loaded.
                    if (this._currentCachedIxdetecSet.Any(d => d.IxdetecId == ixdetecId))
                    {
                        return ixdetecId;
                    }
                }
            }
            return null;
        }

        public async Task AddContact(Contact contact)
        {
            contact.Created = DateTime.Now;
            contact.IsActive = true;
            var serviceContact = Mapper.ServiceMap(contact);
            serviceContact.ExternalId = string.Format("{0}_{1}", DeviceIdentifier, contact.Email);

            this.DataService.AddContact(contact);
            this._cachedContactForListSet.AddContact(contact);

            var result = await this.WebService.PostContact(serviceContact);

            // we redo revision check
            if (result != null)
            {
                // A non-null reply means the server was reached; CheckRevisions then compares the
                // revisions WebService holds and may start one follow-up sync.
                this.CheckRevisions();
            }
        }

        public async Task<Boolean> AddIxdetec(Ixdetec.Client.ClientService.Model.Ixdetec ixdetec)
        {
            return await this.InnerAddIxdetec(ixdetec);
        }

        /// <summary>
        /// Declared async void, so callers cannot wait for the post or see its errors.
        /// </summary>
        public async void PostDevice()
        {
            await this.WebService.PostDevice(this.Device);
        }

        /// <summary>
        /// Returns true once the call has finished, whatever the server answered.
        /// </summary>
        public async Task<Boolean> PostDeviceLog(String log)
        {
            await this.WebService.PostDeviceLog(DeviceIdentifier, log);
            return true;
        }

        public async Task<Boolean> AddInviteesToIxdetec(Guid ixdetecId, List<ContactForList> contactList)
        {
            return await this.InnerAddInviteesToIxdetec(ixdetecId, contactList);
        }

        /// <summary>
        /// Never returns null: when nothing is loaded, for example after Logout, an empty set is
        /// stored and returned until LoadActivitiesCache fills it.
        /// </summary>
        public ActivitySet CachedActivities()
        {
            if (this._cachedActivitySet == null)
            {
                this._cachedActivitySet = new ActivitySet();
                return this._cachedActivitySet;
            }
            else
                return this._cachedActivitySet;
        }

        /// <summary>
        /// Never returns null: an empty set stands in until LoadContactCache runs; lookups then
        /// find nothing.
        /// </summary>
        public ContactForListSet CachedContacts()
        {
            if (this._cachedContactForListSet == null)
            {
                this._cachedContactForListSet = new ContactForListSet();
                return this._cachedContactForListSet;
            }
            else
            {
                return this._cachedContactForListSet;
            }
        }

        /// <summary>
        /// Never returns null; an empty set is kept until LoadIxdetecCache replaces it with the
        /// store's current ixdetecs.
        /// </summary>
        public IxdetecSet CurrentCachedIxdetecs()
        {
            if (this._currentCachedIxdetecSet == null)
            {
                this._currentCachedIxdetecSet = new IxdetecSet();
                return this._currentCachedIxdetecSet;
            }
            return this._currentCachedIxdetecSet;
        }

        /// <summary>
        /// Reads the store only on the first call after the field was reset, so repeated calls
        /// share one loaded set.
        /// </summary>
        public IxdetecSet AllCachedIxdetecs()
        {
            if (this._allCachedIxdetecSet == null)
            {
                // Loaded lazily; LoadIxdetecCache clears it so the next read reloads it.
                this._allCachedIxdetecSet = this.DataService.RetrieveIxdetecs();
                return this._allCachedIxdetecSet;
            }
            return this._allCachedIxdetecSet;
        }

        /// <summary>
        /// Only a server reply changes local state: the cached item is marked active, the cancel is
        /// recorded in the store, returned ixdetecs are registered, the revision moves and
        /// CheckRevisions runs. If LoadIxdetecCache runs, the set is replaced, and the IsActive
        /// flag set on the old cached object does not carry over.
        /// </summary>
        public async Task CancelIxdetec(Guid ixdetecId)
        {
            var result = await this.WebService.CancelIxdetec(ixdetecId, this.ActiveAccount.LastServerIxdetecUpdate);

            if (result != null)
            {
                // we cache ixdetec to put active in case of deny
                if (this._currentCachedIxdetecSet != null)
                {
                    var p = this._currentCachedIxdetecSet.FirstOrDefault(d => d.IxdetecId == ixdetecId);
                    if (p != null)
                        p.IsActive = true;
                }

                // The store records the cancel for this ixdetec even when the reply carries no
                // ixdetecs.
                this.DataService.SetIxdetecCancel(ixdetecId);

                if (result.Ixdetecs != null && result.Ixdetecs.Count > 0)
                {
                    foreach (var d in result.Ixdetecs)
                    {
                        var d2 = Mapper.MapService(d, this.ActiveAccount.AccountId);
                        this.DataService.RegisterIxdetec(d2);
                    }
                    this.LoadIxdetecCache();
                }

                var revision = result.Revision;
                if ((this.ActiveAccount.LastServerIxdetecUpdate == 0L || !this.ActiveAccount.LastServerIxdetecUpdate.Equals(revision)))
                    this.ActiveAccount.LastServerIxdetecUpdate = revision;

                this.CheckRevisions();
            }
        }

        /// <summary>
        /// Same reply handling as CancelIxdetec without a local cancel: the returned ixdetecs are
        /// registered, the cache is rebuilt, the revision is updated and revisions are checked;
        /// inviteeUserId is passed to the server as given, null included.
        /// </summary>
        public async Task MuteIxdetec(Guid ixdetecId, Guid? inviteeUserId)
        {
            var result = await this.WebService.MuteIxdetec(ixdetecId, inviteeUserId, this.ActiveAccount.LastServerIxdetecUpdate);

            if (result != null)
            {
                if (result.Ixdetecs != null && result.Ixdetecs.Count > 0)
                {
                    foreach (var d in result.Ixdetecs)
                    {
                        var d2 = Mapper.MapService(d, this.ActiveAccount.AccountId);
                        this.DataService.RegisterIxdetec(d2);
                    }
                    this.LoadIxdetecCache();
                }

                var revision = result.Revision;
                if ((this.ActiveAccount.LastServerIxdetecUpdate == 0L || !this.ActiveAccount.LastServerIxdetecUpdate.Equals(revision)))
                    this.ActiveAccount.LastServerIxdetecUpdate = revision;

                this.CheckRevisions();
            }
        }

        /// <summary>
        /// Considers only activities whose main user is someone other than the active user; if the
        /// newest of them is later than LastActivitiesRead, an unread flag (false) is published.
        /// For example, newest 10:05 and last read 10:00 publishes; an empty set publishes nothing.
        /// </summary>
        public void CheckReadFlag()
        {
            var activities = CachedActivities().Where(a => a.ActivityMainUserId != this.ActiveAccount.UserId);

            if (activities.Count() > 0)
            {
                if (activities.Max(a => a.Created) > ActiveAccount.LastActivitiesRead)
                {
                    MessengerHub.ActivityReadFlag.Publish(this, false);
                }
            }
        }

        /// <summary>
        /// The key is removed from the store and from the account's key set only after the server
        /// reports success; on failure both stay unchanged.
        /// </summary>
        public async Task DeleteUserKey(Guid userKeyId)
        {
            var success = await this.WebService.DeleteUserKey(userKeyId);
            if (success)
            {
                this.DataService.DeleteUserKey(userKeyId);
                ActiveAccount.UserKeySet.RemoveAll(p => p.Id == userKeyId);
            }
        }

        /// <summary>
        /// Declared async void; the request carries the current language, and CheckRevisions runs
        /// only when the server accepted it.
        /// </summary>
        public async void ForgotPassword(string email)
        {
            bool success = await this.WebService.ForgotPassword(new ForgotPassword { Email = email, Language = Resources.CurrentLanguageId });

            if (success)
            {
                this.CheckRevisions();
            }

        }

        /// <summary>
        /// Refreshes WebService.Revisions from the server first, so the following CheckRevisions
        /// compares against current values.
        /// </summary>
        public async void GetAndCheckRevisions()
        {
            bool success = await this.WebService.GetRevisions();
            if (success)
                this.CheckRevisions();
        }



        /// <summary>
        /// Works on the loaded activity cache directly; an id that is not in the cache is not
        /// hidden in the store either.
        /// </summary>
        public void HideActivity(Guid activityId)
        {
            var p = _cachedActivitySet.FirstOrDefault(a => a.Id == activityId);
            if (p != null)
            {
                _cachedActivitySet.Remove(p);
                DataService.HideActivity(activityId);
            }
        }

        /// <summary>
        /// The contact leaves the cache first; only when the store reports the hide as done are
        /// contacts pushed, and that push is started without being awaited.
        /// </summary>
        public void HideContact(Guid contactId)
        {
            var p = _cachedContactForListSet.FirstOrDefault(a => a.Id == contactId);
            if (p != null)
            {
                _cachedContactForListSet.Remove(p);
                if (DataService.HideContact(contactId))
                    PushContacts(true);
            }
        }

        /// <summary>
        /// Points WebService at the stored URL, records the device location without posting it,
        /// then sends the device and last account id to the server. Returns false when there is no
        /// reply; with onWakeup true, whether the reply carried a user; otherwise true. An
        /// exception is logged and returns true.
        /// </summary>
        public async Task<Boolean> Initialize(Boolean onWakeup = false)
        {
            try
            {
                var timeStamp = this.Setting.LastMetaDataSync;
                var serviceUrl = this.Setting.ServiceUrl;
                this.WebService.ServiceUrl = serviceUrl;

                // update device so we send location info to server
                await this.UpdateDeviceWithLocationInfo(false);

                var response = await this.WebService.Initialize(this.Device, this.Setting.LastAccountId);
                if (response != null)
                {
                    if (response.User != null)
                    {
                        this.LoadOrRegisterAccount(response.AccountId, response.User);
                        this.Setting.LocalAccountId = this.ActiveAccount.AccountId;
                        this.Setting.LastAccountId = response.AccountId;
                        this.SaveSettings();
                    }

                    // we need to remember this...good for reload of contacts
                    var allowSms = this.Settings != null && this.Settings.AllowSMSInvites;

                    // The previous SMS flag is read before this line replaces Settings, so the two
                    // values can be compared next.
                    if (response.Settings != null)
                        this.Settings = response.Settings;

                    if (this.Settings != null)
                    {
                        // LoadContactCache passes AllowSMSInvites to RetrieveContacts, so the
                        // contact list is reloaded only when the flag changed, for example from
                        // false to true.
                        if (this.Settings.AllowSMSInvites != allowSms)
                            this.LoadContactCache();

                        CxApp.Facebook.ApplicationIdentifier = this.Settings.FacebookApplicationId;

                        CxApp.Analytics.TrackingIdentifier = this.Settings.GoogleTrackingIdentifier;
                        CxApp.Analytics.TrackingAppName = this.Settings.GoogleTrackingAppName;

                        // When the server names a different endpoint, it is adopted at once for
                        // this WebService and saved, so the next start uses it too.
                        if (this.Settings.EndPoint != this.Setting.ServiceUrl)
                        {
                            this.Setting.ServiceUrl = this.Settings.EndPoint;
                            this.WebService.ServiceUrl = this.Setting.ServiceUrl;
                            this.SaveSettings();
                        }
                    }

                    if (onWakeup)
                        return response.User != null;

                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                CxApp.Log.Error(ex.ToString());
                return true;
            }
        }

        /// <summary>
        /// True only when userId equals the active account's UserId; each other outcome is logged
        /// at debug level.
        /// </summary>
        public bool IsLoggedOnUser(Guid userId)
        {
            if (this.ActiveAccount == null)
            {
                CxApp.Log.Debug("IsLoggedOnUser: no user logged on.");
                return false;
            }

            if (userId != this.ActiveAccount.UserId)
            {
                CxApp.Log.Debug("IsLoggedOnUser: not the active user.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the feed from the store, keeping only activities EnrichActivity accepts; it
        /// rejects an activity whose ixdetec is not in the store or whose contact is not in the
        /// contact cache, so the contact cache must be loaded first, as LoadCache does.
        /// </summary>
        public void LoadActivitiesCache()
        {
            var allActivities = DataService.RetrieveActivities();
            this._cachedActivitySet = new ActivitySet();
           
            CxApp.Log.Debug("EnrichActivities");
            foreach (var activity in allActivities)
            {
                if (EnrichActivity(activity))
                    this._cachedActivitySet.Add(activity);
            }
            this.CachedActivities();
        }

        /// <summary>
        /// Returns false when there is no reply or no user. Otherwise it loads the account and
        /// caches, saves the account ids and the email as last user name, updates the user revision
        /// and checks revisions.
        /// </summary>
        public async Task<bool> Login(string email, string password)
        {
            var loginIn = new Login() { Email = email, Password = password, Language = Resources.CurrentLanguageId, Device = this.Device };
            var result = await this.WebService.Login(loginIn);

            if (result == null)
                return false;

            var user = result.User;
            if (user == null)
                return false;

            this.LoadOrRegisterAccount(result.AccountId, user);
            this.Setting.LocalAccountId = ActiveAccount.AccountId;
            this.Setting.LastAccountId = result.AccountId;

            this.Setting.LastUsedUserName = email;
            this.SaveSettings();

            TrackUser(user);

            var revision = result.Revision;

            // The user revision takes the reply's value when the stored one is 0 and the reply is
            // positive, or whenever they differ: stored 5 and reply 7 gives 7; stored 5 and reply
            // 5 leaves it.
            if ((revision > 0L && this.ActiveAccount.LastServerUserUpdate == 0L) || !this.ActiveAccount.LastServerUserUpdate.Equals(revision))
                this.ActiveAccount.LastServerUserUpdate = revision;

            CheckRevisions();

            return true;
        }

        /// <summary>
        /// Same flow as Login with a token instead of credentials; no user name is remembered, and
        /// IsFacebookUser is forced to true after LoadOrRegisterAccount has set it from the user's
        /// FacebookId.
        /// </summary>
        public async Task<bool> LoginWithFacebook(string accessToken)
        {
            RegisterResponse result = await this.WebService.LoginFacebook(accessToken, this.Device);
            if (result == null)
                return false;

            var user = result.User;
            if (user == null)
                return false;

            this.LoadOrRegisterAccount(result.AccountId, user);
            this.Setting.LocalAccountId = ActiveAccount.AccountId;
            this.Setting.LastAccountId = result.AccountId;

            this.Setting.LastUsedUserName = null;
            this.ActiveAccount.IsFacebookUser = true;
            this.SaveSettings();

            TrackUser(user);

            var revision = result.Revision;

            if ((revision > 0L && this.ActiveAccount.LastServerUserUpdate == 0L) || !this.ActiveAccount.LastServerUserUpdate.Equals(revision))
                this.ActiveAccount.LastServerUserUpdate = revision;

            CheckRevisions();

            return true;
        }

        /// <summary>
        /// Runs on a background task and returns at once. Caches are dropped, the account ids in
        /// Setting are cleared and saved, and the active account is reset, which also gives
        /// DataService Guid.Empty; the language falls back to the last used code.
        /// </summary>
        public void Logout()
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                this.WebService.Logout(this.Device.DeviceId);

                _cachedContactForListSet = null;
                _cachedActivitySet = null;
                _currentCachedIxdetecSet = null;
                _allCachedIxdetecSet = null;

                this.Setting.LastAccountId = null;
                this.Setting.LocalAccountId = null;

                this.SaveSettings();
                // After this, the ActiveAccount getter creates a fresh, empty Account on its next
                // read.
                this.ActiveAccount = null;

                Resources.CurrentLanguageId = this.Setting.LastUsedLanguageCode;
            });
        }

        /// <summary>
        /// Maps the client key to the shared model, converting Created and Modified to Unix time.
        /// When the reply carries a user, it is stored and ActiveAccount is read back from the
        /// store, so UserKeySet shows what the server holds. Returns true only for a reply without
        /// an error code.
        /// </summary>
        public async Task<Boolean> PostUserKey(UserKey userKey)
        {
            var model = new Ixdetec.Shared.Model.UserKey
            {
                Id = userKey.Id,
                Key = userKey.Key,
                KeyType = userKey.KeyType,
                UserId = userKey.UserId,
                Created = Mapper.MapUnixTime(userKey.Created),
                Modified = Mapper.MapUnixTime(userKey.Modified),
                IsActive = userKey.IsActive
            };

            var result = await this.WebService.PostUserKey(model);

            if (result != null)
            {
                if (result.User != null)
                {
                    var revision = result.Revision;
                    if ((revision > 0L && this.ActiveAccount.LastServerUserUpdate == 0L) || !this.ActiveAccount.LastServerUserUpdate.Equals(revision))
                        this.ActiveAccount.LastServerUserUpdate = revision;
                    this.DataService.RegisterUserFromServer(result.User);
                    this.ActiveAccount = this.DataService.RetrieveAccount(this.ActiveAccount.AccountId);
                }
            }

            return result != null && String.IsNullOrEmpty(result.ErrorCode);
        }

        public async Task PushContacts(Boolean sendSyncMessage)
        {
            await InnerPushContacts(sendSyncMessage);
        }

        /// <summary>
        /// Returns false when there is no reply, the reply has no AccountId, or it has no user;
        /// only the last case comes after the server has created an account id.
        /// </summary>
        public async Task<bool> Register(string email, string firstName, string lastName, string password)
        {
            var user = new Ixdetec.Shared.Model.User() { Firstname = firstName, Lastname = lastName, Language = Resources.CurrentLanguageId };
            var result = await this.WebService.Register(email, password, user, this.Device);

            if (result == null || !result.AccountId.HasValue)
                return false;

            user = result.User;
            if (user != null)
            {
                this.LoadOrRegisterAccount(result.AccountId, user);
                this.Setting.LocalAccountId = this.ActiveAccount.AccountId;
                this.Setting.LastAccountId = result.AccountId;
                this.Setting.LastUsedUserName = email;
                this.SaveSettings();

                var revision = result.Revision;

                if ((revision > 0L && this.ActiveAccount.LastServerUserUpdate == 0L) || !this.ActiveAccount.LastServerUserUpdate.Equals(revision))
                    this.ActiveAccount.LastServerUserUpdate = revision;

                CheckRevisions();

                return true;
            }

            return false;
        }

        /// <summary>
        /// The store write runs on a background task that is not awaited, so CheckRevisions can run
        /// before the account is written.
        /// </summary>
        public void RegisterAccount(Account account)
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                this.DataService.RegisterAccount(account);
            });
            CheckRevisions();
        }

        /// <summary>
        /// The token is stored on the cached Device, and the whole device is posted; CheckRevisions
        /// runs after success except on WindowsPhone8.
        /// </summary>
        public async void RegisterPushNotificationToken(String token)
        {
            this.Device.PushNotificationToken = token;
            bool success = await this.WebService.RegisterPushNotificationToken(this.Device);

            if (success && CxApp.DeviceInfo.Platform != CxDevicePlatformType.WindowsPhone8)
                CheckRevisions();
        }

        /// <summary>
        /// On success, the message shown depends on keyType: Email shows the mail-sent text, and
        /// any other type shows the mobile-message text.
        /// </summary>
        public async Task ResendUserKey(Guid userKeyId, KeyType keyType)
        {
            bool success = await this.WebService.ResendUserKey(userKeyId);

            if (success)
            {
                MessengerHub.ShowInformation.Publish(this, keyType == KeyType.Email ? Resources.Messages.UserKeyMailSent(null) : Resources.Messages.MobileMessageSent(null), false);
            }
        }

        public Account RetrieveAccount(Guid accountId)
        {
            return this.DataService.RetrieveAccount(accountId);
        }

        /// <summary>
        /// Looks only in the contact cache and returns the first match, or null; the three lookups
        /// below differ only in the field they compare.
        /// </summary>
        public ContactForList RetrieveContact(Guid contactId)
        {
            return CachedContacts().FirstOrDefault(c => c.Id == contactId);
        }

        public ContactForList RetrieveContactByEmail(string email)
        {
            return CachedContacts().FirstOrDefault(c => c.Email == email);
        }

        public ContactForList RetrieveContactByMobile(string mobile)
        {
            return CachedContacts().FirstOrDefault(c => c.Mobile == mobile);
        }

        /// <summary>
        /// Works on the cached contact objects themselves: counters are reset in place, then each
        /// invitee statistics row is added to the contact matched by UserId, or failing that by
        /// ContactId. Two rows for one user with 3 and 2 uses give 5, with LastUsed the later date.
        /// IsFixedContact is reset here and not set again.
        /// </summary>
        public ContactForListSet RetrieveContactsWithStatistics()
        {
            var contactSet = this.CachedContacts();
            contactSet.ForEach(i => i.NumberOfTimesUsed = 0);
            contactSet.ForEach(i => i.LastUsed = DateTime.MinValue);
            contactSet.ForEach(i => i.IsFixedContact = false);

            var inviteeStats = this.DataService.RetrieveInviteeStats(this.ActiveAccount.UserId);
            foreach (var invitee in inviteeStats)
            {
                ContactForList contact = null;
                if (invitee.UserId.HasValue)
                {
                    contact = contactSet.FirstOrDefault(c => c.UserId == invitee.UserId);
                }

                if (contact == null)
                {
                    if (invitee.ContactId.HasValue)
                    {
                        contact = contactSet.FirstOrDefault(c => c.Id == invitee.ContactId);
                    }
                }

                if (contact != null)
                {
                    contact.NumberOfTimesUsed += invitee.NumberOfTimesUsed;
                    contact.LastUsed = invitee.LastUsed > contact.LastUsed ? invitee.LastUsed : contact.LastUsed;
                }
                else
                {
                    CxApp.Log.Debug(String.Format("Skip history invitee {0}", Converters.ToJson(invitee)));
                }
            }

            return contactSet;
        }

        /// <summary>
        /// Groups the active user's own ixdetecs by description and location name, newest first, so
        /// the first item of each group sets its date, invitees and seats, and older items only
        /// raise Frequence. Three "Lunch" items at one place give one entry with Frequence 3.
        /// </summary>
        public List<DescriptionHistory> RetrieveDescriptionHistory()
        {
            List<DescriptionHistory> descriptionHistory = new List<DescriptionHistory>();

            var allIxdetecs = this.AllCachedIxdetecs();
            var ownIxdetecs = allIxdetecs.Where(d => d.OwnerUserId != null && d.OwnerUserId == this.ActiveAccount.UserId).OrderByDescending(d => d.Created);
            foreach (var ixdetec in ownIxdetecs)
            {
                // still synced?
                if (ixdetec.OwnerUserId == null || ixdetec.OwnerUserId != this.ActiveAccount.UserId)
                    continue;

                var historyItem = descriptionHistory.FirstOrDefault(d => d.Description == ixdetec.Description && d.Location.Name == ixdetec.Location.Name);
                if (historyItem == null)
                {
                    DescriptionHistory history = new DescriptionHistory();
                    history.Description = ixdetec.Description;
                    history.Url = ixdetec.Url;
                    history.Location = ixdetec.Location;
                    history.DateTime = ixdetec.Created.Value;
                    history.Invitees = EnrichInvitees(ixdetec.Invitees);
                    history.Seats = ixdetec.Seats;
                    history.Frequence = 1;

                    descriptionHistory.Add(history);
                    // Only new entries count towards the limit; at 50 distinct entries the method
                    // returns, and older repeats of those entries are not counted.
                    if (descriptionHistory.Count == 50)
                        return descriptionHistory;
                }
                else
                {
                    if (ixdetec.Created > historyItem.DateTime)
                    {
                        historyItem.DateTime = ixdetec.Created.Value;
                        historyItem.Invitees = EnrichInvitees(ixdetec.Invitees);
                        historyItem.Seats = ixdetec.Seats;
                    }
                    historyItem.Frequence++;
                }
            }

            return descriptionHistory;
        }

        public Ixdetec.Client.ClientService.Model.Ixdetec RetrieveIxdetec(Guid ixdetecId)
        {
            return this.DataService.RetrieveIxdetec(ixdetecId);
        }

        public LocationSet RetrieveHistoryLocations()
        {
            LocationSet locationHistory = new LocationSet();

            var allIxdetecs = this.AllCachedIxdetecs();
            // && binds tighter than ||, so an item qualifies when the active user owns it or when
            // its invite status is Accepted; results are ordered by LocationName.
            var ownOrAcceptedIxdetecs = allIxdetecs.Where(d => d.OwnerUserId != null && d.OwnerUserId == this.ActiveAccount.UserId || d.MyInviteStatus == InviteStatus.Accepted.ToIntValue()).OrderBy(d => d.LocationName);
            foreach (var ixdetec in ownOrAcceptedIxdetecs)
            {
                if (ixdetec.Action == IxdetecAction.CreateAndCancel.ToStringValue())
                    continue;

                // Locations are keyed by LocationName, or by LocationTitle when the name is null;
                // a later match raises NumberOfTimesUsed and keeps the later Created date as
                // LastUsed.
                var location = locationHistory.FirstOrDefault(l => l.Name == (ixdetec.LocationName ?? ixdetec.LocationTitle));
                if (location == null)
                {
                    locationHistory.Add(ixdetec.LocationName ?? ixdetec.LocationTitle, ixdetec.LocationTitle, ixdetec.LocationCountry, ixdetec.LocationPlace, ixdetec.Latitude, ixdetec.Longitude, ixdetec.LocationIcon, ixdetec.LocationType, ixdetec.Created.Value, 1);
                }
                else
                {
                    location.LastUsed = ixdetec.Created.Value > location.LastUsed ? ixdetec.Created.Value : location.LastUsed;
                    location.NumberOfTimesUsed++;
                }
            }

            return locationHistory;
        }

        /// <summary>
        /// Runs an async lambda on a task that nobody awaits. On a reply, it updates the user
        /// revision, stores the user, reloads the account from the store and checks revisions
        /// again, which lets CheckRevisions move on to the next area.
        /// </summary>
        public void RetrieveUser()
        {
            System.Threading.Tasks.Task.Factory.StartNew(async () =>
            {
                var result = await this.WebService.RetrieveUser();
                if (result != null)
                {
                    var revision = result.Revision;

                    if ((revision > 0L && this.ActiveAccount.LastServerUserUpdate == 0L) || !this.ActiveAccount.LastServerUserUpdate.Equals(revision))
                        this.ActiveAccount.LastServerUserUpdate = revision;

                    if (result.User != null)
                        this.DataService.RegisterUserFromServer(result.User);

                    this.ActiveAccount = this.DataService.RetrieveAccount(this.ActiveAccount.AccountId);

                    this.CheckRevisions();
                }
            });
        }

        /// <summary>
        /// Whether the key named in the registration is confirmed. The server confirms a key through
        /// the link it sent to it, so the user is read again from the server and stored first.
        /// </summary>
        public async Task<bool> VerifyUserKeyAsync(UserKeyRegistration registration)
        {
            var result = await this.WebService.RetrieveUser();
            if (result != null && result.User != null)
            {
                this.DataService.RegisterUserFromServer(result.User);
                this.ActiveAccount = this.DataService.RetrieveAccount(this.ActiveAccount.AccountId);
                MessengerHub.ReloadUserKeys.Publish(this);
            }
            // The key compared is the email when one is given, otherwise the mobile number; if the
            // server could not be reached, the keys already on the account are checked.
            var key = registration.Email ?? registration.Mobile;
            return this.ActiveAccount.UserKeySet.Any(k => k.Key == key && k.IsActive);
        }

        public async Task SaveActiveAccount(String password = null, Boolean saveOnServer = false)
        {
            if (saveOnServer == true)
            {
                // The server receives the account's current name, language, mobile and email, and
                // the new password when one is given; a reply may carry translations and
                // languages, which are applied to Resources.
                var userData = new Ixdetec.Shared.Model.User()
                {
                    Firstname = this.ActiveAccount.Firstname,
                    Lastname = this.ActiveAccount.Lastname,
                    Language = this.ActiveAccount.Language,
                    Mobile = this.ActiveAccount.Mobile,
                    Email = this.ActiveAccount.Email,
                    ChangedPassword = password
                };

                var result = await this.WebService.PostUser(userData);
                if (result != null)
                {
                    if (result.Translations != null)
                    {
                        Resources.UpdateLanguageItem(Resources.CurrentLanguageId, result.Translations);
                    }
                    if (result.Languages != null)
                    {
                        Resources.UpdateLanguage(result.Languages);
                    }
                }
                this.CheckRevisions();
            }
            // Always stored locally; the server update happens only when saveOnServer is true, and its
            // failure does not stop the local save.
            this.DataService.RegisterAccount(this.ActiveAccount);
        }

        /// <summary>
        /// AvatarChanged is published whether or not the upload returned a URL; the account is
        /// updated and stored only when a URL came back, and the result says whether it did.
        /// </summary>
        public async Task<bool> SaveAvatar(byte[] image)
        {
            var avatarUrl = await this.WebService.PostAvatar(new PostAvatar { Data = image });
            if (!String.IsNullOrEmpty(avatarUrl))
            {
                this.ActiveAccount.AvatarUrl = avatarUrl;
                RegisterAccount(this.ActiveAccount);
            }

            MessengerHub.AvatarChanged.Publish(this);
            return !String.IsNullOrEmpty(avatarUrl);
        }

        public void SaveSettings()
        {
            this.DataService.UpdateSetting(this.Setting);
        }

        /// <summary>
        /// Server results become contact entries with both Id and UserId set to the server user id
        /// and FromServer true. No reply gives an empty list; an exception is logged and gives
        /// null.
        /// </summary>
        public async Task<List<ContactForList>> SearchIxdetecrs(String searchString)
        {
            try
            {
                CxApp.Log.Debug("SearchIxdetecrs FOR {0}", searchString);
                var users = new List<ContactForList>();

                var result = await this.WebService.SearchIxdetecrs(searchString);

                if (result != null)
                {
                    foreach (var u in result)
                    {
                        var user = new ContactForList
                        {
                            Id = u.Id,
                            UserId = u.Id,
                            Firstname = u.Firstname,
                            Lastname = u.Lastname,
                            AvatarUrl = u.AvatarUrl,
                            FromServer = true
                        };
                        users.Add(user);
                    }
                }
                CxApp.Log.Debug("SearchIxdetecrs RETURN COUNT {0}", users.Count);
                this.CheckRevisions();
                return users;
            }
            catch (Exception ex)
            {
                CxApp.Log.Debug("SearchIxdetecrs", ex);
            }
            return null;
        }

        /// <summary>
        /// With withWait, the status call is awaited and revisions are checked afterwards; without
        /// it, the call is started and the method returns at once, and revisions are not checked.
        /// </summary>
        public async Task SetIxdetecStatus(Guid ixdetecId, int status, bool withWait = false)
        {
            if (withWait)
            {
                await this.InnerSetIxdetecStatus(ixdetecId, status);
                this.CheckRevisions();
            }
            else
            {
                this.InnerSetIxdetecStatus(ixdetecId, status);
            }
        }

        /// <summary>
        /// An ixdetec activity either shows its popup after enrichment or opens the ixdetec detail,
        /// but only if the store still has that ixdetec. A contact activity only has a popup; an
        /// unknown activity id does nothing.
        /// </summary>
        public void ShowNotificationDetail(Guid activityId, String actionIdentifier, bool showPopup)
        {
            var activity = CachedActivities().FirstOrDefault(a => a.Id == activityId);
            if (activity != null)
            {
                if (activity.IxdetecId.HasValue)
                {
                    if (showPopup)
                    {
                        EnrichActivity(activity);
                        MessengerHub.ShowActivityInformation.Publish(this, activity);
                    }
                    else
                    {
                        var ixdetec = RetrieveIxdetec(activity.IxdetecId.Value);
                        if (ixdetec != null)
                            MessengerHub.IxdetecDetail.Publish(this, ixdetec.IxdetecId, actionIdentifier);
                    }
                }
                else if (activity.ContactId.HasValue)
                {
                    if (showPopup)
                    {
                        EnrichActivity(activity);
                        MessengerHub.ShowActivityInformation.Publish(this, activity);
                    }
                }
            }
        }

        /// <summary>
        /// Starts the activity sync on a background task and returns without waiting for it.
        /// </summary>
        public void SyncActivities()
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                return this.InnerSyncActivities();
            });
        }

        public async Task SyncAllContacts()
        {
            await InnerSyncAllContacts();
        }

        public async Task SyncContactsFromPhone(bool sendSyncMessage = true)
        {
            await InnerSyncContactsFromPhone(sendSyncMessage);
        }

        public async Task SyncContactsFromServer(bool sendSyncMessage = true)
        {
            await InnerSyncContactsFromServer(sendSyncMessage, true);
        }

        public void SyncIxdetecs()
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                return InnerSyncIxdetecs();
            });
        }

        /// <summary>
        /// Ixdetecs are synced before activities, so enrichment and pruning of the feed see the new
        /// ixdetecs; neither step triggers a revision check.
        /// </summary>
        public async Task SyncForNotifications()
        {
            await InnerSyncIxdetecs(checkRevisions: false);
            await InnerSyncActivities(checkRevisions: false);
        }

        public void UpdateTranslation(bool wait = false)
        {
            var task = System.Threading.Tasks.Task.Factory.StartNew(async () =>
            {
                var response = await this.WebService.ListTranslations();
                if (response != null)
                {
                    if (response.Translations != null)
                    {
                        Resources.UpdateLanguageItem(Resources.CurrentLanguageId, response.Translations);
                    }
                    if (response.Languages != null)
                    {
                        Resources.UpdateLanguage(response.Languages);
                    }

                    if (!wait)
                        CheckRevisions();
                }
            });

            // A waiting call checks revisions here; one that does not, once the reply is in.
            if (wait)
            {
                task.Wait();
                CheckRevisions();
            }
        }

        /// <summary>
        /// Starts at most one follow-up per call and then returns. User and translations come
        /// first; ixdetecs, contacts and activities wait until the account HasBeenSetup. With
        /// Revisions.User 8 and LastServerUserUpdate 7, RetrieveUser runs and calls CheckRevisions
        /// again when done, which then reaches the next area.
        /// </summary>
        private void CheckRevisions()
        {
            CxApp.Log.Debug("CheckRevisions");
            // Nothing to compare until WebService has received revisions and knows the user id,
            // which LoadOrRegisterAccount sets.
            if (this.WebService.Revisions == null)
                return;

            if (!this.WebService.UserId.HasValue)
                return;

            if (this.WebService.Revisions.User > 0L && this.WebService.Revisions.User > this.ActiveAccount.LastServerUserUpdate)
            {
                CxApp.Log.Debug("SYNCDATA TRIGGERD FOR USER {0} <--> {1}", this.WebService.Revisions.User, this.ActiveAccount.LastServerUserUpdate);
                this.RetrieveUser();
                return;
            }

            // Translations compare the server's number with the version of the current language
            // held by Resources, not with a value stored on the account.
            if (this.WebService.Revisions.Translations > 0L && this.WebService.Revisions.Translations > Resources.CurrentLanguage.Version)
            {
                CxApp.Log.Debug("SYNCDATA TRIGGERD FOR TRANSLATIONS {0} <--> {1}", this.WebService.Revisions.Translations, Resources.CurrentLanguage.Version);
                UpdateTranslation();
                return;
            }

            if (!this.ActiveAccount.HasBeenSetup)
                return;

            if (this.WebService.Revisions.Ixdetecs > 0L && this.WebService.Revisions.Ixdetecs > this.ActiveAccount.LastServerIxdetecUpdate)
            {
                CxApp.Log.Debug("SYNCDATA TRIGGERD FOR INBOX {0} <--> {1}", this.WebService.Revisions.Ixdetecs, this.ActiveAccount.LastServerIxdetecUpdate);
                MessengerHub.SyncIxdetecs.Publish(this, false);
                return;
            }

            if (this.WebService.Revisions.Contacts > 0L && this.WebService.Revisions.Contacts > this.ActiveAccount.LastServerContactUpdate)
            {
                CxApp.Log.Debug("SYNCDATA TRIGGERD FOR CONTACTS {0} <--> {1}", this.WebService.Revisions.Contacts, this.ActiveAccount.LastServerContactUpdate);
                MessengerHub.SyncContactsFromServer.Publish(this, true);
                return;
            }

            if (this.WebService.Revisions.Activities > 0L && this.WebService.Revisions.Activities > this.ActiveAccount.LastServerActivitiesUpdate)
            {
                CxApp.Log.Debug("SYNCDATA TRIGGERD FOR ACTIVITIES {0} <--> {1}", this.WebService.Revisions.Activities, this.ActiveAccount.LastServerActivitiesUpdate);
                MessengerHub.SyncActivities.Publish(this, false);
                return;
            }
        }

        /// <summary>
        /// Fills in who an activity is about (ActivityMainUserId, DisplayName, ImageUrl), its tap
        /// Action and TintColor. Returns false when the referenced ixdetec or contact cannot be
        /// found, or when the activity has only a UserId that is not the active user. An activity
        /// with none of these ids returns true unchanged.
        /// </summary>
        private bool EnrichActivity(Activity activity)
        {
            // An activity with an empty IxdetecId is not treated as an invitation activity; it
            // falls through to the contact and user checks below.
            if (activity.IxdetecId.HasValue)
            {
                if (activity.IxdetecId.Value != Guid.Empty)
                {
                    var ixdetec = RetrieveIxdetec(activity.IxdetecId.Value);
                    if (ixdetec != null)
                    {
                        activity.Action = new Action(() =>
                        {
                            MessengerHub.IxdetecDetail.Publish(this, ixdetec.IxdetecId, null);
                        });
                        // The owner is the default main user; the checks below replace it with the
                        // active user, the owner's own details, or a matching invitee's details.
                        activity.ActivityMainUserId = ixdetec.OwnerUserId.Value;

                        if (activity.UserId.HasValue)
                        {
                            if (this.ActiveAccount.UserId == activity.UserId)
                            {
                                activity.ActivityMainUserId = activity.UserId.Value;
                                activity.DisplayName = this.ActiveAccount.DisplayName;
                                activity.ImageUrl = this.ActiveAccount.AvatarUrl;
                            }
                            else if (ixdetec.OwnerUserId == activity.UserId)
                            {
                                activity.ActivityMainUserId = ixdetec.OwnerUserId.Value;
                                activity.DisplayName = ixdetec.OwnerDisplayName;
                                activity.ImageUrl = ixdetec.OwnerAvatarUrl;
                            }
                            else
                            {
                                // Someone who is neither the active user nor the owner is looked
                                // up among the ixdetec's invitees by UserId; when no invitee
                                // matches, only the owner defaults remain.
                                var invitee = ixdetec.Invitees.FirstOrDefault(i => i.UserId == activity.UserId);
                                if (invitee != null)
                                {
                                    if (invitee.UserId.HasValue)
                                        activity.ActivityMainUserId = invitee.UserId.Value;
                                    activity.ImageUrl = invitee.AvatarUrl;
                                    activity.DisplayName = invitee.DisplayName;
                                }
                            }
                        }
                        else if (activity.ContactId.HasValue)
                        {
                            var invitee = ixdetec.Invitees.FirstOrDefault(i => i.ContactId == activity.ContactId);
                            if (invitee != null)
                            {
                                if (invitee.UserId.HasValue)
                                    activity.ActivityMainUserId = invitee.UserId.Value;
                                activity.ImageUrl = invitee.AvatarUrl;
                                activity.DisplayName = invitee.DisplayName;
                            }
                        }
                    }
                    else
                    {
                        CxApp.Log.Debug(String.Format("EnrichActivity: ixdetecid {0} but no ixdetec found", activity.IxdetecId));
                        return false;
                    }
                    // A found ixdetec ends the method here, so the contact and user branches below
                    // apply only when IxdetecId is missing or empty.
                    activity.TintColor = MapColor(activity.Type);
                    return true;
                }
            }

            if (activity.ContactId.HasValue)
            {
                var contact = RetrieveContact(activity.ContactId.Value);
                if (contact != null)
                {
                    if (contact.UserId.HasValue)
                        activity.ActivityMainUserId = contact.UserId.Value;
                    activity.ImageUrl = contact.AvatarUrl;
                    activity.DisplayName = contact.DisplayName;
                }
                else
                {
                    CxApp.Log.Debug(String.Format("EnrichActivity: contactid {0} but no contact found", activity.ContactId));
                    return false;
                }

                activity.TintColor = MapColor(activity.Type);
            }
            else if (activity.UserId.HasValue)
            {
                if (this.ActiveAccount.UserId == activity.UserId)
                {
                    activity.ActivityMainUserId = activity.UserId.Value;
                    activity.DisplayName = this.ActiveAccount.DisplayName;
                    activity.ImageUrl = this.ActiveAccount.AvatarUrl;
                }
                else
                {
                    CxApp.Log.Debug(String.Format("EnrichActivity: contactid {0} but no contact found", activity.ContactId));
                    return false;
                }

                activity.TintColor = MapColor(activity.Type);
            }

            return true;
        }

        /// <summary>
        /// Rebuilds each invitee from the contact cache, matching by UserId when set and by
        /// ContactId otherwise. Invitees with no cached contact are dropped; AccountId and
        /// InviteStatus come from the original invitee, and the rest from the contact. A null set
        /// gives null.
        /// </summary>
        private InviteeSet EnrichInvitees(InviteeSet inviteeSet)
        {
            if (inviteeSet == null)
                return null;

            InviteeSet invitees = new InviteeSet();
            foreach (var invitee in inviteeSet)
            {
                var contactSet = CachedContacts();
                ContactForList contact = invitee.UserId.HasValue ? contactSet.FirstOrDefault(c => c.UserId == invitee.UserId) : contactSet.FirstOrDefault(c => c.Id == invitee.ContactId);
                if (contact != null)
                {
                    Invitee item = new Invitee();
                    item.AccountId = invitee.AccountId;
                    item.UserId = contact.UserId;
                    item.Lastname = contact.Lastname;
                    item.Firstname = contact.Firstname;
                    item.AvatarUrl = contact.AvatarUrl;
                    item.ContactId = contact.Id;
                    item.InviteStatus = invitee.InviteStatus;

                    invitees.Add(item);
                }
            }
            return invitees;
        }

        /// <summary>
        /// Builds the invitee list and the contacts to send along, then posts the ixdetec with the
        /// current revision. Returns false when there is no reply, when the reply has an error
        /// code, or when an exception occurs (which is logged). Otherwise, returned ixdetecs are
        /// stored and the revision is updated.
        /// </summary>
        private async Task<Boolean> InnerAddIxdetec(Ixdetec.Client.ClientService.Model.Ixdetec ixdetec)
        {
            try
            {
                CxApp.Log.Debug("AddIxdetec:: Start");

                // get contacts which need a push and add revision instead of just contact id
                CxApp.Log.Debug("AddIxdetec:: Detecting contacts to push with ixdetec");
                var contacts = new ContactSet();
                var inviteesToAdd = new InviteeToAddSet();
                foreach (var invitee in ixdetec.Invitees ?? new InviteeSet())
                {
                    if (invitee.UserId != null)
                    {
                        // An invitee with a UserId is added as a User unless an entry with that
                        // UserId or its ContactId already exists, so the same person invited twice
                        // is sent once.
                        if (!inviteesToAdd.Any(i => i.Id == invitee.UserId || i.Id == invitee.ContactId))
                            inviteesToAdd.Add(new InviteeToAdd(invitee.UserId.Value, InviteeType.User.ToStringValue()));
                        continue;
                    }

                    // Invitees without a UserId are expected to carry a ContactId; their contact
                    // is read from the store to decide whether it is sent too.
                    var id = invitee.ContactId.Value;
                    var contact = DataService.RetrieveContactByContactId(id);
                    if (contact != null)
                    {
                        if (contact.NeedsPushed)
                        {
                            contacts.Add(Mapper.ServiceMap(contact));
                        }
                        else
                        {
                            // A contact not flagged NeedsPushed is still sent when it has
                            // AvatarData but no AvatarUrl yet.
                            if (String.IsNullOrEmpty(contact.AvatarUrl) && !String.IsNullOrEmpty(contact.AvatarData))
                                contacts.Add(Mapper.ServiceMap(contact));
                        } 
                    }
                    if (!inviteesToAdd.Any(i => i.Id == id))
                        inviteesToAdd.Add(new InviteeToAdd(id, InviteeType.Contact.ToStringValue()));
                }

                CxApp.Log.Debug("AddIxdetec:: sending ixdetec to server with {0} invitee(s) and {1} contact(s) ", inviteesToAdd.Count, contacts.Count);
                var ixdetec2 = Mapper.MapService(ixdetec);
                var result = await this.WebService.PostIxdetec(ixdetec2, contacts, inviteesToAdd, this.ActiveAccount.LastServerIxdetecUpdate);
                // No answer (offline, or the call failed): nothing was created.
                if (result == null)
                    return false;

                if (result != null)
                {
                    // A server error code gives false.
                    if (!String.IsNullOrEmpty(result.ErrorCode))
                        return false;

                    // we redo revision check
                    if (result.Ixdetecs != null && result.Ixdetecs.Count > 0)
                    {
                        foreach (var d in result.Ixdetecs)
                        {
                            var d2 = Mapper.MapService(d, this.ActiveAccount.AccountId);
                            this.DataService.RegisterIxdetec(d2);
                        }
                        this.LoadIxdetecCache();
                    }
                    var revision = result.Revision;
                    if ((this.ActiveAccount.LastServerIxdetecUpdate == 0L || !this.ActiveAccount.LastServerIxdetecUpdate.Equals(revision)))
                        this.ActiveAccount.LastServerIxdetecUpdate = revision;
                }
                CxApp.Log.Debug("AddIxdetec:: Ixdetec added");
                return true;
            }
            catch (Exception ex)
            {
                CxApp.Log.Debug("AddIxdetec", ex);
            }
            return false;
        }

        /// <summary>
        /// Like InnerAddIxdetec, but for an existing ixdetec and a contact list. Here every listed
        /// contact, users included, is looked up in the store by its Id for sending along; invitees
        /// are then built from the list. The return value follows the same rules: no reply, an
        /// error code or an exception gives false.
        /// </summary>
        private async Task<Boolean> InnerAddInviteesToIxdetec(Guid ixdetecId, List<ContactForList> contactList)
        {
            try
            {
                CxApp.Log.Debug("AddInviteesToIxdetec:: Start");

                // get contacts which need a push and add revision instead of just contact id
                CxApp.Log.Debug("AddInviteesToIxdetec:: Detecting contacts to push with ixdetec");
                var contacts = new ContactSet();
                foreach (var contact in contactList)
                {
                    // Same rule as in InnerAddIxdetec for sending contacts along with the
                    // invitees.
                    var id = contact.Id;
                    var contact2 = DataService.RetrieveContactByContactId(id);
                    if (contact2 != null)
                    {
                        if (contact2.NeedsPushed)
                        {
                            contacts.Add(Mapper.ServiceMap(contact2));
                        }
                        else
                        {
                            if (String.IsNullOrEmpty(contact2.AvatarUrl) && !String.IsNullOrEmpty(contact2.AvatarData))
                                contacts.Add(Mapper.ServiceMap(contact2));
                        }
                    }
                }

                CxApp.Log.Debug("AddInviteesToIxdetecAddInviteesToIxdetec:: sending ixdetec to server with {0} invitee(s) and {1} contact(s) ", contactList.Count, contacts.Count);

                var inviteesToAdd = new InviteeToAddSet();
                foreach (var contactItem in contactList)
                {
                    if (contactItem.UserId != null)
                    {
                        // Same de-duplication as in InnerAddIxdetec: users by UserId, others by
                        // contact Id.
                        if (!inviteesToAdd.Any(i => i.Id == contactItem.UserId || i.Id == contactItem.Id))
                            inviteesToAdd.Add(new InviteeToAdd(contactItem.UserId.Value, InviteeType.User.ToStringValue()));
                        continue;
                    }

                    // Entries without a UserId are added as Contact invitees keyed by their Id,
                    // once each.
                    if(!inviteesToAdd.Any(i => i.Id == contactItem.Id))
                        inviteesToAdd.Add(new InviteeToAdd(contactItem.Id, InviteeType.Contact.ToStringValue()));
                }

                var result = await this.WebService.AddInviteesToIxdetec(ixdetecId, contacts, inviteesToAdd, this.ActiveAccount.LastServerIxdetecUpdate);
                // No answer (offline, or the call failed): nobody was added.
                if (result == null)
                    return false;

                if (result != null)
                {
                    // As with adding an invitation, an error code returns false.
                    if (!String.IsNullOrEmpty(result.ErrorCode))
                        return false;

                    // we redo revision check
                    if (result.Ixdetecs != null && result.Ixdetecs.Count > 0)
                    {
                        foreach (var d in result.Ixdetecs)
                        {
                            var d2 = Mapper.MapService(d, this.ActiveAccount.AccountId);
                            this.DataService.RegisterIxdetec(d2);
                        }
                        this.LoadIxdetecCache();
                    }
                    var revision = result.Revision;
                    if ((this.ActiveAccount.LastServerIxdetecUpdate == 0L || !this.ActiveAccount.LastServerIxdetecUpdate.Equals(revision)))
                        this.ActiveAccount.LastServerIxdetecUpdate = revision;
                }
                CxApp.Log.Debug("AddInviteesToIxdetec:: invitees added");
                return true;
            }
            catch (Exception ex)
            {
                CxApp.Log.Debug("AddInviteesToIxdetec", ex);
            }
            return false;
        }

        /// <summary>
        /// Sends contacts from the push list that changed after the last ForAccount sync or are
        /// flagged NeedsPushed. With none to send, onlyRead is set so the call only reads. For
        /// example, a contact whose LastModified maps to 1500 with since 1200 is sent. No reply
        /// returns at once, without reloading the cache or publishing.
        /// </summary>
        private async Task InnerPushContacts(bool sendSyncMessage)
        {
            // get updated contacts
            var since = DataService.RetrieveLastSync(SyncType.ForAccount);
            var contactsToPush = DataService.RetrieveContactsToPush();
            var contactSetToPush = new ContactSet();

            var updatedItems = contactsToPush.Where(c => Mapper.MapUnixTime(c.LastModified) > since || c.NeedsPushed);
            foreach (var item in updatedItems)
            {
                contactSetToPush.Add(Mapper.ServiceMap(item));
            }

            var response = await this.WebService.PostContacts(contactSetToPush, new List<Guid>(), LastServerContactId: this.ActiveAccount.LastServerContactUpdate, onlyRead: contactSetToPush.Count == 0);
            if (response == null)
                return;

            if (response != null)
            {
                var revision = response.Revision;

                // update last sync from server
                var serverContacts = response.Contacts;
                if (serverContacts != null)
                {
                    serverContacts.ForEach(c =>
                    {
                        DataService.RegisterContactFromServer(c);
                    });
                }

                // set contacts to pushed back so we wont send them again
                foreach (var item in contactSetToPush)
                {
                    // Contacts are marked as pushed only after a reply, so a failed call leaves
                    // them to be picked up by the next push.
                    DataService.SetContactPushed(item.Id);
                }

                // update account
                if ((this.ActiveAccount.LastServerContactUpdate == 0L || !this.ActiveAccount.LastServerContactUpdate.Equals(revision)))
                    this.ActiveAccount.LastServerContactUpdate = revision;
            }

            // reset cache
            this.LoadContactCache();
            if (sendSyncMessage)
                MessengerHub.ContactsSyncedFromServer.Publish(this, true);
        }

        /// <summary>
        /// Sends the status with the current ixdetec revision, stores the returned ixdetecs, and
        /// then publishes IxdetecsSynced with whether a reply arrived.
        /// </summary>
        private async Task InnerSetIxdetecStatus(Guid ixdetecId, int status)
        {
            var result = await this.WebService.SetIxdetecStatus(ixdetecId, status, this.ActiveAccount.LastServerIxdetecUpdate);

            if (result != null)
            {
                // we redo revision check
                if (result.Ixdetecs != null && result.Ixdetecs.Count > 0)
                {
                    foreach (var ixdetec in result.Ixdetecs)
                    {
                        var newIxdetec = Mapper.MapService(ixdetec, this.ActiveAccount.AccountId);
                        this.DataService.RegisterIxdetec(newIxdetec);
                    }
                    this.LoadIxdetecCache();
                }

                var revision = result.Revision;
                if ((this.ActiveAccount.LastServerIxdetecUpdate == 0L || !this.ActiveAccount.LastServerIxdetecUpdate.Equals(revision)))
                    this.ActiveAccount.LastServerIxdetecUpdate = revision;
            }

            MessengerHub.IxdetecsSynced.Publish(this, result != null);
        }

        /// <summary>
        /// Fetches activities newer than the account's activity revision and stores each one. New
        /// activities that EnrichActivity accepts go to the front of the cache; cached ones whose
        /// ixdetec is not current are removed. This needs both the activity and the current ixdetec
        /// caches loaded.
        /// </summary>
        private async Task InnerSyncActivities(Boolean checkRevisions = true)
        {
            var response = await this.WebService.ListActivities(this.ActiveAccount.LastServerActivitiesUpdate);

            if (response != null)
            {
                if (response.Activities != null && response.Activities.Count > 0)
                {
                    foreach (var activity in response.Activities)
                    {
                        var a = Mapper.MapService(activity, this.ActiveAccount.AccountId);
                        this.DataService.RegisterActivityFromServer(activity, Resources.CurrentLanguageId);
                        if (!_cachedActivitySet.Any(p => p.Id == a.Id) && EnrichActivity(a))
                            _cachedActivitySet.Insert(0, a);
                    }
                    // Any activity that points to an ixdetec missing from the current cache is
                    // dropped, for example after a cancel removed that ixdetec from the current
                    // set.
                    this._cachedActivitySet.RemoveAll(a => a.IxdetecId.HasValue && !this._currentCachedIxdetecSet.Any(i => i.IxdetecId == a.IxdetecId.Value));

                    var revision = response.Revision;

                    if ((this.ActiveAccount.LastServerActivitiesUpdate == 0L || !this.ActiveAccount.LastServerActivitiesUpdate.Equals(revision)))
                        this.ActiveAccount.LastServerActivitiesUpdate = revision;

                    MessengerHub.ActivityReadFlag.Publish(this, false);
                }
            }

            this.ActiveAccount.LastSync = this.DataService.RetrieveLastSync(SyncType.ForActivities);
            // Exactly 20 items is taken as a full page: another round runs from the new revision
            // without its own revision check, while a page of 7 ends the paging.
            bool moreData = (response != null && response.Activities != null && response.Activities.Count == 20);

            if (this.ActiveAccount.LastSync > 0L && moreData)
                await this.InnerSyncActivities(false);

            // Published for every page, including the recursive ones, and true only when that page
            // carried activities.
            MessengerHub.ActivitiesSynced.Publish(this, response != null && response.Activities != null && response.Activities.Count > 0);

            if (checkRevisions)
                this.CheckRevisions();
        }

        /// <summary>
        /// The phone sync runs first, so the server sync sees the freshly stored phone contacts.
        /// </summary>
        private async Task InnerSyncAllContacts()
        {
            await InnerSyncContactsFromPhone();
            await InnerSyncContactsFromServer();
        }

        /// <summary>
        /// Returns false when the contact manager gives no set. Otherwise, stored phone contacts
        /// are replaced by the new ones that have an email or mobile and were not hidden, which are
        /// then posted to the server and reloaded into the cache. The contact cache must be loaded,
        /// because contacts are appended to it directly.
        /// </summary>
        private async Task<Boolean> InnerSyncContactsFromPhone(bool sendSyncedMessage = true)
        {
            var newContactSet = await this.ContactManager.AccessContactsAsync();
            if (newContactSet == null)
                return false;

            //First we remove old data, exception first then phone. It means we give phone more priority on the master data of this type.
            // The contacts the user deleted (hidden) stay: they are not added or posted again below.
            var hiddenIds = this.DataService.RetrieveHiddenContactIds();
            this.DataService.RemoveContacts(SyncType.FromPhone);

            //Addressbook | now syncing the addressbook of the Phone
            int count = 0;
            var contactsToPost = new ContactSet();
            foreach (var contact in newContactSet)
            {
                // A contact with neither email nor mobile is skipped, as is one whose id is in the
                // hidden list read before the removal.
                if ((String.IsNullOrEmpty(contact.Email) && String.IsNullOrEmpty(contact.Mobile)) || hiddenIds.Contains(contact.Id))
                    continue;
                contact.Created = DateTime.Now;
                this.DataService.AddContact(contact);
                contactsToPost.Add(Mapper.ServiceMap(contact));
                this._cachedContactForListSet.AddContact(contact);
                count++;
            }

            // The phone sync is recorded as complete with -1 as its value.
            this.DataService.SyncCompleted(true, SyncType.FromPhone, -1L);
            CxApp.Log.Debug("SyncContactsFromPhone: {0}", count);

            // The phone's contacts go to the server, which answers them with the UserId of those who have an account.
            var posted = await this.WebService.PostContacts(contactsToPost, new List<Guid>(), LastServerContactId: this.ActiveAccount.LastServerContactUpdate);
            if (posted != null && posted.Contacts != null)
                posted.Contacts.ForEach(c => DataService.RegisterContactFromServer(c));

            // duplication detection
            if (CxApp.DeviceInfo.Platform == CxDevicePlatformType.iOS)
                await InnerSyncContactsFromServer(sendSyncedMessage, false);

            this.LoadContactCache();
            if (sendSyncedMessage)
                MessengerHub.ContactsSyncedFromPhone.Publish(this, count > 0);
            return true;
        }

        /// <summary>
        /// Reads changed contacts from the server without sending any, stores them, and removes
        /// locally those the server marks inactive. It then merges the server contacts through
        /// ContactManager, replaces newer server-sourced rows with the merged ones, and records the
        /// sync. Paging continues at 20 items, and the synced message goes out only after the last
        /// page.
        /// </summary>
        private async Task<Boolean> InnerSyncContactsFromServer(bool sendSyncedMessage = true, bool checkRevisions = true)
        {
            var since = this.DataService.RetrieveLastSync(SyncType.ForAccount);

            var response = await this.WebService.PostContacts(new ContactSet(), new List<Guid>(), LastServerContactId: this.ActiveAccount.LastServerContactUpdate, onlyRead: true);
            // Stays 0 when there is no reply, and the account's contact revision is updated below
            // only for a positive value, so a failed call leaves it unchanged.
            var revision = 0L;
            if (response != null)
            {
                revision = response.Revision;

                // update last sync from server
                var serverContacts = response.Contacts;
                bool hasRemoveContacts = false;
                if (serverContacts != null)
                {
                    serverContacts.ForEach(c =>
                    {
                        // A contact inactive on the server is removed locally by ExternalId before
                        // it is registered again; the list cache is reloaded afterwards.
                        if (!c.IsActive)
                        {
                            DataService.RemoveContactByExternalId(c.ExternalId);
                            hasRemoveContacts = true;
                        }
                        DataService.RegisterContactFromServer(c);
                    });
                }

                // Reloaded for changed contacts too (a contact who joined gets its UserId), not only removed ones.
                if (hasRemoveContacts || (serverContacts != null && serverContacts.Count > 0))
                    LoadContactCache();
            }

            var contactsFromServer = this.DataService.RetrieveContactsFromServer();
            var mergedContacts = new Ixdetec.Client.ClientService.Model.ContactSet();

            // we must compare it to our existing contacts
            this.ContactManager.MergeContacts(contactsFromServer, mergedContacts);

            // we receive contacts from server, which was removed on the server, so we dont save them on the phone
            this.DataService.RemoveContactsNewerThan(SyncType.FromServer, mergedContacts.Select(c => c.LastModified).DefaultIfEmpty(DateTime.MinValue).Max());

            foreach (var phoneContact in mergedContacts)
            {
                this.DataService.RegisterContact(phoneContact);
            }
            // The sync is recorded with the ForAccount value read at the start, not with the
            // current time.
            this.DataService.SyncCompleted(true, SyncType.FromServer, since);

            // update account
            if (revision > 0L && (this.ActiveAccount.LastServerContactUpdate == 0L || !this.ActiveAccount.LastServerContactUpdate.Equals(revision)))
                this.ActiveAccount.LastServerContactUpdate = revision;

            this.ActiveAccount.LastSync = this.DataService.RetrieveLastSync(SyncType.ForAccount);

            // sync again if max. size reached
            bool moreData = (response != null && response.Contacts != null && response.Contacts.Count == 20);

            if (this.ActiveAccount.LastSync > 0L && moreData)
                await this.InnerSyncContactsFromServer(sendSyncedMessage, false);
            else if (sendSyncedMessage)
                MessengerHub.ContactsSyncedFromServer.Publish(this, response != null);

            if (checkRevisions)
                this.CheckRevisions();

            return true;
        }

        /// <summary>
        /// Fetches ixdetecs newer than the account's ixdetec revision, stores them, rebuilds the
        /// cache and takes the reply's revision whenever items came back. The ForIxdetecs sync is
        /// recorded even without a reply. A page of exactly 20 starts another round without a
        /// revision check.
        /// </summary>
        private async Task InnerSyncIxdetecs(Boolean checkRevisions = true)
        {
            var lastSync = this.DataService.RetrieveLastSync(SyncType.ForIxdetecs);

            var response = await this.WebService.ListIxdetecs(this.ActiveAccount.LastServerIxdetecUpdate);

            if (response != null)
            {
                if (response.Ixdetecs != null && response.Ixdetecs.Count > 0)
                {
                    foreach (var d in response.Ixdetecs)
                    {
                        var d2 = Mapper.MapService(d, this.ActiveAccount.AccountId);
                        this.DataService.RegisterIxdetec(d2);
                    }
                    this.LoadIxdetecCache();
                    var revision = response.Revision;

                    if ((this.ActiveAccount.LastServerIxdetecUpdate == 0L || !this.ActiveAccount.LastServerIxdetecUpdate.Equals(revision)))
                        this.ActiveAccount.LastServerIxdetecUpdate = revision;

                    this.ActiveAccount.LastServerIxdetecUpdate = revision;
                }
            }

            this.DataService.SyncCompleted(true, SyncType.ForIxdetecs, lastSync);
            this.ActiveAccount.LastSync = this.DataService.RetrieveLastSync(SyncType.ForIxdetecs);

            bool moreData = (response != null && response.Ixdetecs != null && response.Ixdetecs.Count == 20);

            if (this.ActiveAccount.LastSync > 0L && moreData)
                await this.InnerSyncIxdetecs(false);

            MessengerHub.IxdetecsSynced.Publish(this, response != null && response.Ixdetecs != null && response.Ixdetecs.Count > 0);
            // Activities whose ixdetec had not come in yet were left out of the feed; they can be shown now.
            if (response != null && response.Ixdetecs != null && response.Ixdetecs.Count > 0)
                MessengerHub.ReloadActivities.Publish(this);

            if (checkRevisions)
                this.CheckRevisions();
        }

        /// <summary>
        /// Contacts and ixdetecs are loaded before activities, because EnrichActivity looks
        /// contacts up in the contact cache.
        /// </summary>
        private void LoadCache()
        {
            this.LoadContactCache();
            this.LoadIxdetecCache();
            this.LoadActivitiesCache();
        }

        /// <summary>
        /// Filters by AllowSMSInvites (false while Settings is null), and marks every loaded
        /// contact IsFromOwner.
        /// </summary>
        private void LoadContactCache()
        {
            Boolean allowSms = this.Settings != null && this.Settings.AllowSMSInvites;
            this._cachedContactForListSet = this.DataService.RetrieveContacts(allowSms);
            this._cachedContactForListSet.ForEach(i => i.IsFromOwner = true);
        }

        /// <summary>
        /// Only the current set is read now; the full set is reloaded lazily on the next
        /// AllCachedIxdetecs.
        /// </summary>
        private void LoadIxdetecCache()
        {
            this._currentCachedIxdetecSet = this.DataService.RetrieveCurrentIxdetecs();
            this._allCachedIxdetecSet = null;
        }

        /// <summary>
        /// Runs the work on a task and blocks on Wait, so callers continue only once the account,
        /// WebService ids, settings and caches are in place; an exception inside comes back out of
        /// Wait. If the account has a language, it becomes the current one (for example "de");
        /// otherwise the account takes the current one.
        /// </summary>
        private void LoadOrRegisterAccount(Guid? accountId, Ixdetec.Shared.Model.User user)
        {
            var task = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                this.ActiveAccount = this.DataService.RegisterUserFromServer(user);
                this.ActiveAccount.IsFacebookUser = !String.IsNullOrEmpty(user.FacebookId);
                if (string.IsNullOrEmpty(this.ActiveAccount.Language))
                {
                    this.ActiveAccount.Language = Resources.CurrentLanguageId;
                }
                else
                {
                    Resources.CurrentLanguageId = this.ActiveAccount.Language;
                }
                // CheckRevisions returns early until WebService has a UserId, so this is what
                // enables revision checks.
                this.WebService.UserId = this.ActiveAccount.UserId;
                this.WebService.AccountId = accountId;

                this.Setting.LastUsedLanguageCode = Resources.CurrentLanguageId;
                this.SaveSettings();

                // A device still at 0,0 gets a location lookup, started without waiting and
                // without posting to the server.
                if (this.Device.LastLocationLatitude == 0 && this.Device.LastLocationLongitude == 0)
                    this.UpdateDeviceWithLocationInfo();

                this.LoadCache();
            });
            task.Wait();
        }

        /// <summary>
        /// Uses the active account, or, when that has an empty id, the account stored under
        /// Setting.LocalAccountId. If that account has LocationAccessRequested, the device gets the
        /// current location, or the geolocator's default when the lookup throws; otherwise the
        /// device is set to 0,0. With updateServer, the device is then posted without waiting.
        /// </summary>
        public async Task UpdateDeviceWithLocationInfo(Boolean updateServer = false)
        {
            await System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                var account = this.ActiveAccount;
                if (account.AccountId == Guid.Empty)
                {
                    if (this.Setting.LocalAccountId.HasValue && this.Setting.LocalAccountId.Value != Guid.Empty)
                        account = this.DataService.RetrieveAccount(this.Setting.LocalAccountId.Value);
                }
                
                if (account.LocationAccessRequested)
                {
                    var location = CxApp.Geolocator.DefaultLocation;
                    try
                    {
                        location = CxApp.Geolocator.GetCurrentLocation();
                    }
                    catch
                    {
                        ;
                    }

                    this.Device.LastLocationLatitude = location.Latitude;
                    this.Device.LastLocationLongitude = location.Longitude;

                    if (updateServer)
                    {
                        this.PostDevice();
                    }
                }
                else
                {
                    this.Device.LastLocationLatitude = 0.0;
                    this.Device.LastLocationLongitude = 0.0;
                }
            });
        }

        /// <summary>
        /// Types 0 to 4 give Red, Orange, Green, Blue and Purple in that order; any other value,
        /// such as 7 or -1, gives Grey.
        /// </summary>
        private ActivityColor MapColor(int type)
        {
            switch (type)
            {
                case 0:
                    return ActivityColor.Red;
                case 1:
                    return ActivityColor.Orange;
                case 2:
                    return ActivityColor.Green;
                case 3:
                    return ActivityColor.Blue;
                case 4:
                    return ActivityColor.Purple;
                default:
                    return ActivityColor.Grey;
            }
        }
    }
}
