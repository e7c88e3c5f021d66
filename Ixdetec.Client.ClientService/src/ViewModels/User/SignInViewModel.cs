/*
 * Backs the sign-in screen. The user can sign in with email and password through OkCommand or the
 * base Accept command, which share Login, or with Facebook. A Facebook sign-in only starts in
 * FacebookLoginCommand; the outcome arrives later through the platform service's LoginCompleted
 * event. Both paths check HasBeenSetup on the active account and open either the main page or the
 * setup page, then trim the navigation stack. The LoginCompleted handler is attached in Initialize
 * and detached on a successful Facebook login, on cancel and in Dispose. The nested Validator
 * checks the input before any service call, and its Email rule set is used alone by the
 * forgot-password command.
 */
using System;
using System.Threading.Tasks;
using Ixdetec.Client.ClientService.MessengerHub;
using Ixdetec.Client.ClientService.Platform;
using Ixdetec.Client.ClientService.Style;
using static Ixdetec.Client.ClientService.Style.Analytics;
using Ixdetec.Client.ClientService.ViewModels.Setup;
using Ixdetec.Client.ClientService.Views;
using Ixdetec.Client.ClientService.Views.Setup;
using FluentValidation;
using FluentValidation.Results;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels.User
{
    /// <summary>
    /// Every Text* property is a localized label that OnLanguageChanged fills in, and each property
    /// raises change notification under its matching *PropertyName constant.
    /// </summary>
    public class SignInViewModel : BaseViewModel
    {
        public const string EmailPropertyName = "Email";

        private string _email;

        public const string PasswordPropertyName = "Password";

        private string _password;

        public const string InActivateMailModePropertyName = "InActivateMailMode";

        private bool _inActivateMailMode;

        public const string ValidationResultPropertyName = "ValidationResult";

        private ValidationResult _validationResult;

        public const string TextOrPropertyName = "TextOr";

        private string _textOr;

        public const string TextFacebookButtonPropertyName = "TextFacebookButton";

        private string _textFacebookButton;

        public const string TextFacebookDisclaimerPropertyName = "TextFacebookDisclaimer";

        private string _textFacebookDisclaimer;

        public const string TextForgetPasswordButtonPropertyName = "TextForgetPasswordButton";

        private string _textForgetPasswordButton;

        public const string TextActivateMailMessagePropertyName = "TextActivateMailMessage";

        private string _textActivateMailMessage;

        public const string TextEmailPlaceholderPropertyName = "TextEmailPlaceholder";

        private string _textEmailPlaceholder;

        public const string TextPasswordPlaceholderPropertyName = "TextPasswordPlaceholder";

        private string _textPasswordPlaceholder;

        public const string TextOkButtonPropertyName = "TextOkButton";

        private string _textOkButton;

        public const string TextBetaPropertyName = "TextBeta";

        private string _textBeta;

        #region Constructors

        /// <summary>
        /// Sets InActivateMailMode from the password it is given: "abcd" gives true, while null or
        /// "" gives false.
        /// </summary>
        public SignInViewModel(Xamarin.Forms.INavigation navigation, string email, string password)
            : base(navigation)
        {
            Email = email;
            Password = password;
            InActivateMailMode = !string.IsNullOrEmpty(Password);

            Initialize();
        }

        /// <summary>
        /// Fills Email with the last used user name. Password stays null and InActivateMailMode
        /// stays false.
        /// </summary>
        public SignInViewModel(Xamarin.Forms.INavigation navigation)
            : base(navigation)
        {
            Email = App.IxdetecService.Setting.LastUsedUserName;

            Initialize();
        }

        /// <summary>
        /// Both constructors call this, so each instance attaches one handler, which the detach
        /// calls elsewhere in this class remove.
        /// </summary>
        private void Initialize()
        {
            PlatformImplementation.FacebookService.LoginCompleted += FacebookServiceOnLoginCompleted;
        }

        #endregion

        #region Events

        /// <summary>
        /// A null access token publishes an error and never shows the HUD. With a token, the HUD is
        /// shown and later dismissed whether or not the server accepts the token.
        /// </summary>
        private async void FacebookServiceOnLoginCompleted(object sender, EventArgs eventArgs)
        {
            if (PlatformImplementation.FacebookService.AccessToken != null)
            {
                ShowHUD();

                var validLogin = await App.IxdetecService.LoginWithFacebook(PlatformImplementation.FacebookService.AccessToken);

                if (validLogin)
                {
                    // An account that is not yet set up goes to the setup flow instead of the main
                    // page.
                    if (App.IxdetecService.ActiveAccount.HasBeenSetup)
                    {
                        await Navigation.PushAsync(new MainPage());

                        // This runs only after PushAsync has completed.
                        CleanAllButMainPage();
                    }
                    else
                    {
                        var viewModel = new SetupViewModel(Navigation);

                        await Navigation.PushAsync(new SetupPage(viewModel));

                        CleanAllButSetupPage();
                    }

                    // The handler is detached only on success, so after a failed attempt it stays
                    // attached for a retry.
                    PlatformImplementation.FacebookService.LoginCompleted -= FacebookServiceOnLoginCompleted;
                }
                else
                {
                    // A token the server rejects is cleared so that the next Facebook attempt
                    // starts without it.
                    PlatformImplementation.FacebookService.CloseAndClearTokenInformation();
                }

                DismissHUD();
            }
            else
            {
                MessengerHub.ShowError.Publish(this, Resources.Messages.FacebookNoAccess());
            }
        }

        #endregion

        #region Disposable

        /// <summary>
        /// Detaches the Facebook handler so that the platform service no longer calls back into a
        /// disposed instance.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            PlatformImplementation.FacebookService.LoginCompleted -= FacebookServiceOnLoginCompleted;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Reassigns every localized label, which raises change notifications so that bound views
        /// show the new language.
        /// </summary>
        public override void OnLanguageChanged()
        {
            TextTitle = Resources.Screens.Login();
            TextOr = Resources.Screens.Or();
            TextFacebookButton = Resources.Screens.LoginFacebook();
            TextFacebookDisclaimer = Resources.Messages.FacebookDisclaimer();
            TextForgetPasswordButton = Resources.Screens.ForgotPassword();
            TextEmailPlaceholder = Resources.Screens.EmailField();
            TextPasswordPlaceholder = Resources.Screens.ChoosePasswordField();
            TextOkButton = Resources.Screens.Go();
            TextBeta = Resources.Screens.BIndicator();

            CustomOnLanguageChanged();
        }

        /// <summary>
        /// This text comes from FriendlyError by key rather than from Resources.Screens like the
        /// other labels.
        /// </summary>
        private void CustomOnLanguageChanged()
        {
            TextActivateMailMessage = FriendlyError.Get("auth5");
        }

        #endregion

        #region Commands

        public const string FacebookLoginCommandPropertyName = "FacebookLoginCommand";

        private Xamarin.Forms.Command _facebookLoginCommand;

        public Xamarin.Forms.Command FacebookLoginCommand
        {
            // Created lazily on first read, so every binding gets the same Command instance.
            get { return _facebookLoginCommand ?? (_facebookLoginCommand = new Xamarin.Forms.Command(ExecuteFacebookLoginCommand)); }
        }

        /// <summary>
        /// Login() only starts the platform sign-in. App.IsLoading is cleared in the finally block
        /// straight away, so the flag does not cover the wait for LoginCompleted.
        /// </summary>
        private void ExecuteFacebookLoginCommand()
        {
            if (SetLoading())
            {
                try
                {
                    PlatformImplementation.FacebookService.Login();
                }
                finally
                {
                    App.IsLoading = false;
                }
            }
        }

        public const string OkCommandPropertyName = "OkCommand";

        private Xamarin.Forms.Command _okCommand;

        public Xamarin.Forms.Command OkCommand
        {
            get { return _okCommand ?? (_okCommand = new Xamarin.Forms.Command(ExecuteOkCommand)); }
        }

        /// <summary>
        /// An async void wrapper, because Command takes an Action and cannot take a Task-returning
        /// method.
        /// </summary>
        private async void ExecuteOkCommand()
        {
            await Login();
        }

        public const string ForgetPasswordCommandPropertyName = "ForgetPasswordCommand";

        private Xamarin.Forms.Command _forgetPasswordCommand;

        public Xamarin.Forms.Command ForgetPasswordCommand
        {
            get { return _forgetPasswordCommand ?? (_forgetPasswordCommand = new Xamarin.Forms.Command(ExecuteForgetPasswordCommand)); }
        }

        /// <summary>
        /// Validates only the Email rule set, so a missing password does not block the request.
        /// </summary>
        private void ExecuteForgetPasswordCommand()
        {
            if (SetLoading())
            {
                try
                {
                    var validationResult = new Validator().Validate(this, ruleSet: Validator.ValidatorRules.Email);

                    if (validationResult.IsValid)
                    {
                        // Called without await. The information message below is published right
                        // after it, whatever the call's outcome.
                        App.IxdetecService.ForgotPassword(Email);

                        MessengerHub.ShowInformation.Publish(this, Resources.Screens.ForgotPasswordMessage());
                    }

                    // Assigned whether the result is valid or not, so earlier errors are replaced
                    // by the new ones or cleared.
                    ValidationResult = validationResult;
                }
                finally
                {
                    App.IsLoading = false;
                }
            }
        }

        /// <summary>
        /// The base Accept command and OkCommand share the same Login path.
        /// </summary>
        protected override async void ExecuteAcceptCommand()
        {
            await Login();
        }

        /// <summary>
        /// Validate without a rule set runs only the rules declared outside RuleSet, so both Email
        /// and Password are checked here. Invalid input only updates ValidationResult. A false
        /// result from the service leaves the user on this page, and the finally block resets the
        /// loading flag even if a call throws.
        /// </summary>
        private async Task Login()
        {
            if (SetLoading())
            {
                try
                {
                    ValidationResult = new Validator().Validate(this);

                    if (ValidationResult.IsValid)
                    {
                        // Sets the flag again to true while the login request and navigation are
                        // awaited; the finally block resets it.
                        App.IsLoading = true;

                        var success = await App.IxdetecService.Login(Email, Password);

                        if (success)
                        {
                            if (App.IxdetecService.ActiveAccount.HasBeenSetup)
                            {
                                await Navigation.PushAsync(new MainPage());

                                CleanAllButMainPage();
                            }
                            else
                            {
                                var viewModel = new SetupViewModel(Navigation);

                                await Navigation.PushAsync(new SetupPage(viewModel));

                                CleanAllButSetupPage();
                            }
                        }
                    }
                }
                finally
                {
                    App.IsLoading = false;
                }
            }
        }

        /// <summary>
        /// Records the cancel in analytics and detaches the Facebook handler before the base cancel
        /// runs.
        /// </summary>
        protected override void ExecuteCancelCommand()
        {
            if (SetLoading())
            {
                try
                {
                    App.IxdetecService.TrackEvent(Categories.UserAction, Actions.Cancel, Labels.UserLogin);

                    PlatformImplementation.FacebookService.LoginCompleted -= FacebookServiceOnLoginCompleted;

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

        public string Email
        {
            get { return _email; }
            set { SetProperty(ref _email, value, EmailPropertyName); }
        }

        public string Password
        {
            get { return _password; }
            set { SetProperty(ref _password, value, PasswordPropertyName); }
        }

        public bool InActivateMailMode
        {
            get { return _inActivateMailMode; }
            set { SetProperty(ref _inActivateMailMode, value, InActivateMailModePropertyName); }
        }

        /// <summary>
        /// Null until the first validation, then holds the result of the last login or
        /// forgot-password check.
        /// </summary>
        public ValidationResult ValidationResult
        {
            get { return _validationResult; }
            set { SetProperty(ref _validationResult, value, ValidationResultPropertyName); }
        }

        public string TextOr
        {
            get { return _textOr; }
            set { SetProperty(ref _textOr, value, TextOrPropertyName); }
        }

        public string TextFacebookButton
        {
            get { return _textFacebookButton; }
            set { SetProperty(ref _textFacebookButton, value, TextFacebookButtonPropertyName); }
        }

        public string TextFacebookDisclaimer
        {
            get { return _textFacebookDisclaimer; }
            set { SetProperty(ref _textFacebookDisclaimer, value, TextFacebookDisclaimerPropertyName); }
        }

        public string TextForgetPasswordButton
        {
            get { return _textForgetPasswordButton; }
            set { SetProperty(ref _textForgetPasswordButton, value, TextForgetPasswordButtonPropertyName); }
        }

        public string TextActivateMailMessage
        {
            get { return _textActivateMailMessage; }
            set { SetProperty(ref _textActivateMailMessage, value, TextActivateMailMessagePropertyName); }
        }

        public string TextEmailPlaceholder
        {
            get { return _textEmailPlaceholder; }
            set { SetProperty(ref _textEmailPlaceholder, value, TextEmailPlaceholderPropertyName); }
        }

        public string TextPasswordPlaceholder
        {
            get { return _textPasswordPlaceholder; }
            set { SetProperty(ref _textPasswordPlaceholder, value, TextPasswordPlaceholderPropertyName); }
        }

        public string TextOkButton
        {
            get { return _textOkButton; }
            set { SetProperty(ref _textOkButton, value, TextOkButtonPropertyName); }
        }

        public string TextBeta
        {
            get { return _textBeta; }
            set { SetProperty(ref _textBeta, value, TextBetaPropertyName); }
        }

        #endregion

        #region Validator classes

        /// <summary>
        /// Each rule uses StopOnFirstFailure, so only the first failing check reports for a
        /// property. For example, Email "" yields only the mandatory message. Email "ab" fails
        /// EmailAddress, and Length is never checked. Password "abc" passes NotEmpty and then fails
        /// Length(4, 255). The length message is given only the minimum, "4".
        /// </summary>
        public class Validator : BaseValidator<SignInViewModel>
        {
            public Validator()
            {
                RuleFor(x => x.Email)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .NotEmpty().WithMessage(Resources.Messages.ValidationMandatory(Resources.Screens.EmailField()))
                    .EmailAddress().WithMessage(Resources.Messages.ValidationEmail())
                    .Length(4, 255).WithMessage(Resources.Messages.ValidationLength(Resources.Screens.EmailField(), "4"));

                RuleFor(x => x.Password)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .NotEmpty().WithMessage(Resources.Messages.ValidationMandatory(Resources.Screens.PasswordField()))
                    .Length(4, 255).WithMessage(Resources.Messages.ValidationLength(Resources.Screens.PasswordField(), "4"));

                // Repeats the default email rule inside a named set, so that the forgot-password
                // check can validate the email without the password.
                RuleSet(ValidatorRules.Email, () =>
                {
                    RuleFor(x => x.Email)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .NotEmpty().WithMessage(Resources.Messages.ValidationMandatory(Resources.Screens.EmailField()))
                        .EmailAddress().WithMessage(Resources.Messages.ValidationEmail())
                        .Length(4, 255).WithMessage(Resources.Messages.ValidationLength(Resources.Screens.EmailField(), "4"));
                });
            }

            /// <summary>
            /// Holds the rule set name used both when the set is declared and when it is selected
            /// in Validate, which keeps the two in step.
            /// </summary>
            public struct ValidatorRules
            {
                public static string Email = "Email";
            }    
        }

        #endregion
    }
}
