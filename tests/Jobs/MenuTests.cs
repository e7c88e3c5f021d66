using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.Content;
using Android.Host;
using Ixdetec.Client.ClientService;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Platform;
using Ixdetec.Client.ClientService.Services;
using Ixdetec.Client.ClientService.ViewModels.Activity;
using Ixdetec.Client.ClientService.ViewModels.Inbox;
using Ixdetec.Client.ClientService.ViewModels.Menu;
using Ixdetec.Client.ClientService.Views;
using Ixdetec.Client.ClientService.Views.Activity;
using Ixdetec.Client.ClientService.Views.Inbox;
using Ixdetec.Client.ClientService.Views.Menu;
using Ixdetec.Client.ClientService.Views.Welcome;
using Ixdetec.Server;
using Logout = Ixdetec.ServiceInterface.Logout;
using PostIxdetec = Ixdetec.ServiceInterface.PostIxdetec;
using PostDeviceLog = Ixdetec.ServiceInterface.PostDeviceLog;
using ListRevisions = Ixdetec.ServiceInterface.ListRevisions;
using Initialize = Ixdetec.ServiceInterface.Initialize;
using Ixdetec.Shared.Model;
using Ixdetec.Client.ClientService.MessengerHub;
using BaseMessage = Ixdetec.ServiceInterface.BaseMessage;
using Ixdetec.Tests.Droid;
using Ixdetec.Tests.Start;
using TelraTec.Helpshift;
using Xamarin.Forms;
using Xunit;
using Invitee = Ixdetec.Client.ClientService.Model.Invitee;
using InviteeSet = Ixdetec.Client.ClientService.Model.InviteeSet;

namespace Ixdetec.Tests.Jobs
{
    /// <summary>The menu (about, tell a friend, help, feedback, sign out, resume) and the activity feed.</summary>
    [Collection(AndroidHostCollection.Name)]
    public class MenuTests : IDisposable
    {
        readonly BackendServer _server = new BackendServer();
        /// <summary>
        /// A concurrent queue, since the server raises Received as requests come in while a test
        /// reads or clears the queue.
        /// </summary>
        readonly ConcurrentQueue<BaseMessage> _received = new ConcurrentQueue<BaseMessage>();
        readonly string _url;

        public MenuTests()
        {
            _server.Received += _received.Enqueue;
            // Port 0 lets the server pick a free port. The returned URL is what the app and the
            // direct client below both use.
            _url = _server.Start(0);
            System.Environment.SetEnvironmentVariable("IXDETEC_SERVICE_URL", _url);
        }

        public void Dispose()
        {
            // Dispose undoes the constructor, so the next test gets its own server and address.
            System.Environment.SetEnvironmentVariable("IXDETEC_SERVICE_URL", null);
            _server.Stop();
        }

        /// <summary>Each phone keeps its data in its own folder.</summary>
        static void NewPhone() => System.Environment.SetEnvironmentVariable(TelraTec.Client.CxFileStorage.DataDirectoryVariable,
            System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ixdetec-menu-" + Guid.NewGuid().ToString("N")));

        /// <summary>The account signed up (or in) on this phone and set up, as the app keeps it; gives its user id.</summary>
        static Guid SignedIn(string name, bool signUp = false)
        {
            // A sign-up starts the host and moves to a new phone folder. A login, as OnPhone calls
            // it, stays in the folder already chosen.
            if (signUp)
            {
                AndroidHost.Start();
                NewPhone();
            }
            // The async sign-in runs on a pool thread while the caller blocks for the user id.
            return Task.Run(async () =>
            {
                // Drops any setting cached by an earlier phone in this process before the app is
                // started again.
                IxdetecService.CachedSetting = null;
                Register.AppStart();
                Assert.True(await Register.Init(signUp));
                var email = name + "@example.org";
                // Every account has the same password, so a later login needs only the name, from
                // which the address is built.
                Assert.True(signUp ? await App.IxdetecService.Register(email, name, "Test", "secret") : await App.IxdetecService.Login(email, "secret"));
                // Saved as set up, so a later start of the app on this phone finds the account
                // ready.
                App.IxdetecService.ActiveAccount.HasBeenSetup = true;
                await App.IxdetecService.SaveActiveAccount();
                return App.IxdetecService.ActiveAccount.UserId;
            }).GetAwaiter().GetResult();
        }

        /// <summary>The app started from its launcher as the signed-in account, up to its inbox; work runs on the main thread.</summary>
        StartedApp OnPhone(string name, Func<StartedApp, MenuViewModel, Task> work)
        {
            // A fresh folder for this run of the app, in which SignedIn then logs the account in.
            NewPhone();
            var app = StartedApp.Start(_url, () =>
            {
                SignedIn(name);
                // These syncing flags are static and can still be set from an earlier test, so
                // they are reset as a new process would have them.
                MenuViewModel.IsIxdetecSyncing = MenuViewModel.IsNotificationsSyncing = MenuViewModel.IsContactSyncing = false; // a new process
            });
            var main = app.WaitForPage<MainPage>();
            AndroidHost.MainLoop.Run(async () =>
            {
                await work(app, (MenuViewModel)main.Master.BindingContext);
                // Waiting for both syncs to end keeps work started by these steps from running
                // into the next test.
                await Until(() => !MenuViewModel.IsIxdetecSyncing && !MenuViewModel.IsNotificationsSyncing, "the syncs end");
            }, TimeSpan.FromSeconds(60));
            return app;
        }

        static async Task Until(Func<bool> done, string what)
        {
            // At most 400 checks 25 ms apart, about 10 seconds, then one last check whose failure
            // names what was awaited.
            for (var i = 0; i < 400 && !done(); i++)
                await Task.Delay(25);
            Assert.True(done(), what);
        }

        /// <summary>
        /// The page on top of the app's navigation; the cast expects the main page to be a
        /// NavigationPage.
        /// </summary>
        static Page Shown => ((NavigationPage)Application.Current.MainPage).CurrentPage;

        /// <summary>
        /// A chooser is written as the text of the intent it wraps, any other activity as its
        /// action and data. The list can then be compared with expected strings in launch order.
        /// </summary>
        static string[] Opened() => AndroidHost.StartedActivities.Select(i => i.Action == Intent.ActionChooser
            ? "choose " + ((Intent)i.Extras.Get(Intent.ExtraIntent)).Extras.GetString(Intent.ExtraText) : i.Action + " " + i.DataString).ToArray();

        [Fact]
        public void AnotherAccountsInviteAppearsInTheFeedWhichClearsTheBellAndOpensTheIxdetec()
        {
            // Both accounts sign up, each on a new phone. Ann signs up last, so App.IxdetecService
            // is hers when she adds the lunch that invites bob.
            var bob = SignedIn("bob", signUp: true);
            SignedIn("ann", signUp: true);
            var lunch = new Client.ClientService.Model.Ixdetec { IxdetecId = Guid.NewGuid(), Description = "Lunch", Start = DateTime.Now.AddDays(2),
                Created = DateTime.Now, Invitees = new InviteeSet { new Invitee { UserId = bob } } };
            Assert.True(Task.Run(() => App.IxdetecService.AddIxdetec(lunch)).Result);

            OnPhone("bob", async (app, menu) =>
            {
                var inbox = menu.InboxViewModel;
                // Bob's phone must get the invite's activity from the server and raise the
                // notification flag, which opening the feed below clears.
                await Until(() => App.IxdetecService.CachedActivities().Any(a => a.IxdetecId == lunch.IxdetecId) && inbox.NotificationReadFlag, "the invite's activity came and rang the bell");


                inbox.ShowNotificationsCommand.Execute(null);
                await Until(() => Shown is ActivityPage, "the feed is shown");
                var feed = (ActivitiesViewModel)Shown.BindingContext;
                var invite = feed.ActivitySet.Single(a => a.IxdetecId == lunch.IxdetecId);
                Assert.Contains("Lunch", invite.Message);
                Assert.False(inbox.NotificationReadFlag);
                Assert.False(App.IsLoading);

                // A refresh reloads the feed and must keep the same invite.
                feed.RefreshCommand.Execute(null);
                await Until(() => !feed.IsRefreshing, "the refresh ends");
                Assert.Contains(feed.ActivitySet, a => a.Id == invite.Id);

                feed.SelectCommand.Execute(invite);
                await Until(() => Shown is DetailIxdetecPage, "the ixdetec is opened");
                Assert.Equal("Lunch", ((DetailIxdetecViewModel)Shown.BindingContext).IxdetecDescription);
            });
        }

        [Fact]
        public void AnActivityWhoseIxdetecCameAfterItIsShownOnceTheIxdetecsAreSynced()
        {
            var bob = SignedIn("bob", signUp: true);
            var ann = SignedIn("ann", signUp: true);
            OnPhone("bob", async (app, menu) =>
            {
                menu.InboxViewModel.ShowNotificationsCommand.Execute(null);
                await Until(() => Shown is ActivityPage, "the feed is shown");
                var feed = (ActivitiesViewModel)Shown.BindingContext;
                var tennis = Guid.NewGuid();
                // Ann posts straight to the server without any phone; a null ErrorCode means the
                // server accepted it.
                Assert.Null((await new ServiceAgent.Client(_url).PostIxdetec(new PostIxdetec { UserId = ann, Ixdetec = new Ixdetec.Shared.Model.Ixdetec { Id = tennis,
                    Description = "Tennis", Start = DateTimeOffset.UtcNow.AddDays(2).ToUnixTimeMilliseconds() }, Invitees = new InviteeToAddSet { new InviteeToAdd(bob, "USER") } })).ErrorCode);

                var synced = new TaskCompletionSource<bool>();
                var token = ActivitiesSynced.Subscribe(m => synced.TrySetResult(m.ItemsSynced));
                App.IxdetecService.SyncActivities();
                Assert.True(await synced.Task);
                ActivitiesSynced.Unsubscribe(token);
                // The activity arrived before its ixdetec was on bob's phone, so the feed must not
                // show it yet.
                Assert.DoesNotContain(feed.ActivitySet, a => a.IxdetecId == tennis);

                // Once the ixdetec itself is synced, the feed reloads and lists the activity.
                App.IxdetecService.SyncIxdetecs();
                await Until(() => feed.ActivitySet.Any(a => a.IxdetecId == tennis), "the feed reloaded with it");
            });
        }

        [Fact]
        public void SignOutReturnsToTheWelcomePageWithTheLocalAccountCleared()
        {
            SignedIn("ann", signUp: true);
            OnPhone("ann", async (app, menu) =>
            {
                menu.SignOutCommand.Execute(null);
                // Signing out leaves the welcome page as the only page, with the service no longer
                // authenticated.
                await Until(() => Shown is WelcomePage && !App.IxdetecService.IsAuthenticated, "signed out");
                Assert.Single(Shown.Navigation.NavigationStack);
                // The cache is cleared so Setting is read again from storage. This shows the saved
                // last account id was cleared too, not just the cached copy.
                IxdetecService.CachedSetting = null;
                Assert.Null(App.IxdetecService.Setting.LastAccountId);
                Assert.Empty(App.IxdetecService.CachedActivities());
            });
            // Checked after the app's steps end: the server must have received a Logout request.
            Assert.Contains(_received, m => m is Logout);
        }

        [Fact]
        public void AResumeInitializesAgainChecksTheRevisionsAndUploadsTheLog()
        {
            SignedIn("ann", signUp: true);
            OnPhone("ann", async (app, menu) =>
            {
                // The first start uploads the device log. The queue is then cleared so only the
                // resume's requests are checked.
                await Until(() => _received.Any(m => m is PostDeviceLog), "the start's log upload");
                _received.Clear();
                // Going home and tapping the icon resumes the running app. It must initialize
                // again, read the revisions, upload the log and stay on the main page.
                AndroidHost.PressHome();
                AndroidHost.TapAppIcon();
                await Until(() => _received.Any(m => m is PostDeviceLog) && _received.Any(m => m is ListRevisions), "the log is uploaded and the revisions read");
                Assert.Contains(_received, m => m is Initialize);
                Assert.IsType<MainPage>(Shown);
            });
        }

        /// <summary>Initialize fails (null) only when the client is offline; a server error still answers a (blank) response.</summary>
        [Fact]
        public void AResumeWhoseInitializeFailsSignsOut()
        {
            SignedIn("ann", signUp: true);
            OnPhone("ann", async (app, menu) =>
            {
                AndroidHost.PressHome();
                // With Wi-Fi off the client is offline, so Initialize on resume gets no response
                // and the app signs out.
                AndroidHost.SetNetwork(Android.Net.ConnectivityType.Wifi, false);
                AndroidHost.TapAppIcon();
                await Until(() => Shown is WelcomePage && !App.IxdetecService.IsAuthenticated, "signed out");
                AndroidHost.SetNetwork(Android.Net.ConnectivityType.Wifi, true); // reachability is process-wide
            });
        }

        [Fact]
        public void AboutOpensTheProfilesTheWebsiteAndTheHelpdeskMail()
        {
            SignedIn("ann", signUp: true);
            OnPhone("ann", async (app, menu) =>
            {
                menu.AboutCommand.Execute(null);
                await Until(() => Shown is AboutPage, "about is shown");
                var about = (AboutViewModel)Shown.BindingContext;
                Assert.Equal(Resources.Screens.FindUsOn(), about.TextIntroduction);
                // Each command starts one activity, in this order, and Opened reads them back from
                // the host.
                foreach (var command in new[] { about.FacebookCommand, about.TwitterCommand, about.WebsiteCommand, about.HelpdeskMailCommand })
                    command.Execute(null);

                Assert.Equal(new[]
                {
                    Intent.ActionView + " https://www.facebook.com/" + Resources.Messages.IxdetecFacebookProfileId(),
                    Intent.ActionView + " https://twitter.com/" + Resources.Messages.IxdetecTwitterProfileId(),
                    Intent.ActionView + " " + Resources.Urls.Website(),
                    Intent.ActionSendto + " mailto:" + Uri.EscapeDataString(Resources.Messages.ContactMailAddress()),
                }, Opened());
                // The mail's subject rides on the last started intent as an extra.
                Assert.Equal(Resources.Messages.ContactMailSubject(), AndroidHost.StartedActivities.Last().Extras.GetString(Intent.ExtraSubject));
            });
        }

        [Fact]
        public void TellAFriendSharesOnFacebookTwitterAndByMail()
        {
            SignedIn("ann", signUp: true);
            OnPhone("ann", async (app, menu) =>
            {
                menu.TellAFriendCommand.Execute(null);
                await Until(() => Shown is TellAFriendPage, "tell a friend is shown");
                var tell = (TellAFriendViewModel)Shown.BindingContext;
                foreach (var command in new[] { tell.FacebookCommand, tell.TwitterCommand, tell.EmailCommand })
                    command.Execute(null);

                // The website address is escaped once and reused as the url parameter of both
                // share links.
                var site = Uri.EscapeDataString(Resources.Urls.Website());
                Assert.Equal(new[]
                {
                    Intent.ActionView + " https://www.facebook.com/sharer/sharer.php?u=" + site,
                    Intent.ActionView + " https://twitter.com/intent/tweet?text=" + Uri.EscapeDataString(Resources.Messages.ShareTwitterMessage()) + "&url=" + site,
                    Intent.ActionSendto + " mailto:",
                }, Opened());
                // The mailto carries no address; the mail body is the intent's text extra.
                Assert.Equal(Resources.Messages.TellAFriendMailBody(), AndroidHost.StartedActivities.Last().Extras.GetString(Intent.ExtraText));
            });
        }

        [Fact]
        public void HelpAndFeedbackShowHelpshiftOverTheAppsActivity()
        {
            SignedIn("ann", signUp: true);
            OnPhone("ann", (app, menu) =>
            {
                menu.HelpCommand.Execute(null);
                menu.FeedBackCommand.Execute(null);
                // Neither command may leave the app in its loading state.
                Assert.False(App.IsLoading);
                return Task.CompletedTask;
            });
            // The binding looked up each Java method it called (the JNI stand-in runs no Java).
            foreach (var method in new[] { "install_Landroid_app_Application_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_", "showFAQs_Landroid_app_Activity_", "showConversation_Landroid_app_Activity_" })
                Assert.NotEqual(IntPtr.Zero, (IntPtr)typeof(HS).GetField("id_" + method, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
        }

        [Fact]
        public void AnIxdetecIsSharedAsItsLinkThroughTheAppPicker()
        {
            // Only a description and start are set; the shared link comes from the ixdetec's
            // ShareLink.
            var ixdetec = new Client.ClientService.Model.Ixdetec { Description = "Picnic", Start = new DateTime(2030, 1, 2, 18, 30, 0) };
            AndroidHost.Start();
            // No app is launched in this test, so the host is started and a main activity is set
            // by hand for the share service to start from.
            TelraTec.Client.CxApp.MainActivity = new Android.App.Activity();
            Assert.True(new Client.Native.Services.ShareService().ShareIxdetec(ixdetec));
            // Exactly one activity must start: a chooser whose text is the screen text with its $1
            // marker replaced by the share link.
            Assert.Equal("choose " + Resources.Screens.AddIxdetecToMyFeed().Replace("$1", ixdetec.ShareLink), Opened().Single());
        }
    }
}
