/*
 * Carries a contact Guid from a publisher to any subscribers on the container's messenger hub.
 * Publish wraps the sender and the id in a new message, and handlers read ContactId from the
 * message they receive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
  public class ContactAdded : TinyMessageBase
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

    public Guid ContactId { get; set; }

    public ContactAdded(object sender, Guid contactId) : base(sender)
    {
      // Guid.Empty is stored unchanged, because nothing here checks the value.
      ContactId = contactId;
    }

    public static void Publish(object sender, Guid contactId)
    {
      MessageHub.Publish(new ContactAdded(sender, contactId));
    }

    public static TinyMessageSubscriptionToken Subscribe(System.Action<ContactAdded> action)
    {
      return MessageHub.Subscribe(action);
    }

    public static void Subscribe(object sender, System.Action<ContactAdded> action)
    {
      if (Subscriptions.Any(kv => kv.Key == sender))
      {
        return;
      }

      var token = MessageHub.Subscribe(action);

      // For a null sender, Dictionary.Add throws ArgumentNullException, after the hub subscription
      // above has already been made.
      Subscriptions.Add(sender, token);
    }

    public static void Unsubscribe(TinyMessageSubscriptionToken token)
    {
      MessageHub.Unsubscribe<ContactAdded>(token);
    }

    public static void Unsubscribe(object sender)
    {
      var subscription = Subscriptions.FirstOrDefault(kv => kv.Key == sender);

      // When the sender is absent, FirstOrDefault yields a pair with a null key and a null token,
      // which equals the default and ends the call.
      if (subscription.Equals(default(KeyValuePair<object, TinyMessageSubscriptionToken>)))
      {
        return;
      }

      MessageHub.Unsubscribe<ContactAdded>(subscription.Value);

      Subscriptions.Remove(subscription.Key);
    }
  }
}
