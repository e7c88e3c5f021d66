/*
 * Carries a Guid, an int status and a bool flag from a publisher to subscribed handlers through
 * the hub resolved from TinyIoCContainer. Publish builds a fresh message per call, while Subscribe
 * and Unsubscribe manage handlers either by a returned token or keyed by a sender object. The
 * sender given to Publish goes to the TinyMessageBase constructor and is separate from the
 * subscription key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    public class ChangeIxdetecStatus : TinyMessageBase
    {
        private static ITinyMessengerHub MessageHub => TinyIoCContainer.Current.Resolve<TinyMessengerHub>();
        private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;

        private static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions => 
            _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>());

        public ChangeIxdetecStatus(object sender, Guid ixdetecId, int status, bool withWait) : base(sender)
        {
            IxdetecId = ixdetecId;
            Status = status;
            WithWait = withWait;
        }

        public Guid IxdetecId { get; set; }

        public int Status { get; set; }

        public bool WithWait { get; set; }

        public static void Publish(object sender, Guid ixdetecId, int status, bool withWait)
        {
            MessageHub.Publish(new ChangeIxdetecStatus(sender, ixdetecId, status, withWait));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<ChangeIxdetecStatus> action)
        {
            // The returned token is not recorded in Subscriptions, so only Unsubscribe(token) can
            // remove this handler.
            return MessageHub.Subscribe(action);
        }

        public static void Subscribe(object sender, Action<ChangeIxdetecStatus> action)
        {
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;

            var token = MessageHub.Subscribe(action);
            Subscriptions.Add(sender, token);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<ChangeIxdetecStatus>(token);
        }

        public static void Unsubscribe(object sender)
        {
            var subscription = Subscriptions.FirstOrDefault(kv => kv.Key == sender);

            if (subscription.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            // The hub drops the handler first, using the token stored at subscribe time, and only
            // then is the local entry removed.
            MessageHub.Unsubscribe<ChangeIxdetecStatus>(subscription.Value);
            Subscriptions.Remove(subscription.Key);
        }
    }
}
