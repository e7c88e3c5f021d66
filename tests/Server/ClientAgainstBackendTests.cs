/*
 * Exercises IxdetecService and its WebService directly against a backend started for each test,
 * with no pages. StartApp imitates a fresh app process: it restarts the host, clears the static
 * CachedSetting, points IXDETEC_SERVICE_URL at the server and runs AppStart and Init(true). Each
 * call therefore yields a service with empty local data, while the server keeps the users it has.
 * The tests call it again and again to act as separate devices.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Android.Host;
using Ixdetec.Client.ClientService;
using Ixdetec.Client.ClientService.MessengerHub;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Services;
using Ixdetec.Server;
using Ixdetec.Tests.Droid;
using TelraTec.Client;
using Xunit;

namespace Ixdetec.Tests.Server
{
    /// <summary>The app's IxdetecService / WebService against the backend replacement, which IXDETEC_SERVICE_URL points it at.</summary>
    [Collection(AndroidHostCollection.Name)]
    public class ClientAgainstBackendTests : IDisposable
    {
        private readonly BackendServer _server = new BackendServer();
        private readonly string _url;

        public ClientAgainstBackendTests()
        {
            _url = _server.Start(0);
            // Set once per process to a unique temporary folder, and only when no data directory
            // is set, so StartedApp.Start reuses the same folder.
            if (string.IsNullOrEmpty(System.Environment.GetEnvironmentVariable(CxFileStorage.DataDirectoryVariable)))
                System.Environment.SetEnvironmentVariable(CxFileStorage.DataDirectoryVariable, Path.Combine(Path.GetTempPath(), "ixdetec-tests-" + Guid.NewGuid().ToString("N")));
        }

        public void Dispose()
        {
            System.Environment.SetEnvironmentVariable("IXDETEC_SERVICE_URL", null);
            _server.Stop();
        }

        /// <summary>A freshly installed app (new process state, empty local data) started as the app starts, up to IxdetecService.Initialize.</summary>
        private async Task<IxdetecService> StartApp()
        {
            AndroidHost.Start();
            // The static setting cache is nulled by reflection so that Init reads the setting
            // again with the URL set below, not one cached by an earlier start.
            typeof(IxdetecService).GetField("CachedSetting", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            System.Environment.SetEnvironmentVariable("IXDETEC_SERVICE_URL", _url);
            Register.AppStart();
            Assert.True(await Register.Init(true));
            // Confirms the service took its URL from the variable.
            Assert.Equal(_url, App.IxdetecService.Setting.ServiceUrl);
            return App.IxdetecService;
        }

        [Fact]
        public async Task SignInSucceedsWithTheRightPasswordOnly()
        {
            var app = await StartApp();
            Assert.True(await app.Register("ann@example.org", "Ann", "Test", "secret"));
            var userId = app.ActiveAccount.UserId;

            // The new start wipes local data, so both logins below must be checked by the server.
            app = await StartApp();
            Assert.False(await app.Login("ann@example.org", "wrong"));
            Assert.False(app.IsAuthenticated);
            Assert.True(await app.Login("ann@example.org", "secret"));

            // The login returns the same user the registration created.
            Assert.Equal(userId, app.ActiveAccount.UserId);
            Assert.Equal("Ann", app.ActiveAccount.Firstname);
        }

        [Fact]
        public async Task AnIxdetecCreatedByOneAccountReachesTheInviteesInbox()
        {
            var app = await StartApp();
            Assert.True(await app.Register("bob@example.org", "Bob", "Test", "secret"));
            var bob = app.ActiveAccount.UserId;
            app = await StartApp();
            Assert.True(await app.Register("ann@example.org", "Ann", "Test", "secret"));
            // Invites the user registered first, by the Id kept from that device.
            var ixdetec = new Client.ClientService.Model.Ixdetec { IxdetecId = Guid.NewGuid(), Description = "Lunch", Start = DateTime.Now.AddDays(1),
                Created = DateTime.Now, Invitees = new InviteeSet { new Invitee { UserId = bob } } };
            Assert.True(await app.AddIxdetec(ixdetec));

            app = await StartApp();
            Assert.True(await app.Login("bob@example.org", "secret"));
            var synced = new TaskCompletionSource<bool>();
            // Subscribes before SyncIxdetecs starts, so the result message cannot be missed.
            var token = IxdetecsSynced.Subscribe(m => synced.TrySetResult(m.ItemsSynced));
            app.SyncIxdetecs();
            // WaitAsync throws after 20 seconds if no message arrives.
            Assert.True(await synced.Task.WaitAsync(TimeSpan.FromSeconds(20)));
            IxdetecsSynced.Unsubscribe(token);

            var inbox = Assert.Single(app.CurrentCachedIxdetecs());
            // The invitee's status is still 0, and the owner's first name comes from the server.
            Assert.Equal((ixdetec.IxdetecId, "Lunch", 0, "Ann"), (inbox.IxdetecId, inbox.Description, inbox.MyInviteStatus, inbox.OwnerFirstname));
            var web = (WebService)typeof(IxdetecService).GetProperty("WebService", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(app);
            // After the sync, the account has recorded the server's events revision.
            Assert.Equal(web.Revisions.Ixdetecs, app.ActiveAccount.LastServerIxdetecUpdate);
        }
    }
}
