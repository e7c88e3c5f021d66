using System;
using System.Threading.Tasks;
using Ixdetec.Client.ClientService.Model;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels.Inbox
{
    /// <summary>
    /// Check-in of the account into one of its ixdetecs, as the create screen asks for it.
    /// </summary>
    public class EventsViewModel : BaseViewModel
    {
        public EventsViewModel(INavigation navigation, Model.Ixdetec ixdetec, bool checkIn) : base(navigation)
        {
        }

        /// <summary>
        /// Checks in by accepting the ixdetec with the given id.
        /// </summary>
        public async Task CheckInAsync(string ixdetecId)
        {
            Guid id;
            if (Guid.TryParse(ixdetecId, out id))
                await App.IxdetecService.SetIxdetecStatus(id, InviteeStatus.ACCEPTED);
        }
    }
}
