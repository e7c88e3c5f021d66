/*
 * Sends an add-user-key notice through the messenger hub taken from the container, with a flag
 * telling whether setup raised it. Publish builds the message and hands it to the hub. Subscribers
 * either keep the returned token themselves or register under a sender object. In the second case
 * a static map holds the token so that Unsubscribe(sender) can find it later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    public class AddUserKey : TinyMessageBase
    {
        private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;

        public AddUserKey(object sender, bool fromSetup)
            : base(sender)
        {
            // The flag is set once here but stays writable, so any subscriber can change it on the
            // shared message instance.
            FromSetup = fromSetup;
        }

        public bool FromSetup { get; set; }

        public static void Publish(object sender, bool fromSetup)
        {
            MessageHub.Publish(new AddUserKey(sender, fromSetup));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<AddUserKey> action)
        {
            return MessageHub.Subscribe(action);
        }

        public static void Subscribe(object sender, Action<AddUserKey> action)
        {
            // A sender already in the map keeps its first action, and a second call is ignored
            // even if it passes a different action.
            if(Subscriptions.Any(kv => kv.Key == sender))
                return;

            var t = MessageHub.Subscribe(action);
            Subscriptions.Add(sender, t);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<AddUserKey>(token);
        }

        public static void Unsubscribe(object sender)
        {
            var match = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            // FirstOrDefault gives a pair with a null key and a null token when nothing matches,
            // so equality with the default pair means this sender has no tracked subscription.
            if(match.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            MessageHub.Unsubscribe<AddUserKey>(match.Value);
            Subscriptions.Remove(match.Key);
        }

        private static ITinyMessengerHub MessageHub
        {
            get { return TinyIoCContainer.Current.Resolve<TinyMessengerHub>(); }
        }

        private static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions
        {
            get { return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>()); }
        }
    }
}
