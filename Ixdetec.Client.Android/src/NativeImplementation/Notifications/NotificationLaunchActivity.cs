/*
 * Receives taps on push notifications and on their ACCEPT or DECLINE buttons. If the app has not
 * started, it launches SplashActivity; otherwise it marks the app awake. In both cases it passes
 * the uid, the optional nid Guid and the action to App.LaunchForNotifications, then finishes
 * without showing a screen of its own.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Ixdetec.Client.NativeImplementation.Activities;

namespace Ixdetec.Client.NativeImplementation.Notifications
{
    using Ixdetec.Client.ClientService;

    [Activity(Label = "Ixdetec", Theme = "@style/CustomActionBarTheme")]
    public class NotificationLaunchActivity : Activity
    {
    	protected override async void OnCreate(Bundle bundle)
    	{
    		base.OnCreate(bundle);

            if (!App.IsStarted)
            {
                this.StartActivity(new Intent(this, typeof(SplashActivity)));
            }
            else
            {
                App.IsAwake = true;
            }

            
            // Finish runs only after the awaited hand-off completes.
            await this.CheckIntentForNotification(this.Intent);
            this.Finish();
        }

        private async Task CheckIntentForNotification(Intent intent)
        {
            if (intent != null && intent.Extras != null)
            {
                var uid = intent.Extras.GetString("uid");
                // As in GcmService.OnMessage, the action is only read above JellyBeanMr2, and
                // anything other than ACCEPT or DECLINE becomes null.
                var action = Build.VERSION.SdkInt > BuildVersionCodes.JellyBeanMr2 ? intent.Action : null;
                action = action == "ACCEPT" || action == "DECLINE" ? action : null;
                if (!string.IsNullOrEmpty(uid))
                {
                    var nid = intent.Extras.GetString("nid");
                    Guid? id = null;
                    if (!string.IsNullOrEmpty(nid))
                    {
                        id = new Guid(nid);
                    }

                    await App.LaunchForNotifications(id, action, false);
                }
            }
        }
    }
}
