using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    /// <summary>
    /// Publish, subscribe and unsubscribe from message.
    /// </summary>
    public class DismissHUD : TinyMessageBase
    {
        // Dictionary of subscribers and their corresponding token.
        static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;

        // Constructor.
        public DismissHUD(object sender) : base(sender)
        { }

        // Publish.
        public static void Publish(object sender)
        {
            // Publish.
            MessageHub.Publish(new DismissHUD(sender));
        }

        // Subscribe.
        public static TinyMessageSubscriptionToken Subscribe(System.Action<DismissHUD> action)
        {
            // Subscribe.
            return MessageHub.Subscribe(action);
        }

        // Subscribe.
        public static void Subscribe(object sender, System.Action<DismissHUD> action)
        {
            // If subscribed.
            if (Subscriptions.Any(kv => kv.Key == sender)) return;

            // Subscribe.
            TinyMessageSubscriptionToken token = MessageHub.Subscribe(action);
            // This dictionary is static and separate for each message class, so a sender
            // subscribed here is not recorded for ShowHUD or the other messages.
            Subscriptions.Add(new KeyValuePair<object, TinyMessageSubscriptionToken>(sender, token));
        }

        // Unsubscribe using token.
        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            // Unsubscribe.
            MessageHub.Unsubscribe<DismissHUD>(token);
        }

        // Unsubscribe using sender.
        public static void Unsubscribe(object sender)
        {
            // Retrieve a key value pair marrying the sender to a subscription token.
            KeyValuePair<object, TinyMessageSubscriptionToken> kv = Subscriptions.FirstOrDefault(kv2 => kv2.Key == sender);
            // A sender that never subscribed, or already unsubscribed, matches nothing and yields
            // the default pair, making a repeat call a no-op.
            if (kv.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>))) return;

            // Unsubscribe using subscription token.
            MessageHub.Unsubscribe<DismissHUD>(kv.Value);
            // Removing the entry lets the same sender subscribe to this message again later.
            Subscriptions.Remove(kv.Key);
        }

        // MessageHub singleton.
        static ITinyMessengerHub MessageHub => TinyIoCContainer.Current.Resolve<TinyMessengerHub>();

        // Subscriptions.
        static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions => _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>());
    }
}
