namespace Ixdetec.Client.ClientService.ViewModels.Inbox
{
    using System.Collections.ObjectModel;
    using System.Linq;

    using Ixdetec.Client.ClientService.Model;
    using static Ixdetec.Client.ClientService.Resources;
    using Ixdetec.Client.ClientService.Style;

    using Xamarin.Forms;

    /// <summary>
    /// View Model of the invitee list.
    /// </summary>
    public class InviteeListViewModel : BaseViewModel
    {
        #region 	Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="InviteeListViewModel" /> class.
        /// </summary>
        /// <param name="navigation">The navigation.</param>
        /// <param name="inviteeStatus">
        /// The invitee status that represent
        /// in which invitee group the details screen was opened from.
        /// </param>
        /// <param name="acceptedInvitees">List of the accepted invitees.</param>
        /// <param name="declinedInvitees">List of the declined invitees.</param>
        /// <param name="invitedInvitees">List of the unanswered invitees.</param>
        /// <param name="isPerimeterIxdetec">True if there is a perimeter Ixdetec.</param>
        public InviteeListViewModel(
            INavigation navigation,
            int inviteeStatus,
            ObservableCollection<Invitee> acceptedInvitees,
            ObservableCollection<Invitee> declinedInvitees,
            ObservableCollection<Invitee> invitedInvitees,
            bool isPerimeterIxdetec)
            : base(navigation)
        {
            // Stores the status the screen was opened from; it also decides below which single
            // group starts expanded.
            IxdetecStatus = inviteeStatus;
            AcceptedInvitees = acceptedInvitees;
            DeclinedInvitees = declinedInvitees;
            InvitedInvitees = invitedInvitees;

            // Counts are taken once, as strings, when the screen is built; later changes to the
            // collections do not update them.
            AcceptedInviteesCount = AcceptedInvitees.Count.ToString();
            InvitedInviteesCount = InvitedInvitees.Count.ToString();
            DeclinedInviteesCount = DeclinedInvitees.Count.ToString();

            // Header visibility
            AcceptedInviteesHeaderVisible = true;
            // A perimeter Ixdetec shows only the accepted group, so the declined and unanswered
            // headers are hidden.
            DeclinedInviteesHeaderVisible = !isPerimeterIxdetec;
            InvitedInviteesHeaderVisible = !isPerimeterIxdetec;

            // List visibility
            AcceptedInviteesVisible = inviteeStatus == InviteeStatus.ACCEPTED;
            DeclinedInviteesVisible = inviteeStatus == InviteeStatus.DECLINED;
            InvitedInviteesVisible = inviteeStatus == InviteeStatus.INVITED;

            // Collapse Image visibility
            AcceptedInviteesCollapseImage = GetCollapseImage(InviteeStatus.ACCEPTED);
            DeclinedInviteesCollapseImage = GetCollapseImage(InviteeStatus.DECLINED);
            InvitedInviteesCollapseImage = GetCollapseImage(InviteeStatus.INVITED);
        }

        /// <summary>
        /// Picks the header arrow for a group: no icon when the group is empty, a collapse icon
        /// when expanded and a next icon when collapsed. An unknown status falls through to the
        /// plain next icon.
        /// </summary>
        private ImageSource GetCollapseImage(int status)
        {
            switch (status)
            {
                case InviteeStatus.ACCEPTED:
                    // An empty group gets no icon, which signals that the header has nothing to
                    // expand.
                    if (!AcceptedInvitees.Any())
                    {
                        return null;
                    }
                    return AcceptedInviteesVisible ? Images.CollapseIconGrey : Images.NextIconGrey;
                case InviteeStatus.INVITED:
                    if (!InvitedInvitees.Any())
                    {
                        return null;
                    }
                    return InvitedInviteesVisible ? Images.CollapseIconGrey : Images.NextIconGrey;
                case InviteeStatus.DECLINED:
                    if (!DeclinedInvitees.Any())
                    {
                        return null;
                    }
                    return DeclinedInviteesVisible ? Images.CollapseIconGrey : Images.NextIconGrey;
            }
            return Images.NextIcon;
        }

        /// <summary>
        /// Toggles the accepted list and refreshes its icon; the flag must flip before the icon is
        /// recomputed, or the icon would show the old state.
        /// </summary>
        private void ExecuteAcceptedHeaderCommand()
        {
            AcceptedInviteesVisible = !AcceptedInviteesVisible;
            AcceptedInviteesCollapseImage = GetCollapseImage(InviteeStatus.ACCEPTED);
        }

        /// <summary>
        /// Toggles the unanswered list and then recomputes its icon from the new visibility.
        /// </summary>
        private void ExecuteInvitedHeaderCommand()
        {
            InvitedInviteesVisible = !InvitedInviteesVisible;
            InvitedInviteesCollapseImage = GetCollapseImage(InviteeStatus.INVITED);
        }

        /// <summary>
        /// Toggles the declined list and then recomputes its icon from the new visibility.
        /// </summary>
        private void ExecuteDeclinedHeaderCommand()
        {
            DeclinedInviteesVisible = !DeclinedInviteesVisible;
            DeclinedInviteesCollapseImage = GetCollapseImage(InviteeStatus.DECLINED);
        }

        #endregion

        #region 	Properties

        /// <summary>
        /// The <see cref="IxdetecStatus" /> property's name.
        /// </summary>
        public const string IxdetecStatusPropertyName = "IxdetecStatus";

        private int _ixdetecStatus;

        /// <summary>
        /// Sets and gets the invitee status that represent
        /// in which invitee group the details screen was opened from.
        /// </summary>
        public int IxdetecStatus
        {
            get
            {
                return _ixdetecStatus;
            }

            set
            {
                SetProperty(ref _ixdetecStatus, value, IxdetecStatusPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="AcceptedInviteesCount" /> property's name.
        /// </summary>
        public const string AcceptedInviteesCountPropertyName = "AcceptedInviteesCount";

        private string _acceptedInviteesCount;

        /// <summary>
        /// Sets and gets the AcceptedInviteesCount property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public string AcceptedInviteesCount
        {
            get
            {
                return _acceptedInviteesCount;
            }

            set
            {
                SetProperty(ref _acceptedInviteesCount, value, AcceptedInviteesCountPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="DeclinedInviteesCount" /> property's name.
        /// </summary>
        public const string DeclinedInviteesCountPropertyName = "DeclinedInviteesCount";

        private string _declinedInviteesCount;

        /// <summary>
        /// Sets and gets the DeclinedInviteesCount property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public string DeclinedInviteesCount
        {
            get
            {
                return _declinedInviteesCount;
            }

            set
            {
                SetProperty(ref _declinedInviteesCount, value, DeclinedInviteesCountPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="InvitedInviteesCount" /> property's name.
        /// </summary>
        public const string InvitedInviteesCountPropertyName = "InvitedInviteesCount";

        private string _invitedInviteesCount;

        /// <summary>
        /// Sets and gets the InvitedInviteesCount property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public string InvitedInviteesCount
        {
            get
            {
                return _invitedInviteesCount;
            }

            set
            {
                SetProperty(ref _invitedInviteesCount, value, InvitedInviteesCountPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="AcceptedInvitees" /> property's name.
        /// </summary>
        public const string AcceptedInviteesPropertyName = "AcceptedInvitees";

        private ObservableCollection<Invitee> _acceptedInvitees;

        /// <summary>
        /// Sets and gets the AcceptedInvitees property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public ObservableCollection<Invitee> AcceptedInvitees
        {
            get
            {
                return _acceptedInvitees;
            }

            set
            {
                SetProperty(ref _acceptedInvitees, value, AcceptedInviteesPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="DeclinedInvitees" /> property's name.
        /// </summary>
        public const string DeclinedInviteesPropertyName = "DeclinedInvitees";

        private ObservableCollection<Invitee> _declinedInvitees;

        /// <summary>
        /// Sets and gets the DeclinedInvitees property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public ObservableCollection<Invitee> DeclinedInvitees
        {
            get
            {
                return _declinedInvitees;
            }

            set
            {
                SetProperty(ref _declinedInvitees, value, DeclinedInviteesPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="InvitedInvitees" /> property's name.
        /// </summary>
        public const string InvitedInviteesPropertyName = "InvitedInvitees";

        private ObservableCollection<Invitee> _invitedInvitees;

        /// <summary>
        /// Sets and gets the InvitedInvitees property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public ObservableCollection<Invitee> InvitedInvitees
        {
            get
            {
                return _invitedInvitees;
            }

            set
            {
                SetProperty(ref _invitedInvitees, value, InvitedInviteesPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="AcceptedInviteesVisible" /> property's name.
        /// </summary>
        public const string AcceptedInviteesVisiblePropertyName = "AcceptedInviteesVisible";

        private bool _acceptedInviteesVisible;

        /// <summary>
        /// Sets and gets the AcceptedInviteesVisible property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool AcceptedInviteesVisible
        {
            get
            {
                return _acceptedInviteesVisible;
            }

            set
            {
                SetProperty(ref _acceptedInviteesVisible, value, AcceptedInviteesVisiblePropertyName);
            }
        }

        /// <summary>
        /// The <see cref="DeclinedInviteesVisible" /> property's name.
        /// </summary>
        public const string DeclinedInviteesVisiblePropertyName = "DeclinedInviteesVisible";

        private bool _declinedInviteesVisible;

        /// <summary>
        /// Sets and gets the DeclinedInviteesVisible property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool DeclinedInviteesVisible
        {
            get
            {
                return _declinedInviteesVisible;
            }

            set
            {
                SetProperty(ref _declinedInviteesVisible, value, DeclinedInviteesVisiblePropertyName);
            }
        }

        /// <summary>
        /// The <see cref="InvitedInviteesVisible" /> property's name.
        /// </summary>
        public const string InvitedInviteesVisiblePropertyName = "InvitedInviteesVisible";

        private bool _invitedInviteesVisible;

        /// <summary>
        /// Sets and gets the InvitedInviteesVisible property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public bool InvitedInviteesVisible
        {
            get
            {
                return _invitedInviteesVisible;
            }

            set
            {
                SetProperty(ref _invitedInviteesVisible, value, InvitedInviteesVisiblePropertyName);
            }
        }

        /// <summary>
        /// The <see cref="AcceptedInviteesHeaderVisible" /> property's name.
        /// </summary>
        public const string AcceptedInviteesHeaderVisiblePropertyName = "AcceptedInviteesHeaderVisible";

        private bool _acceptedInviteesHeaderVisible;

        /// <summary>
        /// Sets and gets the AcceptedInviteesHeaderVisible property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public bool AcceptedInviteesHeaderVisible
        {
            get
            {
                return _acceptedInviteesHeaderVisible;
            }

            set
            {
                SetProperty(ref _acceptedInviteesHeaderVisible, value, AcceptedInviteesHeaderVisiblePropertyName);
            }
        }

        /// <summary>
        /// The <see cref="DeclinedInviteesHeaderVisible" /> property's name.
        /// </summary>
        public const string DeclinedInviteesHeaderVisiblePropertyName = "DeclinedInviteesHeaderVisible";

        private bool _declinedInviteesHeaderVisible;

        /// <summary>
        /// Sets and gets the DeclinedInviteesHeaderVisible property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public bool DeclinedInviteesHeaderVisible
        {
            get
            {
                return _declinedInviteesHeaderVisible;
            }

            set
            {
                SetProperty(ref _declinedInviteesHeaderVisible, value, DeclinedInviteesHeaderVisiblePropertyName);
            }
        }

        /// <summary>
        /// The <see cref="InvitedInviteesHeaderVisible" /> property's name.
        /// </summary>
        public const string InvitedInviteesHeaderVisiblePropertyName = "InvitedInviteesHeaderVisible";

        private bool _invitedInviteesHeaderVisible;

        /// <summary>
        /// Sets and gets the InvitedInviteesHeaderVisible property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public bool InvitedInviteesHeaderVisible
        {
            get
            {
                return _invitedInviteesHeaderVisible;
            }

            set
            {
                SetProperty(ref _invitedInviteesHeaderVisible, value, InvitedInviteesHeaderVisiblePropertyName);
            }
        }

        /// <summary>
        /// The <see cref="AcceptedInviteesCollapseImage" /> property's name.
        /// </summary>
        public const string AcceptedInviteesCollapseImagePropertyName = "AcceptedInviteesCollapseImage";

        private ImageSource _acceptedInviteesCollapseImage;

        /// <summary>
        /// Sets and gets the AcceptedInviteesCollapseImage property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public ImageSource AcceptedInviteesCollapseImage
        {
            get
            {
                return _acceptedInviteesCollapseImage;
            }

            set
            {
                SetProperty(ref _acceptedInviteesCollapseImage, value, AcceptedInviteesCollapseImagePropertyName);
            }
        }

        /// <summary>
        /// The <see cref="DeclinedInviteesCollapseImage" /> property's name.
        /// </summary>
        public const string DeclinedInviteesCollapseImagePropertyName = "DeclinedInviteesCollapseImage";

        private ImageSource _declinedInviteesCollapseImage;

        /// <summary>
        /// Sets and gets the DeclinedInviteesCollapseImage property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public ImageSource DeclinedInviteesCollapseImage
        {
            get
            {
                return _declinedInviteesCollapseImage;
            }

            set
            {
                SetProperty(ref _declinedInviteesCollapseImage, value, DeclinedInviteesCollapseImagePropertyName);
            }
        }

        /// <summary>
        /// The <see cref="InvitedInviteesCollapseImage" /> property's name.
        /// </summary>
        public const string InvitedInviteesCollapseImagePropertyName = "InvitedInviteesCollapseImage";

        private ImageSource _invitedInviteesCollapseImage;

        /// <summary>
        /// Sets and gets the InvitedInviteesCollapseImage property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public ImageSource InvitedInviteesCollapseImage
        {
            get
            {
                return _invitedInviteesCollapseImage;
            }

            set
            {
                SetProperty(ref _invitedInviteesCollapseImage, value, InvitedInviteesCollapseImagePropertyName);
            }
        }

        /// <summary>
        /// The <see cref="TextInviteeListStatusAccepted" /> property's name.
        /// </summary>
        public const string TextInviteeListStatusAcceptedPropertyName = "TextInviteeListStatusAccepted";

        private string _textInviteeListStatusAccepted;

        /// <summary>
        /// Sets and gets the TextInviteeListStatusAccepted property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public string TextInviteeListStatusAccepted
        {
            get
            {
                return _textInviteeListStatusAccepted;
            }

            set
            {
                SetProperty(ref _textInviteeListStatusAccepted, value, TextInviteeListStatusAcceptedPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="TextInviteeListStatusDeclined" /> property's name.
        /// </summary>
        public const string TextInviteeListStatusDeclinedPropertyName = "TextInviteeListStatusDeclined";

        private string _textInviteeListStatusDeclined;

        /// <summary>
        /// Sets and gets the TextInviteeListStatusDeclined property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public string TextInviteeListStatusDeclined
        {
            get
            {
                return _textInviteeListStatusDeclined;
            }

            set
            {
                SetProperty(ref _textInviteeListStatusDeclined, value, TextInviteeListStatusDeclinedPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="TextInviteeListStatusInvited" /> property's name.
        /// </summary>
        public const string TextInviteeListStatusInvitedPropertyName = "TextInviteeListStatusInvited";

        private string _textInviteeListStatusInvited;

        /// <summary>
        /// Sets and gets the TextInviteeListStatusInvited property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public string TextInviteeListStatusInvited
        {
            get
            {
                return _textInviteeListStatusInvited;
            }

            set
            {
                SetProperty(ref _textInviteeListStatusInvited, value, TextInviteeListStatusInvitedPropertyName);
            }
        }

        /// <summary>
        /// Called when current language of the device changed.
        /// </summary>
        public override void OnLanguageChanged()
        {
            // Recomputes every visible text from the resources so a language switch takes effect
            // without rebuilding the screen.
            TextTitle = Screens.PeopleInvitedTitle();

            TextInviteeListStatusAccepted = Screens.InviteeListStatusAccepted();
            TextInviteeListStatusDeclined = Screens.InviteeListStatusDeclined();
            // The invited group is labelled as unanswered, which matches the meaning of
            // InvitedInvitees.
            TextInviteeListStatusInvited = Screens.InviteeListStatusUnAnswered();
        }

        #endregion

        #region 	Commands

        /// <summary>
        /// The <see cref="AcceptedHeaderCommand" /> property's name.
        /// </summary>
        public const string AcceptedHeaderCommandPropertyName = "AcceptedHeaderCommand";

        private Command _acceptedHeaderCommand;

        /// <summary>
        /// Gets the command to handle accepted header tap.
        /// </summary>
        public Command AcceptedHeaderCommand
        {
            get
            {
                // The command is created on first access and then reused, so bindings always see
                // the same instance.
                return _acceptedHeaderCommand ?? (_acceptedHeaderCommand = new Command(ExecuteAcceptedHeaderCommand));
            }
        }

        /// <summary>
        /// The <see cref="InvitedHeaderCommand" /> property's name.
        /// </summary>
        public const string InvitedHeaderCommandPropertyName = "InvitedHeaderCommand";

        private Command _invitedHeaderCommand;

        /// <summary>
        /// Gets the command to handle invited header tap.
        /// </summary>
        public Command InvitedHeaderCommand
        {
            get
            {
                return _invitedHeaderCommand ?? (_invitedHeaderCommand = new Command(ExecuteInvitedHeaderCommand));
            }
        }

        /// <summary>
        /// The <see cref="DeclinedHeaderCommand" /> property's name.
        /// </summary>
        public const string DeclinedHeaderCommandPropertyName = "DeclinedHeaderCommand";

        private Command _declinedHeaderCommand;

        /// <summary>
        /// Gets the command to handle declined header tap.
        /// </summary>
        public Command DeclinedHeaderCommand
        {
            get
            {
                return _declinedHeaderCommand ?? (_declinedHeaderCommand = new Command(ExecuteDeclinedHeaderCommand));
            }
        }

        #endregion
    }
}
