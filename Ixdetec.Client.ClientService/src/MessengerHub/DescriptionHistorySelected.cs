/*
 * Passes a Model.DescriptionHistory together with an int invite status to handlers through the hub
 * from TinyIoCContainer. Publish creates and sends one message per call. Handlers are attached
 * either by a token the caller keeps or under a sender key held in a static dictionary.
 * Unsubscribe(sender) looks that key up, releases the hub token and forgets the key, while
 * Unsubscribe(token) touches only the hub.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    public class DescriptionHistorySelected : TinyMessageBase
    {
        private static ITinyMessengerHub MessageHub => TinyIoCContainer.Current.Resolve<TinyMessengerHub>();
        private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;

        private static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions => 
            _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>());

        public DescriptionHistorySelected(object sender, Model.DescriptionHistory descriptionHistory, int inviteStatus) : base(sender)
        {
            DescriptionHistory = descriptionHistory;
            InviteStatus = inviteStatus;
        }

        public Model.DescriptionHistory DescriptionHistory { get; set; }
        
        public int InviteStatus { get; set; }

        public static void Publish(object sender, Model.DescriptionHistory descriptionHistory, int inviteStatus)
        {
            MessageHub.Publish(new DescriptionHistorySelected(sender, descriptionHistory, inviteStatus));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<DescriptionHistorySelected> action)
        {
            return MessageHub.Subscribe(action);
        }

        public static void Subscribe(object sender, Action<DescriptionHistorySelected> action)
        {
            // Any scans every entry with reference equality instead of using the dictionary's key
            // lookup, so its cost grows with the number of registered senders.
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;

            var token = MessageHub.Subscribe(action);
            Subscriptions.Add(sender, token);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<DescriptionHistorySelected>(token);
        }

        public static void Unsubscribe(object sender)
        {
            var subscription = Subscriptions.FirstOrDefault(kv => kv.Key == sender);

            // An absent sender yields a pair whose key and token are both null, which matches
            // default and ends the call.
            if (subscription.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            MessageHub.Unsubscribe<DescriptionHistorySelected>(subscription.Value);
            Subscriptions.Remove(subscription.Key);
        }
    }
}
