using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.Content;
using Android.Host;
using Android.Provider;
using Ixdetec.Client.ClientService;
using Ixdetec.Client.ClientService.MessengerHub;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Services;
using Ixdetec.Client.Native.Utilities;
using Ixdetec.Server;
using Ixdetec.Tests.Droid;
using TelraTec.Client;
using Xunit;
using Data = Android.Provider.ContactsContract.CommonDataKinds;

namespace Ixdetec.Tests.Jobs
{
    /// <summary>Choose invitees, add a contact, contacts sync (issue 14).</summary>
    [Collection(AndroidHostCollection.Name)]
    public class ContactsTests : IDisposable
    {
        private readonly BackendServer _server = new BackendServer();
        private readonly string _url;

        public ContactsTests()
        {
            AndroidHost.Start();
            _url = _server.Start(0);
            if (string.IsNullOrEmpty(System.Environment.GetEnvironmentVariable(CxFileStorage.DataDirectoryVariable)))
                System.Environment.SetEnvironmentVariable(CxFileStorage.DataDirectoryVariable, Path.Combine(Path.GetTempPath(), "ixdetec-tests-" + Guid.NewGuid().ToString("N")));
        }

        public void Dispose()
        {
            System.Environment.SetEnvironmentVariable("IXDETEC_SERVICE_URL", null);
            _server.Stop();
        }

        /// <summary>The app started afresh up to IxdetecService.Initialize against the backend replacement.</summary>
        private async Task<IxdetecService> StartApp()
        {
            typeof(IxdetecService).GetField("CachedSetting", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            System.Environment.SetEnvironmentVariable("IXDETEC_SERVICE_URL", _url);
            Register.AppStart();
            Assert.True(await Register.Init(true));
            return App.IxdetecService;
        }

        /// <summary>Puts a contact in the phone's address book, as the device stand-in holds it.</summary>
        internal static void PhoneContact(int rawId, string firstname, string lastname, string email, string mobile)
        {
            Row(rawId, Data.StructuredName.ContentItemType, (Data.StructuredName.GivenName, firstname), (Data.StructuredName.FamilyName, lastname), (ContactsContract.Data.PhotoThumbUri, null));
            if (email != null)
                Row(rawId, Data.Email.ContentItemType, (Data.Email.InterfaceConsts.Data1, email), (Data.Email.InterfaceConsts.InVisibleGroup, 1), (Data.Email.InterfaceConsts.InDefaultDirectory, 1));
            if (mobile != null)
                Row(rawId, Data.Phone.ContentItemType, (Data.Phone.InterfaceConsts.Number, mobile), (Data.Phone.InterfaceConsts.Type, 2));
        }

        static void Row(int rawId, string mimetype, params (string Key, object Value)[] values)
        {
            var row = new ContentValues();
            row.Put(ContactsContract.Data.InterfaceConsts.Mimetype, mimetype);
            row.Put(ContactsContract.Data.RawContactId, rawId);
            foreach (var (key, value) in values)
            {
                if (value is int i) row.Put(key, i); else row.Put(key, (string)value);
            }
            Android.App.Application.Context.ContentResolver.Insert(ContactsContract.Data.ContentUri, row);
        }

        [Fact]
        public void MergeKeepsTheServersContactsThatAreNotInThePhonesAddressBook()
        {
            PhoneContact(1, "Ann", "Lee", "ann@example.com", "+45 20 12 34 56");
            var manager = new ContactManager();
            ContactSet read = null;
            AndroidHost.MainLoop.Run(async () => { read = await manager.AccessContactsAsync(); });
            var ann = Assert.Single(read);
            Assert.Equal("4520123456", ann.Mobile);

            var fromServer = new ContactSet { new Contact { ExternalId = ann.ExternalId }, new Contact { ExternalId = "other_7" }, new Contact() };
            var merged = new ContactSet();
            manager.MergeContacts(fromServer, merged);

            Assert.Equal(new[] { "other_7", null }, merged.Select(c => c.ExternalId));
        }
    
        [Fact]
        public void SyncAllContactsPostsThePhonesContactsAndMarksTheOneWithAnAccount()
        {
            PhoneContact(1, "Bob", "Berg", "bob@example.org", null);
            PhoneContact(2, "Carl", "Cox", null, "+45 20 12 34 56");
            PhoneContact(3, "Nobody", "Nothing", null, null);
            bool? fromPhone = null, fromServer = null;
            AndroidHost.MainLoop.Run(async () =>
            {
                await new Ixdetec.ServiceAgent.Client(_url).Register(new Ixdetec.ServiceInterface.Register { Email = "bob@example.org", Password = "secret", User = new Ixdetec.Shared.Model.User { Firstname = "Bob" } });
                var app = await StartApp();
                Assert.True(await app.Register("ann@example.org", "Ann", "Lee", "secret"));
                app.ContactManager = new ContactManager();
                ContactsSyncedFromPhone.Subscribe(m => fromPhone = m.ItemsSynced);
                ContactsSyncedFromServer.Subscribe(m => fromServer = m.ItemsSynced);

                await app.SyncAllContacts();
                await app.SyncAllContacts();
            });

            var contacts = App.IxdetecService.RetrieveContactsWithStatistics().OrderBy(c => c.Firstname).ToList();
            Assert.Equal(new[] { "Bob", "Carl" }, contacts.Select(c => c.Firstname));
            Assert.True(contacts[0].IsIxdetecr);
            Assert.False(contacts[1].IsIxdetecr);
            Assert.Equal((true, true), (fromPhone, fromServer));
        }
    }
}
