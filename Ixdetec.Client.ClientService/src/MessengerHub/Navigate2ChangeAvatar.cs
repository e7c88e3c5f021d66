/*
 * Defines a message that carries only its sender, with static helpers that publish and subscribe
 * to it on the shared TinyMessengerHub, which MessengerHub.Init registers as a singleton. A caller
 * either keeps the token returned by Subscribe(action) or subscribes by sender. In the second case
 * the token is stored in a static dictionary keyed by that sender, and Unsubscribe(sender) finds
 * it there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    /// <summary>
    /// Navigate2ChangeAvatar
    /// </summary>
    public class Navigate2ChangeAvatar : TinyMessageBase
    {
        #region Private Properties

        private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;

        #endregion

        #region Constructors

        public Navigate2ChangeAvatar(object sender) : base(sender) { }

        #endregion

        #region Public Properties

        #endregion

        #region Static Methods

        public static void Publish(object sender)
        {
            MessageHub.Publish(new Navigate2ChangeAvatar(sender));
        }

        public static TinyMessageSubscriptionToken Subscribe(Action<Navigate2ChangeAvatar> action)
        {
            return MessageHub.Subscribe(action);
        }

        public static void Subscribe(object sender, Action<Navigate2ChangeAvatar> action)
        {
            // If this sender already has a stored subscription the call does nothing, so the same
            // object never adds a second handler this way.
            if (Subscriptions.Any(kv => kv.Key == sender)) return;

            var token = MessageHub.Subscribe(action);
            Subscriptions.Add(sender, token);
        }

        public static void Unsubscribe(TinyMessageSubscriptionToken token)
        {
            MessageHub.Unsubscribe<Navigate2ChangeAvatar>(token);
        }

        public static void Unsubscribe(object sender)
        {
            var kv = Subscriptions.FirstOrDefault(k => k.Key == sender);
            // When the sender has no entry, FirstOrDefault yields a pair whose key and token are
            // both null, and this comparison detects that pair.
            if (kv.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>))) return;

            MessageHub.Unsubscribe<Navigate2ChangeAvatar>(kv.Value);
            Subscriptions.Remove(kv.Key);
        }

        private static ITinyMessengerHub MessageHub { get { return TinyIoCContainer.Current.Resolve<TinyMessengerHub>(); } }

        private static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions => _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>());

        #endregion
    }
}
