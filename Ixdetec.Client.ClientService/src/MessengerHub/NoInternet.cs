using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    /// <summary>
    /// Publish, subscribe and unsubscribe from message.
    /// </summary>
    public class NoInternet : TinyMessageBase
    {
        // Dictionary of subscribers and their corresponding token.
        static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;

        // Constructor.
        public NoInternet(object sender) : base(sender)
        { }

        // Publish.
        public static void Publish(object sender)
        {
            // Publish.
            MessageHub.Publish(new NoInternet(sender));
        }

        // Subscribe.
        public static TinyMessageSubscriptionToken Subscribe(System.Action<NoInternet> action)
        {
            // Subscribe.
            return MessageHub.Subscribe(action);
        }

        // Subscribe.
        public static void Subscribe(object sender, System.Action<NoInternet> action)
        {
            // If subscribed.
            if (Subscriptions.Any(kv => kv.Key == sender)) return;

            // Subscribe.
            TinyMessageSubscriptionToken token = MessageHub.Subscribe(action);
            // Only reached when the sender has no entry, so the dictionary keeps exactly one token
            // per sender and Add cannot hit a duplicate key. A second subscribe from the same
            // sender is ignored, and its action is never registered with the hub.
            Subscriptions.Add(new KeyValuePair<object, TinyMessageSubscriptionToken>(sender, token));
        }

        // Unsubscribe using token.
        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            // Unsubscribe.
            MessageHub.Unsubscribe<NoInternet>(token);
        }

        // Unsubscribe using sender.
        public static void Unsubscribe(object sender)
        {
            // Retrieve a key value pair marrying the sender to a subscription token.
            KeyValuePair<object, TinyMessageSubscriptionToken> kv = Subscriptions.FirstOrDefault(kv2 => kv2.Key == sender);
            // FirstOrDefault returns a pair with a null key and a null token when no entry
            // matches, so this catches an unknown sender and leaves the hub untouched. Passing
            // null as the sender also ends here.
            if (kv.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>))) return;

            // Unsubscribe using subscription token.
            MessageHub.Unsubscribe<NoInternet>(kv.Value);
            // The hub is released before the entry is removed, so a later Subscribe from the same
            // sender registers again.
            Subscriptions.Remove(kv.Key);
        }

        // MessageHub singleton.
        static ITinyMessengerHub MessageHub => TinyIoCContainer.Current.Resolve<TinyMessengerHub>();

        // Subscriptions.
        static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions => _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>());
    }
}
