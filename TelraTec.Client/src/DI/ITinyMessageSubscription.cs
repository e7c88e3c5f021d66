namespace TelraTec.Client.DI
{
    /// <summary>
    /// Defines a subscription for a specific event message type. This type is mainly for internal DI container use, but you may use it to inspect an 
    /// event subscription if needed. 
    /// </summary>
    public interface ITinyMessageSubscription
    {
        /// <summary>
        /// Subscription token. Used for unsubscribing.
        /// </summary>
        TinyMessageSubscriptionToken SubscriptionToken { get; }

        /// <summary>
        /// Decides whether a message should be delivered to this subscriber.
        /// </summary>
        /// <param name="message">The message being sent to the events system.</param>
        /// <returns>True if the message should be sent to this subscriber, false in any other scenario.</returns>
        bool ShouldAttemptDelivery(ITinyMessage message);

        /// <summary>
        /// Deliver a message to the subscriber, as determined appropriate by the <see cref="ITinyMessageProxy" /> for the event system. 
        /// </summary>
        /// <param name="message">Message to deliever to this subscriber.</param>
        void Deliver(ITinyMessage message);
    }
}
