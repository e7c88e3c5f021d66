/*
 * Broadcasts a payload-free ReloadIxdetecs message through the container's messenger hub.
 * Listeners join either by keeping a returned token or by naming a sender object. The sender-keyed
 * path records each token in a static dictionary, created on first use, so teardown code needs
 * only the same object reference to unsubscribe.
 */
using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
  public class ReloadIxdetecs : TinyMessageBase
  {
    private static ITinyMessengerHub MessageHub
    {
      get
      {
        return TinyIoCContainer.Current.Resolve<TinyMessengerHub>();
      }
    }

    private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;

    private static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions { get { return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>()); } }

    public ReloadIxdetecs(object sender) : base(sender) { }

    public static void Publish(object sender)
    {
      MessageHub.Publish(new ReloadIxdetecs(sender));
    }

    public static TinyMessageSubscriptionToken Subscribe(System.Action<ReloadIxdetecs> action)
    {
      return MessageHub.Subscribe(action);
    }

    public static void Subscribe(object sender, System.Action<ReloadIxdetecs> action)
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
      // Neither reads nor changes Subscriptions; it only releases the given token at the hub.
      MessageHub.Unsubscribe<ReloadIxdetecs>(token);
    }

    public static void Unsubscribe(object sender)
    {
      var subscription = Subscriptions.FirstOrDefault(kv => kv.Key == sender);

      if (subscription.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
      {
        // Reached when no entry matched, so an unknown sender is ignored rather than reported.
        return;
      }

      MessageHub.Unsubscribe<ReloadIxdetecs>(subscription.Value);

      Subscriptions.Remove(subscription.Key);
    }
  }
}
