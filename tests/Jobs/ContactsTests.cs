using System.Linq;
using Android.Content;
using Android.Host;
using Android.Provider;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.Native.Utilities;
using Ixdetec.Tests.Droid;
using Xunit;
using Data = Android.Provider.ContactsContract.CommonDataKinds;

namespace Ixdetec.Tests.Jobs
{
    /// <summary>Choose invitees, add a contact, contacts sync (issue 14).</summary>
    [Collection(AndroidHostCollection.Name)]
    public class ContactsTests
    {
        public ContactsTests()
        {
            AndroidHost.Start();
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
    }
}
