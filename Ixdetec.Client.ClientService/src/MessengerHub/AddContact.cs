/*
 * Lets code announce and listen for an AddContact message, which carries only its sender, through
 * a messenger hub taken from the container. Listeners either keep the token from Subscribe(action)
 * and hand it back to Unsubscribe(token), or register under a sender key so that
 * Unsubscribe(sender) can later find the token in a static per-class map.
 */
using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
  public class AddContact : TinyMessageBase
  {
    private static ITinyMessengerHub MessageHub
    {
      get
      {
        // Resolved anew on every access; nothing here caches the hub.
        return TinyIoCContainer.Current.Resolve<TinyMessengerHub>();
      }
    }

    private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;

    private static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions { get { return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>()); } }

    public AddContact(object sender) : base(sender) { }

    public static void Publish(object sender)
    {
      MessageHub.Publish(new AddContact(sender));
    }

    public static TinyMessageSubscriptionToken Subscribe(System.Action<AddContact> action)
    {
      return MessageHub.Subscribe(action);
    }

    public static void Subscribe(object sender, System.Action<AddContact> action)
    {
      // The key is compared by reference, and a sender already present keeps its first action, so
      // this one is dropped.
      if (Subscriptions.Any(kv => kv.Key == sender))
      {
        return;
      }

      var token = MessageHub.Subscribe(action);

      Subscriptions.Add(sender, token);
    }

    public static void Unsubscribe(TinyMessageSubscriptionToken token)
    {
      MessageHub.Unsubscribe<AddContact>(token);
    }

    public static void Unsubscribe(object sender)
    {
      var subscription = Subscriptions.FirstOrDefault(kv => kv.Key == sender);

      if (subscription.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
      {
        return;
      }

      MessageHub.Unsubscribe<AddContact>(subscription.Value);

      Subscriptions.Remove(subscription.Key);
    }
  }
}
