namespace Ixdetec.Client.ClientService.ViewModels.Inbox
{
    using System;

    using static Ixdetec.Client.ClientService.Resources;

    using Xamarin.Forms;

    /// <summary>
    /// View model of the date time selector.
    /// </summary>
    public class SelectDateTimeViewModel : BaseViewModel
    {
        private readonly Action _nextAction;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectDateTimeViewModel" /> class.
        /// </summary>
        /// <param name="navigation">The navigation.</param>
        /// <param name="wizardMode">If set to true wizard mode. When in wizard mode next button 
        /// shown besides the back and home buttons.
        /// </param>
        /// <param name="selectedDateTime">The selected date time.</param>
        /// <param name="nextAction">The action to execute in wizard mode before navigating to next screen.</param>
        public SelectDateTimeViewModel(INavigation navigation, bool wizardMode, DateTime selectedDateTime, Action nextAction)
            : base(navigation)
        {
            WizardMode = wizardMode;
            _nextAction = nextAction;

            // The date and time are kept apart so each can bind to its own picker; they are
            // combined again on next or accept.
            SelectedDate = selectedDateTime.Date;
            SelectedTime = selectedDateTime.TimeOfDay;
        }


        /// <summary>
        /// Handles the next command.
        /// </summary>
        protected async void ExecuteNextCommand()
        {
            await Navigation.PopAsync();

            // For example, a date of 14 March at midnight plus a time of 18:30 gives 14 March at
            // 18:30.
            SelectedDateTime = SelectedDate + SelectedTime;

            if (_nextAction != null)
            {
                _nextAction();
            }
        }

        /// <summary>
        /// Called when current language of the device changed.
        /// </summary>
        public override void OnLanguageChanged()
        {
            TextTitle = Screens.EnterDateTime();
        }

        /// <summary>
        /// Handles the accept command,
        /// </summary>
        protected override async void ExecuteAcceptCommand()
        {
            if (SetLoading())
            {
                try
                {
                    await Navigation.PopAsync();
                    // Set after the screen is popped; anything listening for this property change
                    // runs after the screen has closed.
                    SelectedDateTime = SelectedDate + SelectedTime;
                }
                finally
                {
                    App.IsLoading = false;
                }
            }
        }

        /// <summary>
        /// Handles the cancel command.
        /// </summary>
        protected override void ExecuteCancelCommand()
        {
            if (SetLoading())
            {
                try
                {
                    WizardMode = false;
                    base.ExecuteCancelCommand();
                }
                finally
                {
                    App.IsLoading = false;
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The <see cref="WizardMode" /> property's name.
        /// </summary>
        public const string WizardModePropertyName = "WizardMode";

        private bool _wizardMode;

        /// <summary>
        /// Sets and gets the WizardMode property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public bool WizardMode
        {
            get
            {
                return _wizardMode;
            }

            set
            {
                SetProperty(ref _wizardMode, value, WizardModePropertyName);
            }
        }

        /// <summary>
        /// The <see cref="SelectedDate" /> property's name.
        /// </summary>
        public const string SelectedDatePropertyName = "SelectedDate";

        private DateTime _selectedDate;

        /// <summary>
        /// Sets and gets the SelectedDate property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public DateTime SelectedDate
        {
            get { return _selectedDate; }
            set
            {
                SetProperty(ref _selectedDate, value, SelectedDatePropertyName);
            }
        }

        /// <summary>
        /// The <see cref="SelectedTime" /> property's name.
        /// </summary>
        public const string SelectedTimePropertyName = "SelectedTime";

        private TimeSpan _selectedTime;

        /// <summary>
        /// Sets and gets the SelectedTime property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public TimeSpan SelectedTime
        {
            get { return _selectedTime; }
            set
            {
                SetProperty(ref _selectedTime, value, SelectedTimePropertyName);
            }
        }

        /// <summary>
        /// The <see cref="SelectedDateTime" /> property's name.
        /// </summary>
        public const string SelectedDateTimePropertyName = "SelectedDateTime";

        private DateTime _selectedDateTime;

        /// <summary>
        /// Sets and gets the SelectedDateTime property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public DateTime SelectedDateTime
        {
            get { return _selectedDateTime; }
            set
            {
                SetProperty(ref _selectedDateTime, value, SelectedDateTimePropertyName);
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// The <see cref="NextCommand" /> property's name.
        /// </summary>
        public const string NextCommandPropertyName = "NextCommand";

        private Command _nextCommand;

        /// <summary>
        /// Gets the command to handle next command in wizard mode
        /// </summary>
        public Command NextCommand
        {
            get
            {
                return 
                    _nextCommand ?? (_nextCommand = new Command(ExecuteNextCommand));
            }
        }

        #endregion
    }
}
