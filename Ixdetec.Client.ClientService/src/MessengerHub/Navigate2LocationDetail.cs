/*
 * Defines a message that carries a Location to its subscribers, with static helpers around a
 * TinyMessengerHub resolved from the container on every use. Publish builds the message from the
 * sender and the location and hands it to the hub. Subscriptions are either managed by the caller
 * through the returned token, or kept per sender in a static dictionary and removed with
 * Unsubscribe(sender).
 */
using TelraTec.Client.DI;
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdetec.Client.ClientService.Model;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    public class Navigate2LocationDetail : TinyMessageBase
    {
        /// <summary>
        /// Set from the constructor argument and passed to handlers as given. A null location is
        /// not rejected.
        /// </summary>
        public Location Location { get; set; }

        public Navigate2LocationDetail(object sender, Location location)
            : base(sender)
        {
            Location = location;
        }

        public static void Publish(object sender, Location location)
        {
            MessageHub.Publish(new Navigate2LocationDetail(sender, location));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<Navigate2LocationDetail> action)
        {
            return MessageHub.Subscribe(action);
        }

        public static void Subscribe(object sender, Action<Navigate2LocationDetail> action)
        {
            // An existing entry for this sender object, found by reference, causes the new action
            // to be ignored.
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;

            var token = MessageHub.Subscribe(action);
            Subscriptions.Add(sender, token);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<Navigate2LocationDetail>(token);
        }

        public static void Unsubscribe(object sender)
        {
            var item = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            // The default pair, with a null key and value, signals that the sender was never
            // registered.
            if (item.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            MessageHub.Unsubscribe<Navigate2LocationDetail>(item.Value);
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
