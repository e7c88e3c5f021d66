using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Host;
using Android.OS;
using Gcm.Client;
using ImageCircle.Forms.Plugin.Droid;
using Ixdetec.Client.ClientService;
using Ixdetec.Client.ClientService.Database.Activity;
using Ixdetec.Client.ClientService.Database.Contact;
using Ixdetec.Client.ClientService.Database.Main;
using Ixdetec.Client.ClientService.Database.MainIxdetec;
using Ixdetec.Client.ClientService.Services;
using Ixdetec.Client.Native.Services;
using Ixdetec.Client.NativeImplementation;
using Ixdetec.Client.NativeImplementation.Activities;
using Ixdetec.Client.NativeImplementation.Notifications;
using Ixdetec.Launcher;
using Plugin.Toasts;
using TelraTec.Client;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Ixdetec.Tests.Start
{
    /// <summary>
    /// The app started as the launcher starts it (its host pieces, Ixdetec.Launcher.AppHost), then run behind
    /// the ServiceStack licence check that stops the launcher: SplashActivity.OnCreate from the line after
    /// LicenseUtils.RegisterLicense, against the backend at the URL given.
    /// </summary>
    public sealed class StartedApp : SplashActivity
    {
        /// <summary>The pages as they became current, each as it stands on the navigation stack.</summary>
        public List<Page> Pages { get; } = new List<Page>();

        /// <summary>
        /// Starts the app as a new install: its data (in the process's test data folder) cleared, as
        /// Register.Init(clearDataOnInit: true) clears it, and the settings IxdetecService caches dropped.
        /// setUpDevice runs on the device's host before the activity is created. newInstall false: the app
        /// starts again with the data it kept.
        /// </summary>
        public static StartedApp Start(string serviceUrl, Action setUpDevice = null, bool newInstall = true)
        {
            if (string.IsNullOrEmpty(System.Environment.GetEnvironmentVariable(CxFileStorage.DataDirectoryVariable)))
                System.Environment.SetEnvironmentVariable(CxFileStorage.DataDirectoryVariable, Path.Combine(Path.GetTempPath(), "ixdetec-tests-" + Guid.NewGuid().ToString("N")));
            MainDatabase.Init(newInstall);
            ContactDatabase.Init(newInstall);
            ActivityDatabase.Init(newInstall);
            IxdetecDatabase.Init(newInstall);
            IxdetecService.CachedSetting = null;
            System.Environment.SetEnvironmentVariable("IXDETEC_SERVICE_URL", serviceUrl);
            AppHost.Start(new HostOptions());
            setUpDevice?.Invoke();
            var app = new StartedApp { Intent = AppHost.LaunchIntent() };
            AndroidHost.Running.Add(app);
            FormsApplicationActivity.PageShown += (sender, page) => app.Pages.Add(OnStack(page));
            AndroidHost.MainLoop.Run(() => app.OnCreateBehindLicence(null));
            return app;
        }

        /// <summary>The page on the navigation stack that shows this one (a carousel for its current child).</summary>
        private static Page OnStack(Page page)
        {
            while (page.Parent is Page container && !(container is NavigationPage))
                page = container;
            return page;
        }

        /// <summary>Runs the main loop until the condition holds.</summary>
        public static void RunUntil(Func<bool> condition)
        {
            AndroidHost.MainLoop.Run(async () =>
            {
                while (!condition())
                    await Task.Delay(20);
            });
        }

        public T WaitForPage<T>() where T : Page
        {
            RunUntil(() => Pages.LastOrDefault() is T);
            return (T)Pages.Last();
        }

        /// <summary>
        /// SplashActivity.OnCreate (Ixdetec.Client.Android's NativeImplementation/Activities/SplashActivity.cs) but for its licence
        /// line: the same statements in the same order. base.OnCreate is FormsApplicationActivity's, which does
        /// nothing more here; the two unhandled-exception handlers, private and only logging, are left out so
        /// that an exception reaches the test.
        /// </summary>
        private async Task OnCreateBehindLicence(Bundle bundle)
        {
            FacebookService.StatusCallback = this;
            FacebookService.Activity = this;

            // LicenseUtils.RegisterLicense("YOUR_SERVICESTACK_LICENSE_KEY") refuses the placeholder: the start runs on from here.
            Forms.Init(this, bundle);
            Forms.SetTitleBarVisibility(AndroidTitleBarVisibility.Never);
            ImageCircleRenderer.Init();
            ToastNotificatorImplementation.Init(this, new Plugin.Toasts.DefaultToastLayoutRenderer(Utils.GetImage, Utils.SetBackGroundColor));
            CxApp.MessageBox = new CxMessageBox();
            CxApp.ProgressIndicator = new CxProgressIndicator();
            CxApp.MainActivity = this;

            GcmClient.CheckDevice(this);
            GcmClient.CheckManifest(this);

            var settings = GetSharedPreferences("AppData", FileCreationMode.Private);
            var deviceId = settings.GetString("DeviceId", string.Empty);
            if (string.IsNullOrEmpty(deviceId))
            {
                GcmClient.Register(this, GcmBroadcastReceiver.SENDER_IDS);
            }
            else
            {
                var versionOnRegister = settings.GetString("VersionOnRegister", string.Empty);
                if (string.IsNullOrEmpty(versionOnRegister))
                    GcmClient.Register(this, GcmBroadcastReceiver.SENDER_IDS);
                else if (versionOnRegister != CxApp.DeviceInfo.PlatformVersion)
                    GcmClient.Register(this, GcmBroadcastReceiver.SENDER_IDS);
            }

            await CheckIntentForNotification(Intent);
            LoadApplication(new IxdetecApp());
        }
    }
}
