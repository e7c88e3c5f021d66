using System;
using System.Linq;
using Ixdetec.Client.ClientService;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Services;
using Ixdetec.Client.ClientService.ViewModels.Inbox;
using Android.Host;
using Ixdetec.Tests.Droid;
using Xunit;

namespace Ixdetec.Tests.Jobs
{
    /// <summary>Inbox, ixdetec detail, accept / decline, background sync (issue 12).</summary>
    [Collection(AndroidHostCollection.Name)]
    public class InboxTests
    {
        static readonly Guid Me = Guid.NewGuid();

        public InboxTests()
        {
            AndroidHost.Start();
            Xamarin.Forms.Forms.Init(AndroidHost.Application, null);
        }

        static Client.ClientService.Model.Ixdetec Ixdetec(int myStatus, Guid owner, int seats = 0, int acceptedOthers = 0, int startInDays = 2)
        {
            var ixdetec = new Client.ClientService.Model.Ixdetec { IxdetecId = Guid.NewGuid(), OwnerUserId = owner, MyInviteStatus = myStatus, Seats = seats,
                IsActive = true, Start = DateTime.Now.AddDays(startInDays), Created = DateTime.Now, Invitees = new InviteeSet() };
            for (var i = 0; i < acceptedOthers; i++)
                ixdetec.Invitees.Add(new Invitee { UserId = Guid.NewGuid(), InviteStatus = InviteeStatus.ACCEPTED });
            return ixdetec;
        }

        [Fact]
        public void AnInviteeAnswersACurrentIxdetecWhileSeatsAreLeftTheOwnerNever()
        {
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
            Assert.Equal((false, false), Actions(Ixdetec(InviteeStatus.INVITED, other, seats: 3, acceptedOthers: 2)));
            Assert.Equal((false, false), Actions(Ixdetec(InviteeStatus.ACCEPTED, Me)));
            Assert.Equal((false, false), Actions(Ixdetec(InviteeStatus.INVITED, other, startInDays: -1)));
        }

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
            Assert.Equal(InboxType.Pending, inbox.CurrentView);
            Assert.False(inbox.EmptyBoxVisible);
        }
    }
}
