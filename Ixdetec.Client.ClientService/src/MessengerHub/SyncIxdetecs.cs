/*
 * Carries a FromUserInteraction flag from publishers to handlers on the container's messenger hub.
 * The static helpers hide the hub: Publish sends a new message, and Subscribe(action) returns a
 * token the caller must keep. Subscribe(sender, action) stores that token in a lazily built
 * per-class dictionary, so Unsubscribe(sender) can release it later using the same object
 * reference.
 */
using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
  public class SyncIxdetecs : TinyMessageBase
  {
    public bool FromUserInteraction { get; set; }

    private static ITinyMessengerHub MessageHub
    {
      get
      {
        return TinyIoCContainer.Current.Resolve<TinyMessengerHub>();
      }
    }

    private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;

    /// <summary>
    /// Lazily created map from sender to token, with at most one entry per sender, because
    /// Subscribe(sender, action) returns early for a sender already present.
    /// </summary>
    private static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions { get { return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>()); } }

    public SyncIxdetecs(object sender, bool fromUserInteraction) : base(sender)
    {
      FromUserInteraction = fromUserInteraction;
    }

    public static void Publish(object sender, bool fromUserInteraction)
    {
      MessageHub.Publish(new SyncIxdetecs(sender, fromUserInteraction));
    }

    public static TinyMessageSubscriptionToken Subscribe(System.Action<SyncIxdetecs> action)
    {
      return MessageHub.Subscribe(action);
    }

    public static void Subscribe(object sender, System.Action<SyncIxdetecs> action)
    {
      if (Subscriptions.Any(kv => kv.Key == sender))
      {
        return;
      }

      var token = MessageHub.Subscribe(action);

      Subscriptions.Add(sender, token);
    }

    public static void Unsubscribe(TinyMessageSubscriptionToken token)
    {
      MessageHub.Unsubscribe<SyncIxdetecs>(token);
    }

    public static void Unsubscribe(object sender)
    {
      var subscription = Subscriptions.FirstOrDefault(kv => kv.Key == sender);

      if (subscription.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
      {
        return;
      }

      // For example, after Subscribe(view, h), Unsubscribe(view) releases the token for h here and
      // clears the entry; a second Unsubscribe(view) finds nothing and returns.
      MessageHub.Unsubscribe<SyncIxdetecs>(subscription.Value);

      Subscriptions.Remove(subscription.Key);
    }
  }
}
