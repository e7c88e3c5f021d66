/*
 * Publishes a Guid as a ShareIxdetec message and manages the handlers listening for it. Publish
 * and every subscription call go through the hub fetched from TinyIoCContainer on each use.
 * Sender-keyed subscriptions keep their tokens in a lazily created static dictionary so
 * Unsubscribe(sender) can later release them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    public class ShareIxdetec : TinyMessageBase
    {
        private static ITinyMessengerHub MessageHub => TinyIoCContainer.Current.Resolve<TinyMessengerHub>();
        private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;

        private static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions => _subscriptions ?? 
            (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>());

        public ShareIxdetec(object sender, Guid ixdetecId) : base(sender)
        {
            IxdetecId = ixdetecId;
        }

        public Guid IxdetecId { get; set; }

        public static void Publish(object sender, Guid ixdetecId)
        {
            // Each call sends a new message instance carrying only the sender and the Guid.
            MessageHub.Publish(new ShareIxdetec(sender, ixdetecId));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<ShareIxdetec> action)
        {
            return MessageHub.Subscribe(action);
        }

        public static void Subscribe(object sender, Action<ShareIxdetec> action)
        {
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;

            var token = MessageHub.Subscribe(action);
            // Any compares keys by reference, but the dictionary stores them under its own
            // equality; a null sender makes Add throw ArgumentNullException.
            Subscriptions.Add(sender, token);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<ShareIxdetec>(token);
        }

        public static void Unsubscribe(object sender)
        {
            var subscription = Subscriptions.FirstOrDefault(kv => kv.Key == sender);

            // A default KeyValuePair means no entry exists for this sender, so the method returns
            // without touching the hub.
            if (subscription.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            MessageHub.Unsubscribe<ShareIxdetec>(subscription.Value);
            Subscriptions.Remove(subscription.Key);
        }
    }
}
