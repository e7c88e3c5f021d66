/*
 * Publish builds a message holding the sender and a Guid and hands it to the hub resolved from
 * TinyIoCContainer.Current, and subscribers read IxdetecId from it. Subscriptions keyed by a
 * sender are held in a per-class static dictionary, one token per sender. Unsubscribe(sender)
 * looks in that dictionary to find and release the hub subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
  /// <summary>
  /// Message type asking for one message, named by IxdetecId, to be reloaded.
  /// </summary>
  public class ReloadIxdetec : TinyMessageBase
  {
    public Guid IxdetecId { get; set; }

    private static ITinyMessengerHub MessageHub
    {
      get
      {
        // Asks the container for the concrete TinyMessengerHub type on each access, even though
        // the property is typed as the interface.
        return TinyIoCContainer.Current.Resolve<TinyMessengerHub>();
      }
    }

    private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;

    private static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions { get { return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>()); } }

    public ReloadIxdetec(object sender, Guid ixdetecId) : base(sender)
    {
      IxdetecId = ixdetecId;
    }

    public static void Publish(object sender, Guid ixdetecId)
    {
      MessageHub.Publish(new ReloadIxdetec(sender, ixdetecId));
    }

    public static TinyMessageSubscriptionToken Subscribe(System.Action<ReloadIxdetec> action)
    {
      return MessageHub.Subscribe(action);
    }

    public static void Subscribe(object sender, System.Action<ReloadIxdetec> action)
    {
      // For example, Subscribe(this, a) followed by Subscribe(this, b) leaves only a registered,
      // and a single Unsubscribe(this) removes it.
      if (Subscriptions.Any(kv => kv.Key == sender))
      {
        return;
      }

      var token = MessageHub.Subscribe(action);

      Subscriptions.Add(sender, token);
    }

    public static void Unsubscribe(TinyMessageSubscriptionToken token)
    {
      MessageHub.Unsubscribe<ReloadIxdetec>(token);
    }

    public static void Unsubscribe(object sender)
    {
      var subscription = Subscriptions.FirstOrDefault(kv => kv.Key == sender);

      if (subscription.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
      {
        return;
      }

      MessageHub.Unsubscribe<ReloadIxdetec>(subscription.Value);

      Subscriptions.Remove(subscription.Key);
    }
  }
}
