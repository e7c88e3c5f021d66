/*
 * Sends a network-activity notice whose Visible flag carries a true or false state, through the
 * messenger hub taken from the container. Publish wraps the flag in a new message and hands it to
 * the hub. Subscribers either keep the returned token or register under a sender object. In the
 * second case a static map holds the token so Unsubscribe(sender) can release it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    public class NetworkActivity : TinyMessageBase
    {
        private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;

        public NetworkActivity(object sender, bool visible)
            : base(sender)
        {
            Visible = visible;
        }

        public bool Visible { get; set; }

        public static void Publish(object sender, bool visible)
        {
            MessageHub.Publish(new NetworkActivity(sender, visible));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<NetworkActivity> action)
        {
            return MessageHub.Subscribe(action);
        }

        public static void Subscribe(object sender, Action<NetworkActivity> action)
        {
            if(Subscriptions.Any(kv => kv.Key == sender))
                return;

            // The token from the hub is stored under the sender so that Unsubscribe(sender) can
            // later pass it back to the hub.
            var t = MessageHub.Subscribe(action);
            Subscriptions.Add(sender, t);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<NetworkActivity>(token);
        }

        public static void Unsubscribe(object sender)
        {
            var match = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            if(match.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            // The map entry is removed after the hub unsubscribe, so the sender can register
            // again.
            MessageHub.Unsubscribe<NetworkActivity>(match.Value);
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
