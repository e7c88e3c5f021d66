/*
 * Serves as the launcher activity. It registers itself for Facebook session callbacks, initializes
 * Xamarin.Forms and its plugins, and installs global exception logging. It then decides whether to
 * request GCM registration and loads the Forms application. Registration is requested again when
 * no DeviceId is stored, or when the platform version recorded at the last registration is missing
 * or differs; GcmService.OnRegistered writes both preferences. For Facebook login, Call fires a Me
 * request once the session opens, and OnCompleted puts the token or the error on IFacebookService
 * before signalling completion.
 */
namespace Ixdetec.Client.NativeImplementation.Activities
{
    using System;
    using System.Threading.Tasks;

    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.OS;
    using Android.Runtime;
    using Android.Widget;

    using TelraTec.Client;
    using TelraTec.Forms.Platform.Android;

    using Ixdetec.Client.ClientService;
    using Ixdetec.Client.ClientService.Platform;
    using Ixdetec.Client.Native.Services;
    using Ixdetec.Client.NativeImplementation.Notifications;

    using Gcm.Client;

    using ImageCircle.Forms.Plugin.Droid;

    using Plugin.Toasts;

    using ServiceStack;

    using Xamarin.Facebook;
    using Xamarin.Facebook.Model;

    using Xamarin.Forms;
    using Xamarin.Forms.Platform.Android;

    using AndroidApp = Android.App.Application;



    /// <summary>
    /// SingleTask keeps a single instance. Because orientation and screen-size changes are declared
    /// as handled, rotating the device does not recreate the activity and run OnCreate again.
    /// </summary>
    [Activity(LaunchMode = LaunchMode.SingleTask
        , MainLauncher = true
        , Theme = "@style/CustomActionBarTheme"
        , ScreenOrientation = ScreenOrientation.Portrait
        , ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class SplashActivity : FormsApplicationActivity, Session.IStatusCallback, Request.IGraphUserCallback
    {
        /// <summary>
        /// Nothing happens unless the intent has a non-empty uid extra. A nid, when present, is
        /// parsed as a Guid, so a value that is not in Guid format makes the constructor throw. The
        /// false argument contrasts with GcmService.OnMessage, which passes true.
        /// </summary>
        protected async Task CheckIntentForNotification(Intent intent)
        {
            if (intent != null && intent.Extras != null)
            {
                CxApp.Log.Trace("CheckIntentForNotification");
                var uid = intent.Extras.GetString("uid");
                if (!string.IsNullOrEmpty(uid))
                {
                    var nid = intent.Extras.GetString("nid");
                    Guid? id = null;
                    if (!string.IsNullOrEmpty(nid))
                    {
                        id = new Guid(nid);
                    }

                    await App.LaunchForNotifications(id, null, false);
                }
                
            }
        }

        /// <summary>
        /// Logs Java-side unhandled exceptions and sets Handled, so the runtime does not raise them
        /// further.
        /// </summary>
        private void HandleAndroidException(object sender, RaiseThrowableEventArgs e)
        {
            CxApp.Log.Trace("UNHANDLED ANDROID EXCEPTION");
            CxApp.Log.Error(e.Exception);
            e.Handled = true;
        }

        /// <summary>
        /// Only records exceptions that reach the AppDomain. It sets no handled flag.
        /// </summary>
        private static void HandleExceptions(object sender, UnhandledExceptionEventArgs e)
        {
            CxApp.Log.Trace("UNHANDLED EXCEPTION");
            var ex = (Exception)e.ExceptionObject;
            if (ex != null)
            {
                CxApp.Log.Error(ex);
            }
        }

        /// <summary>
        /// https://developers.facebook.com/docs/android/howto-authorize-with-access-token
        /// </summary>
        public void Call(Session session, SessionState state, Java.Lang.Exception exception)
        {
            // Only an opened session triggers the Me request; other states and the exception
            // argument are ignored. The reply arrives in OnCompleted.
            if (session.IsOpened)
            {
                // Request user data and show the results
                Request.ExecuteMeRequestAsync(session, this);
            }
        }

        /// <summary>
        /// A null user means the Me request failed. The active session is closed, its token is
        /// cleared, and the error code and user message are copied to the service. OnLoginCompleted
        /// runs last in both branches, after the service fields are set.
        /// </summary>
        public void OnCompleted(IGraphUser user, Response response)
        {
            IFacebookService facebookService = DependencyService.Get<IFacebookService>();
            if (user != null)
            {
                facebookService.AccessToken = response.Request.Session.AccessToken;
            }
            else
            {
                Session.ActiveSession.CloseAndClearTokenInformation();
                facebookService.AccessToken = null;
                CxApp.Log.Error("Facebook error:" + response.Error.ErrorMessage);
                facebookService.ErrorCode = response.Error.ErrorCode;
                facebookService.ErrorMessage = response.Error.ErrorUserMessage;
            }

            facebookService.OnLoginCompleted();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Passes the result to the active Facebook session so that a login flow started from
            // this activity can finish.
            Session.ActiveSession.OnActivityResult(this, requestCode, (int)resultCode, data);
        }

        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The Facebook service uses this activity as its host and status callback, so Call and
            // OnCompleted here receive the login results.
            FacebookService.StatusCallback = this;
            FacebookService.Activity = this;

            LicenseUtils.RegisterLicense("YOUR_SERVICESTACK_LICENSE_KEY");
            // Forms is initialized before the renderer and toast setup below, and before
            // LoadApplication at the end.
            Forms.Init(this, bundle);
            Forms.SetTitleBarVisibility(AndroidTitleBarVisibility.Never);
            ImageCircleRenderer.Init();
            ToastNotificatorImplementation.Init(this, new Plugin.Toasts.DefaultToastLayoutRenderer(Utils.GetImage, Utils.SetBackGroundColor));
            CxApp.MessageBox = new CxMessageBox();
            CxApp.ProgressIndicator = new CxProgressIndicator();
            // Shared code reaches this activity through CxApp.
            CxApp.MainActivity = this;

            System.AppDomain.CurrentDomain.UnhandledException += HandleExceptions;
            
            AndroidEnvironment.UnhandledExceptionRaiser += this.HandleAndroidException;

            // Both checks run before any Register call below.
            GcmClient.CheckDevice(this);
            GcmClient.CheckManifest(this);

            // GcmService.OnRegistered writes DeviceId and VersionOnRegister into this same AppData
            // file.
            var settings = GetSharedPreferences("AppData", FileCreationMode.Private);
            var deviceId = settings.GetString("DeviceId", string.Empty);
            if (string.IsNullOrEmpty(deviceId))
            {
                GcmClient.Register(this, GcmBroadcastReceiver.SENDER_IDS);
            }
            else
            {
                // A stored version recorded under an earlier platform version no longer equals
                // CxApp.DeviceInfo.PlatformVersion, so Register runs again. An empty stored
                // version has the same effect.
                var versionOnRegister = settings.GetString("VersionOnRegister", string.Empty);
                if (string.IsNullOrEmpty(versionOnRegister))
                    GcmClient.Register(this, GcmBroadcastReceiver.SENDER_IDS);
                else if ( versionOnRegister != CxApp.DeviceInfo.PlatformVersion)
                    GcmClient.Register(this, GcmBroadcastReceiver.SENDER_IDS);
            }

            // The notification is handed over and awaited before LoadApplication creates the Forms
            // app.
            await CheckIntentForNotification(Intent);
            LoadApplication(new IxdetecApp());
        }
    }
}
