using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    /// <summary>
    /// Publish, subscribe and unsubscribe from message.
    /// </summary>
    public class ShowHUD : TinyMessageBase
    {
        // Message.
        public string Message { get; set; }

        // Dictionary of subscribers and their corresponding token.
        static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;

        // Constructor.
        public ShowHUD(object sender, string message) : base(sender)
        {
            // The message text is passed through as given and may be null or empty, since nothing
            // here checks it.
            Message = message;
        }

        // Publish.
        public static void Publish(object sender, string message = null)
        {
            // Publish.
            MessageHub.Publish(new ShowHUD(sender, message));
        }

        // Subscribe.
        public static TinyMessageSubscriptionToken Subscribe(System.Action<ShowHUD> action)
        {
            // Subscribe.
            return MessageHub.Subscribe(action);
        }

        // Subscribe.
        public static void Subscribe(object sender, System.Action<ShowHUD> action)
        {
            // If subscribed.
            if (Subscriptions.Any(kv => kv.Key == sender)) return;

            // Subscribe.
            TinyMessageSubscriptionToken token = MessageHub.Subscribe(action);
            // Entries are keyed by sender, so one sender holds at most one hub subscription for
            // this message type. Repeated calls leave the first action in place.
            Subscriptions.Add(new KeyValuePair<object, TinyMessageSubscriptionToken>(sender, token));
        }

        // Unsubscribe using token.
        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            // Unsubscribe.
            MessageHub.Unsubscribe<ShowHUD>(token);
        }

        // Unsubscribe using sender.
        public static void Unsubscribe(object sender)
        {
            // Retrieve a key value pair marrying the sender to a subscription token.
            KeyValuePair<object, TinyMessageSubscriptionToken> kv = Subscriptions.FirstOrDefault(kv2 => kv2.Key == sender);
            // An unmatched sender yields the default pair with a null key, and the method returns
            // without calling the hub.
            if (kv.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>))) return;

            // Unsubscribe using subscription token.
            MessageHub.Unsubscribe<ShowHUD>(kv.Value);
            // The entry is removed only after the hub unsubscribe, so the token and the dictionary
            // entry are dropped together.
            Subscriptions.Remove(kv.Key);
        }

        // MessageHub singleton.
        static ITinyMessengerHub MessageHub => TinyIoCContainer.Current.Resolve<TinyMessengerHub>();

        // Subscriptions.
        static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions => _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>());
    }
}
