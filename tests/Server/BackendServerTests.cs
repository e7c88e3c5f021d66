using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Host;
using Ixdetec.Server;
using Ixdetec.ServiceInterface;
using Ixdetec.Shared;
using Ixdetec.Shared.Model;
using IxdetecItem = Ixdetec.Shared.Model.Ixdetec;
using ServiceStack;
using Ixdetec.Tests.Droid;
using TelraTec.Security;
using Xunit;

namespace Ixdetec.Tests.Server
{
    /// <summary>
    /// The rules of the backend replacement the sync rests on, through the app's service agent (009 Client on the
    /// Android host stand-in); the jobs themselves go through IxdetecService in ClientAgainstBackendTests.
    /// </summary>
    [Collection(AndroidHostCollection.Name)]
    public class BackendServerTests : IDisposable
    {
        private readonly BackendServer _server = new BackendServer();
        private readonly ServiceAgent.Client _client;

        public BackendServerTests()
        {
            AndroidHost.Start();
            _client = new ServiceAgent.Client(_server.Start(0));
        }

        public void Dispose() => _server.Stop();

        private async Task<T> Send<T>(BaseMessage request) where T : class
        {
            var agent = typeof(ServiceAgent.Client).GetMethod(request.GetType().Name);
            return await (Task<T>)agent.Invoke(_client, new object[] { request });
        }

        private async Task<RegisterResponse> Register(string email, string firstname) =>
            await Send<RegisterResponse>(new Register { Email = email, Password = "secret-" + firstname, User = new User { Firstname = firstname, Lastname = "Test" } });

        [Fact]
        public async Task SignInErrorCodesAndTheTokenCheck()
        {
            var registered = await Register("ann@example.org", "Ann");

            var login = await Send<LoginResponse>(new Login { Email = "ANN@example.org", Password = "secret-Ann" });
            Assert.Equal(registered.AccountId, login.AccountId);
            Assert.Equal(login.Revision, login.Revisions.User);
            Assert.Equal("auth1", (await Send<LoginResponse>(new Login { Email = "ann@example.org", Password = "wrong" })).ErrorCode);
            Assert.Null((await Send<LoginResponse>(new Login { Email = "ann@example.org", Password = "wrong" })).User);
            Assert.Equal("auth7", (await Send<LoginResponse>(new Login { Email = "bob@example.org", Password = "x" })).ErrorCode);
            Assert.Equal("auth3", (await Register("ann@example.org", "Ann")).ErrorCode);

            _server.Backend.SetAccountState("ann@example.org", AccountState.Blocked);
            Assert.Equal("auth6", (await Send<LoginResponse>(new Login { Email = "ann@example.org", Password = "secret-Ann" })).ErrorCode);
            var forged = new JsonHttpClient(_server.BaseUrl) { RequestFilter = r => r.Headers.Add("Authorization", "Token " + AuthProvider.GetToken("forged", "d")) };
            Assert.Equal(401, (await Assert.ThrowsAsync<WebServiceException>(() => forged.SendAsync<LoginResponse>(new Login()))).StatusCode);
        }

        [Fact]
        public async Task InitializeGivesTheEndPointUsedAndTheKnownAccount()
        {
            var registered = await Register("ann@example.org", "Ann");

            var init = await Send<InitializeResponse>(new Initialize { AccountId = registered.AccountId, Device = new Device { DeviceId = "device-1" } });

            Assert.Equal(_server.BaseUrl, init.Settings.EndPoint);
            Assert.Equal(registered.User.Id, init.User.Id);
            Assert.Null((await Send<InitializeResponse>(new Initialize { AccountId = Guid.NewGuid() })).User);
        }

        [Fact]
        public async Task AContactInviteeSeesTheIxdetecAndTheOwnerSeesTheAnswer()
        {
            var ann = (await Register("ann@example.org", "Ann")).User;
            var bob = await Register("bob@example.org", "Bob");
            var contact = new Contact { Id = Guid.NewGuid(), Firstname = "Bobby", Email = "Bob@Example.org", IsActive = true };
            var ixdetec = new IxdetecItem { Id = Guid.NewGuid(), Description = "Lunch", Start = DateTimeOffset.UtcNow.AddDays(1).ToUnixTimeMilliseconds() };

            var posted = await Send<PostIxdetecResponse>(new PostIxdetec
            {
                UserId = ann.Id, Ixdetec = ixdetec, Contacts = new ContactSet { contact },
                Invitees = new InviteeToAddSet { new InviteeToAdd(contact.Id, InviteeType.Contact.ToStringValue()) },
            });
            Assert.Equal(ixdetec.Id, posted.Ixdetecs.Single().Id);
            Assert.Equal(posted.Revision, posted.Revisions.Ixdetecs);

            var revisions = (await Send<ListRevisionsResponse>(new ListRevisions { UserId = bob.User.Id })).Revisions;
            Assert.True(revisions.Ixdetecs > 0);
            var inbox = await Send<ListIxdetecsResponse>(new ListIxdetecs { UserId = bob.User.Id, Revision = 0 });
            var seen = inbox.Ixdetecs.Single();
            Assert.Equal(ann.Id, seen.OwnerUserId);
            Assert.Equal(0, seen.MyInviteStatus);
            Assert.Equal(bob.User.Id, seen.Invitees.Single().UserId);
            Assert.Equal(revisions.Ixdetecs, inbox.Revision);
            Assert.Empty((await Send<ListIxdetecsResponse>(new ListIxdetecs { UserId = bob.User.Id, Revision = inbox.Revision })).Ixdetecs);

            await Send<SetIxdetecStatusResponse>(new SetIxdetecStatus { UserId = bob.User.Id, IxdetecId = ixdetec.Id, Status = 1 });
            var annSees = await Send<ListIxdetecsResponse>(new ListIxdetecs { UserId = ann.Id, Revision = posted.Revision });
            Assert.Equal(1, annSees.Ixdetecs.Single().Invitees.Single().InviteStatus);
            var activities = await Send<ListActivitiesResponse>(new ListActivities { UserId = ann.Id });
            Assert.Equal("Notifications.AcceptIxdetecForOther", activities.Activities.Last().ResourceKey);
            Assert.Equal(activities.Revisions.Activities, activities.Revision);
        }

        [Fact]
        public async Task AContactWhoJoinsLaterIsLinkedAndGetsThePendingInvite()
        {
            var ann = (await Register("ann@example.org", "Ann")).User;
            var contact = new Contact { Id = Guid.NewGuid(), Firstname = "Cy", MetaData = "[{\"Key\":\"cy@example.org\",\"KeyType\":\"EMAIL\"}]", IsActive = true };
            var pushed = await Send<PostContactsResponse>(new PostContacts { UserId = ann.Id, Contacts = new ContactSet { contact } });
            Assert.Null(pushed.Contacts.Single().UserId);
            var ixdetec = new IxdetecItem { Id = Guid.NewGuid(), Description = "Tennis" };
            await Send<PostIxdetecResponse>(new PostIxdetec { UserId = ann.Id, Ixdetec = ixdetec, Invitees = new InviteeToAddSet { new InviteeToAdd(contact.Id, "CONTACT") } });

            var cy = (await Register("cy@example.org", "Cy")).User;

            var synced = await Send<PostContactsResponse>(new PostContacts { UserId = ann.Id, OnlyRead = true, LastServerContactId = pushed.Revision });
            Assert.Equal(cy.Id, synced.Contacts.Single().UserId);
            Assert.Equal(synced.Revisions.Contacts, synced.Revision);
            Assert.Equal(ixdetec.Id, (await Send<ListIxdetecsResponse>(new ListIxdetecs { UserId = cy.Id })).Ixdetecs.Single().Id);
        }

        [Fact]
        public async Task UserKeysAreCheckedAndActiveOnlyOnceConfirmed()
        {
            var ann = (await Register("ann@example.org", "Ann")).User;
            await Register("bob@example.org", "Bob");

            Assert.Equal("uk04", (await Send<PostUserKeyResponse>(new PostUserKey { UserId = ann.Id, UserKey = new UserKey { Key = "bob@example.org", KeyType = "EMAIL" } })).ErrorCode);
            Assert.Equal("uk07", (await Send<PostUserKeyResponse>(new PostUserKey { UserId = ann.Id, UserKey = new UserKey { Key = "12", KeyType = "MOBILE" } })).ErrorCode);
            var added = await Send<PostUserKeyResponse>(new PostUserKey { UserId = ann.Id, UserKey = new UserKey { Key = "+32 470 12 34 56", KeyType = "MOBILE" } });
            Assert.False(added.User.UserKeys.Single(k => k.KeyType == "MOBILE").IsActive);

            var link = _server.Backend.Messages.Last().Text.Split(' ').Last();
            await new HttpClient().GetStringAsync(link);
            var user = await Send<RetrieveUserResponse>(new RetrieveUser { UserId = ann.Id });
            Assert.Equal("+32470123456", user.User.UserKeys.Single(k => k.IsActive && k.KeyType == "MOBILE").Key);
            Assert.True(user.Revision > added.Revision);
            Assert.Equal(user.Revision, user.Revisions.User);
        }

        [Fact]
        public async Task SmsInvitesStopAtTheLimitPerIxdetec()
        {
            var ann = (await Register("ann@example.org", "Ann")).User;
            var contacts = new ContactSet(Enumerable.Range(0, Backend.MaxSmsPerIxdetec + 1).Select(i => new Contact { Id = Guid.NewGuid(), Mobile = "+3247000000" + i, IsActive = true }));

            var refused = await Send<PostIxdetecResponse>(new PostIxdetec
            {
                UserId = ann.Id, Ixdetec = new IxdetecItem { Id = Guid.NewGuid() }, Contacts = contacts,
                Invitees = new InviteeToAddSet(contacts.Select(c => new InviteeToAdd(c.Id, "CONTACT"))),
            });

            Assert.Equal("dj01", refused.ErrorCode);
            Assert.Equal(Backend.MaxSmsPerIxdetec.ToString(), refused.ErrorCodeParameter);
            Assert.Equal(0, (await Send<ListRevisionsResponse>(new ListRevisions { UserId = ann.Id })).Revisions.Ixdetecs);
        }
    }
}
