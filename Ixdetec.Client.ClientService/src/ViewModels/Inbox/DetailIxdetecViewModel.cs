/*
 * Shows one ixdetec by re-reading it from App.IxdetecService on every Reload and mapping it
 * through Mapper.Map into the same InboxCell the inbox row uses, so the title, avatar, date
 * visibility and the invitee's accept and decline actions match that row. Reload then writes every
 * bound property through SetProperty and rebuilds the header buttons, which depend on IsOwner. The
 * constructor runs Reload before anything is bound, and the mute command calls it again after the
 * service call so the screen shows the new state. Cancelling and inviting more people are not done
 * here: after any confirmation, a message carrying the id or the ixdetec is published on the
 * messenger hub.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Ixdetec.Client.ClientService.MessengerHub;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.Views;
using Ixdetec.Client.ClientService.Views.Inbox;
using Xamarin.Forms;
using PlatformImplementation = Ixdetec.Client.ClientService.Platform.PlatformImplementation;
using InviteStatus = Ixdetec.Shared.Model.InviteStatus;

namespace Ixdetec.Client.ClientService.ViewModels.Inbox
{
    /// <summary>
    /// Detail of one ixdetec, read from the local store by its id: the header (status colour,
    /// owner avatar, accept / decline for an invitee, cancel for the owner), what / when / where,
    /// seats, and the invitees grouped by their answer.
    /// </summary>
    public class DetailIxdetecViewModel : BaseViewModel
    {
        /// <summary>
        /// The binding name of ShowLocationMapCommand, taken from nameof so it follows a rename of
        /// the property.
        /// </summary>
        public string ShowLocationMapCommandPropertyName => nameof(ShowLocationMapCommand);

        /// <summary>
        /// Fixed for the life of the view model; every Reload reads the ixdetec again by this id.
        /// </summary>
        private readonly Guid _ixdetecId;
        /// <summary>
        /// _ixdetec and _cell are replaced together on each Reload, and the getters below read them
        /// directly, so their values change only after a Reload.
        /// </summary>
        private Model.Ixdetec _ixdetec;
        private InboxCell _cell;

        private string _ixdetecDescription;
        private string _ixdetecStartDateTime;
        private string _ixdetecLocation;
        private ImageSource _ixdetecAvatarSource;
        private ImageSource _muteIxdetecIcon;
        private bool _dateVisible;
        private bool _locationVisible;
        private bool _seatsVisible;
        private ObservableCollection<Invitee> _acceptedInvitees;
        private ObservableCollection<Invitee> _declinedInvitees;
        private ObservableCollection<Invitee> _invitedInvitees;
        private bool _acceptedInviteesVisible;
        private bool _declinedInviteesVisible;
        private bool _invitedInviteesVisible;
        private string _leftButtonCaption;
        private bool _leftButtonVisible;
        private Color _leftButtonBackColor;
        private Command _leftButtonCommand;
        private string _rightButtonCaption;
        private bool _rightButtonVisible;
        private Color _rightButtonBackColor;
        private Command _rightButtonCommand;
        private Command _inviteMoreIxdetecCommand;
        private Command _shareIxdetecCommand;
        private Command _muteIxdetecCommand;
        private Command _addCalendarCommand;
        private Command _showLocationMapCommand;
        private Command _openDetailsCommand;

        /// <summary>
        /// Reload runs before any binding, so every display property and both header buttons are
        /// set by the time the page reads them.
        /// </summary>
        public DetailIxdetecViewModel(INavigation navigation, Guid ixdetecId) : base(navigation)
        {
            _ixdetecId = ixdetecId;
            Reload();
            // The inbox took the loading flag for the tap that opened this screen.
            App.IsLoading = false;
        }

        public Model.Ixdetec Ixdetec => _ixdetec;

        /// <summary>
        /// With no owner id the result is false, so an ixdetec without an owner shows the invitee
        /// header.
        /// </summary>
        public bool IsOwner => _ixdetec.OwnerUserId.HasValue && _ixdetec.OwnerUserId == App.IxdetecService.ActiveAccount.UserId;

        /// <summary>
        /// The caller's answer as the inbox shows it: an unanswered invite to a full ixdetec
        /// counts as declined.
        /// </summary>
        public int Status => _ixdetec.VirtualInviteStatus;

        /// <summary>
        /// Recomputed from Status on every read and never stored, so it reflects whatever ixdetec
        /// the last Reload fetched.
        /// </summary>
        public Color IxdetecStatusColor => Formatting.GetColorForStatus(Status);

        public string IxdetecStatusColorName => Formatting.GetColorNameForStatus(Status);

        /// <summary>
        /// The owner and, for an open ixdetec, every invitee may invite more people while it is
        /// current.
        /// </summary>
        public bool ShowInviteFriends => _ixdetec.IsCurrent && (IsOwner || _ixdetec.Type == IxdetecType.OPEN);

        /// <summary>
        /// Sharing is offered only while the ixdetec is current; outside that the share button is
        /// hidden for owner and invitee alike.
        /// </summary>
        public bool ShowShareIxdetec => _ixdetec.IsCurrent;

        public int SeatsAvailable => _ixdetec.SeatsAvailable;

        public string AddToCalendarIcon => ImagesNames.AddToCalendarGrey;

        /// <summary>
        /// The more-info button shows only when there is a Url, which ExecuteOpenDetailsCommand
        /// turns into a Uri to open.
        /// </summary>
        public bool DetailsButtonVisible => !string.IsNullOrEmpty(_ixdetec.Url);

        public string DetailsButtonCaption => Resources.Screens.MoreInfo();

        /// <summary>
        /// Reads the ixdetec again from the local store and refreshes every shown value, e.g.
        /// after a status change, a mute or new invitees.
        /// </summary>
        public void Reload()
        {
            // Every later step in Reload reads this object, so it must be fetched first.
            _ixdetec = App.IxdetecService.RetrieveIxdetec(_ixdetecId);
            // Built from the freshly read ixdetec; the header buttons and several display values
            // below come from this cell rather than from the ixdetec itself.
            _cell = Mapper.Map(_ixdetec);

            TextTitle = _cell.CellOwnerText;
            IxdetecAvatarSource = _cell.AvatarSource;
            IxdetecDescription = _ixdetec.Description;
            IxdetecStartDateTime = Formatting.FormatDate(_ixdetec.Start);
            DateVisible = _cell.IsDateVisible;
            IxdetecLocation = _ixdetec.LocationDescription;
            // Set after IxdetecLocation so it tests the new value; a null or empty location hides
            // the location row.
            LocationVisible = !string.IsNullOrEmpty(IxdetecLocation);
            // Both must hold: if the cell would show seats but Seats is 0, the seats row stays
            // hidden.
            SeatsVisible = _cell.IsSeatVisible && _ixdetec.Seats != 0;
            // A muted ixdetec shows the unmute icon and an unmuted one shows the mute icon.
            MuteIxdetecIcon = IsMuted ? Helper.GetImage("unmuteicongrey") : Helper.GetImage("muteicongrey");

            // Each group is a new collection filtered by one status, so an invitee whose status is
            // none of these three appears in no group.
            AcceptedInvitees = InviteesWithStatus(InviteStatus.Accepted);
            DeclinedInvitees = InviteesWithStatus(InviteStatus.Declined);
            InvitedInvitees = InviteesWithStatus(InviteStatus.Invited);
            // All three invitee strips are made visible again on every Reload, whatever their
            // group sizes.
            AcceptedInviteesVisible = true;
            DeclinedInviteesVisible = true;
            InvitedInviteesVisible = true;

            // Must come after _cell is assigned, because the invitee buttons take their captions
            // and actions from it.
            SetHeaderButtons();
        }

        /// <summary>
        /// The owner gets a cancel button on the left; an invitee gets the inbox row's decline
        /// (left) and accept (right) actions, offered by the same rules as there.
        /// </summary>
        private void SetHeaderButtons()
        {
            // The owner path returns early, so the right button's caption, colour and command keep
            // whatever they held before.
            if (IsOwner)
            {
                LeftButtonCaption = Resources.Screens.CancelIxdetecButton();
                // Cancelling is offered only while the ixdetec is current.
                LeftButtonVisible = _ixdetec.IsCurrent;
                LeftButtonBackColor = Colors.IxdetecRed;
                LeftButtonCommand = new Command(ExecuteCancelIxdetec);
                RightButtonVisible = false;
                return;
            }

            LeftButtonCaption = _cell.LeftActionText;
            // Visible only when the cell offers a left action.
            LeftButtonVisible = _cell.LeftAction != null;
            LeftButtonBackColor = Colors.IxdetecRed;
            // The lambda reads _cell when tapped, not when built, so after a Reload the newest
            // cell's action runs.
            LeftButtonCommand = new Command(() => _cell.LeftAction());

            RightButtonCaption = _cell.RightActionText;
            RightButtonVisible = _cell.RightAction != null;
            RightButtonBackColor = Colors.IxdetecGreen;
            RightButtonCommand = new Command(() => _cell.RightAction());
        }

        /// <summary>
        /// The owner's mute flag lives on the ixdetec itself; an invitee's flag lives on their own
        /// entry in the invitee list.
        /// </summary>
        private bool IsMuted
        {
            get
            {
                if (IsOwner)
                {
                    return _ixdetec.OwnerIsMuted;
                }
                // Found by matching the active account's user id; with no invitee list or no
                // matching entry the result is false.
                var me = _ixdetec.Invitees?.FirstOrDefault(i => i.UserId == App.IxdetecService.ActiveAccount.UserId);
                return me != null && me.IsMuted;
            }
        }

        /// <summary>
        /// A null invitee list counts as empty, giving an empty collection rather than an error;
        /// the status is compared as an int.
        /// </summary>
        private ObservableCollection<Invitee> InviteesWithStatus(InviteStatus status)
        {
            return new ObservableCollection<Invitee>((_ixdetec.Invitees ?? new InviteeSet()).Where(i => i.InviteStatus == (int)status));
        }

        /// <summary>
        /// Publishes the cancel request only if the user answers Yes; this view model changes no
        /// state of its own here.
        /// </summary>
        private async void ExecuteCancelIxdetec()
        {
            if (await DisplayAlert(Resources.Messages.CancelIxdetecConfirmationTitle(), Resources.Messages.CancelIxdetecConfirmationMessage(),
                Resources.Screens.Yes(), Resources.Screens.No()))
            {
                CancelIxdetec.Publish(this, _ixdetecId);
            }
        }

        /// <summary>
        /// Sends the whole ixdetec, not just its id, to whoever handles adding contacts.
        /// </summary>
        private void ExecuteInviteMoreIxdetecCommand()
        {
            AddFriendContacts.Publish(this, _ixdetec);
        }

        private void ExecuteShareIxdetecCommand()
        {
            PlatformImplementation.ShareService.ShareIxdetec(_ixdetec);
        }

        /// <summary>
        /// Order matters: the HUD covers the await, and Reload runs after the mute completes so the
        /// icon and invitee data show the new mute state before the HUD closes.
        /// </summary>
        private async void ExecuteMuteIxdetecCommand()
        {
            App.IxdetecService.TrackEvent(Analytics.Categories.UserAction, Analytics.Actions.Commit, Analytics.Labels.IxdetecMute);
            ShowHUD();
            await App.IxdetecService.MuteIxdetec(_ixdetecId, null);
            Reload();
            DismissHUD();
        }

        private async void ExecuteAddCalendarCommand()
        {
            // The calendar entry is added only if the user answers Yes.
            if (await DisplayAlert(Resources.Screens.AddToCalendarTitle(), Resources.Screens.AddToCalendarMessage(), Resources.Screens.Yes(), Resources.Screens.No()))
            {
                PlatformImplementation.CalendarService.AddCalendarEvent(_ixdetec);
            }
        }

        private async void ExecuteShowLocationMapCommand()
        {
            // The map page gets the ixdetec's Location object and this screen's navigation.
            await Navigation.PushAsync(new DetailLocationPage(new DetailLocationViewModel(_ixdetec.Location, Navigation)));
        }

        private void ExecuteOpenDetailsCommand()
        {
            Device.OpenUri(new Uri(_ixdetec.Url));
        }

        /// <summary>
        /// Opens the invitee list with the group the tapped strip shows expanded; type is an
        /// InviteStatus value.
        /// </summary>
        public async void ShowInviteeList(int type)
        {
            // Hands over the three collections Reload last built, so the list shows the same
            // grouping as this screen.
            var viewModel = new InviteeListViewModel(Navigation, type, AcceptedInvitees, DeclinedInvitees, InvitedInvitees, false);
            await Navigation.PushAsync(new InviteeListPage(viewModel));
        }

        public override void OnLanguageChanged()
        {
            // Only the header buttons are rebuilt; the guard prevents reading a null _ixdetec
            // before the first Reload has run.
            if (_ixdetec != null)
            {
                SetHeaderButtons();
            }
        }

        /// <summary>
        /// Within this class, the properties from here on are written only by Reload and
        /// SetHeaderButtons, each through SetProperty with its own name.
        /// </summary>
        public string IxdetecDescription
        {
            get { return _ixdetecDescription; }
            set { SetProperty(ref _ixdetecDescription, value, nameof(IxdetecDescription)); }
        }

        public string IxdetecStartDateTime
        {
            get { return _ixdetecStartDateTime; }
            set { SetProperty(ref _ixdetecStartDateTime, value, nameof(IxdetecStartDateTime)); }
        }

        public string IxdetecLocation
        {
            get { return _ixdetecLocation; }
            set { SetProperty(ref _ixdetecLocation, value, nameof(IxdetecLocation)); }
        }

        public ImageSource IxdetecAvatarSource
        {
            get { return _ixdetecAvatarSource; }
            set { SetProperty(ref _ixdetecAvatarSource, value, nameof(IxdetecAvatarSource)); }
        }

        public ImageSource MuteIxdetecIcon
        {
            get { return _muteIxdetecIcon; }
            set { SetProperty(ref _muteIxdetecIcon, value, nameof(MuteIxdetecIcon)); }
        }

        public bool DateVisible
        {
            get { return _dateVisible; }
            set { SetProperty(ref _dateVisible, value, nameof(DateVisible)); }
        }

        public bool LocationVisible
        {
            get { return _locationVisible; }
            set { SetProperty(ref _locationVisible, value, nameof(LocationVisible)); }
        }

        public bool SeatsVisible
        {
            get { return _seatsVisible; }
            set { SetProperty(ref _seatsVisible, value, nameof(SeatsVisible)); }
        }

        public ObservableCollection<Invitee> AcceptedInvitees
        {
            get { return _acceptedInvitees; }
            set { SetProperty(ref _acceptedInvitees, value, nameof(AcceptedInvitees)); }
        }

        public ObservableCollection<Invitee> DeclinedInvitees
        {
            get { return _declinedInvitees; }
            set { SetProperty(ref _declinedInvitees, value, nameof(DeclinedInvitees)); }
        }

        public ObservableCollection<Invitee> InvitedInvitees
        {
            get { return _invitedInvitees; }
            set { SetProperty(ref _invitedInvitees, value, nameof(InvitedInvitees)); }
        }

        public bool AcceptedInviteesVisible
        {
            get { return _acceptedInviteesVisible; }
            set { SetProperty(ref _acceptedInviteesVisible, value, nameof(AcceptedInviteesVisible)); }
        }

        public bool DeclinedInviteesVisible
        {
            get { return _declinedInviteesVisible; }
            set { SetProperty(ref _declinedInviteesVisible, value, nameof(DeclinedInviteesVisible)); }
        }

        public bool InvitedInviteesVisible
        {
            get { return _invitedInviteesVisible; }
            set { SetProperty(ref _invitedInviteesVisible, value, nameof(InvitedInviteesVisible)); }
        }

        public string LeftButtonCaption
        {
            get { return _leftButtonCaption; }
            set { SetProperty(ref _leftButtonCaption, value, nameof(LeftButtonCaption)); }
        }

        public bool LeftButtonVisible
        {
            get { return _leftButtonVisible; }
            set { SetProperty(ref _leftButtonVisible, value, nameof(LeftButtonVisible)); }
        }

        public Color LeftButtonBackColor
        {
            get { return _leftButtonBackColor; }
            set { SetProperty(ref _leftButtonBackColor, value, nameof(LeftButtonBackColor)); }
        }

        public Command LeftButtonCommand
        {
            get { return _leftButtonCommand; }
            set { SetProperty(ref _leftButtonCommand, value, nameof(LeftButtonCommand)); }
        }

        public string RightButtonCaption
        {
            get { return _rightButtonCaption; }
            set { SetProperty(ref _rightButtonCaption, value, nameof(RightButtonCaption)); }
        }

        public bool RightButtonVisible
        {
            get { return _rightButtonVisible; }
            set { SetProperty(ref _rightButtonVisible, value, nameof(RightButtonVisible)); }
        }

        public Color RightButtonBackColor
        {
            get { return _rightButtonBackColor; }
            set { SetProperty(ref _rightButtonBackColor, value, nameof(RightButtonBackColor)); }
        }

        public Command RightButtonCommand
        {
            get { return _rightButtonCommand; }
            set { SetProperty(ref _rightButtonCommand, value, nameof(RightButtonCommand)); }
        }

        /// <summary>
        /// Each command is created on first read and then kept, so every binding gets the same
        /// instance.
        /// </summary>
        public Command InviteMoreIxdetecCommand => _inviteMoreIxdetecCommand ?? (_inviteMoreIxdetecCommand = new Command(ExecuteInviteMoreIxdetecCommand));

        public Command ShareIxdetecCommand => _shareIxdetecCommand ?? (_shareIxdetecCommand = new Command(ExecuteShareIxdetecCommand));

        public Command MuteIxdetecCommand => _muteIxdetecCommand ?? (_muteIxdetecCommand = new Command(ExecuteMuteIxdetecCommand));

        public Command AddCalendarCommand => _addCalendarCommand ?? (_addCalendarCommand = new Command(ExecuteAddCalendarCommand));

        public Command ShowLocationMapCommand => _showLocationMapCommand ?? (_showLocationMapCommand = new Command(ExecuteShowLocationMapCommand));

        public Command OpenDetailsCommand => _openDetailsCommand ?? (_openDetailsCommand = new Command(ExecuteOpenDetailsCommand));
    }
}
