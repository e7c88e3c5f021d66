/*
 * Defines an error message type carrying text plus two flags, with static helpers that publish and
 * subscribe to it through a hub resolved from TinyIoCContainer.Current on every access. Callers
 * either keep the token returned by the plain Subscribe and pass it back to Unsubscribe, or
 * subscribe under a sender object whose token is held in a static dictionary created on first use.
 * A second Subscribe under a sender already present is ignored, since senders are matched by
 * reference. Unsubscribing by that sender drops both the hub subscription and the dictionary
 * entry.
 */
using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    /// <summary>
    /// Publish, subscribe and unsubscribe from message.
    /// </summary>
    public class ShowError : TinyMessageBase
    {
        // Message.
        public string Message { get; set; }
        /// <summary>
        /// Both flags reach subscribers unchanged, and Publish defaults each of them to false.
        /// </summary>
        public bool IsSystemError { get; set; } 
        public bool Sticky { get; set; } 

        // Dictionary of subscribers and their corresponding token.
        static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;

        // Constructor.
        public ShowError(object sender, string message, bool isSystemError, bool sticky) : base(sender)
        {
            Message = message;
            IsSystemError = isSystemError;
            Sticky = sticky;
        }

        // Publish.
        public static void Publish(object sender, string message, bool isSystemError = false, bool sticky = false)
        {
            // Publish.
            MessageHub.Publish(new ShowError(sender, message, isSystemError, sticky));
        }

        // Subscribe.
        public static TinyMessageSubscriptionToken Subscribe(System.Action<ShowError> action)
        {
            // Subscribe.
            return MessageHub.Subscribe(action);
        }

        // Subscribe.
        public static void Subscribe(object sender, System.Action<ShowError> action)
        {
            // If subscribed.
            if (Subscriptions.Any(kv => kv.Key == sender)) return;

            // Subscribe.
            TinyMessageSubscriptionToken token = MessageHub.Subscribe(action);
            // The token is stored under the sender so that Unsubscribe(sender) can later find it.
            Subscriptions.Add(new KeyValuePair<object, TinyMessageSubscriptionToken>(sender, token));
        }

        // Unsubscribe using token.
        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            // Unsubscribe.
            MessageHub.Unsubscribe<ShowError>(token);
        }

        // Unsubscribe using sender.
        public static void Unsubscribe(object sender)
        {
            // Retrieve a key value pair marrying the sender to a subscription token.
            KeyValuePair<object, TinyMessageSubscriptionToken> kv = Subscriptions.FirstOrDefault(kv2 => kv2.Key == sender);
            // FirstOrDefault yields a pair with a null key and a null token when no sender
            // matches, so an unknown sender returns here without calling the hub.
            if (kv.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>))) return;

            // Unsubscribe using subscription token.
            MessageHub.Unsubscribe<ShowError>(kv.Value);
            // Removing the entry lets the same sender subscribe again later.
            Subscriptions.Remove(kv.Key);
        }

        // MessageHub singleton.
        static ITinyMessengerHub MessageHub => TinyIoCContainer.Current.Resolve<TinyMessengerHub>();

        // Subscriptions.
        static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions => _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>());
    }
}
