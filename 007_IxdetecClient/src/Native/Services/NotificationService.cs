// The Android side of INotificationService (MainPage asks for it each time it appears): registering for push
// notifications is registering the device with GCM under the app's sender ids, as SplashActivity.OnCreate does
// at start; GcmService.OnRegistered then hands the token to the app.
using Gcm.Client;
using Ixdetec.Client.ClientService.Platform;
using Ixdetec.Client.NativeImplementation.Notifications;

[assembly: Xamarin.Forms.Dependency(typeof(Ixdetec.Client.Native.Services.NotificationService))]

namespace Ixdetec.Client.Native.Services
{
    public class NotificationService : INotificationService
    {
        public void Register()
        {
            GcmClient.Register(Android.App.Application.Context, GcmBroadcastReceiver.SENDER_IDS);
        }
    }
}
