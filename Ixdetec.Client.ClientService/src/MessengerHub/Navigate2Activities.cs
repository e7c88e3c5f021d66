/*
 * Wraps a message with no payload, plus static publish and subscribe helpers over a
 * TinyMessengerHub fetched from the IoC container on each use. A subscription is tracked in one of
 * two ways. Either the caller holds the returned token, or the class stores it against the sender
 * object in its own static dictionary. The sender is then enough to remove the subscription later.
 */
using TelraTec.Client.DI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    public class Navigate2Activities : TinyMessageBase
    {
        public Navigate2Activities(object sender)
            : base(sender)
        {
        }

        public static void Publish(object sender)
        {
            MessageHub.Publish(new Navigate2Activities(sender));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<Navigate2Activities> action)
        {
            return MessageHub.Subscribe(action);
        }

        public static void Subscribe(object sender, Action<Navigate2Activities> action)
        {
            // One subscription per sender. A repeat call with the same sender object leaves the
            // earlier handler active and ignores this one.
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;

            var token = MessageHub.Subscribe(action);
            Subscriptions.Add(sender, token);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<Navigate2Activities>(token);
        }

        public static void Unsubscribe(object sender)
        {
            var item = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            // An unmatched sender produces the default pair, with a null key and value. That pair
            // triggers the early return.
            if (item.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            MessageHub.Unsubscribe<Navigate2Activities>(item.Value);
            Subscriptions.Remove(item.Key);
        }

        static ITinyMessengerHub MessageHub
        {
            get { return TinyIoCContainer.Current.Resolve<TinyMessengerHub>(); }
        }

        static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;
        static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions
        {
            // Built lazily on first access. This static belongs to this class alone, so its
            // entries are separate from the other message classes.
            get { return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>()); }
        }
    }
}
