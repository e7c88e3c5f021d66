/*
 * Tests the mapping between the wire model and the client model, then the local stores and the
 * reads the services make on them. Mapper tests convert wire objects to client objects and back,
 * then compare fields. Store tests share one Android host and one data folder, opened once by the
 * static constructor. They drive DataService and IxdetecService directly and reach
 * IxdetecService's private members by reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Ixdetec.Client.ClientService;
using Ixdetec.Client.ClientService.Database.Main;
using Ixdetec.Client.ClientService.Database.MainIxdetec;
using Ixdetec.Client.ClientService.MessengerHub;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Services;
using TelraTec.Client;
using Android.Host;
using Ixdetec.Tests.Droid;
using Xunit;
using Wire = Ixdetec.Shared.Model;

namespace Ixdetec.Tests.Core
{
    /// <summary>The mapping between the wire model and the client model.</summary>
    public class MapperTests
    {
        [Fact]
        public void IxdetecRoundTripKeepsUnixMsTimesAndInvitees()
        {
            // Wire times are Unix milliseconds, while the client model holds a local DateTime, so
            // the expected start is converted the same way.
            long start = new DateTimeOffset(2031, 5, 1, 18, 30, 0, TimeSpan.Zero).ToUnixTimeMilliseconds();
            var accountId = Guid.NewGuid();
            var userId = Guid.NewGuid();
            var wire = new Wire.Ixdetec { Id = Guid.NewGuid(), Description = "Dinner", Start = start, Created = start - 60000, IsActive = true,
                Invitees = new Wire.InviteeSet { new Wire.Invitee { UserId = userId, InviteStatus = 1, Created = start - 1000 } } };

            // The account id is passed in separately and is stamped on each mapped invitee, as the
            // tuple check below shows.
            var model = Mapper.MapService(wire, accountId);

            Assert.Equal(DateTimeOffset.FromUnixTimeMilliseconds(start).LocalDateTime, model.Start);
            // The wire object sets no modification time, and the model's LastModified is expected
            // to equal its Created.
            Assert.Equal(model.Created, model.LastModified);
            var invitee = Assert.Single(model.Invitees);
            Assert.Equal((accountId, userId, 1), (invitee.AccountId, invitee.UserId.Value, invitee.InviteStatus));
            Assert.Equal(start - 1000, Mapper.MapUnixTime(invitee.Created));

            var back = Mapper.MapService(model);
            Assert.Equal((wire.Id, "Dinner", start), (back.Id, back.Description, back.Start));
        }

        [Fact]
        public void ContactRoundTripKeepsMetaDataAvatarAndTimes()
        {
            var wire = new Wire.Contact { Id = Guid.NewGuid(), Firstname = "Ann", Created = 1700000000000, Modified = 1700000500000,
                MetaData = "[{\"Key\":\"4512345678\",\"KeyType\":\"MOBILE\"}]", AvatarData = new byte[] { 1, 2, 3 } };

            // The inner call maps the wire contact to the client model and the outer one maps it
            // back, so each compared field passes through both directions.
            var back = Mapper.ServiceMap(Mapper.ServiceMap(wire));

            Assert.Equal((wire.Id, "Ann", wire.MetaData), (back.Id, back.Firstname, back.MetaData));
            Assert.Equal((wire.Created, wire.Modified), (back.Created, back.Modified));
            Assert.Equal(wire.AvatarData, back.AvatarData);
        }
    }

    /// <summary>The local databases and the rules the services read them by.</summary>
    [Collection(AndroidHostCollection.Name)]
    public class LocalStoreTests
    {
        public LocalStoreTests()
        {
            AndroidHost.Start();
        }

        static LocalStoreTests()
        {
            // Runs once before any store test. Unless the environment already names a data
            // directory, each run gets a fresh temporary folder, so the databases opened below
            // don't reuse another run's files.
            if (string.IsNullOrEmpty(System.Environment.GetEnvironmentVariable(CxFileStorage.DataDirectoryVariable)))
                System.Environment.SetEnvironmentVariable(CxFileStorage.DataDirectoryVariable, Path.Combine(Path.GetTempPath(), "ixdetec-tests-" + Guid.NewGuid().ToString("N")));
            MainDatabase.Init(true);
            IxdetecDatabase.Init(true);
            MessengerHub.Init();
        }

        [Fact]
        public void InboxListsTheKeptIxdetecsThatAreActiveAndNotPast()
        {
            var data = new DataService { ActiveAccountId = Guid.NewGuid() };
            Client.ClientService.Model.Ixdetec Keep(bool active, DateTime start)
            {
                var ixdetec = new Client.ClientService.Model.Ixdetec { IxdetecId = Guid.NewGuid(), IsActive = active, Start = start, Created = DateTime.Now,
                    Invitees = new InviteeSet { new Invitee { UserId = Guid.NewGuid(), InviteStatus = 1 } } };
                Assert.True(data.RegisterIxdetec(ixdetec));
                return ixdetec;
            }
            var current = Keep(true, DateTime.Now.AddDays(1));
            // DateTime.Today is midnight, already past at any later moment of the day, so this
            // active row must not reach the inbox.
            Keep(true, DateTime.Today);
            Keep(false, DateTime.Now.AddDays(2));

            var inbox = data.RetrieveCurrentIxdetecs();

            Assert.Equal(current.IxdetecId, Assert.Single(inbox).IxdetecId);
            Assert.Single(inbox[0].Invitees);
            // The full list still counts all three rows, past and inactive included, so the inbox
            // query and not storage drops the other two.
            Assert.Equal(3, data.RetrieveIxdetecs().Count);
        }

        [Fact]
        public void CheckRevisionsSyncsOnlyTheFirstStaleAreaInItsOrder()
        {
            var service = new IxdetecService();
            service.ActiveAccount = new Account { AccountId = Guid.NewGuid(), UserId = Guid.NewGuid(), HasBeenSetup = true };
            // WebService is a non-public instance property, reached by reflection so the server
            // revisions can be set without a network call.
            var web = (WebService)typeof(IxdetecService).GetProperty("WebService", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(service);
            web.UserId = service.ActiveAccount.UserId;
            // Server revisions 3, 2 and 1, against an account whose last-seen values start at
            // their defaults, make all three areas stale.
            web.Revisions = new Wire.Revisions { Ixdetecs = 3, Contacts = 2, Activities = 1 };
            var synced = new System.Collections.Generic.List<string>();
            var tokens = new[] {
                SyncIxdetecs.Subscribe(m => synced.Add("ixdetecs")),
                SyncContactsFromServer.Subscribe(m => synced.Add("contacts")),
                SyncActivities.Subscribe(m => synced.Add("activities")) };
            var checkRevisions = typeof(IxdetecService).GetMethod("CheckRevisions", BindingFlags.NonPublic | BindingFlags.Instance);

            // Each call should publish only the first stale area's sync message. Ixdetecs go
            // first; once the account reaches 3, contacts; once it reaches 2, activities. When all
            // three match, nothing is published, which keeps the list at exactly three entries.
            checkRevisions.Invoke(service, null);
            service.ActiveAccount.LastServerIxdetecUpdate = 3;
            checkRevisions.Invoke(service, null);
            service.ActiveAccount.LastServerContactUpdate = 2;
            checkRevisions.Invoke(service, null);
            service.ActiveAccount.LastServerActivitiesUpdate = 1;
            checkRevisions.Invoke(service, null);

            // The hubs are static, so the handlers are dropped before the assertion and can't
            // reach later tests even when the check fails.
            SyncIxdetecs.Unsubscribe(tokens[0]);
            SyncContactsFromServer.Unsubscribe(tokens[1]);
            SyncActivities.Unsubscribe(tokens[2]);
            Assert.Equal(new[] { "ixdetecs", "contacts", "activities" }, synced);
        }
    }
}
