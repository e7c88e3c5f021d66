/*
 * Handles Google Cloud Messaging. The receiver passes boot, message, registration and retry
 * broadcasts to GcmService through its base class. For a message, the service posts a system
 * notification only when alert text is present and the app is not awake. When a uid is present, it
 * calls App.LaunchForNotifications with an optional Guid and an ACCEPT or DECLINE action. On
 * registration it stores the token and platform version in the AppData preferences that
 * SplashActivity reads, then gives the token to App. Tapping a notification or one of its buttons
 * opens NotificationLaunchActivity with the uid and nid extras.
 */
namespace Ixdetec.Client.NativeImplementation.Notifications
{
    using System;

    using Android.App;
    using Android.Content;
    using Android.OS;

    using TelraTec;
    using TelraTec.Client;

    using Ixdetec.Client.ClientService;

    using Gcm.Client;

    /// <summary>
    /// Only senders holding the c2dm SEND permission can deliver here. The RECEIVE, REGISTRATION
    /// and RETRY filters are limited to the package category.
    /// </summary>
    [BroadcastReceiver(Permission = "com.google.android.c2dm.permission.SEND")]
    [IntentFilter(new string[] { global::Android.Content.Intent.ActionBootCompleted })]
    [IntentFilter(new string[] { "com.google.android.c2dm.intent.RECEIVE" }, Categories = new string[] { "com.ixdetec.client.forms.sta" })]
    [IntentFilter(new string[] { "com.google.android.c2dm.intent.REGISTRATION" }, Categories = new string[] { "com.ixdetec.client.forms.sta" })]
    [IntentFilter(new string[] { "com.google.android.gcm.intent.RETRY" }, Categories = new string[] { "com.ixdetec.client.forms.sta" })]
    public class GcmBroadcastReceiver : GcmBroadcastReceiverBase<GcmService>
    {
        //The SENDER_ID is your Google API Console App Project ID.
        public static string[] SENDER_IDS = { "YOUR_GCM_SENDER_ID" };

        public override void OnReceive(Context context, Intent intent)
        {
            base.OnReceive(context, intent);
        }
    }

    [Service]
    public class GcmService : GcmServiceBase
    {
        /// <summary>
        /// SplashActivity passes the same sender list to GcmClient.Register.
        /// </summary>
        public GcmService() : base(GcmBroadcastReceiver.SENDER_IDS) { }

        protected override void OnError(Context context, string errorId)
        {
            global::Android.Util.Log.Info("IXDETEC", "OnError " + errorId);
        }

        protected override async void OnMessage(Context context, Intent intent)
        {
            if (intent == null || intent.Extras == null)
            {
                return;
            }

            var alert = intent.Extras.GetString("alert");
            var uid = intent.Extras.GetString("uid");
            var nid = intent.Extras.GetString("nid");
            var category = intent.Extras.GetString("category");
            
            // No system notification is posted while App.IsAwake is true. The message still
            // reaches LaunchForNotifications below whenever uid is set.
            if (!string.IsNullOrEmpty(alert) && !App.IsAwake)
            {
                this.CreateNotification(context, alert, uid, nid, category);
            }

            // The action is only read above JellyBeanMr2, which is the same level at which
            // CreateNotification adds buttons. Any action other than ACCEPT or DECLINE becomes
            // null.
            var sendAction = Build.VERSION.SdkInt > BuildVersionCodes.JellyBeanMr2 ? intent.Action : null;
            if (sendAction != "ACCEPT" && sendAction != "DECLINE")
            {
                sendAction = null;
            }

            if (!string.IsNullOrEmpty(uid))
            {
                Guid? id = null;
                if (!string.IsNullOrEmpty(nid))
                {
                    id = new Guid(nid);
                }

                CxApp.Log.Trace("GCMClient");
                // The true argument marks a call that comes from a received message; both
                // activities pass false.
                await App.LaunchForNotifications(id, sendAction, true);
            }
        }

        /// <summary>
        /// VersionOnRegister is overwritten on every registration, but DeviceId is only written the
        /// first time, so a later token never replaces it. After that, SplashActivity registers
        /// again only when the platform version changes.
        /// </summary>
        protected override void OnRegistered(Context context, string registrationId)
        {
            CxApp.Log.Trace("Register new notificationtoken " + registrationId + " " + CxApp.DeviceInfo.PlatformVersion);

            var settings = GetSharedPreferences("AppData", FileCreationMode.Private);
            var deviceId = settings.GetString("DeviceId", string.Empty);

            var editor = settings.Edit();
            editor.PutString("VersionOnRegister", CxApp.DeviceInfo.PlatformVersion);
            if (string.IsNullOrEmpty(deviceId))
            {
                editor.PutString("DeviceId", registrationId);
            }

            // Commit writes synchronously, so the preferences are saved before the token is handed
            // to App.
            editor.Commit();
            App.RegisterPushNotificationToken(registrationId);
        }

        protected override void OnUnRegistered(Context context, string registrationId)
        {
        }

        /// <summary>
        /// Builds a high-priority, auto-cancelling notification whose tap opens
        /// NotificationLaunchActivity. For the NEW_IXDETEC category above JellyBeanMr2 it adds
        /// accept and decline buttons, whose intents carry ACCEPT or DECLINE as their action. Every
        /// notification uses id 1, so a new one replaces any notification still shown.
        /// </summary>
        internal void CreateNotification(Context context, string text, string uid, string nid, string category)
        {
            var nm = this.Application.ApplicationContext.GetSystemService(Context.NotificationService) as NotificationManager;

            var intent = new Intent(context, typeof(NotificationLaunchActivity));
            // With ClearTop and SingleTop, an existing NotificationLaunchActivity at the top is
            // reused instead of a new copy being stacked.
            intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
            if (!string.IsNullOrEmpty(uid))
            {
                intent.PutExtra("uid", uid);
            }
            if (!string.IsNullOrEmpty(uid))
            {
                intent.PutExtra("nid", nid);
            }

            // Request code 0 with UpdateCurrent means a matching pending intent is reused and its
            // extras are replaced. The accept and decline intents differ by action, so they remain
            // separate pending intents.
            var pending = PendingIntent.GetActivity(context, 0, intent, PendingIntentFlags.UpdateCurrent);

            Notification.Builder builder = new Notification.Builder(context).SetContentTitle("ixdetec")
                .SetContentText(text)
                .SetDefaults(NotificationDefaults.All)
                .SetPriority((int)NotificationPriority.High)
                .SetSmallIcon(Resource.Drawable.ic_stat_name)
                .SetAutoCancel(true)
                .SetContentIntent(pending);

            if (category == "NEW_IXDETEC" && Build.VERSION.SdkInt > BuildVersionCodes.JellyBeanMr2)
            {
                Intent acceptIntent = new Intent(context, typeof(NotificationLaunchActivity));
                acceptIntent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
                acceptIntent.SetAction("ACCEPT");
                if (!string.IsNullOrEmpty(uid))
                {
                    acceptIntent.PutExtra("uid", uid);
                }
                if (!string.IsNullOrEmpty(uid))
                {
                    acceptIntent.PutExtra("nid", nid);
                }
                // The icon is looked up by resource name at runtime; the label comes from the
                // shared screen resources.
                builder.AddAction(this.Resources.GetIdentifier("accepticoncircle", "drawable", this.PackageName), ClientService.Resources.Screens.AcceptIxdetecButton(null), PendingIntent.GetActivity(context, 0, acceptIntent, PendingIntentFlags.UpdateCurrent));

                Intent declineIntent = new Intent(context, typeof(NotificationLaunchActivity));
                declineIntent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
                declineIntent.SetAction("DECLINE");
                if (!string.IsNullOrEmpty(uid))
                {
                    declineIntent.PutExtra("uid", uid);
                }
                if (!string.IsNullOrEmpty(uid))
                {
                    declineIntent.PutExtra("nid", nid);
                }
                builder.AddAction(this.Resources.GetIdentifier("declineiconcircle", "drawable", this.PackageName), ClientService.Resources.Screens.RejectIxdetecButton(null), PendingIntent.GetActivity(context, 0, declineIntent, PendingIntentFlags.UpdateCurrent));
            }

            Notification notification = builder.Build();
            notification.Flags |= NotificationFlags.AutoCancel;

            nm.Notify(1, notification);
        }
    }
}
