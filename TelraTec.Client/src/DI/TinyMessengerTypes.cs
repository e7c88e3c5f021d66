namespace TelraTec.Client.DI
{
    /// <summary>
    /// Defines what action to take when a message is sent and there is already an
    /// implementation provider registered for that message type
    /// </summary>
    public enum DuplicateImplementationActions
    {
        /// <summary>
        /// Do not register the message implementation provider if it already exists
        /// </summary>
        RegisterSingle,

        /// <summary>
        /// Register the message implementation provider even if it already exists
        /// </summary>
        RegisterMultiple,

        /// <summary>
        /// Do not register the message implementation provider if it already exists, and throw an exception
        /// </summary>
        Fail,
    }

    /// <summary>
    /// Defines a basic message for communication between components. This type is mainly for internal DI system use.
    /// </summary>
    public interface ITinyMessage
    {
		/// <summary>
		/// Sender of the message, or null if not supported by the message implementation.
		/// </summary>
		object Sender { get; }
	}
}
