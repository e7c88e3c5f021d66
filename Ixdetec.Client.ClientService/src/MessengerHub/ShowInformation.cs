using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    /// <summary>
    /// Publish, subscribe and unsubscribe from message.
    /// </summary>
    public class ShowInformation : TinyMessageBase
    {
        // Message.
        public string Message { get; set; }
        /// <summary>
        /// Passed through from Publish. How long the information stays visible is left to the
        /// subscriber.
        /// </summary>
        public bool Sticky { get; set; }

        // Dictionary of subscribers and their corresponding token.
        static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;

        // Constructor.
        public ShowInformation(object sender, string message, bool sticky) : base(sender)
        {
            // The text may be null or empty, and it reaches subscribers as given.
            Message = message;
            Sticky = sticky;
        }

        // Publish.
        public static void Publish(object sender, string message, bool sticky = false)
        {
            // Publish.
            MessageHub.Publish(new ShowInformation(sender, message, sticky));
        }

        // Subscribe.
        public static TinyMessageSubscriptionToken Subscribe(System.Action<ShowInformation> action)
        {
            // Subscribe.
            return MessageHub.Subscribe(action);
        }

        // Subscribe.
        public static void Subscribe(object sender, System.Action<ShowInformation> action)
        {
            // If subscribed.
            if (Subscriptions.Any(kv => kv.Key == sender)) return;

            // Subscribe.
            TinyMessageSubscriptionToken token = MessageHub.Subscribe(action);
            // One token per sender. A repeated Subscribe from the same sender returns early and
            // its new action is not used.
            Subscriptions.Add(new KeyValuePair<object, TinyMessageSubscriptionToken>(sender, token));
        }

        // Unsubscribe using token.
        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            // Unsubscribe.
            MessageHub.Unsubscribe<ShowInformation>(token);
        }

        // Unsubscribe using sender.
        public static void Unsubscribe(object sender)
        {
            // Retrieve a key value pair marrying the sender to a subscription token.
            KeyValuePair<object, TinyMessageSubscriptionToken> kv = Subscriptions.FirstOrDefault(kv2 => kv2.Key == sender);
            // The default pair has a null key, which signals that the sender was not found, so
            // unknown senders are ignored.
            if (kv.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>))) return;

            // Unsubscribe using subscription token.
            MessageHub.Unsubscribe<ShowInformation>(kv.Value);
            // Dropping the entry keeps the dictionary in step with the hub after unsubscribing.
            Subscriptions.Remove(kv.Key);
        }

        // MessageHub singleton.
        static ITinyMessengerHub MessageHub => TinyIoCContainer.Current.Resolve<TinyMessengerHub>();

        // Subscriptions.
        static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions => _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>());
    }
}
