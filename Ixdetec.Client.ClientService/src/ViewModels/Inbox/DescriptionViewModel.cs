namespace Ixdetec.Client.ClientService.ViewModels.Inbox
{
    using System;
    using System.Collections.ObjectModel;
    using System.Threading.Tasks;

    using Xamarin.Forms;

    using Model = Ixdetec.Client.ClientService.Model;

    /// <summary>
    /// The description view model.
    /// </summary>
    public class DescriptionViewModel : BaseViewModel
    {
        /// <summary>
        /// The next action.
        /// </summary>
        private readonly Action _nextAction;

        /// <summary>
        /// The wizard mode property name.
        /// </summary>
        public const string WizardModePropertyName = "WizardMode";

        /// <summary>
        /// The wizard mode.
        /// </summary>
        private bool _wizardMode;

        /// <summary>
        /// The inner description property name.
        /// </summary>
        public const string InnerDescriptionPropertyName = "InnerDescription";

        /// <summary>
        /// The inner description.
        /// </summary>
        private string _innerDescription;

        /// <summary>
        /// The description property name.
        /// </summary>
        public const string DescriptionPropertyName = "Description";

        /// <summary>
        /// The description.
        /// </summary>
        private string _description;

        /// <summary>
        /// The inner url property name.
        /// </summary>
        public const string InnerUrlPropertyName = "InnerUrl";

        /// <summary>
        /// The inner url.
        /// </summary>
        private string _innerUrl;

        /// <summary>
        /// The url property name.
        /// </summary>
        public const string UrlPropertyName = "Url";

        /// <summary>
        /// The url.
        /// </summary>
        private string _url;

        /// <summary>
        /// The description history set property name.
        /// </summary>
        public const string DescriptionHistorySetPropertyName = "DescriptionHistorySet";

        /// <summary>
        /// The description history set.
        /// </summary>
        private ObservableCollection<DescriptionHistoryViewModel> _descriptionHistorySet;

        /// <summary>
        /// The description history property name.
        /// </summary>
        public const string DescriptionHistoryPropertyName = "DescriptionHistory";

        /// <summary>
        /// The description history.
        /// </summary>
        private Model.DescriptionHistory _descriptionHistory;

        /// <summary>
        /// The text pick from your history visible property name.
        /// </summary>
        public const string TextPickFromYourHistoryVisiblePropertyName = "TextPickFromYourHistoryVisible";

        /// <summary>
        /// The text pick from your history visible.
        /// </summary>
        private bool _textPickFromYourHistoryVisible;

        /// <summary>
        /// The text description place holder property name.
        /// </summary>
        public const string TextDescriptionPlaceHolderPropertyName = "TextDescriptionPlaceHolder";

        /// <summary>
        /// The text description place holder.
        /// </summary>
        private string _textDescriptionPlaceHolder;

        /// <summary>
        /// The text url place holder property name.
        /// </summary>
        public const string TextUrlPlaceHolderPropertyName = "TextUrlPlaceHolder";

        /// <summary>
        /// The text url place holder.
        /// </summary>
        private string _textUrlPlaceHolder;

        /// <summary>
        /// The text pick from your history property name.
        /// </summary>
        public const string TextPickFromYourHistoryPropertyName = "TextPickFromYourHistory";

        /// <summary>
        /// The text pick from your history.
        /// </summary>
        private string _textPickFromYourHistory;

        /// <summary>
        /// The next command property name.
        /// </summary>
        public const string NextCommandPropertyName = "NextCommand";

        /// <summary>
        /// The next command.
        /// </summary>
        private Command _nextCommand;

        /// <summary>
        /// The select command property name.
        /// </summary>
        public const string SelectCommandPropertyName = "SelectCommand";

        /// <summary>
        /// The select command.
        /// </summary>
        private Command<DescriptionHistoryViewModel> _selectCommand;

        /// <summary>
        /// Initializes a new instance of the <see cref="DescriptionViewModel"/> class.
        /// </summary>
        /// <param name="navigation">
        /// The navigation.
        /// </param>
        /// <param name="wizardMode">
        /// The wizard mode.
        /// </param>
        /// <param name="description">
        /// The description.
        /// </param>
        /// <param name="url">
        /// The url.
        /// </param>
        /// <param name="nextAction">
        /// The next action.
        /// </param>
        public DescriptionViewModel(INavigation navigation, bool wizardMode, string description, string url, Action nextAction)
            : base(navigation)
        {
            // Wizard mode is assigned before the continuation is stored so bindings see the mode
            // from the start; the continuation is kept in a readonly field and cannot be replaced
            // after construction.
            this.WizardMode = wizardMode;
            this._nextAction = nextAction;
            // The incoming values go into the editable Inner properties only; Description and Url
            // stay null until Next or Accept validates them.
            this.InnerDescription = description;
            this.InnerUrl = url;
            // The history list is loaded during construction, so the history service is called
            // each time this view model is created.
            this.FillDescriptionHistorySet();
        }

        /// <summary>
        /// Gets or sets a value indicating whether wizard mode.
        /// </summary>
        public bool WizardMode
        {
            get
            {
                return this._wizardMode;
            }

            set
            {
                this.SetProperty(ref this._wizardMode, value, WizardModePropertyName);
            }
        }

        /// <summary>
        /// Gets or sets the inner description.
        /// </summary>
        public string InnerDescription
        {
            get
            {
                return this._innerDescription;
            }

            set
            {
                this.SetProperty(ref this._innerDescription, value, InnerDescriptionPropertyName);
            }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description
        {
            get
            {
                return this._description;
            }

            set
            {
                this.SetProperty(ref this._description, value, DescriptionPropertyName);
            }
        }

        /// <summary>
        /// Gets or sets the inner url.
        /// </summary>
        public string InnerUrl
        {
            get
            {
                return this._innerUrl;
            }

            set
            {
                this.SetProperty(ref this._innerUrl, value, InnerUrlPropertyName);
            }
        }

        /// <summary>
        /// Gets or sets the url.
        /// </summary>
        public string Url
        {
            get
            {
                return this._url;
            }

            set
            {
                this.SetProperty(ref this._url, value, UrlPropertyName);
            }
        }

        /// <summary>
        /// Gets or sets the description history set.
        /// </summary>
        public ObservableCollection<DescriptionHistoryViewModel> DescriptionHistorySet
        {
            get
            {
                return this._descriptionHistorySet;
            }

            set
            {
                this.SetProperty(ref this._descriptionHistorySet, value, DescriptionHistorySetPropertyName);
            }
        }

        /// <summary>
        /// Gets or sets the description history.
        /// </summary>
        public Model.DescriptionHistory DescriptionHistory
        {
            get
            {
                return this._descriptionHistory;
            }

            set
            {
                this.SetProperty(ref this._descriptionHistory, value, DescriptionHistoryPropertyName);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether text pick from your history visible.
        /// </summary>
        public bool TextPickFromYourHistoryVisible
        {
            get
            {
                return this._textPickFromYourHistoryVisible;
            }

            set
            {
                this.SetProperty(ref this._textPickFromYourHistoryVisible, value, TextPickFromYourHistoryVisiblePropertyName);
            }
        }

        /// <summary>
        /// Gets or sets the text description place holder.
        /// </summary>
        public string TextDescriptionPlaceHolder
        {
            get
            {
                return this._textDescriptionPlaceHolder;
            }

            set
            {
                this.SetProperty(ref this._textDescriptionPlaceHolder, value, TextDescriptionPlaceHolderPropertyName);
            }
        }

        /// <summary>
        /// Gets or sets the text url place holder.
        /// </summary>
        public string TextUrlPlaceHolder
        {
            get
            {
                return this._textUrlPlaceHolder;
            }

            set
            {
                this.SetProperty(ref this._textUrlPlaceHolder, value, TextUrlPlaceHolderPropertyName);
            }
        }

        /// <summary>
        /// Gets or sets the text pick from your history.
        /// </summary>
        public string TextPickFromYourHistory
        {
            get
            {
                return this._textPickFromYourHistory;
            }

            set
            {
                this.SetProperty(ref this._textPickFromYourHistory, value, TextPickFromYourHistoryPropertyName);
            }
        }

        /// <summary>
        /// Gets the next command.
        /// </summary>
        public Command NextCommand
        {
            get
            {
                // The command is created on first access and then reused, so every binding gets
                // the same instance.
                return this._nextCommand ?? (this._nextCommand = new Command(this.ExecuteNextCommand));
            }
        }

        /// <summary>
        /// Gets the select command.
        /// </summary>
        public Command<DescriptionHistoryViewModel> SelectCommand
        {
            get
            {
                return this._selectCommand ?? (this._selectCommand = new Command<DescriptionHistoryViewModel>(this.ExecuteSelectCommand));
            }
        }

        /// <summary>
        /// The on language changed.
        /// </summary>
        public override void OnLanguageChanged()
        {
            // Each text is looked up again here, so the labels and placeholders follow the current
            // language whenever it changes.
            this.TextTitle = Resources.Screens.EnterDescription(null);
            this.TextDescriptionPlaceHolder = Resources.Screens.DescriptionPlaceHolder(null);
            this.TextUrlPlaceHolder = Resources.Screens.URLPlaceHolder(null);
            this.TextPickFromYourHistory = Resources.Screens.PickFromYourHistory(null);
        }

        /// <summary>
        /// The execute next command.
        /// </summary>
        protected async void ExecuteNextCommand()
        {
            if (!this.Validate())
            {
                return;
            }

            // The working copies are published to Description and Url only after validation
            // passes, so callers that read these two properties never see unvalidated text.
            this.Description = this.InnerDescription;
            this.Url = this.InnerUrl;
            // The continuation runs only after the pop has completed, so the next wizard step is
            // navigated from the previous page rather than stacked on top of this one.
            await this.Navigation.PopAsync();
            // A null continuation is allowed; Next then behaves like Accept and only returns to
            // the previous screen.
            if (this._nextAction != null)
            {
                this._nextAction();
            }
        }

        /// <summary>
        /// The validate.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private bool Validate()
        {
            // Null and empty descriptions are rejected, while a description made only of spaces
            // passes this check.
            if (string.IsNullOrEmpty(this.InnerDescription))
            {
                return false;
            }

            // The link is optional: null or empty skips the check and is copied through as is.
            if (!string.IsNullOrEmpty(this.InnerUrl))
            {
                Uri uri;
                var validUri = Uri.TryCreate(this.InnerUrl, UriKind.Absolute, out uri)
                               && (uri.Scheme == "http" || uri.Scheme == "https");
                if (!validUri)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The execute cancel command.
        /// </summary>
        protected override void ExecuteCancelCommand()
        {
            // Wizard mode is cleared before the base cancel logic runs, so anything that checks
            // WizardMode after a cancel treats the wizard as stopped.
            this.WizardMode = false;
            base.ExecuteCancelCommand();
        }

        /// <summary>
        /// The execute accept command.
        /// </summary>
        protected override async void ExecuteAcceptCommand()
        {
            // Accept uses the same validation and copy as Next but never invokes the continuation,
            // so the wizard does not advance from here.
            if (!this.Validate())
            {
                return;
            }

            this.Description = this.InnerDescription;
            this.Url = this.InnerUrl;
            await this.Navigation.PopAsync();
        }

        /// <summary>
        /// Posts the ixdetec's link on the account's wall (Facebook) through the platform's share service.
        /// </summary>
        public Task AddToWallAsync(string ixdetecId, string shareLink)
        {
            if (Platform.PlatformImplementation.ShareService != null)
            {
                Platform.PlatformImplementation.ShareService.ShareOnFacebook(shareLink, Resources.Screens.AddIxdetecToMyFeed().Replace("$1", shareLink));
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// The fill description history set.
        /// </summary>
        private void FillDescriptionHistorySet()
        {
            var descriptionHistorySet = new ObservableCollection<DescriptionHistoryViewModel>();
            // The history is read once, at construction; entries saved later appear only when a
            // new instance of this screen is built.
            var history = App.IxdetecService.RetrieveDescriptionHistory();
            foreach (var itemHistory in history)
            {
                descriptionHistorySet.Add(new DescriptionHistoryViewModel(this.Navigation, itemHistory));
            }

            this.DescriptionHistorySet = descriptionHistorySet;
            // The "pick from your history" prompt is shown only when at least one past description
            // exists.
            this.TextPickFromYourHistoryVisible = descriptionHistorySet.Count > 0;
        }

        /// <summary>
        /// The execute select command.
        /// </summary>
        /// <param name="descriptionHistoryViewModel">
        /// The description history view model.
        /// </param>
        protected async void ExecuteSelectCommand(DescriptionHistoryViewModel descriptionHistoryViewModel)
        {
            // Selecting an entry sets DescriptionHistory but leaves Description, Url,
            // InnerDescription and InnerUrl unchanged, and it skips validation.
            this.DescriptionHistory = descriptionHistoryViewModel.DescriptionHistory;
            // A SelectedInviteeType of -1 or lower means no status was chosen, and every invitee
            // is kept.
            if (descriptionHistoryViewModel.SelectedInviteeType > -1)
            {
                // RemoveAll changes the invitee list of the history entry's object in place,
                // removing every invitee whose InviteStatus equals the chosen type; for example,
                // with type 2 and statuses 0, 2, 2, 1, two invitees are removed and two remain.
                this.DescriptionHistory.Invitees.RemoveAll(
                    inv =>
                    inv.InviteStatus == descriptionHistoryViewModel.SelectedInviteeType);
            }

            // Selection returns to the previous screen and never calls the continuation, even in
            // wizard mode.
            await this.Navigation.PopAsync();
        }
    }
}
