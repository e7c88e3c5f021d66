// Stands in for the app's backend service: contacts matched to users, ixdetecs with their invitees, and the
// activities written on each change.
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdetec.ServiceInterface;
using Ixdetec.Shared.Model;
using Ixdetec.Shared.Resources;
using ServiceStack;
using ServiceStack.Text;

namespace Ixdetec.Server
{
    public partial class Backend
    {
        public const int MaxSmsPerIxdetec = 10;
        public const int MaxSmsPerWeek = 30;

        #region Contacts

        private static string Digits(string text) => new string((text ?? string.Empty).Where(char.IsDigit).ToArray()).TrimStart('0');

        /// <summary>Mobiles match on their national part: "0470 12 34 56" and "+32470123456" are the same number.</summary>
        private static bool SameMobile(string a, string b)
        {
            a = Digits(a);
            b = Digits(b);
            return a.Length >= 8 && b.Length >= 8 && (a.EndsWith(b) || b.EndsWith(a));
        }

        private static IEnumerable<KeyValuePair<KeyType, string>> ContactKeys(Contact contact)
        {
            var keys = new List<KeyValuePair<KeyType, string>>
            {
                new KeyValuePair<KeyType, string>(KeyType.Email, NormalizeKey(KeyType.Email, contact.Email)),
                new KeyValuePair<KeyType, string>(KeyType.Mobile, contact.Mobile),
                new KeyValuePair<KeyType, string>(KeyType.FacebookId, contact.FacebookId),
            };
            if (!string.IsNullOrEmpty(contact.MetaData))
            {
                try
                {
                    foreach (var item in JsonSerializer.DeserializeFromString<ContactMetaDataSet>(contact.MetaData) ?? new ContactMetaDataSet())
                    {
                        var type = item.KeyType.ToKeyType();
                        keys.Add(new KeyValuePair<KeyType, string>(type, type == KeyType.Email ? NormalizeKey(type, item.Key) : item.Key));
                    }
                }
                catch (Exception)
                {
                    // Meta data that is not the client's [{Key, KeyType}] list matches nothing.
                }
            }
            return keys.Where(k => !string.IsNullOrEmpty(k.Value));
        }

        /// <summary>The key type through which the contact is one of the user's active keys, or null.</summary>
        private static KeyType? Matches(Contact contact, UserRecord user)
        {
            foreach (var key in ContactKeys(contact))
            {
                if (user.User.UserKeys.Any(k => k.IsActive && k.KeyType == key.Key.ToStringValue() && (key.Key == KeyType.Mobile ? SameMobile(k.Key, key.Value) : k.Key == key.Value)))
                {
                    return key.Key;
                }
            }
            return null;
        }

        private static string ContactName(Contact contact)
        {
            var name = ((contact.Firstname ?? string.Empty) + " " + (contact.Lastname ?? string.Empty)).Trim();
            return name.Length > 0 ? name : contact.Email ?? contact.Mobile ?? string.Empty;
        }

        private ContactRecord UpsertContact(UserRecord owner, Contact given, Call call)
        {
            var id = given.Id == Guid.Empty ? Guid.NewGuid() : given.Id;
            if (!owner.Contacts.TryGetValue(id, out var record))
            {
                owner.Contacts[id] = record = new ContactRecord { Contact = new Contact { Id = id, Created = given.Created != 0 ? given.Created : Now() } };
            }
            var contact = record.Contact;
            contact.ExternalId = given.ExternalId;
            contact.FacebookId = given.FacebookId;
            contact.Firstname = given.Firstname;
            contact.Lastname = given.Lastname;
            contact.Email = given.Email;
            contact.Mobile = given.Mobile;
            contact.MetaData = given.MetaData;
            contact.IsActive = given.IsActive;
            contact.AvatarUrl = given.AvatarData != null && given.AvatarData.Length > 0
                ? StoreBlob("contacts/" + id.ToString("N"), given.AvatarData, call)
                : given.AvatarUrl ?? contact.AvatarUrl;
            contact.UserId = _users.Values.FirstOrDefault(u => u != owner && Matches(contact, u).HasValue)?.User.Id;
            contact.Modified = Now();
            record.Revision = Next();
            return record;
        }

        private PostContactsResponse PostContacts(PostContacts m, UserRecord user, Call call)
        {
            var pushed = new List<ContactRecord>();
            if (!m.OnlyRead)
            {
                pushed.AddRange((m.Contacts ?? new ContactSet()).Select(c => UpsertContact(user, c, call)));
                foreach (var id in m.DeletedContactIds ?? new List<Guid>())
                {
                    if (user.Contacts.TryGetValue(id, out var record))
                    {
                        record.Contact.IsActive = false;
                        record.Contact.Modified = Now();
                        record.Revision = Next();
                        pushed.Add(record);
                    }
                }
            }
            if (pushed.Count == 0)
            {
                return Page(user.Contacts.Values, m.LastServerContactId, p => new PostContactsResponse { Contacts = new ContactSet(p.Select(c => c.Contact)) }, (r, rev) => r.Revision = rev);
            }
            // The pushed contacts come first (the client takes the first as the one it posted), then every other change it has not seen.
            var others = user.Contacts.Values.Where(c => c.Revision > m.LastServerContactId && !pushed.Contains(c)).OrderBy(c => c.Revision);
            return new PostContactsResponse
            {
                Contacts = new ContactSet(pushed.Distinct().Concat(others).Select(c => c.Contact)),
                Revision = user.Contacts.Values.Max(c => c.Revision),
            };
        }

        /// <summary>A user who registered or confirmed a key: link the contacts of others that name them, and the invites to those contacts.</summary>
        private void Joined(UserRecord joined)
        {
            var now = Now();
            foreach (var other in _users.Values.Where(u => u != joined))
            {
                foreach (var record in other.Contacts.Values.Where(c => c.Contact.UserId == null && c.Contact.IsActive))
                {
                    var through = Matches(record.Contact, joined);
                    if (!through.HasValue)
                    {
                        continue;
                    }
                    record.Contact.UserId = joined.User.Id;
                    record.Contact.Modified = now;
                    record.Revision = Next();
                    AddActivity(other, through == KeyType.FacebookId ? NotificationsKeys.NewFacebookContact : NotificationsKeys.NewContact,
                        joined.User.Id, record.Contact.Id, null, ActivityType.Purple, ContactName(record.Contact));
                    foreach (var ixdetec in _ixdetecs.Values)
                    {
                        foreach (var invitee in ixdetec.Invitees.Where(i => i.UserId == null && i.ContactId == record.Contact.Id && (i.InviterId ?? ixdetec.OwnerId) == other.User.Id))
                        {
                            invitee.UserId = joined.User.Id;
                            invitee.Modified = now;
                            ixdetec.Revision = Next();
                            AddActivity(joined, NotificationsKeys.CreateIxdetecForInvitee, ixdetec.OwnerId, null, ixdetec.Data.Id, ActivityType.Blue,
                                Name(_users[ixdetec.OwnerId].User), Description(ixdetec));
                        }
                    }
                }
            }
        }

        #endregion

        #region Activities

        private void AddActivity(UserRecord to, string resourceKey, Guid? userId, Guid? contactId, Guid? ixdetecId, ActivityType type, params object[] values)
        {
            var now = Now();
            var parameters = new ResourceParameterSet(values.Select((v, i) => new ResourceParameter(i, Convert.ToString(v) ?? string.Empty))).ToJson();
            to.Activities.Add(new ActivityRecord
            {
                Activity = new Activity(Guid.NewGuid(), userId, contactId, ixdetecId, resourceKey, parameters, type.ToIntValue(), now, now, true),
                Revision = Next(),
            });
        }

        #endregion

        #region Ixdetecs

        private IEnumerable<IxdetecRecord> IxdetecsOf(UserRecord user) =>
            _ixdetecs.Values.Where(i => i.OwnerId == user.User.Id || i.Invitees.Any(v => v.UserId == user.User.Id));

        private static string Description(IxdetecRecord ixdetec) => ixdetec.Data.Description ?? string.Empty;

        private Contact InviteeContact(IxdetecRecord ixdetec, InviteeRecord invitee)
        {
            var inviter = Find(invitee.InviterId ?? ixdetec.OwnerId);
            return invitee.ContactId.HasValue && inviter != null && inviter.Contacts.TryGetValue(invitee.ContactId.Value, out var c) ? c.Contact : null;
        }

        private Invitee InviteeView(IxdetecRecord ixdetec, InviteeRecord invitee)
        {
            var user = invitee.UserId.HasValue ? Find(invitee.UserId.Value)?.User : null;
            var contact = user == null ? InviteeContact(ixdetec, invitee) : null;
            return new Invitee(invitee.UserId, invitee.ContactId, invitee.InviterId, user?.AvatarUrl ?? contact?.AvatarUrl ?? string.Empty,
                user?.Firstname ?? contact?.Firstname, user?.Lastname ?? contact?.Lastname, invitee.Status, invitee.IsMuted, invitee.Created, invitee.Modified);
        }

        private string InviteeName(IxdetecRecord ixdetec, InviteeRecord invitee)
        {
            var view = InviteeView(ixdetec, invitee);
            return ((view.Firstname ?? string.Empty) + " " + (view.Lastname ?? string.Empty)).Trim();
        }

        /// <summary>The ixdetec as the viewer sees it: owner's name and avatar, the viewer's own status, the invitees (owner not among them).</summary>
        private Shared.Model.Ixdetec View(IxdetecRecord ixdetec, UserRecord viewer)
        {
            var view = JsonSerializer.DeserializeFromString<Shared.Model.Ixdetec>(JsonSerializer.SerializeToString(ixdetec.Data));
            var owner = _users[ixdetec.OwnerId].User;
            view.UserId = viewer.User.Id;
            view.OwnerUserId = owner.Id;
            view.OwnerFirstname = owner.Firstname;
            view.OwnerLastname = owner.Lastname;
            view.OwnerAvatarUrl = owner.AvatarUrl ?? string.Empty;
            view.OwnerIsMuted = ixdetec.OwnerIsMuted;
            view.MyInviteStatus = owner.Id == viewer.User.Id ? InviteStatus.Accepted.ToIntValue()
                : ixdetec.Invitees.First(i => i.UserId == viewer.User.Id).Status;
            view.Invitees = new InviteeSet(ixdetec.Invitees.Select(i => InviteeView(ixdetec, i)));
            view.Revision = ixdetec.Revision;
            return view;
        }

        /// <summary>Every ixdetec of the user changed after the revision, and the user's current ixdetec revision.</summary>
        private IxdetecSet ChangedSince(UserRecord user, long revision, out long current)
        {
            var all = IxdetecsOf(user).ToList();
            current = all.Select(i => i.Revision).DefaultIfEmpty(0).Max();
            return new IxdetecSet(all.Where(i => i.Revision > revision).OrderBy(i => i.Revision).Select(i => View(i, user)));
        }

        /// <summary>Resolves the invitees to add (users by id, the inviter's contacts by id, a contact that is a user as that user)
        /// and sends the invites to contacts who are not users; dj01/dj02 when the SMS limits would be passed.</summary>
        private BaseMessageResponse Invite(IxdetecRecord ixdetec, UserRecord inviter, InviteeToAddSet invitees, ContactSet contacts, Call call, List<InviteeRecord> fresh)
        {
            foreach (var contact in contacts ?? new ContactSet())
            {
                UpsertContact(inviter, contact, call);
            }
            var now = Now();
            foreach (var item in invitees ?? new InviteeToAddSet())
            {
                InviteeRecord invitee = null;
                if (item.Type == InviteeType.User.ToStringValue() && Find(item.Id) != null)
                {
                    invitee = new InviteeRecord { UserId = item.Id };
                }
                else if (item.Type == InviteeType.Contact.ToStringValue() && inviter.Contacts.TryGetValue(item.Id, out var contact))
                {
                    invitee = new InviteeRecord { ContactId = item.Id, UserId = contact.Contact.UserId };
                }
                if (invitee == null || invitee.UserId == ixdetec.OwnerId
                    || ixdetec.Invitees.Concat(fresh).Any(i => (invitee.UserId.HasValue && i.UserId == invitee.UserId) || (invitee.ContactId.HasValue && i.ContactId == invitee.ContactId)))
                {
                    continue;
                }
                invitee.InviterId = inviter.User.Id;
                invitee.Created = invitee.Modified = now;
                fresh.Add(invitee);
            }

            bool BySms(InviteeRecord i) => i.UserId == null && InviteeContact(ixdetec, i) is Contact c && string.IsNullOrEmpty(c.Email) && !string.IsNullOrEmpty(c.Mobile);
            var sms = fresh.Where(BySms).ToList();
            if (ixdetec.Invitees.Count(BySms) + sms.Count > MaxSmsPerIxdetec)
            {
                return Fail(new BaseMessageResponse(), UserResponseErrorCode.MaxNumberOfMobileContactsPerIxdetecReached, MaxSmsPerIxdetec);
            }
            inviter.SmsSent.RemoveAll(t => t < now - TimeSpan.FromDays(7).TotalMilliseconds);
            if (inviter.SmsSent.Count + sms.Count > MaxSmsPerWeek)
            {
                return Fail(new BaseMessageResponse(), UserResponseErrorCode.MaxNumberOfMobileContactsPerUserReached, MaxSmsPerWeek);
            }

            ixdetec.Invitees.AddRange(fresh);
            foreach (var invitee in fresh.Where(i => i.UserId == null))
            {
                var contact = inviter.Contacts[invitee.ContactId.Value].Contact;
                if (sms.Contains(invitee))
                {
                    inviter.SmsSent.Add(now);
                }
                Send(string.IsNullOrEmpty(contact.Email) ? contact.Mobile : contact.Email,
                    Name(inviter.User) + " invited you for: " + Description(ixdetec) + ". Get ixdetec to answer.");
            }
            return null;
        }

        private void InvitedActivities(IxdetecRecord ixdetec, UserRecord inviter, List<InviteeRecord> fresh, bool created)
        {
            var owner = _users[ixdetec.OwnerId];
            var description = Description(ixdetec);
            var id = ixdetec.Data.Id;
            if (inviter == owner)
            {
                var names = string.Join(", ", fresh.Select(i => InviteeName(ixdetec, i)));
                if (created)
                {
                    AddActivity(owner, fresh.Count > 3 ? NotificationsKeys.CreateBigIxdetecForOwner : NotificationsKeys.CreateIxdetecForOwner, owner.User.Id, null, id, ActivityType.Blue,
                        fresh.Count > 3 ? (object)fresh.Count : names, description);
                }
                else
                {
                    AddActivity(owner, fresh.Count > 3 ? NotificationsKeys.InviteMoreBigForOwner : NotificationsKeys.InviteMoreForOwner, owner.User.Id, null, id, ActivityType.Blue,
                        fresh.Count > 3 ? (object)fresh.Count : names, description);
                }
            }
            else
            {
                AddActivity(owner, NotificationsKeys.ForwardIxdetecForOwner, inviter.User.Id, null, id, ActivityType.Blue, Name(inviter.User), description, fresh.Count);
                AddActivity(inviter, NotificationsKeys.ForwardIxdetecForUser, inviter.User.Id, null, id, ActivityType.Blue, Name(owner.User), description, fresh.Count);
            }
            var key = inviter != owner ? NotificationsKeys.ForwardIxdetecForInvitee : created ? NotificationsKeys.CreateIxdetecForInvitee : NotificationsKeys.InviteMoreForInvitee;
            foreach (var invitee in fresh.Where(i => i.UserId.HasValue))
            {
                AddActivity(_users[invitee.UserId.Value], key, inviter.User.Id, null, id, ActivityType.Blue, Name(inviter.User), description);
            }
        }

        private BaseMessageResponse PostIxdetec(PostIxdetec m, UserRecord user, Call call)
        {
            var given = m.Ixdetec;
            var id = given == null || given.Id == Guid.Empty ? Guid.NewGuid() : given.Id;
            _ixdetecs.TryGetValue(id, out var ixdetec);
            if (given != null && (ixdetec == null || ixdetec.OwnerId == user.User.Id))
            {
                var created = ixdetec == null;
                var now = Now();
                ixdetec ??= new IxdetecRecord { OwnerId = user.User.Id };
                var previous = ixdetec.Data;
                var data = JsonSerializer.DeserializeFromString<Shared.Model.Ixdetec>(JsonSerializer.SerializeToString(given));
                data.Id = id;
                data.Invitees = null;
                LocationResolver.Fill(data);
                data.IsActive = created || previous.IsActive;
                data.Created = created ? now : previous.Created;
                data.Modified = now;
                ixdetec.Data = data;
                var fresh = new List<InviteeRecord>();
                var refused = Invite(ixdetec, user, m.Invitees, m.Contacts, call, fresh);
                if (refused != null)
                {
                    ixdetec.Data = previous;
                    return refused;
                }
                _ixdetecs[id] = ixdetec;
                ixdetec.Revision = Next();
                if (created || fresh.Count > 0)
                {
                    InvitedActivities(ixdetec, user, fresh, created);
                }
            }
            return new PostIxdetecResponse { Ixdetecs = ChangedSince(user, m.Revision, out var revision), Revision = revision };
        }

        private IxdetecRecord Participating(Guid ixdetecId, UserRecord user) =>
            _ixdetecs.TryGetValue(ixdetecId, out var ixdetec) && (ixdetec.OwnerId == user.User.Id || ixdetec.Invitees.Any(i => i.UserId == user.User.Id)) ? ixdetec : null;

        private BaseMessageResponse AddInviteesToIxdetec(AddInviteesToIxdetec m, UserRecord user, Call call)
        {
            var ixdetec = Participating(m.IxdetecId, user);
            if (ixdetec != null && ixdetec.Data.IsActive)
            {
                var fresh = new List<InviteeRecord>();
                var refused = Invite(ixdetec, user, m.Invitees, m.Contacts, call, fresh);
                if (refused != null)
                {
                    return refused;
                }
                if (fresh.Count > 0)
                {
                    ixdetec.Revision = Next();
                    InvitedActivities(ixdetec, user, fresh, false);
                }
            }
            return new AddInviteesToIxdetecResponse { Ixdetecs = ChangedSince(user, m.Revision, out var revision), Revision = revision };
        }

        /// <summary>Accept (1) or decline (2) for the caller; an accept is refused when every seat is taken (the owner holds one, as the app counts).</summary>
        private SetIxdetecStatusResponse SetIxdetecStatus(SetIxdetecStatus m, UserRecord user)
        {
            var ixdetec = Participating(m.IxdetecId, user);
            var invitee = ixdetec?.Invitees.FirstOrDefault(i => i.UserId == user.User.Id);
            var accept = m.Status == InviteStatus.Accepted.ToIntValue();
            var seats = ixdetec?.Data.Seats ?? 0;
            if (invitee != null && ixdetec.Data.IsActive && invitee.Status != m.Status && (accept || m.Status == InviteStatus.Declined.ToIntValue())
                && !(accept && seats > 0 && ixdetec.Invitees.Count(i => i.Status == InviteStatus.Accepted.ToIntValue()) >= seats - 1))
            {
                invitee.Status = m.Status;
                invitee.Modified = Now();
                ixdetec.Revision = Next();
                var owner = _users[ixdetec.OwnerId];
                var name = Name(user.User);
                var description = Description(ixdetec);
                var id = ixdetec.Data.Id;
                if (accept && seats > 0 && ixdetec.Invitees.Count(i => i.Status == InviteStatus.Accepted.ToIntValue()) == seats - 1)
                {
                    AddActivity(user, NotificationsKeys.LastSeatTakenForUser, user.User.Id, null, id, ActivityType.Green, description);
                    AddActivity(owner, NotificationsKeys.LastSeatTakenForOwner, user.User.Id, null, id, ActivityType.Green, name, description);
                    foreach (var undecided in ixdetec.Invitees.Where(i => i.UserId.HasValue && i.Status == InviteStatus.Invited.ToIntValue()))
                    {
                        AddActivity(_users[undecided.UserId.Value], NotificationsKeys.LastSeatTakenForUndecided, user.User.Id, null, id, ActivityType.Orange, name, description);
                    }
                }
                else
                {
                    AddActivity(user, accept ? NotificationsKeys.AcceptIxdetecForUser : NotificationsKeys.DeclineIxdetecForUser, user.User.Id, null, id,
                        accept ? ActivityType.Green : ActivityType.Orange, description);
                    AddActivity(owner, accept ? NotificationsKeys.AcceptIxdetecForOther : NotificationsKeys.DeclineIxdetecForOther, user.User.Id, null, id,
                        accept ? ActivityType.Green : ActivityType.Orange, name, description);
                }
            }
            return new SetIxdetecStatusResponse { Ixdetecs = ChangedSince(user, m.Revision, out var revision), Revision = revision };
        }

        private CancelIxdetecResponse CancelIxdetec(CancelIxdetec m, UserRecord user)
        {
            var ixdetec = Participating(m.IxdetecId, user);
            if (ixdetec != null && ixdetec.OwnerId == user.User.Id && ixdetec.Data.IsActive)
            {
                ixdetec.Data.IsActive = false;
                ixdetec.Data.Action = string.IsNullOrEmpty(ixdetec.Data.Action) ? IxdetecAction.CreateAndCancel.ToStringValue() : ixdetec.Data.Action;
                ixdetec.Data.Modified = Now();
                ixdetec.Revision = Next();
                var description = Description(ixdetec);
                AddActivity(user, NotificationsKeys.CancelIxdetecForOwner, user.User.Id, null, ixdetec.Data.Id, ActivityType.Red, description);
                foreach (var invitee in ixdetec.Invitees.Where(i => i.UserId.HasValue))
                {
                    AddActivity(_users[invitee.UserId.Value], NotificationsKeys.CancelIxdetecForOther, user.User.Id, null, ixdetec.Data.Id, ActivityType.Red, Name(user.User), description);
                }
            }
            return new CancelIxdetecResponse { Ixdetecs = ChangedSince(user, m.Revision, out var revision), Revision = revision };
        }

        /// <summary>Without InviteeUserId the caller mutes (or unmutes) the ixdetec for themself; the owner may mute one invitee.</summary>
        private MuteIxdetecResponse MuteIxdetec(MuteIxdetec m, UserRecord user)
        {
            var ixdetec = Participating(m.IxdetecId, user);
            if (ixdetec != null)
            {
                var isOwner = ixdetec.OwnerId == user.User.Id;
                var target = ixdetec.Invitees.FirstOrDefault(i => i.UserId == (m.InviteeUserId ?? user.User.Id));
                if (m.InviteeUserId == null && isOwner)
                {
                    ixdetec.OwnerIsMuted = !ixdetec.OwnerIsMuted;
                    ixdetec.Revision = Next();
                }
                else if (target != null && (isOwner || target.UserId == user.User.Id))
                {
                    target.IsMuted = !target.IsMuted;
                    target.Modified = Now();
                    ixdetec.Revision = Next();
                }
            }
            return new MuteIxdetecResponse { Ixdetecs = ChangedSince(user, m.Revision, out var revision), Revision = revision };
        }

        /// <summary>From an app link: the caller joins an active ixdetec as an invitee.</summary>
        private LinkIxdetecResponse LinkIxdetec(LinkIxdetec m, UserRecord user)
        {
            if (_ixdetecs.TryGetValue(m.IxdetecId, out var ixdetec) && ixdetec.Data.IsActive && Participating(m.IxdetecId, user) == null)
            {
                var now = Now();
                ixdetec.Invitees.Add(new InviteeRecord { UserId = user.User.Id, InviterId = ixdetec.OwnerId, Created = now, Modified = now });
                ixdetec.Revision = Next();
            }
            return new LinkIxdetecResponse { Ixdetecs = ChangedSince(user, m.Revision, out var revision), Revision = revision };
        }

        #endregion
    }
}
