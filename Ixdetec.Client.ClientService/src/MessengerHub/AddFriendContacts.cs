/*
 * Publishes a message carrying one Model.Ixdetec through the container's hub and manages the
 * handlers for it. Callers either keep the token from Subscribe(action) themselves or subscribe
 * under a sender. A sender's token is stored in a per-class dictionary until Unsubscribe(sender)
 * releases it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    public class AddFriendContacts : TinyMessageBase
    {
        /// <summary>
        /// Resolved from the container on each access, not cached, so every call uses whatever hub
        /// the container returns at that moment.
        /// </summary>
        private static ITinyMessengerHub MessageHub => TinyIoCContainer.Current.Resolve<TinyMessengerHub>();
        private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;

        private static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions =>
            _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>());

        public AddFriendContacts(object sender, Model.Ixdetec ixdetec) : base(sender)
        {
            Ixdetec = ixdetec;
        }

        public Model.Ixdetec Ixdetec { get; set; }

        public static void Publish(object sender, Model.Ixdetec ixdetec)
        {
            MessageHub.Publish(new AddFriendContacts(sender, ixdetec));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<AddFriendContacts> action)
        {
            return MessageHub.Subscribe(action);
        }

        public static void Subscribe(object sender, Action<AddFriendContacts> action)
        {
            // Object == compares references, so a sender already present keeps its first handler
            // and this action is ignored silently.
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;

            var token = MessageHub.Subscribe(action);
            Subscriptions.Add(sender, token);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<AddFriendContacts>(token);
        }

        public static void Unsubscribe(object sender)
        {
            var subscription = Subscriptions.FirstOrDefault(kv => kv.Key == sender);

            // When nothing matches, FirstOrDefault yields a default pair with null key and token;
            // this check makes an unknown sender a no-op.
            if (subscription.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            MessageHub.Unsubscribe<AddFriendContacts>(subscription.Value);
            Subscriptions.Remove(subscription.Key);
        }
    }
}
