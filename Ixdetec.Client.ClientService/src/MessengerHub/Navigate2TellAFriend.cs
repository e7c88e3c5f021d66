/*
 * Defines a message with no payload and static helpers that publish it and subscribe handlers on a
 * TinyMessengerHub fetched from TinyIoCContainer.Current each time. The caller either holds the
 * token from Subscribe(action) and passes it back to Unsubscribe(token), or relies on a static
 * dictionary. That dictionary maps each sender object to its token, used by Subscribe(sender,
 * action) and Unsubscribe(sender).
 */
using TelraTec.Client.DI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    public class Navigate2TellAFriend : TinyMessageBase
    {
        public Navigate2TellAFriend(object sender)
            : base(sender)
        {
        }

        public static void Publish(object sender)
        {
            MessageHub.Publish(new Navigate2TellAFriend(sender));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<Navigate2TellAFriend> action)
        {
            return MessageHub.Subscribe(action);
        }

        public static void Subscribe(object sender, Action<Navigate2TellAFriend> action)
        {
            // Guards against a second subscription for the same sender, matched by reference. The
            // first action stays registered.
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;

            var token = MessageHub.Subscribe(action);
            Subscriptions.Add(sender, token);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<Navigate2TellAFriend>(token);
        }

        public static void Unsubscribe(object sender)
        {
            var item = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            // An unknown sender gives back the default pair from FirstOrDefault, so the method
            // exits without touching the hub.
            if (item.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            MessageHub.Unsubscribe<Navigate2TellAFriend>(item.Value);
            Subscriptions.Remove(item.Key);
        }

        static ITinyMessengerHub MessageHub
        {
            get { return TinyIoCContainer.Current.Resolve<TinyMessengerHub>(); }
        }

        static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;
        static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions
        {
            // Lazily created on first use and never cleared as a whole. Entries leave only through
            // Unsubscribe(sender).
            get { return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>()); }
        }
    }
}
