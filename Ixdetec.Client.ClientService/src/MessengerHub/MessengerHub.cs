using TelraTec.Client.DI;

namespace Ixdetec.Client.ClientService.MessengerHub
{
    /// <summary>
    /// MessengerHub
    /// </summary>
    public class MessengerHub
    {
        public MessengerHub()
        {
        }

        /// <summary>
        /// Initialize the class.  Register the messenger into the DI.  
        /// </summary>
        public static void Init()
        {
            // Registered as a singleton, so every Navigate2 message class resolves the same hub.
            // Call this before any Publish or Subscribe, or the resolve fails.
            TinyIoCContainer.Current.Register<TinyMessengerHub>().AsSingleton();
        }
    }
}
