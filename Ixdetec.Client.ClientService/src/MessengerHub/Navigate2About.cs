/*
 * Wraps a message with no payload, plus static helpers that publish it and manage subscriptions on
 * a TinyMessengerHub resolved from TinyIoCContainer.Current on every access. A caller either keeps
 * the token from Subscribe(action) and later passes it to Unsubscribe(token), or lets the class
 * keep one token per sender in a static dictionary through Subscribe(sender, action) and
 * Unsubscribe(sender).
 */
using TelraTec.Client.DI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    public class Navigate2About : TinyMessageBase
    {
        public Navigate2About(object sender)
            : base(sender)
        {
        }

        public static void Publish(object sender)
        {
            MessageHub.Publish(new Navigate2About(sender));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<Navigate2About> action)
        {
            return MessageHub.Subscribe(action);
        }

        public static void Subscribe(object sender, Action<Navigate2About> action)
        {
            // If the sender is already present, compared by reference, its first handler stays.
            // The new action is dropped without subscribing.
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;

            var token = MessageHub.Subscribe(action);
            Subscriptions.Add(sender, token);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<Navigate2About>(token);
        }

        public static void Unsubscribe(object sender)
        {
            var item = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            // FirstOrDefault yields a pair with a null key and value when the sender is unknown,
            // so the method returns and nothing is unsubscribed.
            if (item.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            MessageHub.Unsubscribe<Navigate2About>(item.Value);
            Subscriptions.Remove(item.Key);
        }

        static ITinyMessengerHub MessageHub
        {
            get { return TinyIoCContainer.Current.Resolve<TinyMessengerHub>(); }
        }

        static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;
        static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions
        {
            get { return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>()); }
        }
    }
}
