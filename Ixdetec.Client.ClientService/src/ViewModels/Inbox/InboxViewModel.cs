using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Style;
using Flurl;

namespace Ixdetec.Client.ClientService.ViewModels.Inbox
{
    public class InboxViewModel : BaseViewModel
    {
        #region RejectedIxdetecs

        public const string RejectedIxdetecsPropertyName = "RejectedIxdetecs";
        private ObservableCollection<InboxCell> _rejectedIxdetecs = null;

        /// <summary>
        /// Gets the RejectedIxdetecs.
        /// </summary>
        public ObservableCollection<InboxCell> RejectedIxdetecs
        {
            get
            {
                return _rejectedIxdetecs;
            }
            set
            {
                SetProperty<ObservableCollection<InboxCell>>(ref _rejectedIxdetecs, value, RejectedIxdetecsPropertyName);
            }
        }
        #endregion


        #region PendingIxdetecs

        public const string PendingIxdetecsPropertyName = "PendingIxdetecs";
        private ObservableCollection<InboxCell> _pendingIxdetecs = null;

        /// <summary>
        /// Gets the PendingIxdetecs.
        /// </summary>
        public ObservableCollection<InboxCell> PendingIxdetecs
        {
            get
            {
                return _pendingIxdetecs;
            }
            set
            {
                SetProperty<ObservableCollection<InboxCell>>(ref _pendingIxdetecs, value, PendingIxdetecsPropertyName);
            }
        }
        #endregion

        #region AcceptedIxdetecs

        public const string AcceptedIxdetecsPropertyName = "AcceptedIxdetecs";
        private ObservableCollection<InboxCell> _acceptedIxdetecs = null;

        /// <summary>
        /// Gets the AcceptedIxdetecs.
        /// </summary>
        public ObservableCollection<InboxCell> AcceptedIxdetecs
        {
            get
            {
                return _acceptedIxdetecs;
            }
            set
            {
                SetProperty<ObservableCollection<InboxCell>>(ref _acceptedIxdetecs, value, AcceptedIxdetecsPropertyName);
            }
        }
        #endregion

        #region CurrentView

        public const string CurrentViewPropertyName = "CurrentView";
        private InboxType _currentView = default(InboxType);

        /// <summary>
        /// Gets the CurrentView.
        /// </summary>
        public InboxType CurrentView
        {
            get
            {
                return _currentView;
            }
            set
            {
                SetProperty<InboxType>(ref _currentView, value, CurrentViewPropertyName);
            }
        }
        #endregion

        #region NotificationReadFlag

        public const string NotificationReadFlagPropertyName = "NotificationReadFlag";
        private bool _notificationReadFlag = default(bool);

        /// <summary>
        /// Gets the NotificationReadFlag.
        /// </summary>
        public bool NotificationReadFlag
        {
            get
            {
                return _notificationReadFlag;
            }
            set
            {
                // The extra null argument is passed on to SetProperty along with the name.
                SetProperty<bool>(ref _notificationReadFlag, value, NotificationReadFlagPropertyName, null);
            }
        }
        #endregion

        #region CreateIxdetecButtonImage

        public const string CreateIxdetecButtonImagePropertyName = "CreateIxdetecButtonImage";
        private ImageSource _createIxdetecButtonImage = default(ImageSource);

        /// <summary>
        /// Gets the CreateIxdetecButtonImage.
        /// </summary>
        public ImageSource CreateIxdetecButtonImage
        {
            get
            {
                return _createIxdetecButtonImage;
            }
            set
            {
                SetProperty<ImageSource>(ref _createIxdetecButtonImage, value, CreateIxdetecButtonImagePropertyName);
            }
        }
        #endregion

        #region MenuButtonImage

        public const string MenuButtonImagePropertyName = "MenuButtonImage";
        private ImageSource _menuButtonImage = default(ImageSource);

        /// <summary>
        /// Gets the MenuButtonImage.
        /// </summary>
        public ImageSource MenuButtonImage
        {
            get
            {
                return _menuButtonImage;
            }
            set
            {
                SetProperty<ImageSource>(ref _menuButtonImage, value, MenuButtonImagePropertyName);
            }
        }
        #endregion

        #region RejectButtonImage

        public const string RejectButtonImagePropertyName = "RejectButtonImage";
        private ImageSource _rejectButtonImage = default(ImageSource);

        /// <summary>
        /// Gets the RejectButtonImage.
        /// </summary>
        public ImageSource RejectButtonImage
        {
            get
            {
                return _rejectButtonImage;
            }
            set
            {
                SetProperty<ImageSource>(ref _rejectButtonImage, value, RejectButtonImagePropertyName);
            }
        }
        #endregion

        #region AcceptButtonImage

        public const string AcceptButtonImagePropertyName = "AcceptButtonImage";
        private ImageSource _acceptButtonImage = default(ImageSource);

        /// <summary>
        /// Gets the AcceptButtonImage.
        /// </summary>
        public ImageSource AcceptButtonImage
        {
            get
            {
                return _acceptButtonImage;
            }
            set
            {
                SetProperty<ImageSource>(ref _acceptButtonImage, value, AcceptButtonImagePropertyName);
            }
        }
        #endregion

        #region PendingButtonImage

        public const string PendingButtonImagePropertyName = "PendingButtonImage";
        private ImageSource _pendingButtonImage = default(ImageSource);

        /// <summary>
        /// Gets the PendingButtonImage.
        /// </summary>
        public ImageSource PendingButtonImage
        {
            get
            {
                return _pendingButtonImage;
            }
            set
            {
                SetProperty<ImageSource>(ref _pendingButtonImage, value, PendingButtonImagePropertyName);
            }
        }
        #endregion

        #region NotificationButtonImage

        public const string NotificationButtonImagePropertyName = "NotificationButtonImage";
        private ImageSource _notificationButtonImage = default(ImageSource);

        /// <summary>
        /// Gets the NotificationButtonImage.
        /// </summary>
        public ImageSource NotificationButtonImage
        {
            get
            {
                return _notificationButtonImage;
            }
            set
            {
                SetProperty<ImageSource>(ref _notificationButtonImage, value, NotificationButtonImagePropertyName);
            }
        }
        #endregion

        #region EmptyBoxTextColor

        public const string EmptyBoxTextColorPropertyName = "EmptyBoxTextColor";
        private Color _emptyBoxTextColor = default(Color);

        /// <summary>
        /// Gets the EmptyBoxTextColor.
        /// </summary>
        public Color EmptyBoxTextColor
        {
            get
            {
                return _emptyBoxTextColor;
            }
            set
            {
                SetProperty<Color>(ref _emptyBoxTextColor, value, EmptyBoxTextColorPropertyName);
            }
        }
        #endregion

        #region EmptyBoxText

        public const string EmptyBoxTextPropertyName = "EmptyBoxText";
        private string _emptyBoxText = default(string);

        /// <summary>
        /// Gets the EmptyBoxText.
        /// </summary>
        public string EmptyBoxText
        {
            get
            {
                return _emptyBoxText;
            }
            set
            {
                SetProperty<string>(ref _emptyBoxText, value, EmptyBoxTextPropertyName);
            }
        }
        #endregion

        #region EmptyBoxVisible

        public const string EmptyBoxVisiblePropertyName = "EmptyBoxVisible";
        private bool _emptyBoxVisible = default(bool);

        /// <summary>
        /// Gets the EmptyBoxVisible.
        /// </summary>
        public bool EmptyBoxVisible
        {
            get
            {
                return _emptyBoxVisible;
            }
            set
            {
                SetProperty<bool>(ref _emptyBoxVisible, value, EmptyBoxVisiblePropertyName);
            }
        }
        #endregion


        #region ShowPendingCommand

        public const string ShowPendingCommandPropertyName = "ShowPendingCommand";
        private Command _showPendingCommand = null;

        /// <summary>
        /// Gets the ShowPendingCommand.
        /// </summary>
        public Command ShowPendingCommand
        {
            get
            {
                // The command is built on first access and reused after that, so bindings always
                // get the same instance.
                return _showPendingCommand ?? (_showPendingCommand = new Command(ExecuteShowPendingCommand));
            }
        }

        /// <summary>
        /// Publishes a sync request with false before switching to incoming. The list itself is
        /// refreshed later by OnIxdetecsSynced, and only if the sync reports items.
        /// </summary>
        private void ExecuteShowPendingCommand()
        {
            MessengerHub.SyncIxdetecs.Publish(this, false);
            SetCurrentView(InboxType.Pending);
        }
        #endregion

        #region ShowRejectedCommand

        public const string ShowRejectedCommandPropertyName = "ShowRejectedCommand";
        private Command _showRejectedCommand = null;

        /// <summary>
        /// Gets the ShowRejectedCommand.
        /// </summary>
        public Command ShowRejectedCommand
        {
            get
            {
                return _showRejectedCommand ?? (_showRejectedCommand = new Command(ExecuteShowRejectedCommand));
            }
        }

        private void ExecuteShowRejectedCommand()
        {
            SetCurrentView(InboxType.Rejected);
        }
        #endregion

        #region ShowAcceptedCommand

        public const string ShowAcceptedCommandPropertyName = "ShowAcceptedCommand";
        private Command _showAcceptedCommand = null;

        /// <summary>
        /// Gets the ShowAcceptedCommand.
        /// </summary>
        public Command ShowAcceptedCommand
        {
            get
            {
                return _showAcceptedCommand ?? (_showAcceptedCommand = new Command(ExecuteShowAcceptedCommand));
            }
        }

        private void ExecuteShowAcceptedCommand()
        {
            SetCurrentView(InboxType.Accepted);
        }
        #endregion

        #region ShowNotificationsCommand

        public const string ShowNotificationsCommandPropertyName = "ShowNotificationsCommand";
        private Command _showNotificationsCommand = null;

        /// <summary>
        /// Gets the ShowNotificationsCommand.
        /// </summary>
        public Command ShowNotificationsCommand
        {
            get
            {
                return _showNotificationsCommand ?? (_showNotificationsCommand = new Command(ExecuteShowNotificationsCommand));
            }
        }

        /// <summary>
        /// The navigation request is published only when SetLoading returns true. Otherwise the tap
        /// has no effect.
        /// </summary>
        private void ExecuteShowNotificationsCommand()
        {
            if (SetLoading())
            {
                MessengerHub.Navigate2Activities.Publish(this);
            }
        }
        #endregion

        #region CreateCommand

        public const string CreateCommandPropertyName = "CreateCommand";
        private Command _createCommand = null;

        /// <summary>
        /// Gets the CreateCommand.
        /// </summary>
        public Command CreateCommand
        {
            get
            {
                return _createCommand ?? (_createCommand = new Command(ExecuteCreateCommand));
            }
        }

        /// <summary>
        /// Raises the create request under the same SetLoading guard as the other navigation
        /// commands.
        /// </summary>
        private void ExecuteCreateCommand()
        {
            if (SetLoading())
            {
                MessengerHub.AddIxdetec.Publish(this);
            }
        }
        #endregion

        #region ShowMenuCommand

        public const string ShowMenuCommandPropertyName = "ShowMenuCommand";
        private Command _showMenuCommand = null;

        /// <summary>
        /// Gets the ShowMenuCommand.
        /// </summary>
        public Command ShowMenuCommand
        {
            get
            {
                return _showMenuCommand ?? (_showMenuCommand = new Command(ExecuteShowMenuCommand));
            }
        }

        /// <summary>
        /// Raises the menu request only when SetLoading returns true.
        /// </summary>
        private void ExecuteShowMenuCommand()
        {
            if (SetLoading())
            {
                MessengerHub.ShowMenu.Publish(this);
            }
        }
        #endregion


        /// <summary>
        /// These are read once per view model, so the comparisons in CheckImages see the same
        /// instances each time.
        /// </summary>
        ImageSource _declinedActiveImage = Images.DeclinedActive;
        ImageSource _declinedInactiveImage = Images.DeclinedInactive;
        ImageSource _acceptActiveImage = Images.AcceptedActive;
        ImageSource _acceptInactiveImage = Images.AcceptedInactive;
        ImageSource _pendingActiveImage = Images.IncomingActive;
        ImageSource _pendingInactiveImage = Images.IncomingInactive;

        ImageSource _buttonReject = Images.ButtonReject;
        ImageSource _buttonAccept = Images.ButtonAccept;
        ImageSource _buttonPending= Images.ButtonPending;

        /// <summary>
        /// Order matters here. Initialize selects the incoming tab while the lists are still null,
        /// which CheckEmptyInbox treats as empty. The message handlers are subscribed before the
        /// first Reload fills the lists and refreshes the empty message for that tab.
        /// </summary>
        public InboxViewModel(INavigation navigation) : base(navigation)
        {
            Initialize();

            MessengerHub.IxdetecsSynced.Subscribe((object)this, new Action<MessengerHub.IxdetecsSynced>(OnIxdetecsSynced));
            MessengerHub.ReloadIxdetecsAndNavigate2Inbox.Subscribe((object)this, new Action<MessengerHub.ReloadIxdetecsAndNavigate2Inbox>(OnReloadIxdetecsAndNavigate2Inbox));

            Reload();
        }

        /// <summary>
        /// Sets the fixed menu and notification images and selects the incoming tab as the starting
        /// view.
        /// </summary>
        void Initialize()
        {
            MenuButtonImage = Images.HomePageMenu;
            NotificationButtonImage = Images.HomePageNotification;

            SetCurrentView(InboxType.Pending);
        }

        /// <summary>
        /// Nothing is done on a language change. The empty-box text is only fetched again when the
        /// tab is set again.
        /// </summary>
        public override void OnLanguageChanged()
        {
        }

        /// <summary>
        /// Rebuilds all three lists from the service's cache and then re-runs the empty check for
        /// the tab already showing. Because the tab does not change, the images stay as they are.
        /// </summary>
        public void Reload()
        {
            List<Model.Ixdetec> cachedMsgs = App.IxdetecService.CurrentCachedIxdetecs();

            // Incoming holds pending invitations that either have seats left or have Seats of
            // zero. With Seats 0, SeatsAvailable is never checked. Newest created comes first.
            PendingIxdetecs = Mapper.Map(
                cachedMsgs.Where(d => d.MyInviteStatus == InviteeStatus.INVITED &&
                (d.SeatsAvailable > 0 || d.Seats == 0)).OrderByDescending(a => a.Created).ToList());

            // Declined also takes pending invitations whose seats are used up. For example, Seats
            // 10 and SeatsAvailable 0 lands here, while Seats 0 and SeatsAvailable 0 stays in
            // incoming. This list is sorted by Start, earliest first.
            RejectedIxdetecs = Mapper.Map(
                cachedMsgs.Where(d => d.MyInviteStatus == InviteeStatus.DECLINED ||
                (d.MyInviteStatus == InviteeStatus.INVITED && d.SeatsAvailable == 0 && d.Seats != 0)).OrderBy(a => a.Start).ToList());

            // Only accepted invitations that are still active are listed, ordered by Start,
            // earliest first.
            AcceptedIxdetecs = Mapper.Map(
                cachedMsgs.Where(d => d.MyInviteStatus == InviteeStatus.ACCEPTED && d.IsActive).OrderBy(a => a.Start).ToList());

            SetCurrentView(CurrentView);
        }

        /// <summary>
        /// A null list counts the same as a list with no items, so the empty message shows before
        /// the first Reload. Each tab has its own text and colour: red for declined, blue for
        /// incoming, green for accepted. An InboxType outside these three cases changes nothing.
        /// </summary>
        void CheckEmptyInbox(InboxType inboxType)
        {
            bool empty = false;

            switch (inboxType)
            {
                case InboxType.Rejected:
                    EmptyBoxTextColor = Colors.IxdetecRed;
                    EmptyBoxText = Resources.Screens.EmptyBoxNoDeclined(null);
                    empty = RejectedIxdetecs == null || RejectedIxdetecs.Count == 0;

                    // Visibility is only written when it differs from the current value.
                    if (EmptyBoxVisible != empty)
                    {
                        EmptyBoxVisible = empty;
                    }

                    break;

                case InboxType.Pending:
                    EmptyBoxTextColor = Colors.IxdetecBlue;
                    EmptyBoxText = Resources.Screens.EmptyBoxNoIncoming(null);
                    empty = PendingIxdetecs == null || PendingIxdetecs.Count == 0;

                    if (EmptyBoxVisible != empty)
                    {
                        EmptyBoxVisible = empty;
                    }

                    break;

                case InboxType.Accepted:

                    EmptyBoxTextColor = Colors.IxdetecGreen;
                    EmptyBoxText = Resources.Screens.EmptyBoxNoAccepted(null);
                    empty = AcceptedIxdetecs == null || AcceptedIxdetecs.Count == 0;

                    if (EmptyBoxVisible != empty)
                    {
                        EmptyBoxVisible = empty;
                    }

                    break;
            }
        }

        /// <summary>
        /// Exactly one tab button gets its active image and the other two get their inactive ones.
        /// The create button also takes the image tied to the tab. The checks compare references
        /// against the same cached fields declared below, so they only skip a set when that exact
        /// instance is already assigned.
        /// </summary>
        void CheckImages(InboxType inboxType)
        {
            switch (inboxType)
            {
                case InboxType.Rejected:
                    //switchnav pending inactive, declined active, accepted inactive

                    CreateIxdetecButtonImage = _buttonReject;
                    RejectButtonImage = _declinedActiveImage;

                    if (PendingButtonImage != _pendingInactiveImage)
                    {
                        PendingButtonImage = _pendingInactiveImage;
                    }
                    if (AcceptButtonImage != _acceptInactiveImage)
                    {
                        AcceptButtonImage = _acceptInactiveImage;
                    }

                    break;

                case InboxType.Pending:

                    CreateIxdetecButtonImage = _buttonPending;

                    if (RejectButtonImage != _declinedInactiveImage)
                    {
                        RejectButtonImage = _declinedInactiveImage;
                    }
                    PendingButtonImage = _pendingActiveImage;
                    if (AcceptButtonImage != _acceptInactiveImage)
                    {
                        AcceptButtonImage = _acceptInactiveImage;
                    }
                    break;

                case InboxType.Accepted:
                    CreateIxdetecButtonImage = _buttonAccept;

                    if (RejectButtonImage != _declinedInactiveImage)
                    {
                        RejectButtonImage = _declinedInactiveImage;
                    }

                    if (PendingButtonImage != _pendingInactiveImage)
                    {
                        PendingButtonImage = _pendingInactiveImage;
                    }
                    AcceptButtonImage = _acceptActiveImage;
                    break;
            }
        }

        /// <summary>
        /// Switches the tab. The empty-box text, colour and visibility are refreshed on every call,
        /// but the tab button images are only swapped when the tab actually changes or force is
        /// set. This lets Reload call it with the current tab to refresh just the empty message
        /// without touching the images.
        /// </summary>
        void SetCurrentView(InboxType inboxType, bool force = false)
        {
            CheckEmptyInbox(inboxType);

            if (CurrentView != inboxType || force)
            {
                CheckImages(inboxType);
            }

            // Assigned last on purpose: the comparison above needs the previous tab, so setting it
            // first would stop the images from ever changing.
            CurrentView = inboxType;
        }

        #region message handlers

        /// <summary>
        /// A sync that reports no synced items leaves the lists and the current tab untouched.
        /// </summary>
        private void OnIxdetecsSynced(MessengerHub.IxdetecsSynced message)
        {
            if (message.ItemsSynced)
            {
                Reload();
            }
        }

        /// <summary>
        /// Reload runs first so that the lists are current before switching. SetCurrentView then
        /// runs the empty check again for the requested tab.
        /// </summary>
        private void OnReloadIxdetecsAndNavigate2Inbox(MessengerHub.ReloadIxdetecsAndNavigate2Inbox message)
        {
            Reload();
            SetCurrentView(message.InboxType);
        }

        #endregion
    }
}
