/*
 * These tests cover the app's start: a new install's page order, the Initialize call and GCM
 * registration, toasts published from other threads, the no-network quit, and the ServiceStack
 * licence check that stops the real launch. Each test runs against its own BackendServer, and
 * every message that server receives is queued in _received. The queue is filled from before the
 * app starts, so tests can check what the start sent.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using Android.Host;
using Android.Net;
using Ixdetec.Client.ClientService;
using Ixdetec.Client.ClientService.Views.Welcome;
using Ixdetec.Client.NativeImplementation.Activities;
using Ixdetec.Launcher;
using Ixdetec.Server;
using Ixdetec.ServiceInterface;
using Ixdetec.Tests.Droid;
using ServiceStack;
using Xunit;

namespace Ixdetec.Tests.Start
{
    /// <summary>The start: the launcher's host, and the app's start behind the licence check.</summary>
    [Collection(AndroidHostCollection.Name)]
    public class StartTests : IDisposable
    {
        private readonly BackendServer _server = new BackendServer();
        private readonly ConcurrentQueue<BaseMessage> _received = new ConcurrentQueue<BaseMessage>();
        private readonly string _url;

        public StartTests()
        {
            // Subscribed before Start so the Initialize sent during the app's start is captured.
            _server.Received += _received.Enqueue;
            _url = _server.Start(0);
        }

        public void Dispose()
        {
            System.Environment.SetEnvironmentVariable("IXDETEC_SERVICE_URL", null);
            _server.Stop();
        }

        [Fact]
        public void ANewInstallStartsOnTheSplashPageThenTheWelcomePage()
        {
            var app = StartedApp.Start(_url);
            app.WaitForPage<WelcomePage>();

            Assert.Equal(new[] { typeof(SplashPage), typeof(WelcomePage) }, app.Pages.Select(p => p.GetType()));
            Assert.Contains(_received, m => m is Initialize);
            Assert.Single(AndroidHost.GcmRegistrations);
        }

        [Fact]
        public void WarningAndNoNetworkToastsPublishedOffTheMainThreadShowOnIt()
        {
            StartedApp.Start(_url).WaitForPage<WelcomePage>();

            Task.Run(() =>
            {
                // Published from a thread-pool thread and awaited with Wait, so the toasts can
                // only appear if the app moves them onto the main loop.
                Client.ClientService.MessengerHub.ShowWarning.Publish(this, "Two seats left");
                Client.ClientService.MessengerHub.NoInternet.Publish(this);
            }).Wait();

            // The warning toast's exact text has two spaces before the dash.
            StartedApp.RunUntil(() => AndroidHost.Toasts.Contains("Warning:  - Two seats left") && AndroidHost.Toasts.Any(t => t.StartsWith("Error:")));
        }

        /// <summary>
        /// With no network the start's Initialize is not sent (the client is offline) and the no-network message
        /// box shows; answering it quits. (With the backend down but the network up, Initialize fails with an
        /// error toast and the start goes on.)
        /// </summary>
        [Fact]
        public void WithoutNetworkTheNoNetworkMessageBoxQuitsTheApp()
        {
            // The network is turned off in setUpDevice, before the activity is created, so the
            // start already sees no network.
            StartedApp.Start(_url, () => AndroidHost.SetNetwork(ConnectivityType.Wifi, false));
            StartedApp.RunUntil(() => AndroidHost.OpenDialog != null);
            Assert.False(AppHost.ProcessKilled);

            // Presses the dialog's single button whenever one is open, until the app has killed
            // its process.
            StartedApp.RunUntil(() =>
            {
                if (AndroidHost.OpenDialog != null)
                    AndroidHost.PressDialogButton(AndroidHost.OpenDialog.Buttons.Single());
                return AppHost.ProcessKilled;
            });
            Assert.Empty(_received);
            AndroidHost.SetNetwork(ConnectivityType.Wifi, true); // reachability is process-wide
        }

        [Fact]
        public void SplashActivityStopsAtTheServiceStackLicenceCheck()
        {
            AppHost.Start(new HostOptions());
            var intent = AppHost.LaunchIntent();
            AndroidHost.MainLoop.BeginInvoke(() => AndroidHost.Launch(intent));

            // RunPending runs the queued launch, which throws at the licence check; the intent
            // still names SplashActivity.
            Assert.Throws<LicenseException>(() => AndroidHost.MainLoop.RunPending());
            Assert.Equal(typeof(SplashActivity), intent.ActivityType);
        }
    }
}
