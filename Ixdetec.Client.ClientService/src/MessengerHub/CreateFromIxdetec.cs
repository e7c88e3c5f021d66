/*
 * Broadcasts a Model.Ixdetec as a CreateFromIxdetec message through the hub and tracks the
 * handlers registered for it. A sender-keyed Subscribe stores the hub token so the matching
 * Unsubscribe(sender) can find it. Token-based Subscribe leaves that tracking to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    public class CreateFromIxdetec : TinyMessageBase
    {
        /// <summary>
        /// Looked up in the container on every use; tokens stored below are later handed back to
        /// whatever hub this returns at unsubscribe time.
        /// </summary>
        private static ITinyMessengerHub MessageHub => TinyIoCContainer.Current.Resolve<TinyMessengerHub>();
        private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;

        private static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions => 
            _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>());

        public CreateFromIxdetec(object sender, Model.Ixdetec ixdetec) : base(sender)
        {
            Ixdetec = ixdetec;
        }

        public Model.Ixdetec Ixdetec { get; set; }

        public static void Publish(object sender, Model.Ixdetec ixdetec)
        {
            MessageHub.Publish(new CreateFromIxdetec(sender, ixdetec));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<CreateFromIxdetec> action)
        {
            return MessageHub.Subscribe(action);
        }

        public static void Subscribe(object sender, Action<CreateFromIxdetec> action)
        {
            // A repeat call for the same sender object returns here, so the hub never receives a
            // second subscription for it.
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;

            var token = MessageHub.Subscribe(action);
            Subscriptions.Add(sender, token);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<CreateFromIxdetec>(token);
        }

        public static void Unsubscribe(object sender)
        {
            var subscription = Subscriptions.FirstOrDefault(kv => kv.Key == sender);

            // A sender never registered, or already unsubscribed, yields the default pair and
            // exits here.
            if (subscription.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            MessageHub.Unsubscribe<CreateFromIxdetec>(subscription.Value);
            Subscriptions.Remove(subscription.Key);
        }
    }
}
