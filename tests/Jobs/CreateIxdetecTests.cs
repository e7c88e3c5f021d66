/*
 * Tests the create flow for an ixdetec, from an empty screen to the invitees' inboxes, against two
 * local servers. The BackendServer serves accounts and ixdetecs, and the PlacesServer answers the
 * venue and address searches, whose URLs are passed in through environment variables. StartApp
 * restarts the app from scratch on each call, so Join can create several accounts in turn, and the
 * last account joined stays signed in. The tests drive view models through their commands, read
 * each screen with Top from the navigation stack, and poll with Until while the host's main loop
 * runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.Content;
using Android.Host;
using Ixdetec.Client.ClientService;
using Ixdetec.Client.ClientService.MessengerHub;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Services;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.Utilities;
using Ixdetec.Client.ClientService.ViewModels.Contact;
using Ixdetec.Client.ClientService.ViewModels.Inbox;
using Ixdetec.Client.ClientService.ViewModels.Menu;
using Ixdetec.Client.ClientService.Views.Contact;
using Ixdetec.Client.ClientService.Views.Inbox;
using Ixdetec.Client.Native.Services;
using Ixdetec.Client.NativeImplementation.AppLink;
using Ixdetec.Places;
using Ixdetec.Server;
using ListIxdetecs = Ixdetec.ServiceInterface.ListIxdetecs;
using Ixdetec.Tests.Droid;
using TelraTec.Client;
using Xamarin.Forms;
using Xunit;

namespace Ixdetec.Tests.Jobs
{
    /// <summary>Create an ixdetec: description, date, place, invitees, type, seats.</summary>
    [Collection(AndroidHostCollection.Name)]
    public class CreateIxdetecTests : IDisposable
    {
        readonly PlacesServer _places = new PlacesServer();
        readonly BackendServer _server = new BackendServer();
        readonly string _url;

        public CreateIxdetecTests()
        {
            // One places server answers both search APIs, under different path prefixes.
            var places = _places.Start(0);
            System.Environment.SetEnvironmentVariable("IXDETEC_FOURSQUARE_URL", places + "v2/");
            System.Environment.SetEnvironmentVariable("IXDETEC_GOOGLE_MAPS_URL", places + "maps/api/");
            _url = _server.Start(0);
            // The data directory is chosen only when the variable is empty, so later test
            // instances in the process reuse the first directory.
            if (string.IsNullOrEmpty(System.Environment.GetEnvironmentVariable(CxFileStorage.DataDirectoryVariable)))
                System.Environment.SetEnvironmentVariable(CxFileStorage.DataDirectoryVariable, Path.Combine(Path.GetTempPath(), "ixdetec-tests-" + Guid.NewGuid().ToString("N")));
        }

        public void Dispose()
        {
            // Cleared so nothing after this test reaches the servers stopped below.
            System.Environment.SetEnvironmentVariable("IXDETEC_SERVICE_URL", null);
            _server.Stop();
            _places.Stop();
        }

        /// <summary>A freshly installed app started as the app starts, up to IxdetecService.Initialize, against the replacements.</summary>
        async Task<IxdetecService> StartApp()
        {
            // Host and Forms are started on every call, because each Join and the final sign-in
            // need a fresh start.
            AndroidHost.Start();
            Assert.NotNull(typeof(LocalSearchService).Assembly);
            Forms.Init(new Android.App.Activity(), null);
            // Nulling the cached setting and every static SQLite connection makes Init read the
            // setting again and reopen the databases.
            typeof(IxdetecService).GetField("CachedSetting", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // A new process opens the databases anew.
            foreach (var field in typeof(IxdetecService).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.NonPublic | BindingFlags.Static))
                         .Where(f => f.FieldType == typeof(SQLite.SQLiteConnection) || f.FieldType == typeof(SQLite.SQLiteAsyncConnection)))
                field.SetValue(null, null);
            // Set before AppStart and Init so the restarted app talks to this test's server.
            System.Environment.SetEnvironmentVariable("IXDETEC_SERVICE_URL", _url);
            Register.AppStart();
            Assert.True(await Register.Init(true));
            return App.IxdetecService;
        }

        /// <summary>A new account on the backend replacement, signed in on a fresh app.</summary>
        async Task<Guid> Join(string email, string firstname)
        {
            var app = await StartApp();
            Assert.True(await app.Register(email, firstname, "Test", "secret"));
            // Each Join restarts the app, so only the last account joined remains signed in.
            return app.ActiveAccount.UserId;
        }

        /// <summary>
        /// The binding context of the page on top of the stack. The cast throws if that page
        /// belongs to another screen.
        /// </summary>
        static T Top<T>(INavigation navigation) => (T)navigation.NavigationStack.Last().BindingContext;

        static async Task Until(Func<bool> done)
        {
            // At most 200 polls at 50 ms each, about 10 s, awaiting between polls so the main loop
            // keeps running.
            for (var i = 0; i < 200 && !done(); i++) await Task.Delay(50);
            Assert.True(done());
        }

        [Fact]
        public async Task CreateAnIxdetecWithAPlaceAndTwoInviteesThatReachesTheirInbox()
        {
            // Both accounts exist on the server before the app under test starts, so the phone
            // contacts below can match them.
            await Join("bob@example.org", "Bob");
            await Join("cid@example.org", "Cid");
            // A fresh start without a signed-in account stops on the welcome page.
            Start.StartedApp.Start(_url).WaitForPage<Client.ClientService.Views.Welcome.WelcomePage>();
            ContactsTests.PhoneContact(1, "Bob", "Test", "bob@example.org", null);
            ContactsTests.PhoneContact(2, "Cid", "Test", "cid@example.org", null);
            var ann = Guid.Empty;

            AndroidHost.MainLoop.Run(async () =>
            {
                Assert.True(await App.IxdetecService.Register("ann@example.org", "Ann", "Test", "secret"));
                ann = App.IxdetecService.ActiveAccount.UserId;
                // A phone-only sync, with false passed, puts the two address-book contacts into
                // the local store before the picker opens.
                await App.IxdetecService.SyncContactsFromPhone(false);
                var navigation = Application.Current.MainPage.Navigation;
                Assert.NotNull(new MenuViewModel(navigation));
                var inbox = new InboxViewModel(navigation);
                inbox.CreateCommand.Execute(null);
                await Until(() => navigation.NavigationStack.Last() is AddIxdetecPage);
                var add = Top<AddIxdetecViewModel>(navigation);
                string error = null;
                var token = ShowError.Subscribe(m => error = m.Message);

                // Accepting with nothing filled in must fail first on the missing description.
                add.AcceptCommand.Execute(null);
                Assert.Equal(Resources.Messages.ValidationMandatory(add.TextDescriptionPlaceHolder), error);

                add.ExecuteAddDescriptionCommand();
                var what = Top<DescriptionViewModel>(navigation);
                what.InnerDescription = "Coffee and a walk";
                what.InnerUrl = "https://example.org/walk";
                what.AcceptCommand.Execute(null);

                // Sets the start to tomorrow at 18:30; it is reused for the second ixdetec.
                void When(AddIxdetecViewModel to)
                {
                    to.ExecuteAddStartDateTimeCommand();
                    var when = Top<SelectDateTimeViewModel>(navigation);
                    when.SelectedDate = DateTime.Today.AddDays(1);
                    when.SelectedTime = new TimeSpan(18, 30, 0);
                    when.AcceptCommand.Execute(null);
                }
                When(add);

                add.ExecuteAddLocationCommand();
                var where = Top<SelectLocationViewModel>(navigation);
                where.ExecuteSelectCurrentLocationCommand(); // the search area: a place the picker lists near London
                await Until(() => navigation.NavigationStack.Last().BindingContext is SelectCurrentLocationViewModel);
                var area = Top<SelectCurrentLocationViewModel>(navigation);
                // Waits past the search the page starts with, so that search cannot overwrite the
                // results of the one typed here.
                await Task.Delay(600); // typed once the search the page starts with (the current area's name, 500 ms on) has run
                area.SearchTextChanged("London");
                await Until(() => area.LocationSet.Any(l => l.Location.Place == "London"));
                // Picking the area returns to the location picker, whose searches then run around
                // that area.
                area.SelectCommand.Execute(area.LocationSet.First(l => l.Location.Place == "London"));
                await Until(() => navigation.NavigationStack.Last().BindingContext == where);
                where.SearchTextChanged("borough market");
                await Until(() => where.LocationSet.Any(l => l.Location.Type == LocationType.VenueLocation));
                var venue = where.LocationSet.First(l => l.Location.Type == LocationType.VenueLocation);
                // A venue row's first child is 70 high, which the trailing comment ties to a row
                // with a picture.
                Assert.Equal(70d, ((Grid)new LocationCell { BindingContext = venue }.View).Children[0].HeightRequest); // a row with a picture
                where.SelectCommand.Execute(venue);
                await Until(() => navigation.NavigationStack.Last() is AddIxdetecPage);
                // Next on the reopened picker must keep the venue picked before and return to the
                // create screen.
                add.ExecuteAddLocationCommand(); // opened again, Next keeps the place picked before
                Top<SelectLocationViewModel>(navigation).NextCommand.Execute(null);
                await Until(() => navigation.NavigationStack.Last() is AddIxdetecPage);

                add.ExecuteSelectContactsCommand();
                var who = Top<SelectContactsViewModel>(navigation);
                // The list is copied before picking, so the picks do not change the sequence being
                // iterated.
                foreach (var friend in who.ContactSet.Where(c => c.DisplayName.EndsWith(" Test")).ToList())
                    who.ExecuteSelectCommand(friend);
                who.AcceptCommand.Execute(null);
                // A tap on the invitee strip, as the platform sends it to each tap recognizer of the tapped view, opens the picker once.
                IEnumerable<Element> Tree(Element e) => new[] { e }.Concat(((IElementController)e).LogicalChildren.SelectMany(Tree));
                await Until(() => navigation.NavigationStack.Last() is AddIxdetecPage);
                // The content of the only VerticalContactList on the create screen.
                var strip = Tree(navigation.NavigationStack.Last()).OfType<VerticalContactList>().Single().Content;
                foreach (var tap in strip.GestureRecognizers.OfType<TapGestureRecognizer>())
                    tap.SendTapped(strip);
                await Until(() => navigation.NavigationStack.Last() is SelectContactsPage);
                Assert.Single(navigation.NavigationStack.OfType<SelectContactsPage>());
                Top<SelectContactsViewModel>(navigation).AcceptCommand.Execute(null);
                await Until(() => navigation.NavigationStack.Last() is AddIxdetecPage);

                add.IxdetecSeatPlusCommand.Execute(null);
                // Two presses; the checks below expect the ixdetec to end up with 3 seats.
                add.IxdetecSeatPlusCommand.Execute(null);

                // Offline (the app's reachability set to no network), Create fails and the screen stays as it was, ready for another try.
                CxApp.Reachability.ManualNetworkStatus = TelraTec.CxReachabilityNetworkStatus.NotReachable;
                // The status is put back in finally so a failing step cannot leave the app
                // offline.
                try
                {
                    add.CreateWizardCommand.Execute(null);
                    await Until(() => AndroidHost.Toasts.Any(t => t.Contains(Resources.Messages.NoNetwork())));
                    // Lets any late navigation happen before the screen and cache are checked.
                    await Task.Delay(300);
                }
                finally
                {
                    CxApp.Reachability.ManualNetworkStatus = TelraTec.CxReachabilityNetworkStatus.NotSet;
                }
                Assert.IsType<AddIxdetecPage>(navigation.NavigationStack.Last());
                // The failed create stored nothing locally.
                Assert.Empty(App.IxdetecService.CurrentCachedIxdetecs());

                async Task Create(AddIxdetecViewModel made)
                {
                    // Executed twice in a row; the checks below expect a single ixdetec.
                    made.CreateWizardCommand.Execute(null);
                    made.CreateWizardCommand.Execute(null); // a double tap creates it once
                    // Waits until either a dialog opens or the create screen is gone.
                    await Until(() => AndroidHost.OpenDialog != null || !(navigation.NavigationStack.Last() is AddIxdetecPage));
                    if (AndroidHost.OpenDialog != null)
                        AndroidHost.PressDialogButton(Resources.Screens.No()); // share it? asked when the platform can share
                    await Until(() => !(navigation.NavigationStack.Last() is AddIxdetecPage));
                }
                await Create(add);
                ShowError.Unsubscribe(token);

                var mine = Assert.Single(App.IxdetecService.CurrentCachedIxdetecs());
                // 18:30 tomorrow is AddHours(18.5). The expected values are 3 seats and 2
                // invitees.
                Assert.Equal(("Coffee and a walk", "https://example.org/walk", "Borough Market", DateTime.Today.AddDays(1).AddHours(18.5), 3, 2), (mine.Description, mine.Url, mine.LocationName, mine.Start, mine.Seats, mine.Invitees.Count));
                Assert.Equal((InboxType.Accepted, "Coffee and a walk"), (inbox.CurrentView, Assert.Single(inbox.AcceptedIxdetecs).Description));
                // Revision 0 asks the server for the owner's ixdetecs from the start.
                var onServer = _server.Backend.Handle(new ListIxdetecs { UserId = ann, Revision = 0 }, new Call(_url, "test"));
                Assert.Contains("Borough Market", onServer);

                // Made again from the description history: its place, link, seats and invitees come along.
                inbox.CreateCommand.Execute(null);
                await Until(() => navigation.NavigationStack.Last() is AddIxdetecPage);
                var again = Top<AddIxdetecViewModel>(navigation);
                again.ExecuteAddDescriptionCommand();
                var history = Top<DescriptionViewModel>(navigation);
                // Picking the only history entry fills in the link, place, seats and invitees;
                // only the date is set again.
                history.SelectCommand.Execute(Assert.Single(history.DescriptionHistorySet));
                When(again);
                await Create(again);
                // Both ixdetecs are listed under accepted in the same inbox view model.
                Assert.Equal(2, inbox.AcceptedIxdetecs.Count);
                Assert.All(App.IxdetecService.CurrentCachedIxdetecs(), i => Assert.Equal(("https://example.org/walk", "Borough Market", 3, 2), (i.Url, i.LocationName, i.Seats, i.Invitees.Count)));
            }, TimeSpan.FromSeconds(60));

            // The app is restarted and signed in as the first invitee, on the same device storage.
            var bob = await StartApp();
            Assert.True(await bob.Login("bob@example.org", "secret"));
            var synced = new TaskCompletionSource<bool>();
            // TrySetResult ignores any later message, so a repeated sync message cannot throw.
            var syncToken = IxdetecsSynced.Subscribe(m => synced.TrySetResult(m.ItemsSynced));
            bob.SyncIxdetecs();
            // WaitAsync fails the test if no sync message arrives within 20 s.
            Assert.True(await synced.Task.WaitAsync(TimeSpan.FromSeconds(20)));
            IxdetecsSynced.Unsubscribe(syncToken);
            Assert.Equal(2, bob.CurrentCachedIxdetecs().Count);
            // Both ixdetecs reached the invitee with an invite status of 0, and the owner's first
            // name is set.
            Assert.All(bob.CurrentCachedIxdetecs(), invited => Assert.Equal(("Coffee and a walk", "Borough Market", 0, "Ann"), (invited.Description, invited.LocationName, invited.MyInviteStatus, invited.OwnerFirstname)));
        }

        /// <summary>The message the create button shows for an ixdetec as an app link would fill it.</summary>
        static string Refusal(Client.ClientService.Model.Ixdetec ixdetec, int contacts = 0, bool inviteOnly = false, int seatSteps = 0, bool sharedPerimeterWithoutMetres = false)
        {
            // Built straight from the ixdetec, as an app link would fill it, without opening any
            // screen.
            var add = new AddIxdetecViewModel(new NavigationPage(new ContentPage()).Navigation, ixdetec);
            if (contacts > 0)
                add.Contacts = new System.Collections.ObjectModel.ObservableCollection<ContactForList>(Enumerable.Range(0, contacts).Select(i => new ContactForList { Id = Guid.NewGuid() }));
            if (inviteOnly)
                add.IxdetecTypeToggleCommand.Execute(null);
            for (var i = 0; i < seatSteps; i++)
                add.IxdetecSeatPlusCommand.Execute(null);
            if (sharedPerimeterWithoutMetres)
            {
                add.IxdetecPerimeterToggleCommand.Execute(null);
                // The perimeter is toggled on and its metres left empty.
                add.IxdetecPerimeterInMeters = "";
            }
            string error = null;
            var token = ShowError.Subscribe(m => error = m.Message);
            (sharedPerimeterWithoutMetres ? add.ShareWizardCommand : add.AcceptCommand).Execute(null);
            ShowError.Unsubscribe(token);
            return error;
        }

        [Fact]
        public async Task ValidationRefusesAPastStartNoInviteesAndSeatsAnInviteOnlyIxdetecCannotFill()
        {
            await Join("ann@example.org", "Ann");
            // Every ixdetec built here already has Type 1, a description, a location title and the
            // given start.
            Func<DateTime, Client.ClientService.Model.Ixdetec> at = start => new Client.ClientService.Model.Ixdetec { Type = 1, Description = "Drinks", LocationTitle = "Dam 1", Start = start };

            Assert.Equal(Resources.Messages.StartDateNotFutureEnough(), Refusal(at(DateTime.Now.AddMinutes(-6))));
            // Six minutes in the past is refused for its start, but four minutes in the past
            // passes that check and fails on the missing invitees. The allowed lag therefore lies
            // between four and six minutes.
            Assert.Equal(Resources.Messages.NoContactsSelected(), Refusal(at(DateTime.Now.AddMinutes(-4))));
            // Two invitees, invite-only, and three seat presses give more seats than the invitees
            // can fill.
            Assert.Equal(Resources.Messages.TooMuchSeats(), Refusal(at(DateTime.Now.AddDays(1)), contacts: 2, inviteOnly: true, seatSteps: 3));
            Assert.Equal(Resources.Messages.ValidationMandatory(Resources.Screens.PerimeterInMeterPlaceholder()), Refusal(at(DateTime.Now.AddDays(1)), sharedPerimeterWithoutMetres: true));
        }

        [Fact]
        public void VenueSearchFindsTheVenuesAroundTheSearchPointByTheirWords()
        {
            var provider = new FoursquareProvider();
            // The query words and the coordinates go to the places server; one venue matches them.
            provider.Populate("philz cof", 37.335556f, -122.00917f);
            var venue = Assert.Single(provider.Locations);
            Assert.Equal(("4b8a1f2ef964a520c8663ae3", "Philz Coffee", LocationType.VenueLocation), (venue.Id, venue.Name, venue.Type));

            // The same provider returns nothing for another query at another point, so the list
            // from the first search is not kept.
            provider.Populate("coffee", 52.37f, 4.89f);
            Assert.Empty(provider.Locations);
        }

        [Fact]
        public void AddressSearchAndReverseGeocodingAnswerFromGoogle()
        {
            var service = new LocalSearchService();
            service.Populate("infinite loop");
            Assert.Equal(LocationType.AddressLocation, Assert.Single(service.Locations).Type);

            // Blocks on the task; the reverse lookup of the point yields the current-location
            // entry.
            var here = service.ReverseGeoLocation(52.3732, 4.8925).Result;
            Assert.Equal(("Dam 1", "Amsterdam", LocationType.CurrentLocation), (here.Name, here.Place, here.Type));
        }

        [Fact]
        public async Task AnAppLinkOpensTheCreateScreenFilledIn()
        {
            await Join("ann@example.org", "Ann");
            // Marked as set up and saved, so the restart below opens the main page.
            App.IxdetecService.ActiveAccount.HasBeenSetup = true;
            await App.IxdetecService.SaveActiveAccount();
            var app = Start.StartedApp.Start(_url, newInstall: false);
            app.WaitForPage<Client.ClientService.Views.MainPage>();
            var start = DateTime.Today.AddDays(2).AddHours(12);
            var link = new Intent(AndroidHost.Application, typeof(AppLinkReceiverActivity)) { Action = Intent.ActionView,
                Data = Android.Net.Uri.Parse("ixdetec://add?subject=Picnic%20in%20the%20park&location=Vondelpark&date=" + start.ToString("yyyyMMddHHmm") + "&longitude=-4.8686") };
            AndroidHost.MainLoop.Run(async () =>
            {
                // The app is sent to the background before the link arrives, as when a link is
                // tapped in another app.
                AndroidHost.PressHome();
                AndroidHost.Launch(link); // the link tapped in another app
            });
            var add = (AddIxdetecViewModel)app.WaitForPage<AddIxdetecPage>().BindingContext;
            // The subject is decoded, the location is copied, the date is shown in the app's
            // format, and the longitude is parsed as a number.
            Assert.Equal(("Picnic in the park", "Vondelpark", Formatting.FormatDate(start), -4.8686), (add.IxdetecDescription, add.IxdetecLocationTitle, add.IxdetecStartDateTime, add.Location.Longitude));

            // Shared as it stands, with no invitees: it is created, and its link goes out in a mail.
            AndroidHost.MainLoop.Run(async () =>
            {
                add.ShareWizardCommand.Execute(null);
                // Sharing starts a send-to intent, which is how the link goes out by mail.
                await Until(() => AndroidHost.StartedActivities.Any(i => i.Action == Intent.ActionSendto));
            });
            // Sharing also created the ixdetec in the local cache, with no invitees.
            var picnic = Assert.Single(App.IxdetecService.CurrentCachedIxdetecs());
            Assert.Equal(("Picnic in the park", "Vondelpark"), (picnic.Description, picnic.LocationName));
        }
    }
}
