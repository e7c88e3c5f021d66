/*
 * A TinyMessenger message carrying a title and a text for the HUD's error display. Publish sends
 * one on the hub resolved from the TinyIoC container. Subscribe registers a handler for a sender
 * only once.
 */
using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    /// <summary>
    /// An error shown the way the HUD shows one (the progress indicator's error state), with a title
    /// naming what it is about.
    /// </summary>
    public class ShowHUDError : TinyMessageBase
    {
        public string Title { get; set; }

        public string Message { get; set; }

        static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;

        public ShowHUDError(object sender, string title, string message) : base(sender)
        {
            Title = title;
            Message = message;
        }

        public static void Publish(object sender, string title, string message)
        {
            MessageHub.Publish(new ShowHUDError(sender, title, message));
        }

        public static void Subscribe(object sender, System.Action<ShowHUDError> action)
        {
            // A sender already in the table keeps its first handler, and the new action is
            // dropped; senders are matched by reference.
            if (Subscriptions.Any(kv => kv.Key == sender)) return;

            TinyMessageSubscriptionToken token = MessageHub.Subscribe(action);
            Subscriptions.Add(new KeyValuePair<object, TinyMessageSubscriptionToken>(sender, token));
        }

        /// <summary>
        /// Resolved again on every use, so publishers and subscribers reach whatever hub the
        /// container currently holds.
        /// </summary>
        static ITinyMessengerHub MessageHub => TinyIoCContainer.Current.Resolve<TinyMessengerHub>();

        static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions => _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>());
    }
}
