using System.Threading.Tasks;
using Android.Content;
using Android.Content.Res;
using Android.Host;
using Android.Net;
using TelraTec;
using TelraTec.Client;
using Xunit;

namespace Ixdetec.Tests.Droid
{
    /// <summary>The TelraTec client's Android services on the host stand-in.</summary>
    [Collection(AndroidHostCollection.Name)]
    public class CxAndroidTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test begins on a freshly started
        /// host and nothing it changes carries over to the next.
        /// </summary>
        public CxAndroidTests()
        {
            AndroidHost.Start();
        }

        [Fact]
        public void AppIdentityIsThePackagesNameLabelAndVersion()
        {
            // With no options given, the client's identifier, name and version should be the
            // host's defaults.
            Assert.Equal(AndroidHost.DefaultPackageName, CxApp.Identifier);
            Assert.Equal("Ixdetec", CxApp.Name);
            Assert.Equal("1.0", CxApp.Version);
        }

        [Fact]
        public void SystemSettingsLiveInTheServicesSharedPreferences()
        {
            var settings = new CxSystemSettings();

            Assert.Equal("first", settings.CreateOrGet("Account", "User", "first"));
            // CreateOrGet keeps the first value stored, so the second default, "second", is
            // ignored.
            Assert.Equal("first", settings.CreateOrGet("Account", "User", "second"));
            Assert.Equal("first", Android.App.Application.Context.GetSharedPreferences("Account", FileCreationMode.Private).GetString("User", null));
            Assert.Null(settings.Get("Other", "User"));

            settings.Set("Account", "User", "");
            // A value set to the empty string counts as absent, so CreateOrGet stores and returns
            // the new default.
            Assert.Equal("again", settings.CreateOrGet("Account", "User", "again"));

            settings.Remove("Account", "User");
            Assert.Null(settings.Get("Account", "User"));
        }

        [Fact]
        public void ReachabilityFollowsTheConnectedNetworkUnlessSetByHand()
        {
            AndroidHost.SetNetwork(ConnectivityType.Mobile, true);
            var reachability = new CxReachability();
            Assert.Equal(CxReachabilityNetworkStatus.ReachableViaWiFiNetwork, reachability.NetworkStatus);

            // The same CxReachability instance follows later network changes, with no new instance
            // needed.
            AndroidHost.SetNetwork(ConnectivityType.Wifi, false);
            Assert.Equal(CxReachabilityNetworkStatus.ReachableViaCarrierDataNetwork, reachability.NetworkStatus);

            AndroidHost.SetNetwork(ConnectivityType.Mobile, false);
            Assert.Equal(CxReachabilityNetworkStatus.NotReachable, reachability.NetworkStatus);
            Assert.Equal(CxReachabilityNetworkStatus.NotReachable, new CxReachability().NetworkStatus);

            // A manual status wins over the network state, which is still disconnected here.
            reachability.ManualNetworkStatus = CxReachabilityNetworkStatus.ReachableViaWiFiNetwork;
            Assert.Equal(CxReachabilityNetworkStatus.ReachableViaWiFiNetwork, reachability.NetworkStatus);
        }

        [Fact]
        public void AMissingRadioAndABroadcastWithoutNetworkInfoReadAsNotConnected()
        {
            // With the Mobile entry removed altogether, the status is still read from the
            // remaining Wifi network.
            AndroidHost.Networks.Remove(ConnectivityType.Mobile);
            var reachability = new CxReachability();
            Assert.Equal(CxReachabilityNetworkStatus.ReachableViaWiFiNetwork, reachability.NetworkStatus);

            var changes = 0;
            reachability.ReachabilityChanged += (sender, args) => changes++;
            AndroidHost.Networks[ConnectivityType.Wifi] = false;
            // A connectivity broadcast whose network info extra is null must still re-read the
            // state and raise ReachabilityChanged exactly once.
            AndroidHost.SendBroadcast(new Intent(ConnectivityManager.ConnectivityAction).PutExtra(ConnectivityManager.ExtraNetworkInfo, (NetworkInfo)null));
            Assert.Equal(CxReachabilityNetworkStatus.NotReachable, reachability.NetworkStatus);
            Assert.Equal(1, changes);
        }

        [Fact]
        public void LargeScreensAreTabletsAndOthersPhones()
        {
            var configuration = Android.App.Application.Context.Resources.Configuration;
            var info = new TelraTec.Client.CxDeviceInfo();

            // Only the size part of ScreenLayout decides the form factor: SizeXlarge gives Tablet
            // and SizeNormal gives Phone. Initialize must run again after each change.
            configuration.ScreenLayout = ScreenLayout.SizeXlarge | (ScreenLayout)0x10;
            info.Initialize();
            Assert.Equal(CxDeviceFormFactorType.Tablet, info.FormFactor);
            Assert.Equal("9774d56d682e549c", info.DeviceIdentifier);

            configuration.ScreenLayout = ScreenLayout.SizeNormal | (ScreenLayout)0x20;
            info.Initialize();
            Assert.Equal(CxDeviceFormFactorType.Phone, info.FormFactor);
        }

        [Fact]
        public async Task MessageBoxCompletesWhenItsButtonIsPressed()
        {
            CxApp.MainActivity = new Android.App.Activity();

            // Show returns a task that stays pending while the dialog is open and completes only
            // when a button is pressed.
            var shown = CxApp.MessageBox.Show("Title", "Text", "OK");

            Assert.False(shown.IsCompleted);
            Assert.Equal("Text", AndroidHost.OpenDialog.Message);
            AndroidHost.PressDialogButton("OK");
            Assert.True(await shown);
            Assert.Null(AndroidHost.OpenDialog);
        }
    }
}
