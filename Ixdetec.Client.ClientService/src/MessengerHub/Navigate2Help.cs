/*
 * Supplies a message with no payload and static helpers to publish it or attach handlers on a
 * TinyMessengerHub taken from TinyIoCContainer.Current at each access. Subscribe(action) returns
 * the hub token for the caller to manage. Subscribe(sender, action) records the token under the
 * sender in a static dictionary, which Unsubscribe(sender) later consults.
 */
using TelraTec.Client.DI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    public class Navigate2Help : TinyMessageBase
    {
        public Navigate2Help(object sender)
            : base(sender)
        {
        }

        public static void Publish(object sender)
        {
            MessageHub.Publish(new Navigate2Help(sender));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<Navigate2Help> action)
        {
            return MessageHub.Subscribe(action);
        }

        public static void Subscribe(object sender, Action<Navigate2Help> action)
        {
            // Only the first subscription per sender object is kept. A later call with the same
            // sender never reaches the hub.
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;

            var token = MessageHub.Subscribe(action);
            Subscriptions.Add(sender, token);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<Navigate2Help>(token);
        }

        public static void Unsubscribe(object sender)
        {
            var item = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            // When no entry matches, FirstOrDefault returns a pair whose key and value are null.
            // Equality with that default means there is nothing to remove.
            if (item.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            MessageHub.Unsubscribe<Navigate2Help>(item.Value);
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
