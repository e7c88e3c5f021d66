/*
 * Sends an IxdetecsSynced message holding one boolean, ItemsSynced, to handlers on the messenger
 * hub resolved from the container. Handlers can be added anonymously, with the returned token kept
 * by the caller. They can also be keyed by a sender object in a static map, which lets
 * Unsubscribe(sender) undo them.
 */
using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
  public class IxdetecsSynced : TinyMessageBase
  {
    public bool ItemsSynced { get; set; }

    private static ITinyMessengerHub MessageHub
    {
      get
      {
        return TinyIoCContainer.Current.Resolve<TinyMessengerHub>();
      }
    }

    private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;

    private static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions { get { return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>()); } }

    public IxdetecsSynced(object sender, bool itemsSynced) : base(sender)
    {
      ItemsSynced = itemsSynced;
    }

    public static void Publish(object sender, bool itemsSynced)
    {
      MessageHub.Publish(new IxdetecsSynced(sender, itemsSynced));
    }

    public static TinyMessageSubscriptionToken Subscribe(System.Action<IxdetecsSynced> action)
    {
      // The caller owns this token and it is not recorded in Subscriptions, so only
      // Unsubscribe(token) can remove this handler.
      return MessageHub.Subscribe(action);
    }

    public static void Subscribe(object sender, System.Action<IxdetecsSynced> action)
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
      MessageHub.Unsubscribe<IxdetecsSynced>(token);
    }

    public static void Unsubscribe(object sender)
    {
      var subscription = Subscriptions.FirstOrDefault(kv => kv.Key == sender);

      if (subscription.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
      {
        return;
      }

      // The hub is told first and then the entry is dropped, so a later Subscribe with the same
      // sender can register again.
      MessageHub.Unsubscribe<IxdetecsSynced>(subscription.Value);

      Subscriptions.Remove(subscription.Key);
    }
  }
}
