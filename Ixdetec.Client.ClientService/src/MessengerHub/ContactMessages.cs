using TelraTec.Client.DI;
using Ixdetec.Client.ClientService.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    #region Selecting Contacts.

    /// <summary>
    /// A message to request selecting contacts.
    /// </summary>
    public class SelectContacts : TinyMessageBase
    {
        /// <summary>
        /// Create the message with content.
        /// </summary>
        /// <param name="sender">The object raising the message.</param>
        /// <param name="selectedContacts">Already selected contacts by ixdetec owner (can be invited contacts).</param>
        /// <param name="ixdetecId">Ixdetec id, if this is for attaching to a ixdetec.</param>
        /// <param name="ixdetecOwnerUserId">Ixdetec owner user id, if this is for attaching to a ixdetec.</param>
        public SelectContacts(object sender, List<ContactForList> selectedContacts, Guid? ixdetecId, Guid? ixdetecOwnerUserId)
            : base(sender)
        {
            // The list is stored by reference, so later changes the caller makes to it are visible
            // to subscribers.
            SelectedContacts = selectedContacts;
            // Both ids stay null when contacts are picked without attaching them to a ixdetec.
            IxdetecId = ixdetecId;
            IxdetecOwnerUserId = ixdetecOwnerUserId;
        }

        /// <summary>
        /// Already selected contacts by ixdetec owner (can be invited contacts).
        /// </summary>
        public List<ContactForList> SelectedContacts { get; set; }

        /// <summary>
        /// Ixdetec id, if this is for attaching to a ixdetec.
        /// </summary>
        public Guid? IxdetecId { get; set; }

        /// <summary>
        /// Ixdetec owner user id, if this is for attaching to a ixdetec.
        /// </summary>
        public Guid? IxdetecOwnerUserId { get; set; }

        /// <summary>
        /// The message is published through the hub, and each subscribed action receives this new
        /// instance.
        /// </summary>
        public static void Publish(object sender, List<ContactForList> selectedContacts, Guid? ixdetecId, Guid? ixdetecOwnerUserId)
        {
            MessageHub.Publish(new SelectContacts(sender, selectedContacts, ixdetecId, ixdetecOwnerUserId));
        }

        /// <summary>
        /// The returned token is not recorded in Subscriptions, so Unsubscribe(sender) will never
        /// find it. The caller owns it and must release it with Unsubscribe(token). A caller may
        /// also subscribe several times this way.
        /// </summary>
        public static TinyMessageSubscriptionToken Subscribe(Action<SelectContacts> action)
        {
            return MessageHub.Subscribe(action);
        }

        /// <summary>
        /// A second call with a sender already registered returns without subscribing, so its new
        /// action is dropped and the first action stays in force. To change the handler, call
        /// Unsubscribe(sender) first. The check uses reference equality, because the key is typed
        /// as object.
        /// </summary>
        public static void Subscribe(object sender, Action<SelectContacts> action)
        {
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;
            // The hub subscription is made before the sender is recorded, so the stored token is
            // always one the hub issued.
            TinyMessageSubscriptionToken token = MessageHub.Subscribe(action);
            Subscriptions.Add(sender, token);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<SelectContacts>(token);
        }

        public static void Unsubscribe(object sender)
        {
            // FirstOrDefault yields a pair with a null key and a null token when the sender is not
            // registered. Comparing against that default is how absence is detected, so
            // unsubscribing an unknown sender does nothing.
            KeyValuePair<object, TinyMessageSubscriptionToken> pair = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            if (pair.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;
            // The hub is released before the entry is removed. The entry only goes once its token
            // has been handed back.
            MessageHub.Unsubscribe<SelectContacts>(pair.Value);
            Subscriptions.Remove(pair.Key);
        }

        /// <summary>
        /// The hub is resolved from the container on every access, not cached. A token can only be
        /// released if Subscribe and Unsubscribe resolve the same TinyMessengerHub instance.
        /// </summary>
        private static ITinyMessengerHub MessageHub { get { return TinyIoCContainer.Current.Resolve<TinyMessengerHub>(); } }
        private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;
        /// <summary>
        /// The dictionary is created lazily on first use and is static to this message type. The
        /// same sender can hold one subscription per message type, and registrations live until
        /// Unsubscribe(sender) removes them.
        /// </summary>
        private static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions { get { return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>()); } }
    }

    /// <summary>
    /// A message that contacts are selected according to selecting contacts view controller.
    /// </summary>
    public class ContactsSelected : TinyMessageBase
    {
        /// <summary>
        /// Create the message with content.
        /// </summary>
        /// <param name="sender">The object raising the message.</param>
        /// <param name="contacts">The contacts selected.</param>
        /// <param name="ixdetecId">Ixdetec id, if this is for attaching to a ixdetec.</param>
        public ContactsSelected(object sender, List<ContactForList> contacts, Guid ixdetecId)
            : base(sender)
        {
            Contacts = contacts;
            // Unlike SelectContacts, the id here is not nullable, so a subscriber always receives
            // a Guid. It may be Guid.Empty when no ixdetec applies.
            IxdetecId = ixdetecId;
        }

        /// <summary>The contacts selected.</summary>
        public List<ContactForList> Contacts { get; set; }

        /// <summary>
        /// Ixdetec id, if this is for attaching to a ixdetec.
        /// </summary>
        public Guid IxdetecId { get; set; }

        public static void Publish(object sender, List<ContactForList> contacts, Guid ixdetecId)
        {
            MessageHub.Publish(new ContactsSelected(sender, contacts, ixdetecId));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<ContactsSelected> action)
        {
            return MessageHub.Subscribe(action);
        }

        public static void Subscribe(object sender, Action<ContactsSelected> action)
        {
            // The same rule as SelectContacts applies here: one recorded subscription per sender,
            // and later calls are ignored until Unsubscribe(sender).
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;
            TinyMessageSubscriptionToken token = MessageHub.Subscribe(action);
            Subscriptions.Add(sender, token);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<ContactsSelected>(token);
        }

        public static void Unsubscribe(object sender)
        {
            // When the sender is absent, the default pair is returned and the method exits without
            // touching the hub.
            KeyValuePair<object, TinyMessageSubscriptionToken> pair = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            if (pair.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;
            MessageHub.Unsubscribe<ContactsSelected>(pair.Value);
            Subscriptions.Remove(pair.Key);
        }

        /// <summary>
        /// The hub is resolved on every access. Subscribe and Unsubscribe must reach the same hub
        /// instance for tokens to match.
        /// </summary>
        private static ITinyMessengerHub MessageHub { get { return TinyIoCContainer.Current.Resolve<TinyMessengerHub>(); } }
        private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;
        /// <summary>
        /// This dictionary is separate from the one in SelectContacts, so registering a sender
        /// there does not block it here.
        /// </summary>
        private static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions { get { return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>()); } }
    }

    #endregion Selecting Contacts.

    #region Saving Contacts from Phone to Server

    /// <summary>
    /// A message to get contacts from phone again and sync all contacts between mobile and server
    /// </summary>
    public class SyncAllContacts : TinyMessageBase
    {
        /// <summary>
        /// Create the message with content.
        /// </summary>
        /// <param name="sender">The object raising the message.</param>
        /// <param name="withCheckOnHUD">If true, this methos will not open HUD view if there is HUD opened before.</param>
        /// <param name="withCheckOnAccess">Flag that is checking contacts access.</param>
        /// <param name="forceHUD">Flag that search the Hud view off</param>
        public SyncAllContacts(object sender, bool withCheckOnHUD, bool withCheckOnAccess, bool forceHUD)
            : base(sender)
        {
            // The three flags are passed through unchanged. This class does not check that they
            // agree with each other.
            WithCheckOnHUD = withCheckOnHUD;
            WithCheckOnAccess = withCheckOnAccess;
            ForceHUD = forceHUD;
        }

        /// <summary>
        /// If true, this methos will not open HUD view if there is HUD opened before.
        /// </summary>
        public bool WithCheckOnHUD { get; set; }

        /// <summary>
        /// Flag that is checking contacts access.
        /// </summary>
        public bool WithCheckOnAccess { get; set; }

        /// <summary>
        /// Flag that search the Hud view off
        /// </summary>
        public bool ForceHUD { get; set; }

        public static void Publish(object sender, bool withCheckOnHUD, bool withCheckOnAccess = false, bool forceHUD = false)
        {
            MessageHub.Publish(new SyncAllContacts(sender, withCheckOnHUD, withCheckOnAccess, forceHUD));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<SyncAllContacts> action)
        {
            return MessageHub.Subscribe(action);
        }

        public static void Subscribe(object sender, Action<SyncAllContacts> action)
        {
            // A sender already registered is skipped, and its new action is ignored.
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;
            TinyMessageSubscriptionToken token = MessageHub.Subscribe(action);
            Subscriptions.Add(sender, token);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<SyncAllContacts>(token);
        }

        public static void Unsubscribe(object sender)
        {
            // The default pair is returned when the sender was never registered, or was already
            // removed.
            KeyValuePair<object, TinyMessageSubscriptionToken> pair = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            if (pair.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;
            MessageHub.Unsubscribe<SyncAllContacts>(pair.Value);
            Subscriptions.Remove(pair.Key);
        }

        /// <summary>
        /// The hub is resolved per access, with the same requirement that one instance serves both
        /// Subscribe and Unsubscribe.
        /// </summary>
        private static ITinyMessengerHub MessageHub { get { return TinyIoCContainer.Current.Resolve<TinyMessengerHub>(); } }
        private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;
        private static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions { get { return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>()); } }
    }

    /// <summary>
    /// A message that a user wants to get contacts from phone again and sync all contacts between mobile and server
    /// </summary>
    public class SyncContactsFromPhone : TinyMessageBase
    {
        /// <summary>
        /// Create the message with content.
        /// </summary>
        /// <param name="sender">The object raising the message.</param>
        /// <param name="withCheckOnAccess">Flag that is checking contacts access.</param>
        public SyncContactsFromPhone(object sender, bool withCheckOnAccess)
            : base(sender)
        {
            // The flag is only carried to subscribers. No access check happens in this class.
            WithCheckOnAccess = withCheckOnAccess;
        }

        /// <summary>
        /// Flag that is checking contacts access.
        /// </summary>
        public bool WithCheckOnAccess { get; set; }

        public static void Publish(object sender, bool withCheckOnAccess)
        {
            MessageHub.Publish(new SyncContactsFromPhone(sender, withCheckOnAccess));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<SyncContactsFromPhone> action)
        {
            return MessageHub.Subscribe(action);
        }

        public static void Subscribe(object sender, Action<SyncContactsFromPhone> action)
        {
            // Subscribing only once per sender prevents one sync request from running the same
            // handler twice for a single sender.
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;
            TinyMessageSubscriptionToken token = MessageHub.Subscribe(action);
            Subscriptions.Add(sender, token);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<SyncContactsFromPhone>(token);
        }

        public static void Unsubscribe(object sender)
        {
            // An unknown sender returns the default pair, so the call is a no-op.
            KeyValuePair<object, TinyMessageSubscriptionToken> pair = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            if (pair.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;
            MessageHub.Unsubscribe<SyncContactsFromPhone>(pair.Value);
            Subscriptions.Remove(pair.Key);
        }

        private static ITinyMessengerHub MessageHub { get { return TinyIoCContainer.Current.Resolve<TinyMessengerHub>(); } }
        private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;
        private static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions { get { return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>()); } }
    }

    /// <summary>
    /// A message to request getting contacts from server and sync all contacts between mobile and server
    /// </summary>
    public class SyncContactsFromServer : TinyMessageBase
    {
        /// <summary>
        /// Create the message with content.
        /// </summary>
        /// <param name="sender">The object raising the message.</param>
        /// <param name="withWait">Whether process should wait or not. This will use ContactsSyncedFromServer message when this is false.</param>
        public SyncContactsFromServer(object sender, bool withWait)
            : base(sender)
        {
            // The flag is only carried to subscribers. Whether ContactsSyncedFromServer is
            // published afterwards is up to the handler.
            WithWait = withWait;
        }

        /// <summary>
        /// Whether process should wait or not. This will use ContactsSyncedFromServer message when this is false.
        /// </summary>
        public bool WithWait { get; set; }

        public static void Publish(object sender, bool withWait)
        {
            MessageHub.Publish(new SyncContactsFromServer(sender, withWait));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<SyncContactsFromServer> action)
        {
            return MessageHub.Subscribe(action);
        }

        public static void Subscribe(object sender, Action<SyncContactsFromServer> action)
        {
            // A repeated registration is ignored, so the first action keeps handling requests.
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;
            TinyMessageSubscriptionToken token = MessageHub.Subscribe(action);
            Subscriptions.Add(sender, token);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<SyncContactsFromServer>(token);
        }

        public static void Unsubscribe(object sender)
        {
            // An unknown sender returns the default pair, so nothing is unsubscribed.
            KeyValuePair<object, TinyMessageSubscriptionToken> pair = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            if (pair.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;
            MessageHub.Unsubscribe<SyncContactsFromServer>(pair.Value);
            Subscriptions.Remove(pair.Key);
        }

        private static ITinyMessengerHub MessageHub { get { return TinyIoCContainer.Current.Resolve<TinyMessengerHub>(); } }
        private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;
        private static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions { get { return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>()); } }
    }

    /// <summary>
    /// A message that contacts are got from server and synced between mobile and server
    /// </summary>
    public class ContactsSyncedFromServer : TinyMessageBase
    {
        /// <summary>
        /// Create the message with content.
        /// </summary>
        /// <param name="sender">The object raising the message.</param>
        /// <param name="itemsSynced">whether this process is finished successfully or not</param>
        public ContactsSyncedFromServer(object sender, bool itemsSynced)
            : base(sender)
        {
            // False reports that the sync did not finish successfully. Subscribers should branch
            // on this rather than on receiving the message at all.
            ItemsSynced = itemsSynced;
        }
        /// <summary>
        /// whether this process is finished successfully or not
        /// </summary>
        public bool ItemsSynced { get; set; }

        public static void Publish(object sender, bool itemsSynced)
        {
            MessageHub.Publish(new ContactsSyncedFromServer(sender, itemsSynced));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<ContactsSyncedFromServer> action)
        {
            return MessageHub.Subscribe(action);
        }

        public static void Subscribe(object sender, Action<ContactsSyncedFromServer> action)
        {
            // One recorded subscription per sender, and later actions are dropped until
            // Unsubscribe(sender).
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;
            TinyMessageSubscriptionToken token = MessageHub.Subscribe(action);
            Subscriptions.Add(sender, token);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<ContactsSyncedFromServer>(token);
        }

        public static void Unsubscribe(object sender)
        {
            // The default pair means the sender has no recorded subscription.
            KeyValuePair<object, TinyMessageSubscriptionToken> pair = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            if (pair.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;
            MessageHub.Unsubscribe<ContactsSyncedFromServer>(pair.Value);
            Subscriptions.Remove(pair.Key);
        }

        private static ITinyMessengerHub MessageHub { get { return TinyIoCContainer.Current.Resolve<TinyMessengerHub>(); } }
        private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;
        private static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions { get { return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>()); } }
    }

    /// <summary>
    /// A message that contacts are got from phone and synced between mobile and server
    /// </summary>
    public class ContactsSyncedFromPhone : TinyMessageBase
    {
        /// <summary>
        /// Create the message with content.
        /// </summary>
        /// <param name="sender">The object raising the message.</param>
        /// <param name="itemsSynced">whether this process is finished successfully or not</param>
        public ContactsSyncedFromPhone(object sender, bool itemsSynced)
            : base(sender)
        {
            // False reports an unsuccessful phone sync, and the message is still delivered in that
            // case.
            ItemsSynced = itemsSynced;
        }
        /// <summary>
        /// whether this process is finished successfully or not
        /// </summary>
        public bool ItemsSynced { get; set; }

        public static void Publish(object sender, bool itemsSynced)
        {
            MessageHub.Publish(new ContactsSyncedFromPhone(sender, itemsSynced));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<ContactsSyncedFromPhone> action)
        {
            return MessageHub.Subscribe(action);
        }

        public static void Subscribe(object sender, Action<ContactsSyncedFromPhone> action)
        {
            // A repeated registration for the same sender is ignored.
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;
            TinyMessageSubscriptionToken token = MessageHub.Subscribe(action);
            Subscriptions.Add(sender, token);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<ContactsSyncedFromPhone>(token);
        }

        public static void Unsubscribe(object sender)
        {
            // The default pair means there is nothing to release for this sender.
            KeyValuePair<object, TinyMessageSubscriptionToken> pair = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            if (pair.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;
            MessageHub.Unsubscribe<ContactsSyncedFromPhone>(pair.Value);
            Subscriptions.Remove(pair.Key);
        }

        private static ITinyMessengerHub MessageHub { get { return TinyIoCContainer.Current.Resolve<TinyMessengerHub>(); } }
        private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;
        /// <summary>
        /// This is a per-type static registry, independent of the other message classes in this
        /// file.
        /// </summary>
        private static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions { get { return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>()); } }
    }

    #endregion Saving Contacts from Phone to Server
}
