/*
 * Shows the signed-in account's profile for editing: the names, the avatar, the language and,
 * unless the account's IsFacebookUser flag is set, a password change. Construction loads every
 * field from App.IxdetecService.ActiveAccount. It also subscribes to the AvatarChanged message,
 * which reloads those fields, and Dispose drops that subscription. Accept checks the two name
 * fields with the nested Validator, writes them back into the active account and saves it before
 * closing; Cancel closes without writing anything. The avatar, language, password and user keys
 * are each edited on their own view model, which one of the four commands pushes modally.
 */
using System;
using TelraTec;
using TelraTec.Client.DI;
using Xamarin.Forms;
using FluentValidation;
using FluentValidation.Results;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.Views;

namespace Ixdetec.Client.ClientService.ViewModels.User
{
    public class DetailUserViewModel : BaseViewModel
    {
        /// <summary>
        /// Kept from the AvatarChanged subscription so that Dispose can remove that handler.
        /// </summary>
        TinyMessageSubscriptionToken _token;

        #region Constructors
        /// <summary>
        /// Loads the active account right away, so ActiveAccount must already be set when this view
        /// model is created; SetAccount reads it without a null check.
        /// </summary>
        public DetailUserViewModel(INavigation navigation)
            : base(navigation)

        {
            Initialise();
        }
        #endregion

        #region Readonly Properties

        public const string AccountPropertyName = "Account";
        /// <summary>
        /// Assigned only after a successful save in ExecuteAcceptCommand; SetAccount fills the
        /// separate fields instead and does not touch this one.
        /// </summary>
        private Account _account = default(Account);
        public Account Account
        {
            get
            {
                return _account;
            }

            set
            {
                SetProperty(ref _account, value, AccountPropertyName);
            }
        }

        public const string FirstNamePropertyName = "FirstName";
        /// <summary>
        /// Bound to the entry and copied into the account only on Accept; a reload through
        /// SetAccount replaces whatever was typed.
        /// </summary>
        private string _firstName = default(string);
        public string FirstName
        {
            get
            {
                return _firstName;
            }

            set
            {
                SetProperty(ref _firstName, value, FirstNamePropertyName);
            }
        }

        public const string LastNamePropertyName = "LastName";
        private string _lastName = default(string);
        public string LastName
        {
            get
            {
                return _lastName;
            }

            set
            {
                SetProperty(ref _lastName, value, LastNamePropertyName);
            }
        }

        public const string AvatarSourcePropertyName = "AvatarSource";
        private ImageSource _avatarSource = default(ImageSource);
        public ImageSource AvatarSource
        {
            get
            {
                return _avatarSource;
            }

            set
            {
                SetProperty(ref _avatarSource, value, AvatarSourcePropertyName);
            }
        }

        /// <summary>
        /// Holds the display name of the current language, not its id, and is set both on load and
        /// whenever the language changes.
        /// </summary>
        public const string LanguagePropertyName = "Language";
        private string _language = default(string);
        public string Language
        {
            get
            {
                return _language;
            }

            set
            {
                SetProperty(ref _language, value, LanguagePropertyName);
            }
        }

        public const string ChangePasswordPropertyName = "ChangePassword";
        private string _changePassword = default(string);
        public string ChangePassword
        {
            get
            {
                return _changePassword;
            }

            set
            {
                SetProperty(ref _changePassword, value, ChangePasswordPropertyName);
            }
        }

        public const string CanChangePasswordPropertyName = "CanChangePassword";
        /// <summary>
        /// False when the active account's IsFacebookUser flag is set; recomputed on each
        /// SetAccount.
        /// </summary>
        private bool _canChangePassword = default(bool);
        public bool CanChangePassword
        {
            get
            {
                return _canChangePassword;
            }

            set
            {
                SetProperty(ref _canChangePassword, value, CanChangePasswordPropertyName);
            }
        }
        public const string ValidationResultPropertyName = "ValidationResult";
        /// <summary>
        /// Holds the last failed validation so the view can show its messages; a later successful
        /// Accept does not clear it, because that path closes the screen instead.
        /// </summary>
        private ValidationResult _validationResult = default(ValidationResult);
        public ValidationResult ValidationResult
        {
            get
            {
                return _validationResult;
            }

            set
            {
                SetProperty(ref _validationResult, value, ValidationResultPropertyName);
            }
        }
        #endregion

        #region Properties - Localization
        public const string TextFirstNamePlaceholderPropertyName = "TextFirstNamePlaceholder";
        private string _textFirstNamePlaceholder = default(string);
        public string TextFirstNamePlaceholder
        {
            get
            {
                return _textFirstNamePlaceholder;
            }

            set
            {
                SetProperty(ref _textFirstNamePlaceholder, value, TextFirstNamePlaceholderPropertyName);
            }
        }

        public const string TextLastNamePlaceholderPropertyName = "TextLastNamePlaceholder";
        private string _textLastNamePlaceholder = default(string);
        public string TextLastNamePlaceholder
        {
            get
            {
                return _textLastNamePlaceholder;
            }

            set
            {
                SetProperty(ref _textLastNamePlaceholder, value, TextLastNamePlaceholderPropertyName);
            }
        }

        public const string TextLanguagePlaceholderPropertyName = "TextLanguagePlaceholder";
        private string _textLanguagePlaceholder = default(string);
        public string TextLanguagePlaceholder
        {
            get
            {
                return _textLanguagePlaceholder;
            }

            set
            {
                SetProperty(ref _textLanguagePlaceholder, value, TextLanguagePlaceholderPropertyName);
            }
        }

        public const string TextUserKeysPropertyName = "TextUserKeys";
        private string _textUserKeys = default(string);
        public string TextUserKeys
        {
            get
            {
                return _textUserKeys;
            }

            set
            {
                SetProperty(ref _textUserKeys, value, TextUserKeysPropertyName);
            }
        }

        public const string TextChangePasswordPlaceholderPropertyName = "TextChangePasswordPlaceholder";
        private string _textChangePasswordPlaceholder = default(string);
        public string TextChangePasswordPlaceholder
        {
            get
            {
                return _textChangePasswordPlaceholder;
            }

            set
            {
                SetProperty(ref _textChangePasswordPlaceholder, value, TextChangePasswordPlaceholderPropertyName);
            }
        }
        #endregion

        #region Localization
        /// <summary>
        /// Refreshes every localized label from Resources for the current language, with the title
        /// taken from the EditProfile text, then updates the Language name through
        /// CustomOnLanguageChanged.
        /// </summary>
        public override void OnLanguageChanged()
        {
            TextTitle = Resources.Screens.EditProfile();

            TextFirstNamePlaceholder = Resources.Screens.FirstNameField();
            TextLastNamePlaceholder = Resources.Screens.LastNameField();
            TextLanguagePlaceholder = Resources.Screens.LanguageField();
            TextUserKeys = Resources.Screens.ChangeUserKeys();

            TextChangePasswordPlaceholder = Resources.Screens.ChangePassword();

            CustomOnLanguageChanged();
        }
        #endregion

        void CustomOnLanguageChanged()
        {
            Language = Resources.CurrentLanguage.Name;
        }

        #region Events
        /// <summary>
        /// A new instance is built on each Accept, and WithMessage receives strings computed in
        /// this constructor, so the messages come out in whichever language is current at that
        /// moment.
        /// </summary>
        public class Validator : BaseValidator<DetailUserViewModel>
        {                                                 
            public Validator()
            {
                // NotEmpty fails on null, empty or whitespace-only text; for example, a first name
                // of "  " is rejected with the mandatory-field message built from the first-name
                // label.
                RuleFor(x => x.FirstName).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithMessage(Resources.Messages.ValidationMandatory(Resources.Screens.FirstNameField()));
                RuleFor(x => x.LastName).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithMessage(Resources.Messages.ValidationMandatory(Resources.Screens.LastNameField()));
            }
        }
        #endregion

        #region Commands

        public const string ChangePasswordCommandPropertyName = "ChangePasswordCommand";
        Command _changePasswordCommand;
        /// <summary>
        /// Each command is created on first read and then reused, so bindings always get the same
        /// Command instance.
        /// </summary>
        public Command ChangePasswordCommand => _changePasswordCommand ?? (_changePasswordCommand = new Command(ExecuteChangePasswordCommand));  

        public const string UserKeysCommandPropertyName = "UserKeysCommand";
        Command _userKeysCommand;
        public Command UserKeysCommand => _userKeysCommand ?? (_userKeysCommand = new Command(ExecuteUserKeysCommand));

        public const string ChangeLanguageCommandPropertyName = "ChangeLanguageCommand";
        Command _changeLanguageCommand;
        public Command ChangeLanguageCommand => _changeLanguageCommand ?? (_changeLanguageCommand = new Command(ExecuteChangeLanguageCommand));

        public const string ChangeAvatarCommandPropertyName = "ChangeAvatarCommand";
        Command _changeAvatarCommand;
        public Command ChangeAvatarCommand => _changeAvatarCommand ?? (_changeAvatarCommand = new Command(ExecuteChangeAvatarCommand));

        /// <summary>
        /// Each handler builds a fresh view model on the same Navigation and awaits its modal push;
        /// because the handler is async void, an exception there does not return to the command's
        /// caller.
        /// </summary>
        async void ExecuteChangeAvatarCommand()
        {
            await new ChangeAvatarViewModel(Navigation).PushModally();
        }

        async void ExecuteChangeLanguageCommand()
        {
            await new LanguagesViewModel(Navigation).PushModally();
        }

        async void ExecuteChangePasswordCommand()
        {
            await new ChangePasswordViewModel(Navigation).PushModally();
        }

        async void ExecuteUserKeysCommand()
        {
            await new UserKeysViewModel(Navigation).PushModally();
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Should run once per instance, because each call adds another AvatarChanged subscription
        /// while _token keeps only the last one.
        /// </summary>
        void Initialise()
        {
            SetAccount();

            // When the message arrives it re-runs SetAccount, which reloads the names and the
            // language as well as the picture.
            _token = MessengerHub.AvatarChanged.Subscribe(a => {

                SetAccount();
            });

        }

        public override void Dispose()
        {
            base.Dispose();

            // Runs after the base cleanup; the token from Initialise identifies which handler to
            // remove.
            MessengerHub.AvatarChanged.Unsubscribe(_token);
        }

        void SetAccount()
        {
            var account = App.IxdetecService.ActiveAccount;

            // A null or empty AvatarUrl falls back to Images.Avatar; a non-empty URL string
            // becomes an ImageSource through the implicit string conversion in Xamarin.Forms.
            AvatarSource = !string.IsNullOrEmpty(account.AvatarUrl) ? account.AvatarUrl : Images.Avatar;
            CanChangePassword = !App.IxdetecService.ActiveAccount.IsFacebookUser;
            FirstName = account.Firstname;
            LastName = account.Lastname;
            Language = Resources.CurrentLanguage.Name;
        }

        protected async override void ExecuteAcceptCommand()
        {
            // A fresh Validator checks the current FirstName and LastName; on failure nothing is
            // saved and the screen stays open, with the errors placed in ValidationResult.
            var result = new Validator().Validate(this);

            if (!result.IsValid)
            {
                ValidationResult = result;

                return;
            } 

            // The names go into the active account, which is sent to the server and stored
            // locally; the avatar is saved on its own screen.
            var account = App.IxdetecService.ActiveAccount;
            account.Firstname = FirstName;
            account.Lastname = LastName;

            await App.IxdetecService.SaveActiveAccount(null, true);
            // Set only after the save returns, so a failed save leaves Account unchanged.
            Account = account;

            // The page closes only after the save completes, so an exception from the update
            // leaves the screen open.
            await PopViewModelAsync();
        }
       
        /// <summary>
        /// Leaves without saving; the active account keeps its stored names, because the edits
        /// lived only in FirstName and LastName.
        /// </summary>
        protected async override void ExecuteCancelCommand()
        {
            await PopViewModelAsync();
        }
        #endregion
    }

}
