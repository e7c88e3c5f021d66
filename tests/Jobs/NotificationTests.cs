/*
 * Drives the app's push-notification handling end to end against a backend that each test instance
 * starts with Start(0). The app is then pointed at the URL that call returns. Push imitates a GCM
 * receive broadcast and carries only the extras that are not null, so a test can send a partial
 * payload. The first fact registers a device token and has a second user, acting through the
 * service agent, invite the signed-in user. It then pushes that invite twice: with the app in
 * front it expects a toast, and after Home it expects a notification whose Accept action sets the
 * invite status on the client and the server. Settled is polled last, so no sync still holds the
 * static syncing flags when the next test begins.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.Content;
using Android.Host;
using Gcm.Client;
using Ixdetec.Client.ClientService;
using Ixdetec.Client.ClientService.Services;
using Ixdetec.Client.ClientService.ViewModels.Menu;
using Ixdetec.Client.ClientService.Views;
using Ixdetec.Client.ClientService.Views.Inbox;
using Ixdetec.Client.NativeImplementation.Notifications;
using Ixdetec.Server;
using Ixdetec.ServiceInterface;
using Register = Ixdetec.Client.ClientService.Register;
using SignUp = Ixdetec.ServiceInterface.Register;
using IxdetecItem = Ixdetec.Shared.Model.Ixdetec;
using Ixdetec.Shared.Model;
using Ixdetec.Tests.Droid;
using Ixdetec.Tests.Start;
using Xamarin.Forms;
using Xunit;

namespace Ixdetec.Tests.Jobs
{
    /// <summary>Push notifications: GCM registration, a message's notification and its launch.</summary>
    [Collection(AndroidHostCollection.Name)]
    public class NotificationTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each fact, so every test gets its own server and its own
        /// constructor and Dispose pair.
        /// </summary>
        readonly BackendServer _server = new BackendServer();
        readonly string _url;

        public NotificationTests()
        {
            // The returned URL goes both to the service agent and to StartedApp.Start, which puts
            // it in IXDETEC_SERVICE_URL.
            _url = _server.Start(0);
            // Started here as well, because the second fact never calls StartedApp.Start and still
            // needs a host to broadcast into.
            AndroidHost.Start();
        }

        public void Dispose()
        {
            // Cleared before the server stops, so no later test picks up this server's URL from
            // the variable StartedApp.Start set.
            System.Environment.SetEnvironmentVariable("IXDETEC_SERVICE_URL", null);
            _server.Stop();
        }

        /// <summary>GCM's message as the receiver gets it: the RECEIVE broadcast with the extras the server sends.</summary>
        static void Push(string alert, string uid, string nid, string category)
        {
            // A null value adds no extra at all, so Push(null, …) sends a NEW_IXDETEC message with
            // no "alert" key; the second fact expects that to produce no notification.
            var intent = new Intent(Constants.IntentFromGcmMessage);
            foreach (var (name, value) in new[] { ("alert", alert), ("uid", uid), ("nid", nid), ("category", category) })
                if (value != null)
                    intent.PutExtra(name, value);
            AndroidHost.SendBroadcast(intent);
        }

        /// <summary>A phone on which bob signed up and set up his account before the start.</summary>
        void BobSignedUp()
        {
            // Passed to StartedApp.Start as setUpDevice, so it runs after the host starts but
            // before the activity is created, and the account already exists when the app opens.
            AndroidHost.MainLoop.Run(async () =>
            {
                Register.AppStart();
                // Init(true) clears the local data first, so each device starts empty.
                Assert.True(await Register.Init(true));
                Assert.True(await App.IxdetecService.Register("bob@example.org", "Bob", "Test", "secret"));
                // Marking the account set up and saving it is what lets the start reach MainPage
                // instead of the setup wizard, as the sign-in tests in WelcomeTests also show.
                App.IxdetecService.ActiveAccount.HasBeenSetup = true;
                await App.IxdetecService.SaveActiveAccount();
            });
        }

        /// <summary>No sync running and every area as new as the server says (a sync left running would hold the process-wide flags).</summary>
        static bool Settled()
        {
            var account = App.IxdetecService.ActiveAccount;
            // WebService is a non-public instance property, so it is read by reflection; Revisions
            // holds the server's latest revision for each area and is null until fetched, which
            // counts as not settled.
            var server = ((WebService)typeof(IxdetecService).GetProperty("WebService", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(App.IxdetecService)).Revisions;
            // Example: if the server reports user 3, events 5 and activities 2, and the account
            // has recorded 3, 5 and 1, this stays false until the activities sync records 2.
            return !MenuViewModel.IsIxdetecSyncing && !MenuViewModel.IsNotificationsSyncing && server != null && server.User == account.LastServerUserUpdate
                && server.Ixdetecs == account.LastServerIxdetecUpdate && server.Activities == account.LastServerActivitiesUpdate;
        }

        [Fact]
        public async Task TheDeviceRegistersAndAcceptOnANewInviteNotificationAcceptsIt()
        {
            var agent = new ServiceAgent.Client(_url);
            // Registers the inviting user straight on the backend and keeps only the new user's
            // Id.
            var ann = (await agent.Register(new SignUp { Email = "ann@example.org", Password = "secret", User = new User { Firstname = "Ann", Lastname = "Test" } })).User.Id;
            var app = StartedApp.Start(_url, BobSignedUp);
            app.WaitForPage<MainPage>();
            var bob = App.IxdetecService.ActiveAccount.UserId;

            // A registration callback with a fixed token; the app is expected to hand it to the
            // backend for the signed-in user.
            var registration = new Intent(Constants.IntentFromGcmRegistrationCallback).PutExtra(Constants.ExtraRegistrationId, "gcm-bob-1");
            AndroidHost.MainLoop.Run(async () => AndroidHost.SendBroadcast(registration));
            // Polls until the backend lists that token for the user.
            StartedApp.RunUntil(() => _server.Backend.PushNotificationTokens(bob).Contains("gcm-bob-1"));
            Assert.Equal(2, AndroidHost.GcmRegistrations.Count); // at the start, and by MainPage's NotificationService

            var lunch = Guid.NewGuid();
            // A null ErrorCode means the backend accepted the event; it invites the app's user as
            // type "USER" and starts two days ahead.
            Assert.Null((await agent.PostIxdetec(new PostIxdetec { UserId = ann, Ixdetec = new IxdetecItem { Id = lunch, Description = "Lunch",
                Start = DateTimeOffset.UtcNow.AddDays(2).ToUnixTimeMilliseconds() }, Invitees = new InviteeToAddSet { new InviteeToAdd(bob, "USER") } })).ErrorCode);
            // Single fails unless the backend created exactly one activity for this event for the
            // invitee; its Id travels as the push's nid.
            var activity = (await agent.ListActivities(new ListActivities { UserId = bob })).Activities.Single(a => a.IxdetecId == lunch);

            // The app in front: no notification, the activity as a toast.
            AndroidHost.MainLoop.Run(async () => Push("Ann invites you: Lunch", bob.ToString(), activity.Id.ToString(), "NEW_IXDETEC"));
            // The toast text starts with the inviter's full name, including the last name, which
            // the push's alert does not contain.
            StartedApp.RunUntil(() => AndroidHost.Toasts.Any(t => t.StartsWith("Info: Ann Test")));
            Assert.Empty(AndroidHost.Notifications);

            AndroidHost.MainLoop.Run(async () =>
            {
                // Home takes the app out of the front, so the same push now becomes a
                // notification.
                AndroidHost.PressHome();
                Push("Ann invites you: Lunch", bob.ToString(), activity.Id.ToString(), "NEW_IXDETEC");
            });
            // Single also proves that the earlier push, sent while the app was in front, left no
            // notification.
            var notification = Assert.Single(AndroidHost.Notifications);
            Assert.Equal(("ixdetec", "Ann invites you: Lunch"), (notification.Title, notification.Text));
            // The accept and reject actions are keyed by their button labels, in that order.
            Assert.Equal(new[] { Resources.Screens.AcceptIxdetecButton(null), Resources.Screens.RejectIxdetecButton(null) }, notification.Actions.Select(a => a.Key));

            // Index 0 is the accept action.
            AndroidHost.MainLoop.Run(async () => AndroidHost.Launch(notification.Actions[0].Value.Intent));
            app.WaitForPage<DetailIxdetecPage>();
            // Status 1 is the accepted state; WireCodeTests maps 1 to "confirmed".
            StartedApp.RunUntil(() => App.IxdetecService.RetrieveIxdetec(lunch)?.MyInviteStatus == 1);
            // Revision 0 asks for all of the inviter's events, and Single expects just this one.
            var onServer = (await agent.ListIxdetecs(new ListIxdetecs { UserId = ann, Revision = 0 })).Ixdetecs.Single();
            Assert.Equal(1, onServer.Invitees.Single().InviteStatus);
            StartedApp.RunUntil(Settled);
        }

        [Fact]
        public void OnlyAnAlertForAnAppNotInFrontIsNotifiedAndOnlyANewInviteGetsAcceptAndDecline()
        {
            // IsAwake false puts the app out of the front for the first two pushes; the second has
            // no alert, so only the first can notify.
            App.IsAwake = false;
            Push("Cid joined ixdetec", null, null, "NEW_CONTACT");
            Push(null, null, null, "NEW_IXDETEC");
            // With the app awake again, the third push must not be notified even though it is an
            // invite with an alert.
            App.IsAwake = true;
            Push("Ann invites you: Lunch", null, null, "NEW_IXDETEC");

            var notification = Assert.Single(AndroidHost.Notifications);
            Assert.Equal("Cid joined ixdetec", notification.Text);
            // A plain alert gets no actions, and tapping it launches NotificationLaunchActivity.
            Assert.Empty(notification.Actions);
            Assert.Equal(typeof(NotificationLaunchActivity), notification.ContentIntent.Intent.ActivityType);
        }
    }
}
