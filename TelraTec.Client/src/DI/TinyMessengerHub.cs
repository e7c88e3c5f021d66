using System;
using System.Collections.Generic;
using System.Linq;

namespace TelraTec.Client.DI
{
    /// <summary>
    /// Publish / subscribe hub: a message is delivered, synchronously on the publishing thread, to
    /// every action subscribed for its type, in the order they subscribed.
    /// </summary>
    public interface ITinyMessengerHub
    {
        TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : class, ITinyMessage;

        void Unsubscribe<TMessage>(TinyMessageSubscriptionToken subscriptionToken) where TMessage : class, ITinyMessage;

        void Publish<TMessage>(TMessage message) where TMessage : class, ITinyMessage;
    }

    /// <summary>
    /// Base of the app's messages: carries the object that sent it.
    /// </summary>
    public abstract class TinyMessageBase : ITinyMessage
    {
        protected TinyMessageBase(object sender)
        {
            Sender = sender;
        }

        public object Sender { get; private set; }
    }

    /// <summary>
    /// Identifies one subscription; hand it back to Unsubscribe to end it.
    /// </summary>
    public sealed class TinyMessageSubscriptionToken
    {
        internal TinyMessageSubscriptionToken(Type messageType)
        {
            MessageType = messageType;
        }

        internal Type MessageType { get; private set; }
    }

    public class TinyMessengerHub : ITinyMessengerHub
    {
        private readonly object _lock = new object();
        private readonly List<ITinyMessageSubscription> _subscriptions = new List<ITinyMessageSubscription>();

        public TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : class, ITinyMessage
        {
            if (deliveryAction == null)
                throw new ArgumentNullException(nameof(deliveryAction));

            var subscription = new Subscription<TMessage>(new TinyMessageSubscriptionToken(typeof(TMessage)), deliveryAction);
            lock (_lock)
            {
                _subscriptions.Add(subscription);
            }
            return subscription.SubscriptionToken;
        }

        /// <summary>
        /// Ends the subscription the token stands for; an unknown or already ended token is ignored.
        /// </summary>
        public void Unsubscribe<TMessage>(TinyMessageSubscriptionToken subscriptionToken) where TMessage : class, ITinyMessage
        {
            if (subscriptionToken == null)
                return;

            lock (_lock)
            {
                _subscriptions.RemoveAll(s => s.SubscriptionToken == subscriptionToken && subscriptionToken.MessageType == typeof(TMessage));
            }
        }

        public void Publish<TMessage>(TMessage message) where TMessage : class, ITinyMessage
        {
            if (message == null)
                throw new ArgumentNullException(nameof(message));

            // Delivered from a copy, so a handler may subscribe or unsubscribe while it runs.
            List<ITinyMessageSubscription> subscriptions;
            lock (_lock)
            {
                subscriptions = _subscriptions.Where(s => s.ShouldAttemptDelivery(message)).ToList();
            }

            foreach (var subscription in subscriptions)
            {
                subscription.Deliver(message);
            }
        }

        private sealed class Subscription<TMessage> : ITinyMessageSubscription where TMessage : class, ITinyMessage
        {
            private readonly Action<TMessage> _deliveryAction;

            public Subscription(TinyMessageSubscriptionToken token, Action<TMessage> deliveryAction)
            {
                SubscriptionToken = token;
                _deliveryAction = deliveryAction;
            }

            public TinyMessageSubscriptionToken SubscriptionToken { get; private set; }

            public bool ShouldAttemptDelivery(ITinyMessage message)
            {
                return message is TMessage;
            }

            public void Deliver(ITinyMessage message)
            {
                _deliveryAction((TMessage)message);
            }
        }
    }
}
