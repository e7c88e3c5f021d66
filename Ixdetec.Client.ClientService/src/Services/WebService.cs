/*
 * Gives the rest of the client typed access to the remote service through a single
 * ServiceAgent.Client. Each server call runs the same steps: CannotCallServer checks connectivity,
 * PrepareRequestMessage stamps the request with the current UserId and language, the matching
 * client method is awaited, and HandleResponseMessage processes the answer. Server error codes
 * become user-facing messages on MessengerHub.ShowError. Exceptions caught by a call are logged
 * and reported as a connectivity error, and that call returns null or false. State shared across
 * calls includes UserId, AccountId, the Revisions from the latest successful response and
 * LastErrorResponse, and ServiceUrl must be assigned before any call because its setter is what
 * first creates the client.
 */
using System;
using System.Threading.Tasks;
using TelraTec.Client;
using Ixdetec.ServiceInterface;
using Ixdetec.Shared.Model;
using Ixdetec.Client.ClientService.Model;
using Contact = Ixdetec.Shared.Model.Contact;
using ContactSet = Ixdetec.Shared.Model.ContactSet;
using UserKey = Ixdetec.Shared.Model.UserKey;
using CancelIxdetec = Ixdetec.ServiceInterface.CancelIxdetec;
using Logout = Ixdetec.ServiceInterface.Logout;
using System.Collections.Generic;
using Ixdetec.Client.ClientService.MessengerHub;
using System.Linq;

namespace Ixdetec.Client.ClientService.Services
{
    /// <summary>
    /// Instances are stateful: every call reads UserId and the language when preparing its request
    /// and writes Revisions and LastErrorResponse when handling its response, so calls made on one
    /// instance share those values.
    /// </summary>
    internal class WebService : BaseService
    {
        #region variables

        /// <summary>
        /// Created by the first ServiceUrl assignment and replaced by RecreateClient; every server
        /// call goes through it, and CannotCallServer reads its Online flag.
        /// </summary>
        private ServiceAgent.Client _client;

        /// <summary>
        /// Last URL assigned through ServiceUrl; RecreateClient builds its new client from this
        /// value.
        /// </summary>
        private string _serviceUrl;

        #endregion

        #region properties

        /// <summary>
        /// Sent only by PostUser; Logout resets it to null. Initialize takes its account id as a
        /// parameter instead of reading this property.
        /// </summary>
        public Guid? AccountId { get; set; }

        /// <summary>
        /// Copied into the client's Logging flag only when a client is created, so changing it
        /// later has no effect until RecreateClient runs.
        /// </summary>
        public bool DumpMessages { get; set; }

        /// <summary>
        /// Set by HandleResponseMessage only for the FacebookBlocked and NotYetActive codes, and
        /// cleared at the start of each connectivity check.
        /// </summary>
        public ErrorResponse LastErrorResponse { get; private set; }

        /// <summary>
        /// Replaced after every response without an error code, with null when that response
        /// carries no revisions. Error responses and failed calls leave it as it was, and Logout
        /// resets it.
        /// </summary>
        public Revisions Revisions { get; set; }

        public string ServiceUrl
        {
            get { return _serviceUrl; }
            // Only the first assignment creates the client. Later assignments update the stored
            // URL and log it but keep the existing client, so a new URL reaches the client only
            // after RecreateClient.
            set
            {
                _serviceUrl = value;

                if (_client == null)
                {
                    _client = new ServiceAgent.Client(_serviceUrl);
                    _client.Logging = DumpMessages;
                }
                CxApp.Log.Debug("SERVICURL: {0}", _serviceUrl);
            }
        }

        /// <summary>
        /// Discards the current client and builds a new one from the stored URL, picking up the
        /// current DumpMessages value. Initialize calls it before its single retry.
        /// </summary>
        public void RecreateClient()
        {
            _client = null;
            _client = new ServiceAgent.Client(_serviceUrl);
            _client.Logging = DumpMessages;
        }

        /// <summary>
        /// Stamped onto every request by PrepareRequestMessage and null while no user is signed in.
        /// GetRevisions sends nothing without it, and Logout clears it.
        /// </summary>
        public Guid? UserId { get; set; }

        #endregion

        #region construtors

        public WebService()
        {
            // Set here, so the client created on the first ServiceUrl assignment logs unless the
            // caller turns this off before that assignment.
            DumpMessages = true;
        }

        #endregion

        #region methods

        /// <summary>
        /// Adds invitees to an existing ixdetec. Returns the response as received even when it
        /// carries an error code, and returns null only when offline or after an exception.
        /// </summary>
        public async Task<AddInviteesToIxdetecResponse> AddInviteesToIxdetec(Guid ixdetecId, ContactSet contacts, InviteeToAddSet invitees, long revision)
        {
            try
            {
                // NoInternet has already been published by the check, so the method only returns.
                if (CannotCallServer())
                {
                    return null;
                }

                var request = new AddInviteesToIxdetec();

                // Runs before the call-specific fields are set; it writes only UserId and
                // Language, so it overwrites none of them.
                PrepareRequestMessage(request);
                request.IxdetecId = ixdetecId;
                request.Contacts = contacts;
                request.Invitees = invitees;
                request.Revision = revision;
                var response = await _client.AddInviteesToIxdetec(request);

                // Shows any error code to the user, or on success updates Revisions.
                HandleResponseMessage(response);

                return response;
            }
            catch (Exception e)
            {
                // The exception is logged and shown as a no-internet error, then the method falls
                // through to return null.
                HandleWebServiceException(e);
            }

            return null;
        }

        /// <summary>
        /// Same flow as AddInviteesToIxdetec, sending only the ixdetec id and the caller's
        /// revision.
        /// </summary>
        public async Task<CancelIxdetecResponse> CancelIxdetec(Guid ixdetecId, long revision)
        {
            try
            {
                if (CannotCallServer())
                {
                    return null;
                }

                var request = new CancelIxdetec();

                PrepareRequestMessage(request);
                request.IxdetecId = ixdetecId;
                request.Revision = revision;
                var response = await _client.CancelIxdetec(request);

                HandleResponseMessage(response);

                return response;
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }

            return null;
        }

        /// <summary>
        /// inviteeUserId may be null and is put into the request unchanged.
        /// </summary>
        public async Task<MuteIxdetecResponse> MuteIxdetec(Guid ixdetecId, Guid? inviteeUserId, long revision)
        {
            try
            {
                if (CannotCallServer())
                {
                    return null;
                }

                var request = new MuteIxdetec();

                PrepareRequestMessage(request);
                request.IxdetecId = ixdetecId;
                request.InviteeUserId = inviteeUserId;
                request.Revision = revision;
                var response = await _client.MuteIxdetec(request);

                HandleResponseMessage(response);

                return response;
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }

            return null;
        }

        /// <summary>
        /// Returns true whenever the request completes without an exception, including when the
        /// server answered with an error code; in that case the error has already been shown
        /// through ShowError.
        /// </summary>
        public async Task<bool> DeleteUserKey(Guid userKeyId)
        {
            try
            {
                if (CannotCallServer())
                {
                    return false;
                }

                var request = new DeleteUserKey();
                request.UserKeyId = userKeyId;

                PrepareRequestMessage(request);
                var response = await _client.DeleteUserKey(request);

                HandleResponseMessage(response);

                return true;
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }

            return false;
        }

        /// <summary>
        /// Takes a request the caller has filled in, and PrepareRequestMessage then overwrites its
        /// UserId and Language. True means no exception occurred, not that the server accepted the
        /// request.
        /// </summary>
        public async Task<bool> ForgotPassword(ForgotPassword request)
        {
            try
            {
                if (CannotCallServer())
                {
                    return false;
                }
                PrepareRequestMessage(request);
                var response = await _client.ForgotPassword(request);
                HandleResponseMessage(response);
                return true;
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }
            return false;
        }

        /// <summary>
        /// Fetches the server's revisions without returning them: callers see the result only
        /// through the Revisions property, which HandleResponseMessage sets on success.
        /// </summary>
        public async Task<bool> GetRevisions()
        {
            try
            {
                if (CannotCallServer())
                {
                    return false;
                }
                // With no signed-in user no request is sent, and unlike the offline case nothing
                // is published.
                if (!UserId.HasValue)
                {
                    return false;
                }

                var request = new ListRevisions();

                PrepareRequestMessage(request);
                var response = await _client.ListRevisions(request);

                HandleResponseMessage(response);
                return true;
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }

            return false;
        }

        /// <summary>
        /// Unlike the other calls, response starts as an empty InitializeResponse, so after an
        /// exception this method returns that empty object rather than null; only the offline path
        /// returns null.
        /// </summary>
        public async Task<InitializeResponse> Initialize(Ixdetec.Shared.Model.Device device, Guid? accountId)
        {
            InitializeResponse response = new InitializeResponse();

            try
            {
                if (CannotCallServer())
                {
                    return null;
                }

                CxApp.Log.Debug(ServiceUrl);
                var request = new Initialize();

                PrepareRequestMessage(request);
                request.AccountId = accountId;
                request.Device = device;
                // Sends the version of the current language resources, the same value that
                // ListTranslations and PostUser send.
                request.Revision = Resources.CurrentLanguage.Version;
                response = await _client.Initialize(request);

                // A missing response, or one without Settings, triggers one retry with the same
                // request object on a newly created client.
                if (response == null || response.Settings == null)
                {
                    CxApp.Log.Trace("Retry initialise");
                    RecreateClient();
                    response = await _client.Initialize(request);
                    if (response == null)
                    {
                        // If the retry also returns nothing, iOS gets null and other platforms get
                        // an empty response. A retry that returns a response without Settings is
                        // accepted and handled like any other response.
                        return (CxApp.DeviceInfo.Platform == TelraTec.CxDevicePlatformType.iOS) ? null : new InitializeResponse();
                    }
                }

                HandleResponseMessage(response);

                return response;
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }

            return response;
        }

        /// <summary>
        /// Passes the caller's activity revision through unchanged; ListContacts and ListIxdetecs
        /// follow the same pattern with their own revision.
        /// </summary>
        public async Task<ListActivitiesResponse> ListActivities(long activityRevision)
        {
            try
            {
                if (CannotCallServer())
                {
                    return null;
                }

                var request = new ListActivities();

                PrepareRequestMessage(request);
                request.Revision = activityRevision;
                var response = await _client.ListActivities(request);

                HandleResponseMessage(response);

                return response;
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }

            return null;
        }

        public async Task<ListContactsResponse> ListContacts(long contactRevision)
        {
            try
            {
                if (CannotCallServer())
                {
                    return null;
                }

                var request = new ListContacts();

                PrepareRequestMessage(request);
                request.Revision = contactRevision;
                var response = await _client.ListContacts(request);

                HandleResponseMessage(response);

                return response;
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }

            return null;
        }

        public async Task<ListIxdetecsResponse> ListIxdetecs(long ixdetecRevision)
        {
            try
            {
                if (CannotCallServer())
                {
                    return null;
                }

                var request = new ListIxdetecs();

                PrepareRequestMessage(request);
                request.Revision = ixdetecRevision;
                var response = await _client.ListIxdetecs(request);

                HandleResponseMessage(response);

                return response;
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }

            return null;
        }

        /// <summary>
        /// Unlike the other list calls, the revision comes from the current language resources
        /// rather than from a parameter.
        /// </summary>
        public async Task<ListTranslationsResponse> ListTranslations()
        {
            try
            {
                if (CannotCallServer())
                {
                    return null;
                }

                var request = new ListTranslations();

                PrepareRequestMessage(request);
                request.Revision = Resources.CurrentLanguage.Version;
                var response = await _client.ListTranslations(request);

                HandleResponseMessage(response);

                return response;
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }

            return null;
        }

        /// <summary>
        /// The caller builds the Login request, and UserId and Language are overwritten before
        /// sending. This method does not set UserId from the response.
        /// </summary>
        public async Task<LoginResponse> Login(Login request)
        {
            try
            {
                if (CannotCallServer())
                {
                    return null;
                }
                PrepareRequestMessage(request);
                var response = await _client.Login(request);
                HandleResponseMessage(response);
                return response;
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }
            return null;
        }

        /// <summary>
        /// Signs in with a Facebook token by sending a Register request that carries only the token
        /// and the device, with no email, password or user.
        /// </summary>
        public async Task<RegisterResponse> LoginFacebook(string facebookToken, Ixdetec.Shared.Model.Device device)
        {
            try
            {
                if (CannotCallServer())
                {
                    return null;
                }

                var request = new Ixdetec.ServiceInterface.Register();
                request.FacebookToken = facebookToken;
                request.Device = device;

                PrepareRequestMessage(request);
                var response = await _client.Register(request);
                HandleResponseMessage(response);
                return response;
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }

            return null;
        }


        /// <summary>
        /// Synchronous, unlike the other calls, and the return value of _client.Logout is not used.
        /// The session values are cleared only when that call returns without throwing, and not at
        /// all when offline.
        /// </summary>
        public bool Logout(string deviceId)
        {
            try
            {
                if (CannotCallServer())
                {
                    return false;
                }

                var request = new Logout
                {
                    DeviceId = deviceId
                };

                PrepareRequestMessage(request);
                _client.Logout(request);

                // With UserId cleared, later GetRevisions calls return false and later requests go
                // out without a user id.
                UserId = null;
                AccountId = null;
                this.Revisions = null;

                return true;
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
                return false;
            }
        }

        /// <summary>
        /// Returns the new avatar URL. Returns null when offline, after an exception, or when the
        /// response has no URL.
        /// </summary>
        public async Task<string> PostAvatar(PostAvatar request)
        {
            try
            {
                if (CannotCallServer())
                {
                    return null;
                }

                PrepareRequestMessage(request);
                var response = await _client.PostAvatar(request);
                HandleResponseMessage(response);
                if (response != null && !String.IsNullOrEmpty(response.AvatarUrl))
                {
                    return response.AvatarUrl;
                }
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }

            return null;
        }

        /// <summary>
        /// Wraps one contact in a set and posts it through PostContacts with withwait set, so
        /// WaitForProcessing is true, then returns the first contact of the response. The offline
        /// check runs here and again inside PostContacts.
        /// </summary>
        public async Task<Contact> PostContact(Contact contact)
        {
            if (CannotCallServer())
            {
                return null;
            }

            var contacts = new ContactSet();
            contacts.Add(contact);
            // This method has no try block, but PostContacts catches failures of the server call
            // and returns null, which becomes null here.
            var response = await PostContacts(contacts, withwait: true);
            if (response == null || response.Contacts == null)
            {
                return null;
            }

            return response.Contacts.First();
        }

        public async Task PostDevice(Ixdetec.Shared.Model.Device device)
        {
            try
            {
                if (CannotCallServer())
                {
                    return;
                }

                var request = new PostDevice
                {
                    Device = device
                };

                PrepareRequestMessage(request);
                var response = await _client.PostDevice(request);
                HandleResponseMessage(response);
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }
        }

        public async Task PostDeviceLog(string deviceId, string log)
        {
            try
            {
                if (CannotCallServer())
                {
                    return;
                }

                var request = new PostDeviceLog();

                PrepareRequestMessage(request);
                request.DeviceId = deviceId;
                request.Log = log;
                var response = await _client.PostDeviceLog(request);
                HandleResponseMessage(response);
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }
        }

        /// <summary>
        /// By default nothing is deleted, LastServerContactId is 0, onlyRead is false and the
        /// request does not wait. WaitForProcessing is set before PrepareRequestMessage, which
        /// writes only UserId and Language.
        /// </summary>
        public async Task<PostContactsResponse> PostContacts(ContactSet contacts, List<Guid> deletedContactIds = null, long LastServerContactId = 0, bool onlyRead = false, bool withwait = false)
        {
            try
            {
                if (CannotCallServer())
                {
                    return null;
                }

                var request = new PostContacts();
                request.WaitForProcessing = withwait;

                PrepareRequestMessage(request);
                request.Contacts = contacts;
                request.DeletedContactIds = deletedContactIds;
                request.LastServerContactId = LastServerContactId;
                request.OnlyRead = onlyRead;
                var response = await _client.PostContacts(request);

                HandleResponseMessage(response);

                return response;
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }

            return null;
        }

        /// <summary>
        /// Sends the ixdetec, its contacts and invitees, and the caller's revision in one request.
        /// </summary>
        public async Task<PostIxdetecResponse> PostIxdetec(Ixdetec.Shared.Model.Ixdetec ixdetec, ContactSet contacts, InviteeToAddSet invitees, long revision)
        {
            try
            {
                if (CannotCallServer())
                {
                    return null;
                }

                var request = new PostIxdetec();

                PrepareRequestMessage(request);
                request.Ixdetec = ixdetec;
                request.Contacts = contacts;
                request.Invitees = invitees;
                request.Revision = revision;
                var response = await _client.PostIxdetec(request);

                HandleResponseMessage(response);

                return response;
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }

            return null;
        }

        /// <summary>
        /// Same shape as CancelIxdetec: the ixdetec id plus the caller's revision.
        /// </summary>
        public async Task<LinkIxdetecResponse> LinkIxdetec(Guid ixdetecId, long revision)
        {
            try
            {
                if (CannotCallServer())
                {
                    return null;
                }

                var request = new LinkIxdetec();

                PrepareRequestMessage(request);
                request.IxdetecId = ixdetecId;
                request.Revision = revision;
                var response = await _client.LinkIxdetec(request);

                HandleResponseMessage(response);

                return response;
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }

            return null;
        }

        /// <summary>
        /// Also sends this service's AccountId, and the current language resource version as
        /// TranslationRevision.
        /// </summary>
        public async Task<PostUserResponse> PostUser(User user)
        {
            try
            {
                if (CannotCallServer())
                {
                    return null;
                }

                var request = new PostUser();

                request.TranslationRevision = Resources.CurrentLanguage.Version;
                PrepareRequestMessage(request);
                request.AccountId = AccountId;
                request.User = user;
                var response = await _client.PostUser(request);

                HandleResponseMessage(response);

                return response;
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }

            return null;
        }

        /// <summary>
        /// Posts the whole user key, whereas DeleteUserKey and ResendUserKey send only its id.
        /// </summary>
        public async Task<PostUserKeyResponse> PostUserKey(UserKey userKey)
        {
            try
            {
                if (CannotCallServer())
                {
                    return null;
                }

                var request = new PostUserKey();

                request.UserKey = userKey;
                PrepareRequestMessage(request);
                var response = await _client.PostUserKey(request);

                HandleResponseMessage(response);

                return response;
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }

            return null;
        }

        /// <summary>
        /// Registers the specified user.
        /// </summary>
        /// <param name="user">User.</param>
        public async Task<RegisterResponse> Register(string email, string password, Ixdetec.Shared.Model.User user, Ixdetec.Shared.Model.Device device)
        {
            try
            {
                if (CannotCallServer())
                {
                    return null;
                }

                // Email registration sends the email, password, user and device, all set after
                // PrepareRequestMessage.
                var request = new Ixdetec.ServiceInterface.Register();

                PrepareRequestMessage(request);
                request.Email = email;
                request.Password = password;
                request.User = user;
                request.Device = device;
                var response = await _client.Register(request);

                HandleResponseMessage(response);

                return response;
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }

            return null;
        }

        /// <summary>
        /// Sends the same PostDevice request as PostDevice but reports a result: true unless
        /// offline or an exception occurred, even when the server returned an error code.
        /// </summary>
        public async Task<bool> RegisterPushNotificationToken(Ixdetec.Shared.Model.Device device)
        {
            try
            {
                if (CannotCallServer())
                {
                    return false;
                }

                var request = new PostDevice();
                request.Device = device;

                PrepareRequestMessage(request);
                var response = await _client.PostDevice(request);
                HandleResponseMessage(response);
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same result rule as DeleteUserKey: true means the call completed without throwing.
        /// </summary>
        public async Task<bool> ResendUserKey(Guid userKeyId)
        {
            try
            {
                if (CannotCallServer())
                {
                    return false;
                }

                var request = new ResendUserKey();
                request.UserKeyId = userKeyId;

                PrepareRequestMessage(request);
                var response = await _client.ResendUserKey(request);

                HandleResponseMessage(response);

                return true;
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }

            return false;
        }

        /// <summary>
        /// Sends no fields beyond the UserId and Language set by PrepareRequestMessage.
        /// </summary>
        public async Task<RetrieveUserResponse> RetrieveUser()
        {
            try
            {
                if (CannotCallServer())
                {
                    return null;
                }

                var request = new RetrieveUser();

                PrepareRequestMessage(request);
                var response = await _client.RetrieveUser(request);

                HandleResponseMessage(response);

                return response;
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }

            return null;
        }

        /// <summary>
        /// Returns only the Users list from the response, not the response itself.
        /// </summary>
        public async Task<List<User>> SearchIxdetecrs(string searchString)
        {
            try
            {
                if (CannotCallServer())
                {
                    return null;
                }

                var request = new SearchUser();

                PrepareRequestMessage(request);
                request.Search = searchString;
                var response = await _client.SearchUser(request);

                HandleResponseMessage(response);

                return response.Users;
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }

            return null;
        }

        /// <summary>
        /// The status is sent as a plain int, with no range check here.
        /// </summary>
        public async Task<SetIxdetecStatusResponse> SetIxdetecStatus(Guid ixdetecId, int status, long revision)
        {
            try
            {
                if (CannotCallServer())
                {
                    return null;
                }

                var request = new SetIxdetecStatus();

                PrepareRequestMessage(request);
                request.IxdetecId = ixdetecId;
                request.Status = status;
                request.Revision = revision;
                var response = await _client.SetIxdetecStatus(request);

                HandleResponseMessage(response);

                return response;
            }
            catch (Exception e)
            {
                HandleWebServiceException(e);
            }

            return null;
        }

        /// <summary>
        /// Response handling shared by every call. A null response is ignored and leaves Revisions
        /// and LastErrorResponse unchanged.
        /// </summary>
        private void HandleResponseMessage(BaseMessageResponse response)
        {
            if (response == null)
            {
                return;
            }

            if (!String.IsNullOrEmpty(response.ErrorCode))
            {
                // Maps the error code to display text. When a parameter is present, that text is
                // used as a format string, so "Limit is {0}" with parameter "5" becomes "Limit is
                // 5".
                var error = FriendlyError.Get(response.ErrorCode);
                if (!string.IsNullOrEmpty(response.ErrorCodeParameter))
                {
                    error = string.Format(error, response.ErrorCodeParameter);
                }
                // Published with both flags false, unlike the no-internet flag that
                // HandleWebServiceException sets.
                MessengerHub.ShowError.Publish(this, error, false, false);

                // Only these two codes are kept in LastErrorResponse, so callers can check for
                // them after the call returns; other codes are only shown.
                if (response.ErrorCode ==
                    UserResponseErrorCode.FacebookBlocked.ToStringValue()
                    || response.ErrorCode ==
                    UserResponseErrorCode.NotYetActive.ToStringValue())
                {
                    this.LastErrorResponse = new ErrorResponse(response.ErrorCode);
                }
            }
            else
            {
                // Reset first, so a successful response without revisions leaves Revisions null
                // rather than keeping the previous values.
                Revisions = null;
                if (response.Revisions != null)
                {
                    Revisions = response.Revisions;
                }
            }
        }

        /// <summary>
        /// Every exception is handled the same way whatever its cause: it is logged, the network
        /// activity indicator is turned off, and its message is shown with the no-internet flag set
        /// to true.
        /// </summary>
        private void HandleWebServiceException(Exception exception)
        {
            var noInternetConnection = true;
            var errorMessage = exception.Message;

            CxApp.Log.Error(errorMessage);
            MessengerHub.NetworkActivity.Publish(this, false);

            MessengerHub.ShowError.Publish(this, errorMessage, noInternetConnection, false);
        }

        /// <summary>
        /// Writes only UserId and Language, so it can run before or after the call-specific fields
        /// are set.
        /// </summary>
        private void PrepareRequestMessage(BaseMessage request)
        {
            request.UserId = UserId;
            request.Language = Resources.CurrentLanguageId;
        }

        /// <summary>
        /// Clears LastErrorResponse first, so that property only ever describes the most recent
        /// attempted call. Requires ServiceUrl to have been set, since _client is created there.
        /// </summary>
        public bool CannotCallServer()
        {
            // Cleared even when the method then reports the client as offline.
            this.LastErrorResponse = null;

            if (!_client.Online)
            {
                MessengerHub.NoInternet.Publish(this);

                return true;
            }

            return false;
        }

        #endregion
    }
}
