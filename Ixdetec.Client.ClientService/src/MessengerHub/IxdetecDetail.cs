/*
 * Delivers a Guid and a string action identifier to handlers as an IxdetecDetail message via the
 * hub resolved from the container. Handlers may subscribe with a caller-held token or under a
 * sender object. For sender-keyed handlers, this class keeps the token in its own static
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    public class IxdetecDetail : TinyMessageBase
    {
        private static ITinyMessengerHub MessageHub => TinyIoCContainer.Current.Resolve<TinyMessengerHub>();
        private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;

        private static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions => 
            _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>());

        public IxdetecDetail(object sender, Guid ixdetecId, string actionIdentifier) : base(sender)
        {
            IxdetecId = ixdetecId;
            ActionIdentifier = actionIdentifier;
        }

        public Guid IxdetecId { get; set; }

        public string ActionIdentifier { get; set; }

        public static void Publish(object sender, Guid ixdetecId, string actionIdentifier)
        {
            MessageHub.Publish(new IxdetecDetail(sender, ixdetecId, actionIdentifier));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<IxdetecDetail> action)
        {
            return MessageHub.Subscribe(action);
        }

        public static void Subscribe(object sender, Action<IxdetecDetail> action)
        {
            // For a duplicate sender, the earlier handler stays and this one is discarded.
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;

            var token = MessageHub.Subscribe(action);
            Subscriptions.Add(sender, token);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            // Releasing a token from the sender-keyed overload here updates only the hub, so its
            // entry stays in Subscriptions.
            MessageHub.Unsubscribe<IxdetecDetail>(token);
        }

        public static void Unsubscribe(object sender)
        {
            var subscription = Subscriptions.FirstOrDefault(kv => kv.Key == sender);

            if (subscription.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            MessageHub.Unsubscribe<IxdetecDetail>(subscription.Value);
            // After this the sender no longer appears in Subscriptions, so Subscribe(sender,
            // action) will register again.
            Subscriptions.Remove(subscription.Key);
        }
    }
}
