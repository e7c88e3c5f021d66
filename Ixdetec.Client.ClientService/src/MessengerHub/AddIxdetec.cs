/*
 * Publishes and subscribes to the payload-free AddIxdetec message over the hub resolved from
 * TinyIoCContainer.Current. Subscriptions made with a sender are tracked in a lazily created
 * static dictionary from sender to token, with at most one token per sender, so the sender alone
 * is enough to undo them. Tokens returned by Subscribe(action) are the caller's to keep.
 */
using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
  public class AddIxdetec : TinyMessageBase
  {
    private static ITinyMessengerHub MessageHub
    {
      get
      {
        return TinyIoCContainer.Current.Resolve<TinyMessengerHub>();
      }
    }

    private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;

    /// <summary>
    /// Created on first use and shared by every caller of this class, but separate from the maps of
    /// the other message classes, since each class declares its own static field.
    /// </summary>
    private static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions { get { return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>()); } }

    public AddIxdetec(object sender) : base(sender) { }

    public static void Publish(object sender)
    {
      MessageHub.Publish(new AddIxdetec(sender));
    }

    public static TinyMessageSubscriptionToken Subscribe(System.Action<AddIxdetec> action)
    {
      return MessageHub.Subscribe(action);
    }

    public static void Subscribe(object sender, System.Action<AddIxdetec> action)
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
      MessageHub.Unsubscribe<AddIxdetec>(token);
    }

    public static void Unsubscribe(object sender)
    {
      var subscription = Subscriptions.FirstOrDefault(kv => kv.Key == sender);

      if (subscription.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
      {
        return;
      }

      MessageHub.Unsubscribe<AddIxdetec>(subscription.Value);

      Subscriptions.Remove(subscription.Key);
    }
  }
}
