/*
 * Defines a message with no payload, published through a TinyMessengerHub resolved from the
 * container each time the hub is needed. Handlers are subscribed in one of two ways. One form
 * returns the token for the caller to keep. The other form stores the token in a static dictionary
 * keyed by the sender, so Unsubscribe(sender) can find and remove it later.
 */
using TelraTec.Client.DI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    public class Navigate2Feedback : TinyMessageBase
    {
        public Navigate2Feedback(object sender)
            : base(sender)
        {
        }

        public static void Publish(object sender)
        {
            MessageHub.Publish(new Navigate2Feedback(sender));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<Navigate2Feedback> action)
        {
            return MessageHub.Subscribe(action);
        }

        public static void Subscribe(object sender, Action<Navigate2Feedback> action)
        {
            // The sender is checked by reference before subscribing. Calling again for a
            // registered sender does nothing, and the original action remains the one invoked.
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;

            var token = MessageHub.Subscribe(action);
            Subscriptions.Add(sender, token);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<Navigate2Feedback>(token);
        }

        public static void Unsubscribe(object sender)
        {
            var item = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            // A sender not in the dictionary yields the default KeyValuePair, which ends the call
            // here.
            if (item.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            MessageHub.Unsubscribe<Navigate2Feedback>(item.Value);
            // The hub subscription is removed first, then the entry. After that, the same sender
            // may subscribe again.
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
