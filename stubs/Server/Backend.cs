// Stands in for the app's backend service: the in-memory state and the operations the client calls
// (the Ixdetec project's Ixdetec.ServiceInterface messages), with per-user revisions as the client's sync expects them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixdetec.ServiceInterface;
using Ixdetec.Shared.Model;
using ServiceStack.Text;
using TelraTec;

namespace Ixdetec.Server
{
    public enum AccountState
    {
        Active,
        NotYetActive,
        Blocked,
    }

    /// <summary>A message the server "sends" (verification, password reset, SMS invite): kept in Messages.</summary>
    public class SentMessage
    {
        public string To { get; set; }

        public string Text { get; set; }
    }

    public partial class Backend
    {
        /// <summary>The client asks again while a full page of this size comes back.</summary>
        public const int PageSize = 20;

        private readonly object _gate = new object();
        // Revisions are stamps from one sequence that starts at the current time, so they keep rising across restarts.
        private long _sequence = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        private readonly Dictionary<Guid, AccountRecord> _accounts = new Dictionary<Guid, AccountRecord>();
        private readonly Dictionary<Guid, UserRecord> _users = new Dictionary<Guid, UserRecord>();
        private readonly Dictionary<string, DeviceRecord> _devices = new Dictionary<string, DeviceRecord>();
        private readonly Dictionary<Guid, IxdetecRecord> _ixdetecs = new Dictionary<Guid, IxdetecRecord>();
        private readonly Dictionary<string, byte[]> _blobs = new Dictionary<string, byte[]>();
        private readonly Dictionary<string, Func<string>> _links = new Dictionary<string, Func<string>>();
        private readonly List<SentMessage> _messages = new List<SentMessage>();
        private readonly Dictionary<string, TranslationLanguage> _translations;

        public Backend()
        {
            using (var stream = typeof(Backend).Assembly.GetManifestResourceStream("translations.json"))
            using (var reader = new StreamReader(stream))
            {
                _translations = JsonSerializer.DeserializeFromString<Dictionary<string, TranslationLanguage>>(reader.ReadToEnd());
            }
        }

        public event Action<SentMessage> MessageSent;

        public IReadOnlyList<SentMessage> Messages
        {
            get { lock (_gate) return _messages.ToList(); }
        }

        /// <summary>Answers one request as the JSON of its response class; null for an operation it does not serve.</summary>
        public string Handle(BaseMessage message, Call call)
        {
            lock (_gate)
            {
                var caller = message.UserId.HasValue ? Find(message.UserId.Value) : null;
                BaseMessageResponse response = message switch
                {
                    Initialize m => Initialize(m, call),
                    Register m => m.FacebookToken != null ? RegisterFacebook(m, call) : Register(m, call),
                    Login m => Login(m, call),
                    Logout m => Logout(m, call),
                    ForgotPassword m => ForgotPassword(m, call),
                    ListRevisions _ => new ListRevisionsResponse(),
                    ListTranslations m => ListTranslations(m, caller),
                    PostDevice m => PostDevice(m, caller, call),
                    PostDeviceLog m => PostDeviceLog(m, call),
                    RetrieveUser _ => Need(caller, u => new RetrieveUserResponse { User = u.User, Revision = u.Revision }),
                    PostUser m => Need(caller, u => PostUser(m, u)),
                    PostAvatar m => Need(caller, u => PostAvatar(m, u, call)),
                    PostUserKey m => Need(caller, u => PostUserKey(m, u, call)),
                    DeleteUserKey m => Need(caller, u => DeleteUserKey(m, u)),
                    ResendUserKey m => Need(caller, u => ResendUserKey(m, u, call)),
                    SearchUser m => Need(caller, u => SearchUser(m, u)),
                    PostContacts m => Need(caller, u => PostContacts(m, u, call)),
                    ListContacts m => Need(caller, u => Page(u.Contacts.Values, m.Revision, p => new ListContactsResponse { Contacts = new ContactSet(p.Select(c => c.Contact)) }, (r, rev) => r.Revision = rev)),
                    ListActivities m => Need(caller, u => Page(u.Activities, m.Revision, p => new ListActivitiesResponse { Activities = new ActivitySet(p.Select(a => a.Activity)) }, (r, rev) => r.Revision = rev)),
                    ListIxdetecs m => Need(caller, u => Page(IxdetecsOf(u), m.Revision, p => new ListIxdetecsResponse { Ixdetecs = new IxdetecSet(p.Select(i => View(i, u))) }, (r, rev) => r.Revision = rev)),
                    PostIxdetec m => Need(caller, u => PostIxdetec(m, u, call)),
                    AddInviteesToIxdetec m => Need(caller, u => AddInviteesToIxdetec(m, u, call)),
                    SetIxdetecStatus m => Need(caller, u => SetIxdetecStatus(m, u)),
                    CancelIxdetec m => Need(caller, u => CancelIxdetec(m, u)),
                    MuteIxdetec m => Need(caller, u => MuteIxdetec(m, u)),
                    LinkIxdetec m => Need(caller, u => LinkIxdetec(m, u)),
                    _ => null,
                };
                if (response == null)
                {
                    return null;
                }
                response.Revisions ??= Revisions(caller, message.Language);
                return JsonSerializer.SerializeToString(response, response.GetType());
            }
        }

        /// <summary>Blocks an account or sets it back to waiting for activation (Login then answers auth6 / auth5).</summary>
        public bool SetAccountState(string email, AccountState state)
        {
            lock (_gate)
            {
                var user = KeyOwner(KeyType.Email, NormalizeKey(KeyType.Email, email), true);
                if (user == null)
                {
                    return false;
                }
                _accounts.Values.First(a => a.UserId == user.User.Id).State = state;
                return true;
            }
        }

        public byte[] Blob(string name)
        {
            lock (_gate) return _blobs.TryGetValue(name, out var data) ? data : null;
        }

        /// <summary>Follows a link the server sent (kind "verify" or "reset"); null when unknown or used.</summary>
        public string FollowLink(string kind, string token)
        {
            lock (_gate)
            {
                if (!_links.TryGetValue(kind + "/" + token, out var action))
                {
                    return null;
                }
                _links.Remove(kind + "/" + token);
                return action();
            }
        }

        private static BaseMessageResponse Fail(BaseMessageResponse response, UserResponseErrorCode code, object parameter = null)
        {
            response.ErrorCode = code.ToStringValue();
            response.ErrorCodeParameter = parameter?.ToString();
            return response;
        }

        private static BaseMessageResponse Need(UserRecord caller, Func<UserRecord, BaseMessageResponse> operation)
        {
            return caller == null ? Fail(new BaseMessageResponse(), UserResponseErrorCode.AccountDoesNotExist) : operation(caller);
        }

        private long Next() => ++_sequence;

        private static long Now() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        private UserRecord Find(Guid userId) => _users.TryGetValue(userId, out var user) ? user : null;

        private Revisions Revisions(UserRecord user, string language)
        {
            if (user == null)
            {
                return new Revisions(0, 0, 0, 0, TranslationVersion(language));
            }
            return new Revisions(
                user.Revision,
                user.Contacts.Values.Select(c => c.Revision).DefaultIfEmpty(0).Max(),
                IxdetecsOf(user).Select(i => i.Revision).DefaultIfEmpty(0).Max(),
                user.Activities.Select(a => a.Revision).DefaultIfEmpty(0).Max(),
                TranslationVersion(language ?? user.User.Language));
        }

        /// <summary>The items with a revision above the client's, oldest first, one page; Revision = the page's last (or the current one).</summary>
        private static TResponse Page<TItem, TResponse>(IEnumerable<TItem> items, long revision, Func<List<TItem>, TResponse> make, Action<TResponse, long> setRevision)
            where TItem : IRevised
        {
            var all = items.ToList();
            var page = all.Where(i => i.Revision > revision).OrderBy(i => i.Revision).Take(PageSize).ToList();
            var response = make(page);
            setRevision(response, page.Count > 0 ? page[page.Count - 1].Revision : all.Select(i => i.Revision).DefaultIfEmpty(0).Max());
            return response;
        }

        private void Send(string to, string text)
        {
            var message = new SentMessage { To = to, Text = text };
            _messages.Add(message);
            MessageSent?.Invoke(message);
        }

        private string Link(Call call, string kind, Func<string> action)
        {
            var token = Guid.NewGuid().ToString("N");
            _links[kind + "/" + token] = action;
            return call.BaseUrl + kind + "/" + token;
        }

        #region Initialize, devices, translations

        private InitializeResponse Initialize(Initialize m, Call call)
        {
            var response = new InitializeResponse
            {
                Settings = new Settings(call.BaseUrl, "Development", call.BaseUrl + "blob", "1.0", 0, "ixdetec-local", "ixdetec",
                    "public_profile,email,user_friends", string.Empty, "ixdetec", string.Empty, true, false, null),
            };
            UserRecord user = null;
            if (m.AccountId.HasValue && _accounts.TryGetValue(m.AccountId.Value, out var account) && account.State == AccountState.Active)
            {
                user = _users[account.UserId];
                response.AccountId = account.Id;
                response.User = user.User;
            }
            Device(m.Device, call).UserId = user?.User.Id;
            var language = m.Language ?? user?.User.Language;
            if (TranslationVersion(language) > m.Revision)
            {
                response.Translations = Translations(language);
                response.Languages = Languages();
            }
            response.Revisions = Revisions(user, language);
            return response;
        }

        private DeviceRecord Device(Device device, Call call)
        {
            var record = Device(device?.DeviceId ?? call.ClientId);
            record.Device = device ?? record.Device;
            return record;
        }

        private DeviceRecord Device(string id)
        {
            if (!_devices.TryGetValue(id, out var record))
            {
                _devices[id] = record = new DeviceRecord();
            }
            return record;
        }

        private PostDeviceResponse PostDevice(PostDevice m, UserRecord caller, Call call)
        {
            var record = Device(m.Device, call);
            record.UserId = caller?.User.Id ?? record.UserId;
            return new PostDeviceResponse();
        }

        private PostDeviceLogResponse PostDeviceLog(PostDeviceLog m, Call call)
        {
            Device(m.DeviceId ?? call.ClientId).Log.Add(m.Log);
            return new PostDeviceLogResponse();
        }

        private LogoutResponse Logout(Logout m, Call call)
        {
            if (_devices.TryGetValue(m.DeviceId ?? call.ClientId, out var record))
            {
                record.UserId = null;
            }
            return new LogoutResponse();
        }

        private int TranslationVersion(string language) =>
            language != null && _translations.TryGetValue(language, out var texts) ? texts.Version : 0;

        private List<CxTranslation> Translations(string language) =>
            _translations[language].Texts.Select(t => new CxTranslation { Key = t.Key, Text = t.Value, Version = _translations[language].Version }).ToList();

        private List<CxTranslationLanguage> Languages() =>
            _translations.Select(t => new CxTranslationLanguage { Id = t.Key, Version = t.Value.Version }).ToList();

        private ListTranslationsResponse ListTranslations(ListTranslations m, UserRecord caller)
        {
            var language = m.Language ?? caller?.User.Language;
            return new ListTranslationsResponse
            {
                Translations = TranslationVersion(language) > m.Revision ? Translations(language) : new List<CxTranslation>(),
                Languages = Languages(),
            };
        }

        #endregion

        #region Records

        private interface IRevised
        {
            long Revision { get; }
        }

        private class AccountRecord
        {
            public Guid Id;
            public Guid UserId;
            public byte[] Salt;
            public byte[] Hash;
            public AccountState State;
        }

        private class UserRecord : IRevised
        {
            public User User;
            public long Revision { get; set; }
            public readonly Dictionary<Guid, ContactRecord> Contacts = new Dictionary<Guid, ContactRecord>();
            public readonly List<ActivityRecord> Activities = new List<ActivityRecord>();
            public readonly List<long> SmsSent = new List<long>();
        }

        private class ContactRecord : IRevised
        {
            public Contact Contact;
            public long Revision { get; set; }
        }

        private class ActivityRecord : IRevised
        {
            public Activity Activity;
            public long Revision { get; set; }
        }

        private class IxdetecRecord : IRevised
        {
            public Shared.Model.Ixdetec Data;
            public Guid OwnerId;
            public bool OwnerIsMuted;
            public readonly List<InviteeRecord> Invitees = new List<InviteeRecord>();
            public long Revision { get; set; }
        }

        private class InviteeRecord
        {
            public Guid? UserId;
            public Guid? ContactId;
            public Guid? InviterId;
            public int Status;
            public bool IsMuted;
            public long Created;
            public long Modified;
        }

        private class DeviceRecord
        {
            public Device Device;
            public Guid? UserId;
            public readonly List<string> Log = new List<string>();
        }

        public class TranslationLanguage
        {
            public int Version { get; set; }

            public Dictionary<string, string> Texts { get; set; }
        }

        #endregion
    }
}
