/*
 * Sends a message carrying an InboxType value from the Model namespace to handlers on the
 * messenger hub resolved from TinyIoCContainer.Current. Publish wraps the sender and the inbox
 * type in a new instance. Subscribe and Unsubscribe come in two forms: a token form, where the
 * caller keeps the token, and a sender-keyed form, where a static dictionary maps each sender to
 * its one token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;
using Ixdetec.Client.ClientService.Model;

namespace Ixdetec.Client.ClientService.MessengerHub
{
  public class ReloadIxdetecsAndNavigate2Inbox : TinyMessageBase
  {
    public InboxType InboxType { get; set; }

    private static ITinyMessengerHub MessageHub
    {
      get
      {
        return TinyIoCContainer.Current.Resolve<TinyMessengerHub>();
      }
    }

    private static IDictionary<object, TinyMessageSubscriptionToken> _subscriptions;

    private static IDictionary<object, TinyMessageSubscriptionToken> Subscriptions { get { return _subscriptions ?? (_subscriptions = new Dictionary<object, TinyMessageSubscriptionToken>()); } }

    public ReloadIxdetecsAndNavigate2Inbox(object sender, InboxType inboxType) : base(sender)
    {
      InboxType = inboxType;
    }

    public static void Publish(object sender, InboxType inboxType)
    {
      MessageHub.Publish(new ReloadIxdetecsAndNavigate2Inbox(sender, inboxType));
    }

    public static TinyMessageSubscriptionToken Subscribe(System.Action<ReloadIxdetecsAndNavigate2Inbox> action)
    {
      return MessageHub.Subscribe(action);
    }

    public static void Subscribe(object sender, System.Action<ReloadIxdetecsAndNavigate2Inbox> action)
    {
      // Keys are matched by object reference, so two distinct sender objects count as different
      // even if they look alike.
      if (Subscriptions.Any(kv => kv.Key == sender))
      {
        return;
      }

      var token = MessageHub.Subscribe(action);

      Subscriptions.Add(sender, token);
    }

    public static void Unsubscribe(TinyMessageSubscriptionToken token)
    {
      MessageHub.Unsubscribe<ReloadIxdetecsAndNavigate2Inbox>(token);
    }

    public static void Unsubscribe(object sender)
    {
      var subscription = Subscriptions.FirstOrDefault(kv => kv.Key == sender);

      if (subscription.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
      {
        return;
      }

      // Only the token stored for this sender is released; tokens from Subscribe(action) are not
      // affected.
      MessageHub.Unsubscribe<ReloadIxdetecsAndNavigate2Inbox>(subscription.Value);

      Subscriptions.Remove(subscription.Key);
    }
  }
}
