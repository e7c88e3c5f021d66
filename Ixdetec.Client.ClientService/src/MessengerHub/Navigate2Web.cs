/*
 * Defines a message that carries a header text and a URL, together with static helpers on a
 * TinyMessengerHub resolved from the container at each access. Publish wraps the sender and both
 * strings in a new message. Handlers are registered either with a token the caller keeps, or under
 * the sender in a static dictionary that Unsubscribe(sender) reads to remove them.
 */
using TelraTec.Client.DI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    public class Navigate2Web : TinyMessageBase
    {
        public string HeaderText { get; set; }

        /// <summary>
        /// Both strings are stored exactly as passed to the constructor. Neither is checked, so
        /// null or empty values reach the handlers unchanged.
        /// </summary>
        public string Url { get; set; }

        public Navigate2Web(object sender, string headerText, string url)
            : base(sender)
        {
            HeaderText = headerText;
            Url = url;
        }

        public static void Publish(object sender, string headerText, string url)
        {
            MessageHub.Publish(new Navigate2Web(sender, headerText, url));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<Navigate2Web> action)
        {
            return MessageHub.Subscribe(action);
        }

        public static void Subscribe(object sender, Action<Navigate2Web> action)
        {
            // The sender is compared by reference. If it already holds a subscription, the new
            // action is discarded and the old one keeps running.
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;

            var token = MessageHub.Subscribe(action);
            Subscriptions.Add(sender, token);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<Navigate2Web>(token);
        }

        public static void Unsubscribe(object sender)
        {
            var item = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            // With no match, the returned pair has a null key and a null value, and equality with
            // the default pair ends the call.
            if (item.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            MessageHub.Unsubscribe<Navigate2Web>(item.Value);
            Subscriptions.Remove(item.Key);
        }

        static ITinyMessengerHub MessageHub
        {
            get { return TinyIoCContainer.Current.Resolve<TinyMessengerHub>(); }
        }

        static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;
        static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions
        {
            get { return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>()); }
        }
    }
}
