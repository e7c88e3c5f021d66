/*
 * Tests the inbox, the ixdetec detail page, accepting and declining, and background sync against a
 * local BackendServer. The first two tests build ixdetecs in memory with the Ixdetec helper, then
 * check the row mapping and the inbox tabs directly. The other tests run full jobs. SignedUp
 * registers each account on its own phone, a per-name data directory chosen by Phone, and the
 * account signed up last owns what Invite creates. OnPhone restarts the app on one phone, runs
 * work on the main loop and waits for it to settle. Until polls a condition and Settled reports
 * when syncing is done, so asserts wait on the asynchronous sync rather than sleeping.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.Host;
using Android.Provider;
using Ixdetec.Client.ClientService;
using Ixdetec.Client.ClientService.MessengerHub;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Services;
using Ixdetec.Client.ClientService.ViewModels.Inbox;
using Ixdetec.Client.ClientService.ViewModels.Menu;
using Ixdetec.Client.ClientService.Views;
using Ixdetec.Client.ClientService.Views.Inbox;
using Ixdetec.Client.ClientService.Views.Inbox.Controls;
using Ixdetec.Server;
using PostIxdetec = Ixdetec.ServiceInterface.PostIxdetec;
using CancelIxdetec = Ixdetec.ServiceInterface.CancelIxdetec;
using SetIxdetecStatus = Ixdetec.ServiceInterface.SetIxdetecStatus;
using Ixdetec.Shared.Model;
using Ixdetec.Tests.Droid;
using Ixdetec.Tests.Start;
using TelraTec.Client;
using Xamarin.Forms;
using Xunit;
using Account = Ixdetec.Client.ClientService.Model.Account;
using Invitee = Ixdetec.Client.ClientService.Model.Invitee;
using InviteeSet = Ixdetec.Client.ClientService.Model.InviteeSet;

namespace Ixdetec.Tests.Jobs
{
    /// <summary>Inbox, ixdetec detail, accept / decline, background sync.</summary>
    [Collection(AndroidHostCollection.Name)]
    public class InboxTests : IDisposable
    {
        /// <summary>
        /// The signed-in user in the in-memory tests. Passing Me as owner makes the caller the
        /// owner of that ixdetec.
        /// </summary>
        static readonly Guid Me = Guid.NewGuid();

        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own server and a
        /// started host. The URL returned by Start is what Phone gives the app.
        /// </summary>
        public InboxTests()
        {
            _url = _server.Start(0);
            AndroidHost.Start();
            Xamarin.Forms.Forms.Init(AndroidHost.Application, null);
        }

        /// <summary>
        /// Clears the service URL that Phone set, so it cannot leak into the next test, then stops
        /// this test's server.
        /// </summary>
        public void Dispose()
        {
            System.Environment.SetEnvironmentVariable("IXDETEC_SERVICE_URL", null);
            _server.Stop();
        }

        /// <summary>
        /// Builds an in-memory ixdetec owned by owner, where myStatus is the caller's answer. It
        /// starts startInDays from now, and a negative value puts it in the past. It gets
        /// acceptedOthers extra invitees, each ACCEPTED under a fresh user id. The caller is not
        /// added to Invitees; only MyInviteStatus holds their answer.
        /// </summary>
        static Client.ClientService.Model.Ixdetec Ixdetec(int myStatus, Guid owner, int seats = 0, int acceptedOthers = 0, int startInDays = 2)
        {
            var ixdetec = new Client.ClientService.Model.Ixdetec { IxdetecId = Guid.NewGuid(), OwnerUserId = owner, MyInviteStatus = myStatus, Seats = seats,
                IsActive = true, Start = DateTime.Now.AddDays(startInDays), Created = DateTime.Now, Invitees = new InviteeSet() };
            for (var i = 0; i < acceptedOthers; i++)
                ixdetec.Invitees.Add(new Invitee { UserId = Guid.NewGuid(), InviteStatus = InviteeStatus.ACCEPTED });
            return ixdetec;
        }

        /// <summary>
        /// Checks which swipe actions Mapper.Map puts on a row, read as (decline, accept). An
        /// invitee can decline unless already declined, and accept unless already accepted. A full
        /// ixdetec, one the caller owns, or one that has already started offers neither.
        /// </summary>
        [Fact]
        public void AnInviteeAnswersACurrentIxdetecWhileSeatsAreLeftTheOwnerNever()
        {
            // The active account's user is Me, so the ixdetec owned by Me further down counts as
            // the caller's own.
            App.IxdetecService = new IxdetecService { ActiveAccount = new Account { AccountId = Guid.NewGuid(), UserId = Me } };
            var other = Guid.NewGuid();
            (bool Decline, bool Accept) Actions(Client.ClientService.Model.Ixdetec ixdetec)
            {
                var cell = Mapper.Map(ixdetec);
                return (cell.LeftAction != null, cell.RightAction != null);
            }

            Assert.Equal((true, true), Actions(Ixdetec(InviteeStatus.INVITED, other)));
            Assert.Equal((true, false), Actions(Ixdetec(InviteeStatus.ACCEPTED, other)));
            Assert.Equal((false, true), Actions(Ixdetec(InviteeStatus.DECLINED, other)));
            // 3 seats: the owner and one accepted invitee leave one; with two accepted it is full.
            Assert.Equal((true, true), Actions(Ixdetec(InviteeStatus.INVITED, other, seats: 3, acceptedOthers: 1)));
            // 3 seats, less the owner and 2 accepted, leaves 0, so the decline goes as well as the
            // accept.
            Assert.Equal((false, false), Actions(Ixdetec(InviteeStatus.INVITED, other, seats: 3, acceptedOthers: 2)));
            Assert.Equal((false, false), Actions(Ixdetec(InviteeStatus.ACCEPTED, Me)));
            // Started a day ago: no answer is offered even while invited.
            Assert.Equal((false, false), Actions(Ixdetec(InviteeStatus.INVITED, other, startInDays: -1)));
        }

        /// <summary>
        /// Fills the cache and builds the view model without any server, then checks how rows are
        /// sorted into tabs. A plain invite is pending. A full invite (3 seats: the owner plus 2
        /// accepted) joins the declined one under rejected, and is listed first. The caller's own
        /// ixdetec counts as accepted. The inactive one appears in no tab.
        /// </summary>
        [Fact]
        public void TheTabsHoldTheCachedIxdetecsByTheCallersAnswerAFullInviteCountingAsDeclined()
        {
            Client.ClientService.MessengerHub.MessengerHub.Init();
            App.IxdetecService = new IxdetecService { ActiveAccount = new Account { AccountId = Guid.NewGuid(), UserId = Me } };
            var other = Guid.NewGuid();
            var incoming = Ixdetec(InviteeStatus.INVITED, other, seats: 3, acceptedOthers: 1);
            var full = Ixdetec(InviteeStatus.INVITED, other, seats: 3, acceptedOthers: 2, startInDays: 1);
            var declined = Ixdetec(InviteeStatus.DECLINED, other, startInDays: 3);
            var accepted = Ixdetec(InviteeStatus.ACCEPTED, Me);
            var cancelled = Ixdetec(InviteeStatus.ACCEPTED, other);
            cancelled.IsActive = false;
            App.IxdetecService.CurrentCachedIxdetecs().AddRange(new[] { incoming, full, declined, accepted, cancelled });

            var inbox = new InboxViewModel(null);

            Assert.Equal(new[] { incoming.IxdetecId }, inbox.PendingIxdetecs.Select(c => c.IxdetecId));
            Assert.Equal(new[] { full.IxdetecId, declined.IxdetecId }, inbox.RejectedIxdetecs.Select(c => c.IxdetecId));
            Assert.Equal(new[] { accepted.IxdetecId }, inbox.AcceptedIxdetecs.Select(c => c.IxdetecId));
            // With a pending invite present, the inbox opens on Pending and hides its empty-box
            // view.
            Assert.Equal(InboxType.Pending, inbox.CurrentView);
            Assert.False(inbox.EmptyBoxVisible);
        }

        // ---- the jobs, run from the start with two accounts against the backend replacement ----

        readonly BackendServer _server = new BackendServer();
        /// <summary>
        /// _run is a GUID without hyphens, shared by every phone of one test, so its data
        /// directories do not collide with other tests or runs. _url is set once by the
        /// constructor.
        /// </summary>
        readonly string _url, _run = Guid.NewGuid().ToString("N");

        /// <summary>A phone of each account's own (its data directory), with a fresh process state.</summary>
        void Phone(string name)
        {
            // Restarting the host and nulling IxdetecService's private static CachedSetting drops
            // what the previous phone left in this process. The next start then reads the settings
            // of the phone chosen here.
            AndroidHost.Start();
            typeof(IxdetecService).GetField("CachedSetting", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            System.Environment.SetEnvironmentVariable("IXDETEC_SERVICE_URL", _url);
            // The directory depends only on the run and the name, so a later Phone("bob") returns
            // to bob's saved account.
            System.Environment.SetEnvironmentVariable(CxFileStorage.DataDirectoryVariable, Path.Combine(Path.GetTempPath(), "ixdetec-inbox-" + _run + "-" + name));
        }

        /// <summary>An account signed up and set up on its phone; gives its user id.</summary>
        async Task<Guid> SignedUp(string name)
        {
            Phone(name);
            Register.AppStart();
            // Init(true) must succeed before Register is called; the email is built from the name.
            Assert.True(await Register.Init(true));
            Assert.True(await App.IxdetecService.Register(name + "@example.org", name, "Test", "secret"));
            // The account is saved as set up, so a later start on this phone can reach the
            // MainPage that OnPhone waits for.
            App.IxdetecService.ActiveAccount.HasBeenSetup = true;
            await App.IxdetecService.SaveActiveAccount();
            // Whoever signed up last stays the active account, and Invite relies on that to choose
            // the owner.
            return App.IxdetecService.ActiveAccount.UserId;
        }

        /// <summary>
        /// Polls done every 25 ms for at most 400 tries, about 10 seconds, without blocking the
        /// main loop. The final assert runs done once more, so a condition met during the last
        /// delay still passes; what names the failure.
        /// </summary>
        static async Task Until(Func<bool> done, string what)
        {
            for (var i = 0; i < 400 && !done(); i++)
                await Task.Delay(25);
            Assert.True(done(), what);
        }

        /// <summary>
        /// The page on top of the app's NavigationPage. The cast throws if MainPage is any other
        /// kind of page.
        /// </summary>
        static Page Shown => ((NavigationPage)Application.Current.MainPage).CurrentPage;

        /// <summary>
        /// Reads the service's private WebService property by reflection, to get the revisions it
        /// last received from the server.
        /// </summary>
        static WebService Web => (WebService)typeof(IxdetecService).GetProperty("WebService", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(App.IxdetecService);

        /// <summary>No sync running and every area as new as the server says it is.</summary>
        static bool Settled()
        {
            var account = App.IxdetecService.ActiveAccount;
            var server = Web.Revisions;
            // A null Revisions counts as not settled. Otherwise the user, ixdetec and activity
            // revisions must each equal what the account last synced, with neither sync flag set.
            return !MenuViewModel.IsIxdetecSyncing && !MenuViewModel.IsNotificationsSyncing && server != null && server.User == account.LastServerUserUpdate
                && server.Ixdetecs == account.LastServerIxdetecUpdate && server.Activities == account.LastServerActivitiesUpdate;
        }

        /// <summary>The app started (tests/Start) on the account's phone up to its inbox; work runs on the main thread, then the app settles.</summary>
        void OnPhone(string name, Func<InboxViewModel, Task> work)
        {
            Phone(name);
            // The inbox view model is taken from MainPage's detail before work runs, so work sees
            // the same instance the lists are bound to.
            var inbox = (InboxViewModel)StartedApp.Start(_url, newInstall: false).WaitForPage<MainPage>().Detail.BindingContext;
            // Work and the settle wait run inside the host's main loop, limited to 60 seconds, so
            // UI changes happen on the main thread. The trailing wait makes every job end with no
            // sync running before another phone starts.
            AndroidHost.MainLoop.Run(async () =>
            {
                await work(inbox);
                await Until(Settled, "the app settles");
            }, TimeSpan.FromSeconds(60));
        }

        /// <summary>
        /// Creates an ixdetec owned by the active account, starting in two days, with invitee first
        /// and then more. AddIxdetec must report success, and the new id is returned.
        /// </summary>
        async Task<Guid> Invite(Guid invitee, string description, int seats = 0, params Guid[] more)
        {
            var ixdetec = new Client.ClientService.Model.Ixdetec { IxdetecId = Guid.NewGuid(), Description = description, Start = DateTime.Now.AddDays(2), Seats = seats,
                Created = DateTime.Now, Invitees = new InviteeSet(more.Prepend(invitee).Select(u => new Invitee { UserId = u })) };
            Assert.True(await App.IxdetecService.AddIxdetec(ixdetec));
            return ixdetec.IxdetecId;
        }

        /// <summary>
        /// Ann invites bob, and the start sync brings the invite to bob's phone. There the inbox
        /// survives a relayout to landscape, then follows the owner's rename and cancel, both made
        /// directly on the server.
        /// </summary>
        [Fact]
        public async Task TheInviteesInboxShowsTheInviteUnderIncomingAfterTheSync()
        {
            var bob = await SignedUp("bob");
            var ann = await SignedUp("ann");
            var lunch = await Invite(bob, "Lunch");

            OnPhone("bob", async inbox =>
            {
                await Until(() => inbox.PendingIxdetecs.Count == 1, "the invite is under Incoming");
                // CellOwnerText joins the owner's first and last names, "ann" and "Test", as
                // SignedUp registered them.
                Assert.Equal(("Lunch", "ann Test"), (inbox.PendingIxdetecs[0].Description, inbox.PendingIxdetecs[0].CellOwnerText));
                Assert.Empty(inbox.AcceptedIxdetecs);
                Assert.False(inbox.EmptyBoxVisible);

                // Turned to landscape, the inbox is laid out again (its views platform-enabled, as their renderers make
                // them): its lists take the new width.
                IEnumerable<Element> Tree(Element e) => new[] { e }.Concat(((IElementController)e).LogicalChildren.SelectMany(Tree));
                var page = ((MainPage)Shown).Detail;
                foreach (var view in Tree(page).OfType<VisualElement>())
                    view.IsPlatformEnabled = true;
                // Laying out portrait first makes the landscape layout a real size change, from
                // 320 to 480 wide.
                page.Layout(new Rectangle(0, 0, 320, 480));
                page.Layout(new Rectangle(0, 0, 480, 320));
                Assert.All(Tree(page).OfType<InboxList>(), list => Assert.Equal(480, list.Width));

                // The owner renames it, then cancels it; each pull to refresh shows the change.
                var owner = new ServiceAgent.Client(_url);
                // Posting under the owner's id with the existing Id changes that ixdetec, so
                // Incoming still holds one row. Start is sent again, in Unix milliseconds, two
                // days ahead as before.
                await owner.PostIxdetec(new PostIxdetec { UserId = ann, Ixdetec = new Ixdetec.Shared.Model.Ixdetec { Id = lunch, Description = "Brunch",
                    Start = DateTimeOffset.UtcNow.AddDays(2).ToUnixTimeMilliseconds() } });
                // Waiting to settle first means no sync is running when SyncIxdetecs asks for one.
                await Until(Settled, "the start sync");
                SyncIxdetecs.Publish(this, true);
                await Until(() => inbox.PendingIxdetecs.Count == 1 && inbox.PendingIxdetecs[0].Description == "Brunch", "the row shows the new name");
                await owner.CancelIxdetec(new CancelIxdetec { UserId = ann, IxdetecId = lunch });
                await Until(Settled, "the rename's sync");
                SyncIxdetecs.Publish(this, true);
                // The cancelled ixdetec becomes inactive, and inactive ones fall out of every tab,
                // as the cache test shows.
                await Until(() => inbox.PendingIxdetecs.Count == 0, "the cancelled ixdetec left Incoming");
            });
        }

        /// <summary>
        /// Ann invites bob and cid to two seats, so only one invitee fits. Bob accepts from his
        /// row; cid then answers on the server and is refused. Ann's detail shows bob accepted and
        /// cid still invited.
        /// </summary>
        [Fact]
        public async Task AnAcceptedInviteMovesToAcceptedAndTheOwnersDetailShowsTheInviteeAccepted()
        {
            var bob = await SignedUp("bob");
            var cid = await SignedUp("cid");
            await SignedUp("ann");
            var lunch = await Invite(bob, "Lunch", 2, cid); // the owner's seat and one more

            OnPhone("bob", async inbox =>
            {
                await Until(() => inbox.PendingIxdetecs.Count == 1, "the invite is under Incoming");
                // A standalone IxdetecCell bound to the pending row shows how many swipe actions
                // the list offers: two while pending.
                var row = new IxdetecCell { BindingContext = inbox.PendingIxdetecs[0] };
                Assert.Equal(2, row.ContextActions.Count);
                // RightAction is the accept action, as in the mapping test.
                inbox.PendingIxdetecs[0].RightAction();
                await Until(() => inbox.AcceptedIxdetecs.Count == 1 && inbox.PendingIxdetecs.Count == 0, "the invite moved to Accepted");
                row.BindingContext = inbox.AcceptedIxdetecs[0]; // the list's cell, bound to the row the invite now is, swipes to its one action
                Assert.Single(row.ContextActions);
            });
            // cid's answer from an inbox synced before bob's: the ixdetec is full, the server refuses it as the app does.
            await new ServiceAgent.Client(_url).SetIxdetecStatus(new SetIxdetecStatus { UserId = cid, IxdetecId = lunch, Status = InviteeStatus.ACCEPTED });
            OnPhone("ann", async inbox =>
            {
                // Ann's phone syncs at start and picks up bob's answer before the detail is
                // opened.
                await Until(Settled, "the owner's sync");
                // Publishing IxdetecDetail for lunch opens its detail page on ann's phone.
                IxdetecDetail.Publish(this, lunch, null);
                await Until(() => Shown is DetailIxdetecPage, "the detail is shown");
                var detail = (DetailIxdetecViewModel)Shown.BindingContext;
                Assert.Equal(bob, Assert.Single(detail.AcceptedInvitees).UserId);
                Assert.Equal(cid, Assert.Single(detail.InvitedInvitees).UserId);
            });
        }

        /// <summary>
        /// Bob opens the invite's detail from his inbox and works through its actions: mute, add to
        /// calendar, the invitee list, then accept.
        /// </summary>
        [Fact]
        public async Task TheInviteesDetailShowsTheIxdetecAndItsActions()
        {
            var bob = await SignedUp("bob");
            await SignedUp("ann");
            var lunch = await Invite(bob, "Lunch", seats: 4);

            OnPhone("bob", async inbox =>
            {
                await Until(() => inbox.PendingIxdetecs.Count == 1, "the invite is under Incoming");
                inbox.PendingIxdetecs[0].SelectAction();
                await Until(() => Shown is DetailIxdetecPage, "the detail is shown");
                var detail = (DetailIxdetecViewModel)Shown.BindingContext;
                Assert.Equal(("ann Test", "Lunch", "blue"), (detail.TextTitle, detail.IxdetecDescription, detail.IxdetecStatusColorName));
                // Four seats less the owner's leaves 3 available; bob is only invited, so no seat
                // is taken yet.
                Assert.Equal((true, true, 3), (detail.LeftButtonVisible, detail.RightButtonVisible, detail.SeatsAvailable));
                Assert.Equal(bob, Assert.Single(detail.InvitedInvitees).UserId);

                detail.MuteIxdetecCommand.Execute(null);
                // Bob is the only invitee, so Invitees[0] is his entry; the cache is polled until
                // it shows him muted.
                await Until(() => App.IxdetecService.RetrieveIxdetec(lunch).Invitees[0].IsMuted, "muted on the server and here");
                detail.AddCalendarCommand.Execute(null);
                await Until(() => AndroidHost.OpenDialog != null, "asked to add it to the calendar");
                // Answering Yes in the host's dialog lets the calendar insert go ahead; the host
                // records inserts in Tables, keyed by content URI.
                AndroidHost.PressDialogButton(Client.ClientService.Resources.Screens.Yes());
                await Until(() => AndroidHost.Tables.ContainsKey(CalendarContract.Events.ContentUri.ToString()), "added to the calendar");
                Assert.Equal("Lunch", AndroidHost.Tables[CalendarContract.Events.ContentUri.ToString()].Single().Get("title"));
                detail.ShowInviteeList(InviteeStatus.INVITED);
                await Until(() => Shown is InviteeListPage, "the invitee list is shown");
                Assert.True(((InviteeListViewModel)Shown.BindingContext).InvitedInviteesVisible);
                // Popping returns to the detail so its accept button can be used.
                await Shown.Navigation.PopAsync();

                detail.RightButtonCommand.Execute(null);
                await Until(() => inbox.AcceptedIxdetecs.Count == 1, "accepted from the detail");
                // The same detail view model updates in place: the accept button hides and bob is
                // listed as accepted.
                await Until(() => !detail.RightButtonVisible && detail.AcceptedInvitees.Count == 1, "the detail shows the answer");
            });
        }

        /// <summary>
        /// Bob's app is up and settled when ann invites him on the server. Pressing home and
        /// tapping the icon resumes the app. Its revision check must find the ixdetecs area stale,
        /// bring in the invite, and keep syncing until every area matches the server.
        /// </summary>
        [Fact]
        public async Task OnResumeTheRevisionCheckSyncsEachStaleAreaUntilNoneIsLeft()
        {
            var bob = await SignedUp("bob");
            var ann = await SignedUp("ann");

            OnPhone("bob", async inbox =>
            {
                await Until(Settled, "the start sync");
                var invite = new PostIxdetec { UserId = ann, Ixdetec = new Ixdetec.Shared.Model.Ixdetec { Id = Guid.NewGuid(), Description = "Tennis",
                    Start = DateTimeOffset.UtcNow.AddDays(2).ToUnixTimeMilliseconds() }, Invitees = new InviteeToAddSet { new InviteeToAdd(bob, "USER") } };
                // A null ErrorCode means the server accepted the post.
                Assert.Null((await new ServiceAgent.Client(_url).PostIxdetec(invite)).ErrorCode);

                AndroidHost.PressHome();
                AndroidHost.TapAppIcon();
                await Until(() => inbox.PendingIxdetecs.Count == 1, "the invite came with the ixdetecs area");
                await Until(Settled, "every stale area synced");
                // Activities arrived too, so that area was synced as well, not only the ixdetecs.
                Assert.NotEmpty(App.IxdetecService.CachedActivities());
            });
        }
    }
}
