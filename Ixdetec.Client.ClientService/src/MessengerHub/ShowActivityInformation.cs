using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;
using Ixdetec.Client.ClientService.Model;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    /// <summary>
    /// Publish, subscribe and unsubscribe from message.
    /// </summary>
    public class ShowActivityInformation : TinyMessageBase
    {
        // Activity.
        public Activity Activity { get; set; }

        // Dictionary of subscribers and their corresponding token.
        static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;

        // Constructor.
        public ShowActivityInformation(object sender, Activity activity) : base(sender)
        {
            // The same Activity reference goes to every subscriber, so a change made by one
            // handler is seen by the handlers after it.
            Activity = activity;
        }

        // Publish.
        public static void Publish(object sender, Activity activity)
        {
            // Publish.
            MessageHub.Publish(new ShowActivityInformation(sender, activity));
        }

        // Subscribe.
        public static TinyMessageSubscriptionToken Subscribe(System.Action<ShowActivityInformation> action)
        {
            // Subscribe.
            return MessageHub.Subscribe(action);
        }

        // Subscribe.
        public static void Subscribe(object sender, System.Action<ShowActivityInformation> action)
        {
            // If subscribed.
            if (Subscriptions.Any(kv => kv.Key == sender)) return;

            // Subscribe.
            TinyMessageSubscriptionToken token = MessageHub.Subscribe(action);
            // The sender is the dictionary key, so a second Subscribe from it returns early and
            // keeps the first action.
            Subscriptions.Add(new KeyValuePair<object, TinyMessageSubscriptionToken>(sender, token));
        }

        // Unsubscribe using token.
        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            // Unsubscribe.
            MessageHub.Unsubscribe<ShowActivityInformation>(token);
        }

        // Unsubscribe using sender.
        public static void Unsubscribe(object sender)
        {
            // Retrieve a key value pair marrying the sender to a subscription token.
            KeyValuePair<object, TinyMessageSubscriptionToken> kv = Subscriptions.FirstOrDefault(kv2 => kv2.Key == sender);
            // If the sender is not in the dictionary, the default pair with a null key comes back
            // and nothing is unsubscribed.
            if (kv.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>))) return;

            // Unsubscribe using subscription token.
            MessageHub.Unsubscribe<ShowActivityInformation>(kv.Value);
            // The entry is removed after the hub unsubscribe, which makes a repeat call for the
            // same sender a no-op.
            Subscriptions.Remove(kv.Key);
        }

        // MessageHub singleton.
        static ITinyMessengerHub MessageHub => TinyIoCContainer.Current.Resolve<TinyMessengerHub>();

        // Subscriptions.
        static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions => _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>());
    }
}
