using Gcm.Client;
using Ixdetec.Client.ClientService.Platform;
using Ixdetec.Client.NativeImplementation.Notifications;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(Ixdetec.Client.Native.Services.NotificationService))]
namespace Ixdetec.Client.Native.Services
{
    /// <summary>
    /// Registers the device with GCM for the app's senders; GCM answers with the REGISTRATION broadcast that
    /// GcmBroadcastReceiver hands to GcmService.OnRegistered, which sends the token to the server.
    /// </summary>
    public class NotificationService : INotificationService
    {
        public void Register()
        {
            GcmClient.Register(Forms.Context, GcmBroadcastReceiver.SENDER_IDS);
        }
    }
}
