/*
 * Defines a message carrying a SkipToLogin flag, with static helpers that publish it and manage
 * handlers on a TinyMessengerHub resolved from TinyIoCContainer.Current on every access. Publish
 * passes the sender and the flag into a new message. A subscription is tracked either by the token
 * returned to the caller, or in a static dictionary keyed by the sender object.
 */
using TelraTec.Client.DI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    public class Navigate2Welcome : TinyMessageBase
    {
        /// <summary>
        /// Copied from the constructor argument and delivered to handlers as is.
        /// </summary>
        public bool SkipToLogin { get; set; }

        public Navigate2Welcome(object sender, bool skipToLogin)
            : base(sender)
        {
            SkipToLogin = skipToLogin;
        }

        public static void Publish(object sender, bool skipToLogin)
        {
            MessageHub.Publish(new Navigate2Welcome(sender, skipToLogin));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<Navigate2Welcome> action)
        {
            return MessageHub.Subscribe(action);
        }

        public static void Subscribe(object sender, Action<Navigate2Welcome> action)
        {
            // At most one subscription is kept per sender object, checked by reference. Repeat
            // calls with that sender are ignored.
            if (Subscriptions.Any(kv => kv.Key == sender))
                return;

            var token = MessageHub.Subscribe(action);
            Subscriptions.Add(sender, token);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<Navigate2Welcome>(token);
        }

        public static void Unsubscribe(object sender)
        {
            var item = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
            // FirstOrDefault returns the default pair when the sender is absent. Since its key and
            // value are null, the method returns early.
            if (item.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
                return;

            MessageHub.Unsubscribe<Navigate2Welcome>(item.Value);
            // Removing the entry after unsubscribing lets the same sender register a new handler
            // later.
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
