/*
 * Drives the app's contact features end to end on the Android host. Each test inserts rows into
 * the phone's address book through the content resolver and restarts the app against a local
 * BackendServer. It then works the view models, pages and messenger-hub messages, and checks the
 * local contact store and the server's JSON answer. The server URL reaches the app through
 * IXDETEC_SERVICE_URL: ResetProcessState sets it and Dispose clears it. ResetProcessState must run
 * before Register.AppStart and Register.Init so the restarted app rebuilds its cached setting and
 * database connections.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Android.Content;
using Android.Host;
using Android.Provider;
using Ixdetec.Client.ClientService;
using Ixdetec.Client.ClientService.MessengerHub;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Services;
using Ixdetec.Client.ClientService.ViewModels.Contact;
using Ixdetec.Client.ClientService.Views.Contact;
using Ixdetec.Client.Native.Utilities;
using Ixdetec.Server;
using Ixdetec.Tests.Droid;
using TelraTec.Client;
using FluentValidation;
using FluentValidation.Internal;
using Xamarin.Forms;
using Ixdetec.Tests.Start;
using Xunit;
using Data = Android.Provider.ContactsContract.CommonDataKinds;

namespace Ixdetec.Tests.Jobs
{
    /// <summary>Choose invitees, add a contact, contacts sync.</summary>
    [Collection(AndroidHostCollection.Name)]
    public class ContactsTests : IDisposable
    {
        /// <summary>
        /// A new server per test instance; Dispose stops it, so no test sees another test's
        /// accounts on the server.
        /// </summary>
        private readonly BackendServer _server = new BackendServer();
        private readonly string _url;

        public ContactsTests()
        {
            // The host and Xamarin.Forms must be up before anything below, or in a test, touches
            // Android or Forms types.
            AndroidHost.Start();
            Xamarin.Forms.Forms.Init(new Android.App.Activity(), null);
            // Start(0) returns the base URL that the app and the ServiceAgent clients in the tests
            // are pointed at.
            _url = _server.Start(0);
            // The data directory is chosen only when the variable is empty. Once set, later test
            // instances in the same process keep using that directory.
            if (string.IsNullOrEmpty(System.Environment.GetEnvironmentVariable(CxFileStorage.DataDirectoryVariable)))
                System.Environment.SetEnvironmentVariable(CxFileStorage.DataDirectoryVariable, Path.Combine(Path.GetTempPath(), "ixdetec-tests-" + Guid.NewGuid().ToString("N")));
        }

        public void Dispose()
        {
            // Cleared so nothing run after this test reaches the server stopped on the next line.
            System.Environment.SetEnvironmentVariable("IXDETEC_SERVICE_URL", null);
            _server.Stop();
        }

        /// <summary>What a new process starts without: the cached setting and open database connections.</summary>
        private void ResetProcessState()
        {
            // Nulling the static CachedSetting makes the next Init read the setting again instead
            // of reusing this process's copy.
            typeof(IxdetecService).GetField("CachedSetting", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // Every static SQLite connection field in the client assembly is nulled, whatever type
            // holds it, so each database is opened anew on the next access.
            foreach (var field in typeof(IxdetecService).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.NonPublic | BindingFlags.Static))
                         .Where(f => f.FieldType == typeof(SQLite.SQLiteConnection) || f.FieldType == typeof(SQLite.SQLiteAsyncConnection)))
                field.SetValue(null, null);
            System.Environment.SetEnvironmentVariable("IXDETEC_SERVICE_URL", _url);
        }

        /// <summary>The app started afresh up to IxdetecService.Initialize against the backend replacement.</summary>
        private async Task<IxdetecService> StartApp()
        {
            // The order matters: without the reset, AppStart and Init would run on the previous
            // start's setting and connections.
            ResetProcessState();
            Register.AppStart();
            // Init must report success; a false here fails the test before any contact step runs.
            Assert.True(await Register.Init(true));
            return App.IxdetecService;
        }

        /// <summary>Puts a contact in the phone's address book, as the device stand-in holds it.</summary>
        internal static void PhoneContact(int rawId, string firstname, string lastname, string email, string mobile)
        {
            // Each call inserts one data row per kind under the same raw contact id. The name row
            // is always written, while the e-mail and phone rows only appear when their value is
            // not null.
            Row(rawId, Data.StructuredName.ContentItemType, (Data.StructuredName.GivenName, firstname), (Data.StructuredName.FamilyName, lastname), (ContactsContract.Data.PhotoThumbUri, null));
            if (email != null)
                Row(rawId, Data.Email.ContentItemType, (Data.Email.InterfaceConsts.Data1, email), (Data.Email.InterfaceConsts.InVisibleGroup, 1), (Data.Email.InterfaceConsts.InDefaultDirectory, 1));
            if (mobile != null)
                Row(rawId, Data.Phone.ContentItemType, (Data.Phone.InterfaceConsts.Number, mobile), (Data.Phone.InterfaceConsts.Type, 2));
        }

        /// <summary>
        /// Each value is written by its runtime type: ints go through the int overload, and
        /// everything else is cast to string. A null value therefore becomes a null string column,
        /// as with the photo thumbnail URI above.
        /// </summary>
        static void Row(int rawId, string mimetype, params (string Key, object Value)[] values)
        {
            var row = new ContentValues();
            row.Put(ContactsContract.Data.InterfaceConsts.Mimetype, mimetype);
            row.Put(ContactsContract.Data.RawContactId, rawId);
            foreach (var (key, value) in values)
            {
                if (value is int i) row.Put(key, i); else row.Put(key, (string)value);
            }
            // The mimetype and raw contact id are written on every row so that the rows of one
            // contact are grouped by that id.
            Android.App.Application.Context.ContentResolver.Insert(ContactsContract.Data.ContentUri, row);
        }

        [Fact]
        public void MergeKeepsTheServersContactsThatAreNotInThePhonesAddressBook()
        {
            PhoneContact(1, "Ann", "Lee", "ann@example.com", "+45 20 12 34 56");
            var manager = new ContactManager();
            ContactSet read = null;
            // The address-book read is async, so it runs inside the host's main loop until it
            // completes.
            AndroidHost.MainLoop.Run(async () => { read = await manager.AccessContactsAsync(); });
            var ann = Assert.Single(read);
            // The stored mobile keeps digits only: "+45 20 12 34 56" is read back as "4520123456".
            Assert.Equal("4520123456", ann.Mobile);

            // Three server entries: one with the phone contact's ExternalId, one with another
            // ExternalId, and one with none.
            var fromServer = new ContactSet { new Contact { ExternalId = ann.ExternalId }, new Contact { ExternalId = "other_7" }, new Contact() };
            var merged = new ContactSet();
            manager.MergeContacts(fromServer, merged);

            // Only the entry matching the phone contact is dropped. The other two are kept in
            // their original order, including the one with a null ExternalId.
            Assert.Equal(new[] { "other_7", null }, merged.Select(c => c.ExternalId));
        }
    
        /// <summary>The signed-in account's contacts as the backend replacement holds them (its JSON answer).</summary>
        private string ServerContacts() =>
            _server.Backend.Handle(new Ixdetec.ServiceInterface.PostContacts { UserId = App.IxdetecService.ActiveAccount.UserId, OnlyRead = true }, new Call(_url, "test"));

        /// <summary>Lets the main loop run until the condition holds (it must within 10 s).</summary>
        private static async Task Until(Func<bool> condition)
        {
            // Polls at most 200 times at 50 ms each, which gives about 10 s. The awaits let the
            // main loop run between checks.
            for (var i = 0; i < 200 && !condition(); i++)
                await Task.Delay(50);
            // Checked once more so a timeout fails with an assertion instead of returning quietly.
            Assert.True(condition());
        }

        /// <summary>
        /// Bob (who has an account), Carl (a mobile only) and Nobody (neither) in the phone's address book; Ann
        /// registers on a fresh app and syncs her contacts.
        /// </summary>
        private async Task<IxdetecService> SyncedApp()
        {
            // The three rows cover an e-mail only, a mobile only, and neither, which the sync
            // tests rely on.
            PhoneContact(1, "Bob", "Berg", "bob@example.org", null);
            PhoneContact(2, "Carl", "Cox", null, "+45 20 12 34 56");
            PhoneContact(3, "Nobody", "Nothing", null, null);
            // Bob's account is created on the server directly, before the app starts, so his phone
            // contact can match an existing account.
            await new Ixdetec.ServiceAgent.Client(_url).Register(new Ixdetec.ServiceInterface.Register { Email = "bob@example.org", Password = "secret", User = new Ixdetec.Shared.Model.User { Firstname = "Bob" } });
            var app = await StartApp();
            Assert.True(await app.Register("ann@example.org", "Ann", "Lee", "secret"));
            // A fresh ContactManager is set before the sync, so the sync reads the rows inserted
            // above.
            app.ContactManager = new ContactManager();
            await app.SyncAllContacts();
            return app;
        }

        /// <summary>
        /// The page on top of the main NavigationPage. The cast throws if the main page is not a
        /// NavigationPage.
        /// </summary>
        static Page Shown => ((NavigationPage)Application.Current.MainPage).CurrentPage;

        /// <summary>
        /// The whole run from the app's start: Ann (signed up and set up) opens the create screen's Who, pulls to
        /// sync her phone's contacts, picks Bob and Finn, pulls again, adds Dora by hand (a malformed mobile, then her
        /// own e-mail first), deletes Carl's row and accepts the three picked.
        /// </summary>
        [Fact]
        public void FromTheStartContactsAreSyncedOneIsAddedByHandAndTwoArePicked()
        {
            // First run: the account is created and marked as set up, so that the restart below
            // opens the main page.
            AndroidHost.MainLoop.Run(async () =>
            {
                await new Ixdetec.ServiceAgent.Client(_url).Register(new Ixdetec.ServiceInterface.Register { Email = "bob@example.org", Password = "secret", User = new Ixdetec.Shared.Model.User { Firstname = "Bob" } });
                var app = await StartApp();
                Assert.True(await app.Register("ann@example.org", "Ann", "Lee", "secret"));
                app.ActiveAccount.HasBeenSetup = true;
                await app.SaveActiveAccount();
            });

            ContactsSelected selected = null;
            // The reset comes before StartedApp.Start so that the restarted app loads the account
            // saved above from the database.
            ResetProcessState();
            // The address-book rows are added inside the start callback. With newInstall false,
            // the app starts as an existing install.
            StartedApp.Start(_url, () =>
            {
                PhoneContact(1, "Bob", "Berg", "bob@example.org", null);
                PhoneContact(2, "Carl", "Cox", null, "+45 20 12 34 56");
                PhoneContact(3, "Finn", "Fox", "finn@example.org", null);
            }, newInstall: false);
            AndroidHost.MainLoop.Run(async () =>
            {
                await Until(() => Shown is Client.ClientService.Views.MainPage);
                var inbox = (Client.ClientService.ViewModels.Inbox.InboxViewModel)((MasterDetailPage)Shown).Detail.BindingContext;
                inbox.CreateCommand.Execute(null);
                await Until(() => Shown is Client.ClientService.Views.Inbox.AddIxdetecPage);
                var create = (Client.ClientService.ViewModels.Inbox.AddIxdetecViewModel)Shown.BindingContext;
                create.ExecuteSelectContactsCommand();
                await Until(() => Shown is SelectContactsPage);
                var who = (SelectContactsViewModel)Shown.BindingContext;
                // Subscribed before any pick, so the accept at the end is captured.
                ContactsSelected.Subscribe(m => selected = m);

                var serverSyncs = 0;
                ContactsSyncedFromServer.Subscribe(m => serverSyncs++);
                who.RefreshCommand.Execute(null);
                // Waits for three things: the first server sync message, all three phone contacts
                // listed, and the menu's contact-sync flag cleared.
                await Until(() => serverSyncs == 1 && who.ContactSet.Count == 3 && !Client.ClientService.ViewModels.Menu.MenuViewModel.IsContactSyncing);
                // Only the contact holding an account on the server is marked as an ixdetecr.
                Assert.Equal(new[] { ("Bob Berg", true), ("Carl Cox", false), ("Finn Fox", false) }, who.ContactSet.Select(c => (c.DisplayName, c.Contact.IsIxdetecr)));
                who.SelectCommand.Execute(who.ContactSet.Single(c => c.DisplayName == "Bob Berg"));
                who.SelectCommand.Execute(who.ContactSet.Single(c => c.DisplayName == "Finn Fox"));
                // The second refresh must keep the two picks made above.
                who.RefreshCommand.Execute(null);
                await Until(() => serverSyncs == 2 && !Client.ClientService.ViewModels.Menu.MenuViewModel.IsContactSyncing);
                Assert.Equal(new[] { "Bob Berg", "Finn Fox" }, who.ContactSet.Where(c => c.IsSelected).Select(c => c.DisplayName));

                who.ContactToolbarAddContactCommandCommand.Execute(null);
                await Until(() => Shown is AddContactPage);
                var add = (AddContactViewModel)Shown.BindingContext;
                (add.FirstName, add.LastName, add.Email, add.Mobile) = ("Dora", "Dahl", "dora@example.org", "+45 30 12");
                add.OKCommand.Execute(null);
                Assert.False(add.MobileAndMailValidationResult.IsValid);
                (add.Email, add.Mobile) = ("ann@example.org", "+45 30 12 34 56");
                add.OKCommand.Execute(null);
                await Until(() => AndroidHost.Hud.Contains("Error " + Client.ClientService.Resources.Messages.MessageNeedDifferentEmail()));
                add.Email = "dora@example.org";
                add.OKCommand.Execute(null);
                // A valid contact opens its detail screen. The two pops below return to the
                // picker.
                await Until(() => Shown is ContactDetailScreen);
                await Shown.Navigation.PopAsync();
                await Shown.Navigation.PopAsync();

                // The picker shown after the pops is the same view model instance as before, not a
                // new one.
                Assert.Same(who, Shown.BindingContext);
                // The contact added by hand comes back already picked, between the two earlier
                // picks by name.
                Assert.Equal(new[] { "Bob Berg", "Dora Dahl", "Finn Fox" }, who.ContactSet.Where(c => c.IsSelected).Select(c => c.DisplayName));

                // Nothing else left to redraw the list: the sync Dora's revision starts, and the search the search bar
                // starts 500 ms after the page opened.
                await Until(() => serverSyncs == 3 && !Client.ClientService.ViewModels.Menu.MenuViewModel.IsContactSyncing);
                // Waits past the search the search bar starts 500 ms after the page opens, so it
                // cannot redraw the list after the delete below.
                await Task.Delay(600);
                // A cell is built only to reach its Delete context action, which is bound to the
                // contact row.
                var carl = new ContactCell { BindingContext = who.ContactSet.Single(c => c.DisplayName == "Carl Cox") };
                ((IMenuItemController)carl.ContextActions.Single(a => a.Text == "Delete")).Activate();
                await Until(() => who.ContactSet.All(c => c.DisplayName != "Carl Cox"));
                // Accepting sends ContactsSelected and returns to the create screen.
                who.AcceptCommand.Execute(null);
                await Until(() => Shown is Client.ClientService.Views.Inbox.AddIxdetecPage);
            }, TimeSpan.FromSeconds(60));

            // The deleted mobile-only contact was never picked, so the three picks reach the
            // message.
            Assert.Equal(new[] { "Bob", "Dora", "Finn" }, selected.Contacts.Select(c => c.Firstname).OrderBy(n => n));
            // The contact added by hand has reached the server's contact list.
            Assert.Contains("dora@example.org", ServerContacts());
            Assert.Contains("bob@example.org", ServerContacts());
        }

        [Fact]
        public void ASecondSyncKeepsOneCopyOfEachAndSkipsContactsWithoutEmailOrMobile()
        {
            // Nullable so the final assertion also tells "no message received" apart from false.
            bool? fromPhone = null, fromServer = null;
            AndroidHost.MainLoop.Run(async () =>
            {
                var app = await SyncedApp();
                // Subscribed after the first sync, so only the messages of the second sync are
                // recorded.
                ContactsSyncedFromPhone.Subscribe(m => fromPhone = m.ItemsSynced);
                ContactsSyncedFromServer.Subscribe(m => fromServer = m.ItemsSynced);
                await app.SyncAllContacts();
            });

            // The contact with neither e-mail nor mobile is never stored. The second sync adds no
            // duplicate, so each name appears once.
            Assert.Equal(new[] { "Bob", "Carl" }, App.IxdetecService.RetrieveContactsWithStatistics().Select(c => c.Firstname).OrderBy(n => n));
            Assert.Equal((true, true), (fromPhone, fromServer));
        }

        [Fact]
        public void AContactWhoJoinsLaterIsAnIxdetecrAfterTheServerSync()
        {
            // Added before SyncedApp, so this phone contact is synced while it still has no
            // account.
            PhoneContact(4, "Dan", "Dyk", "dan@example.org", null);
            AndroidHost.MainLoop.Run(async () =>
            {
                var app = await SyncedApp();
                Assert.False(app.RetrieveContactsWithStatistics().Single(c => c.Firstname == "Dan").IsIxdetecr);
                // The account is created only after the first sync.
                await new Ixdetec.ServiceAgent.Client(_url).Register(new Ixdetec.ServiceInterface.Register { Email = "dan@example.org", Password = "secret", User = new Ixdetec.Shared.Model.User { Firstname = "Dan" } });

                // A server sync alone is enough for the contact to become an ixdetecr; no phone
                // read is needed.
                await app.SyncContactsFromServer();

                Assert.True(app.RetrieveContactsWithStatistics().Single(c => c.Firstname == "Dan").IsIxdetecr);
            });
        }

        [Fact]
        public void TheAddContactScreensSwitchAsksForTheAddressBook()
        {
            AndroidHost.MainLoop.Run(async () =>
            {
                var app = await StartApp();
                Assert.True(await app.Register("ann@example.org", "Ann", "Lee", "secret"));
                app.ContactManager = new ContactManager();
                // The page is built on its own NavigationPage, outside the app's navigation.
                var page = new AddContactPage(new AddContactViewModel(new NavigationPage(new ContentPage()).Navigation));
                // Walks the logical tree depth first, starting with the element itself, to find
                // controls by type.
                IEnumerable<Element> Tree(Element e) => new[] { e }.Concat(((IElementController)e).LogicalChildren.SelectMany(Tree));

                // The page must hold exactly one Switch; toggling it on should record the request
                // for address-book access.
                Tree(page).OfType<Switch>().Single().IsToggled = true;

                Assert.True(app.ActiveAccount.ContactAccessRequested);
            });
        }

        [Fact]
        public void TheAccountsOwnMobileIsRefusedWithAHudError()
        {
            string error = null;
            AndroidHost.MainLoop.Run(async () =>
            {
                var app = await SyncedApp();
                // The account's own mobile, in the same form as the one typed below.
                app.ActiveAccount.Mobile = "+4520998877";
                // This subscription takes the test instance as subscriber.
                ShowHUDError.Subscribe(this, m => error = m.Message);
                var add = new AddContactViewModel(new NavigationPage(new ContentPage()).Navigation) { FirstName = "Me", LastName = "Again", Email = "me@example.org", Mobile = "+4520998877" };
                add.OKCommand.Execute(null);
                // ContactId stays empty, so no contact was created.
                Assert.Equal(Guid.Empty, add.ContactId);
            });
            Assert.Equal(Client.ClientService.Resources.Messages.MessageNeedDifferentMobileNumber(), error);
        }

        [Fact]
        public void SearchFiltersTheContactsHereAndOnTheIxdetecrsTabAsksTheServer()
        {
            ContactsSelected selected = null;
            AndroidHost.MainLoop.Run(async () =>
            {
                // An account that is not in the phone's address book, to be found only by the
                // server search.
                await new Ixdetec.ServiceAgent.Client(_url).Register(new Ixdetec.ServiceInterface.Register { Email = "eve@example.org", Password = "secret", User = new Ixdetec.Shared.Model.User { Firstname = "Eve", Lastname = "Ek" } });
                await SyncedApp();
                ContactsSelected.Subscribe(m => selected = m);
                var root = new NavigationPage(new ContentPage());
                // An empty invitee collection and no ixdetec id, as when picking for a new
                // ixdetec.
                var select = new SelectContactsViewModel(root.Navigation, new ObservableCollection<ContactForList>(), Guid.Empty, null);
                await root.PushAsync(new SelectContactsPage(select));
                // The contact with neither e-mail nor mobile is not listed.
                Assert.Equal(new[] { "Bob Berg", "Carl Cox" }, select.ContactSet.Select(c => c.DisplayName));
                await Task.Delay(600); // typed once the search the page's empty search bar starts (500 ms on) has run
                // The search is typed once the page's own initial search has run, so that search
                // cannot overwrite the filtered list.
                select.SearchTextChanged("car");
                await Until(() => select.ContactSet.Count == 1);
                select.SelectCommand.Execute(Assert.Single(select.ContactSet));

                // The ixdetecrs tab lists only contacts that have an account; here that is only
                // the synced one with an account.
                select.ContactToolbarIxdetecrsCommandCommand.Execute(null);
                Assert.Equal("Bob Berg", Assert.Single(select.ContactSet).DisplayName);
                // On this tab, the search asks the server, which finds the account that is not
                // among the contacts.
                select.SearchTextChanged("eve");
                await Until(() => select.ContactSet.Any(c => c.DisplayName == "Eve Ek"));
                select.SelectCommand.Execute(Assert.Single(select.ContactSet));
                // Accepting sends the message and pops the picker, leaving only the root page.
                select.AcceptCommand.Execute(null);
                await Until(() => selected != null);
                Assert.Single(root.Navigation.NavigationStack);
            });
            // The one pick from each tab reaches the message, and the listed but unpicked contact
            // does not.
            Assert.Equal(new[] { "Carl", "Eve" }, selected.Contacts.Select(c => c.Firstname).OrderBy(n => n));
        }

        [Fact]
        public void InviteesPickedForAnExistingIxdetecAreAddedToIt()
        {
            AndroidHost.MainLoop.Run(async () =>
            {
                var app = await SyncedApp();
                var bob = app.CachedContacts().Single(c => c.Firstname == "Bob");
                // The ixdetec starts tomorrow and already has one invitee, found by user id.
                var ixdetec = new Client.ClientService.Model.Ixdetec { IxdetecId = Guid.NewGuid(), Description = "Lunch", Start = DateTime.Now.AddDays(1),
                    Created = DateTime.Now, OwnerUserId = app.ActiveAccount.UserId, Invitees = new InviteeSet { new Invitee { UserId = bob.UserId } } };
                Assert.True(await app.AddIxdetec(ixdetec));
                var root = new NavigationPage(new ContentPage());
                // Opened for the existing ixdetec with its invitees, id and owner. The last
                // argument is passed as true.
                var select = new SelectContactsViewModel(root.Navigation, ixdetec.Invitees, ixdetec.IxdetecId, ixdetec.OwnerUserId, true);
                await root.PushAsync(new SelectContactsPage(select));

                ContactViewModel Row(string name) => select.ContactSet.Single(c => c.DisplayName == name);
                // The invitee shows picked and stays so; a new pick can still be taken back after a tab switch or a reload.
                Assert.True(Row("Bob Berg").IsSelected && Row("Bob Berg").IsFixedContact);
                // Picks Carl, switches tabs and back, then taps Carl again. The tap unpicks Carl,
                // which shows the pick survived the tab switch.
                select.SelectCommand.Execute(Row("Carl Cox"));
                select.ContactToolbarIxdetecrsCommandCommand.Execute(null);
                select.ContactToolbarContactsCommandCommand.Execute(null);
                select.SelectCommand.Execute(Row("Carl Cox"));
                Assert.False(Row("Carl Cox").IsSelected);
                // Picks Carl again, reloads, then taps the fixed invitee, which stays picked.
                select.SelectCommand.Execute(Row("Carl Cox"));
                select.Reload();
                select.SelectCommand.Execute(Row("Bob Berg"));
                Assert.True(Row("Bob Berg").IsSelected && Row("Carl Cox").IsSelected);
                // Offline (the app's reachability set to no network), Accept adds nobody and the picker stays open.
                CxApp.Reachability.ManualNetworkStatus = TelraTec.CxReachabilityNetworkStatus.NotReachable;
                // The status is put back in finally so a failing step cannot leave the app offline
                // for later tests.
                try
                {
                    select.AcceptCommand.Execute(null);
                    // Gives the accept time to act before the stack is checked.
                    await Task.Delay(300);
                }
                finally
                {
                    CxApp.Reachability.ManualNetworkStatus = TelraTec.CxReachabilityNetworkStatus.NotSet;
                }
                // The picker is still on the stack, so nothing was accepted offline.
                Assert.Equal(2, root.Navigation.NavigationStack.Count);
                select.AcceptCommand.Execute(null);
                await Until(() => root.Navigation.NavigationStack.Count == 1);

                var invitees = app.RetrieveIxdetec(ixdetec.IxdetecId).Invitees;
                // Two invitees: the fixed one and Carl, matched by the id of Carl's cached
                // contact.
                Assert.Equal(2, invitees.Count);
                Assert.Contains(invitees, i => i.ContactId == app.CachedContacts().Single(c => c.Firstname == "Carl").Id);
            });
        }

        [Fact]
        public void DeleteHidesTheContactHereAndOnTheServer()
        {
            AndroidHost.MainLoop.Run(async () =>
            {
                var app = await SyncedApp();
                // Carl is the contact with only a mobile.
                var carl = app.CachedContacts().Single(c => c.Firstname == "Carl");
                // The cell's Delete action works on a bare view model, with no picker behind it.
                var cell = new ContactCell { BindingContext = new ContactViewModel(null, carl) };
                ((IMenuItemController)cell.ContextActions.Single(a => a.Text == "Delete")).Activate();
                // The contact is hidden locally at once, while the server update is only awaited
                // afterwards.
                Assert.DoesNotContain(app.RetrieveContactsWithStatistics(), c => c.Firstname == "Carl");
                // Polls the server's JSON until an inactive contact appears.
                await Until(() => ServerContacts().Contains("\"IsActive\":false"));

                // Two full syncs must not bring the contact back from the phone or the server.
                for (var i = 0; i < 2; i++)
                    await app.SyncAllContacts();
                Assert.DoesNotContain(app.RetrieveContactsWithStatistics(), c => c.Firstname == "Carl");
            });
            // The regex stays within one JSON object ([^}] never crosses a closing brace), so the
            // IsActive flag belongs to Carl's entry.
            Assert.Matches("\"Firstname\":\"Carl\"[^}]*\"IsActive\":false", ServerContacts());
        }

        [Fact]
        public void AMobileIsReadInTheAccountsCountryOrElseInInternationalForm()
        {
            Register.AppStart();
            // No server is involved: the service gets only an account whose mobile carries a
            // country prefix.
            App.IxdetecService = new IxdetecService { ActiveAccount = new Account { AccountId = Guid.NewGuid(), Mobile = "+45 20 99 88 77" } };
            var country = App.IxdetecService.ActiveAccount.CountryCode;
            // Runs only the MobileAndEmail rule set of a validator built for the given country, on
            // a view model with a fixed e-mail.
            bool Valid(string country, string mobile) => new AddContactViewModel.Validator(country).Validate(new ValidationContext<AddContactViewModel>(
                new AddContactViewModel(null) { Email = "dora@example.org", Mobile = mobile }, null, new RulesetValidatorSelector(AddContactViewModel.Validator.ValidatorRules.MobileAndEmail))).IsValid;

            // The account's country code is taken from its mobile: "+45 20 99 88 77" gives "DK".
            Assert.Equal("DK", country);
            Assert.True(Valid(country, "20 12 34 56"));
            // A number without a prefix is refused when no country is given, while the same number
            // in international form is accepted.
            Assert.False(Valid(null, "20 12 34 56"));
            Assert.True(Valid(null, "+45 20 12 34 56"));
            Assert.False(Valid(country, "+45 20 12"));
            Assert.False(Valid(country, "not a number"));
        }
    }
}
