/*
 * Defines eight message types for the TinyMessenger hub, each pairing an optional payload with
 * static helpers to publish and subscribe. Every helper resolves the hub from
 * TinyIoCContainer.Current when it is called and publishes a new instance of its own class
 * carrying the sender and payload. Two subscription styles coexist: one returns the hub token for
 * the caller to keep and pass to Unsubscribe(token), the other stores the token in a per-class
 * static dictionary keyed by sender so that Unsubscribe(sender) can find it. Because each class
 * has its own dictionary, one sender can hold one keyed subscription per message type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{

    /// <summary>
    /// Message whose only payload is FromUserInteraction; the sender travels in the TinyMessageBase
    /// base class.
    /// </summary>
    public class SyncActivities : TinyMessageBase
    {
        /// <summary>
        /// Assigned only by the constructor, so it holds whatever the publisher passed to Publish.
        /// </summary>
        public bool FromUserInteraction
        {
            get;
            set;
        }

        /// <summary>
        /// Builds the message and hands it to the hub resolved at this moment, so publishing before
        /// the hub can be resolved fails here.
        /// </summary>
        public static void Publish(object sender, bool fromUserInteraction)
        {
            MessageHub.Publish(new SyncActivities(sender, fromUserInteraction));
        }

        /// <summary>
        /// The returned token is not recorded in Subscriptions, so only Unsubscribe(token) can
        /// remove this subscription and Unsubscribe(sender) will not see it.
        /// </summary>
        public static TinyMessageSubscriptionToken Subscribe(Action<SyncActivities> action)
        {
            return MessageHub.Subscribe(action);
        }

        /// <summary>
        /// Keyed subscription: at most one per sender for this message type, and the token is kept
        /// internally instead of being returned.
        /// </summary>
        public static void Subscribe(object sender, Action<SyncActivities> action)
        {
            // Any with == on object keys compares by reference and scans every entry. If the
            // sender is already present, the method returns silently and the new action is never
            // subscribed, so the first action stays in effect.
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;

            TinyMessageSubscriptionToken token = MessageHub.Subscribe(action);
            // A null sender passes the guard but makes Dictionary.Add throw ArgumentNullException.
            Subscriptions.Add(new KeyValuePair<object, TinyMessageSubscriptionToken>(sender, token));
        }

        /// <summary>
        /// Leaves Subscriptions untouched, so it suits tokens from the token-returning Subscribe.
        /// </summary>
        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<SyncActivities>(token);
        }

        public static void Unsubscribe(object sender)
        {
            // When no entry matches, FirstOrDefault yields the default pair, whose key and token
            // are both null.
            KeyValuePair<object, TinyMessageSubscriptionToken> item = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            // A stored entry never has a null key, because Add rejects null keys, so equality with
            // the default pair means the sender was not found and nothing is unsubscribed.
            if (item.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            MessageHub.Unsubscribe<SyncActivities>(item.Value);
            // After removal the same sender may call Subscribe(sender, action) again and get a
            // fresh token.
            Subscriptions.Remove(item.Key);
        }

        public SyncActivities(object sender, bool fromUserInteraction) : base(sender)
        {
            FromUserInteraction = fromUserInteraction;
        }

        /// <summary>
        /// Not cached: every call to Publish, Subscribe or Unsubscribe performs a container lookup.
        /// The result is typed as the interface, but the lookup asks for the concrete
        /// TinyMessengerHub type.
        /// </summary>
        static ITinyMessengerHub MessageHub
        {
            get
            {
                return TinyIoCContainer.Current.Resolve<TinyMessengerHub>();
            }
        }

        /// <summary>
        /// Created on first access through Subscriptions. Because it holds strong references, each
        /// sender stays reachable until Unsubscribe(sender) removes it.
        /// </summary>
        static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions = null;
        static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions
        {
            get
            {
                return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>());
            }
        }

    }

    /// <summary>
    /// Message whose only payload is ItemsSynced; its helpers follow the same publish and subscribe
    /// scheme as SyncActivities.
    /// </summary>
    public class ActivitiesSynced : TinyMessageBase
    {
        public bool ItemsSynced
        {
            get;
            set;
        }

        /// <summary>
        /// Resolves the hub and publishes a new instance carrying the sender and the itemsSynced
        /// value.
        /// </summary>
        public static void Publish(object sender, bool itemsSynced)
        {
            MessageHub.Publish(new ActivitiesSynced(sender, itemsSynced));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<ActivitiesSynced> action)
        {
            return MessageHub.Subscribe(action);
        }

        /// <summary>
        /// Keeps one subscription per sender object, matched by reference; a repeat call for the
        /// same sender is ignored, and a null sender makes Add throw.
        /// </summary>
        public static void Subscribe(object sender, Action<ActivitiesSynced> action)
        {
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;

            TinyMessageSubscriptionToken token = MessageHub.Subscribe(action);
            Subscriptions.Add(new KeyValuePair<object, TinyMessageSubscriptionToken>(sender, token));
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<ActivitiesSynced>(token);
        }

        /// <summary>
        /// Finds the sender's stored token, detects absence by comparing with the default pair, and
        /// unsubscribes and removes the entry only when one is found.
        /// </summary>
        public static void Unsubscribe(object sender)
        {
            KeyValuePair<object, TinyMessageSubscriptionToken> item = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            if (item.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            MessageHub.Unsubscribe<ActivitiesSynced>(item.Value);
            Subscriptions.Remove(item.Key);
        }

        public ActivitiesSynced(object sender, bool itemsSynced) : base(sender)
        {
            ItemsSynced = itemsSynced;
        }

        static ITinyMessengerHub MessageHub
        {
            get
            {
                return TinyIoCContainer.Current.Resolve<TinyMessengerHub>();
            }
        }

        /// <summary>
        /// Separate from the dictionaries of the other message classes, so a sender registered for
        /// SyncActivities is not seen here.
        /// </summary>
        static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions = null;
        static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions
        {
            get
            {
                return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>());
            }
        }
    }

    /// <summary>
    /// Message with no payload beyond the sender, so subscribers can only react to the fact that it
    /// was published.
    /// </summary>
    public class ReloadActivities : TinyMessageBase
    {
        public static void Publish(object sender)
        {
            MessageHub.Publish(new ReloadActivities(sender));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<ReloadActivities> action)
        {
            return MessageHub.Subscribe(action);
        }

        /// <summary>
        /// The guard and Add work as in the other classes: the first action per sender wins, later
        /// ones are dropped, and null throws at Add.
        /// </summary>
        public static void Subscribe(object sender, Action<ReloadActivities> action)
        {
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;

            TinyMessageSubscriptionToken token = MessageHub.Subscribe(action);
            Subscriptions.Add(new KeyValuePair<object, TinyMessageSubscriptionToken>(sender, token));
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<ReloadActivities>(token);
        }

        /// <summary>
        /// Returns quietly for a sender that never subscribed through the keyed overload or has
        /// already been removed.
        /// </summary>
        public static void Unsubscribe(object sender)
        {
            KeyValuePair<object, TinyMessageSubscriptionToken> item = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            if (item.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            MessageHub.Unsubscribe<ReloadActivities>(item.Value);
            Subscriptions.Remove(item.Key);
        }

        public ReloadActivities(object sender) : base(sender)
        {
        }

        static ITinyMessengerHub MessageHub
        {
            get
            {
                return TinyIoCContainer.Current.Resolve<TinyMessengerHub>();
            }
        }

        static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions = null;
        static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions
        {
            get
            {
                return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>());
            }
        }
    }

    /// <summary>
    /// Payload-free message: publishing it carries only the sender reference to every subscriber.
    /// </summary>
    public class AppBecomeActive : TinyMessageBase
    {
        public static void Publish(object sender)
        {
            MessageHub.Publish(new AppBecomeActive(sender));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<AppBecomeActive> action)
        {
            return MessageHub.Subscribe(action);
        }

        /// <summary>
        /// A sender that subscribed here can still subscribe separately to other message types,
        /// because each class keeps its own dictionary.
        /// </summary>
        public static void Subscribe(object sender, Action<AppBecomeActive> action)
        {
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;

            TinyMessageSubscriptionToken token = MessageHub.Subscribe(action);
            Subscriptions.Add(new KeyValuePair<object, TinyMessageSubscriptionToken>(sender, token));
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<AppBecomeActive>(token);
        }

        /// <summary>
        /// Removes the hub subscription first and then the dictionary entry, both using the pair
        /// found by reference lookup.
        /// </summary>
        public static void Unsubscribe(object sender)
        {
            KeyValuePair<object, TinyMessageSubscriptionToken> item = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            if (item.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            MessageHub.Unsubscribe<AppBecomeActive>(item.Value);
            Subscriptions.Remove(item.Key);
        }

        public AppBecomeActive(object sender) : base(sender)
        {
        }

        static ITinyMessengerHub MessageHub
        {
            get
            {
                return TinyIoCContainer.Current.Resolve<TinyMessengerHub>();
            }
        }

        static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions = null;
        static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions
        {
            get
            {
                return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>());
            }
        }

    }

    /// <summary>
    /// Message whose only payload is the Clear flag, copied from the Publish argument through the
    /// constructor.
    /// </summary>
    public class ActivityReadFlag : TinyMessageBase
    {
        /// <summary>
        /// A plain auto-property, so a subscriber can change it after delivery; any change is
        /// visible to later handlers of the same instance.
        /// </summary>
        public bool Clear
        {
            get;
            set;
        }

        public static void Publish(object sender, bool clear)
        {
            MessageHub.Publish(new ActivityReadFlag(sender, clear));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<ActivityReadFlag> action)
        {
            return MessageHub.Subscribe(action);
        }

        /// <summary>
        /// The stored token is never returned, so a caller that subscribes here has to use
        /// Unsubscribe(sender) to stop receiving the message.
        /// </summary>
        public static void Subscribe(object sender, Action<ActivityReadFlag> action)
        {
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;

            TinyMessageSubscriptionToken token = MessageHub.Subscribe(action);
            Subscriptions.Add(new KeyValuePair<object, TinyMessageSubscriptionToken>(sender, token));
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<ActivityReadFlag>(token);
        }

        /// <summary>
        /// Unsubscribe(token) would leave this dictionary entry in place, so this overload is the
        /// one that releases the stored sender.
        /// </summary>
        public static void Unsubscribe(object sender)
        {
            KeyValuePair<object, TinyMessageSubscriptionToken> item = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            if (item.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            MessageHub.Unsubscribe<ActivityReadFlag>(item.Value);
            Subscriptions.Remove(item.Key);
        }

        public ActivityReadFlag(object sender, bool clear) : base(sender)
        {
            Clear = clear;
        }

        static ITinyMessengerHub MessageHub
        {
            get
            {
                return TinyIoCContainer.Current.Resolve<TinyMessengerHub>();
            }
        }

        static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions = null;
        static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions
        {
            get
            {
                return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>());
            }
        }
    }

    /// <summary>
    /// Message carrying a Shared.Model.Revisions object; the constructor stores the reference
    /// exactly as the publisher passed it, including null.
    /// </summary>
    public class SyncData : TinyMessageBase
    {
        /// <summary>
        /// Subscribers receive the same Revisions instance the publisher passed, since the
        /// constructor assigns the reference directly.
        /// </summary>
        public Shared.Model.Revisions Revisions
        {
            get;
            set;
        }

        /// <summary>
        /// Nothing checks revisions, so a null value is delivered to subscribers as null.
        /// </summary>
        public static void Publish(object sender, Shared.Model.Revisions revisions)
        {
            MessageHub.Publish(new SyncData(sender, revisions));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<SyncData> action)
        {
            return MessageHub.Subscribe(action);
        }

        /// <summary>
        /// Same per-sender rule as the other classes: one keyed subscription per sender reference,
        /// and repeat calls do nothing.
        /// </summary>
        public static void Subscribe(object sender, Action<SyncData> action)
        {
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;

            TinyMessageSubscriptionToken token = MessageHub.Subscribe(action);
            Subscriptions.Add(new KeyValuePair<object, TinyMessageSubscriptionToken>(sender, token));
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<SyncData>(token);
        }

        /// <summary>
        /// A default-pair result means the sender has no keyed SyncData subscription, and the
        /// method then returns without touching the hub.
        /// </summary>
        public static void Unsubscribe(object sender)
        {
            KeyValuePair<object, TinyMessageSubscriptionToken> item = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            if (item.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            MessageHub.Unsubscribe<SyncData>(item.Value);
            Subscriptions.Remove(item.Key);
        }

        public SyncData(object sender, Shared.Model.Revisions revisions) : base(sender)
        {
            Revisions = revisions;
        }

        static ITinyMessengerHub MessageHub
        {
            get
            {
                return TinyIoCContainer.Current.Resolve<TinyMessengerHub>();
            }
        }

        /// <summary>
        /// Entries remain until Unsubscribe(sender) runs for each sender.
        /// </summary>
        static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions = null;
        static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions
        {
            get
            {
                return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>());
            }
        }
    }

    /// <summary>
    /// Payload-free message published with only a sender.
    /// </summary>
    public class SyncForNotificationsFinished : TinyMessageBase
    {
        public static void Publish(object sender)
        {
            MessageHub.Publish(new SyncForNotificationsFinished(sender));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<SyncForNotificationsFinished> action)
        {
            return MessageHub.Subscribe(action);
        }

        /// <summary>
        /// Checks this class's dictionary only, so an earlier keyed subscription for any other
        /// message type does not block this one.
        /// </summary>
        public static void Subscribe(object sender, Action<SyncForNotificationsFinished> action)
        {
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;

            TinyMessageSubscriptionToken token = MessageHub.Subscribe(action);
            Subscriptions.Add(new KeyValuePair<object, TinyMessageSubscriptionToken>(sender, token));
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<SyncForNotificationsFinished>(token);
        }

        /// <summary>
        /// Looks the sender up by reference, then releases the hub token and the dictionary entry
        /// together.
        /// </summary>
        public static void Unsubscribe(object sender)
        {
            KeyValuePair<object, TinyMessageSubscriptionToken> item = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            if (item.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            MessageHub.Unsubscribe<SyncForNotificationsFinished>(item.Value);
            Subscriptions.Remove(item.Key);
        }

        public SyncForNotificationsFinished(object sender) : base(sender)
        {
        }

        static ITinyMessengerHub MessageHub
        {
            get
            {
                return TinyIoCContainer.Current.Resolve<TinyMessengerHub>();
            }
        }

        static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions = null;
        static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions
        {
            get
            {
                return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>());
            }
        }
    }

    /// <summary>
    /// Payload-free message; like the others, it resolves the hub anew on every helper call.
    /// </summary>
    public class Navigate2Setup : TinyMessageBase
    {
        public static void Publish(object sender)
        {
            MessageHub.Publish(new Navigate2Setup(sender));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<Navigate2Setup> action)
        {
            return MessageHub.Subscribe(action);
        }

        /// <summary>
        /// A second call with the same sender keeps the first action and discards the new one
        /// without any error.
        /// </summary>
        public static void Subscribe(object sender, Action<Navigate2Setup> action)
        {
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;

            TinyMessageSubscriptionToken token = MessageHub.Subscribe(action);
            Subscriptions.Add(new KeyValuePair<object, TinyMessageSubscriptionToken>(sender, token));
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<Navigate2Setup>(token);
        }

        /// <summary>
        /// Safe to call repeatedly: after the first removal, later calls find the default pair and
        /// return.
        /// </summary>
        public static void Unsubscribe(object sender)
        {
            KeyValuePair<object, TinyMessageSubscriptionToken> item = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            if (item.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            MessageHub.Unsubscribe<Navigate2Setup>(item.Value);
            Subscriptions.Remove(item.Key);
        }

        public Navigate2Setup(object sender) : base(sender)
        {
        }

        static ITinyMessengerHub MessageHub
        {
            get
            {
                return TinyIoCContainer.Current.Resolve<TinyMessengerHub>();
            }
        }

        /// <summary>
        /// Lazily created on first use and kept for the life of the type.
        /// </summary>
        static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions = null;
        static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions
        {
            get
            {
                return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>());
            }
        }

    }
}
