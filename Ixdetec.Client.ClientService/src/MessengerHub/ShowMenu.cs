/*
 * Defines a message, carried on a shared messenger hub, that signals the menu should be shown,
 * along with static helpers to publish it and to subscribe or unsubscribe. Subscriptions can also
 * be tracked per sender in a lazily created static dictionary, so each sender holds at most one
 * subscription and can later unsubscribe by sender alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
  public class ShowMenu : TinyMessageBase
  {
    public ShowMenu(object sender) : base(sender) { }

    private static ITinyMessengerHub MessageHub
    {
      // Resolves the concrete hub type from the container on every access instead of caching it.
      get { return TinyIoCContainer.Current.Resolve<TinyMessengerHub>(); }
    }

    private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;
    private static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions
    {
      get { return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>()); }
    }

    public static void Publish(object sender)
    { MessageHub.Publish(new ShowMenu(sender));  }

    public static TinyMessageSubscriptionToken Subscribe(Action<ShowMenu> action)
      { return MessageHub.Subscribe(action); }

    public static void Subscribe(object sender, Action<ShowMenu> action)
    {
      // Senders are compared by reference, and a repeated subscribe for the same sender is
      // ignored, so the first action stays in effect.
      if (Subscriptions.Any(kv => kv.Key == sender)) { return; }
      var subscriptionToken = MessageHub.Subscribe(action);
      Subscriptions.Add(sender, subscriptionToken);
    }

    public static void Unsubscribe(TinyMessageSubscriptionToken token)
      { MessageHub.Unsubscribe<ShowMenu>(token); }

    public static void Unsubscribe(object sender)
    {
      var query = Subscriptions.FirstOrDefault(kv => kv.Key == sender);
      // When no entry matches, FirstOrDefault yields the default pair with a null key and token,
      // which ends the call.
      if (query.Equals(new KeyValuePair<object, TinyMessageSubscriptionToken>())) { return; }
      MessageHub.Unsubscribe<ShowMenu>(query.Value);
      Subscriptions.Remove(query.Key);
    }
  }
}
