namespace TelraTec.Client.DI
{
    /// <summary>
    /// Proxy for handling the delivery of messages to subscribers.
    /// </summary>
    public interface ITinyMessageProxy
    {
        /// <summary>
        /// Deliver the <paramref name="message"/> to the <paramref name="subscription"/>.
        /// </summary>
        /// <param name="message">Message to deliver</param>
        /// <param name="subscription">Subscription to deliver to</param>
        void Deliver(ITinyMessage message, ITinyMessageSubscription subscription);
    }
}
