/*
 * Lets a user add an email address, a mobile number or a Facebook login as a key. The email and
 * mobile commands check the bound text against one rule set of the nested Validator and pass a
 * valid key to SaveUserKey. In the setup flow, SaveUserKey hands the post result back to the
 * presenting ConfirmationPage. Otherwise it reloads the key list and opens a verification screen.
 * Facebook keys arrive through the platform service's LoginCompleted event, which is subscribed in
 * the constructor and removed in Dispose. Each command starts only when SetLoading returns true,
 * and each clears App.IsLoading when it ends.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Platform;
using Ixdetec.Client.ClientService.Utilities;
using Ixdetec.Client.ClientService.Views;
using Ixdetec.Shared.Model;
using FluentValidation;
using FluentValidation.Results;
using Xamarin.Forms;
using KeyType = Ixdetec.Shared.Model.KeyType;
using UserKey = Ixdetec.Client.ClientService.Model.UserKey;

namespace Ixdetec.Client.ClientService.ViewModels.User
{
    public class AddUserKeysViewModel : BaseViewModel
    {
        /// <summary>
        /// Each PropertyName constant is the name passed to SetProperty for change notification, so
        /// it must match its property's name or bindings will not refresh.
        /// </summary>
        public const string FromSetupPropertyName = "FromSetup";
        bool _fromSetup;

        public const string EmailPropertyName = "Email";
        string _email;

        public const string MobilePropertyName = "Mobile";
        string _mobile;

        public const string HasFacebookPropertyName = "HasFacebook";
        bool _hasFacebook;

        public const string ValidationResultMobilePropertyName = "ValidationResultMobile";
        FluentValidation.Results.ValidationResult _validationResultMobile;

        public const string ValidationResultMailPropertyName = "ValidationResultMail";
        FluentValidation.Results.ValidationResult _validationResultMail;

        public const string TextEmailPlaceholderPropertyName = "TextEmailPlaceholder";
        string _textEmailPlaceholder;

        public const string TextEmailInfoPropertyName = "TextEmailInfo";
        string _textEmailInfo;

        public const string TextEmailButtonPropertyName = "TextEmailButton";
        string _textEmailButton;

        public const string TextMobilePlaceholderPropertyName = "TextMobilePlaceholder";
        string _textMobilePlaceholder;

        public const string TextMobileInfoPropertyName = "TextMobileInfo";
        string _textMobileInfo;

        public const string TextMobileFormatInfoPropertyName = "TextMobileFormatInfo";
        string _textMobileFormatInfo;

        public const string TextMobileButtonPropertyName = "TextMobileButton";
        string _textMobileButton;

        public const string TextFacebookInfoPropertyName = "TextFacebookInfo";
        string _textFacebookInfo;

        public const string TextFacebookButtonPropertyName = "TextFacebookButton";
        string _textFacebookButton;

        public const string TextFacebookDisclaimerPropertyName = "TextFacebookDisclaimer";
        string _textFacebookDisclaimer;

        public const string AddEmailCommandPropertyName = "AddEmailCommand";
        Command _addEmailCommand;

        public const string AddMobileCommandPropertyName = "AddMobileCommand";
        Command _addMobileCommand;

        public const string AddFacebookCommandPropertyName = "AddFacebookCommand";
        Command _addFacebookCommand;

        public AddUserKeysViewModel(INavigation navigation)
            : base(navigation)
        {
            // The service's event keeps a reference to this view model until Dispose removes the
            // handler, so Dispose must be called when the page goes away.
            PlatformImplementation.FacebookService.LoginCompleted += FacebookServiceOnLoginCompleted;
        }

        async void ExecuteAddEmailCommand()
        {
            // When SetLoading returns false the tap is dropped with no validation and no message.
            if (!SetLoading())
            {
                return;
            }

            try
            {
                // Only the Email rule set runs, so a bad Mobile value does not block this save; a
                // new Validator with no country code is built on every tap.
                var result = new Validator().Validate(this, ruleSet: Validator.ValidatorRules.Email);
                if (result.IsValid)
                {
                    await SaveUserKey(
                        key: Email,
                        keyType: KeyType.Email
                    );
                }

                // The result is stored whether or not it passed, so errors show for an invalid
                // entry and are cleared by a valid one once the save returns; if SaveUserKey
                // throws, the previous result stays.
                ValidationResultMail = result;
            }
            finally
            {
                // Cleared once the save and its verification screen are done, so a second tap
                // meanwhile is ignored.
                App.IsLoading = false;
            }
        }

        void ExecuteAddFacebookCommand()
        {
            if (!SetLoading())
            {
                return;
            }

            // Login only starts the sign-in, and the key is saved later in
            // FacebookServiceOnLoginCompleted, so the loading flag is cleared right away instead
            // of after a save.
            PlatformImplementation.FacebookService.Login();
            App.IsLoading = false;
        }

        async void ExecuteAddMobileCommand()
        {
            if (!SetLoading())
            {
                return;
            }

            try
            {
                var result = new Validator().Validate(this, ruleSet: Validator.ValidatorRules.Mobile);
                if (result.IsValid)
                {
                    // Every non-digit is removed first and leading zeros after: "0171 234-56"
                    // becomes "017123456" and then "17123456", which is the value posted and later
                    // shown for verification.
                    var number = Regex.Replace(Mobile, "[^0-9]", string.Empty);
                    // The backend needs the mobile key without zeros at the beginning
                    number = number.TrimStart(new[] {'0'});

                    await SaveUserKey(key: number, keyType: KeyType.Mobile);
                }

                // Stored even when invalid so the view can show the mobile errors.
                ValidationResultMobile = result;
            }
            finally
            {
                App.IsLoading = false;
            }
        }

        async void FacebookServiceOnLoginCompleted(object sender, EventArgs eventArgs)
        {
            // A null AccessToken means the login gave no access, so the user sees an error message
            // and nothing is saved.
            if (PlatformImplementation.FacebookService.AccessToken != null)
            {
                ShowHUD();
                // The access token string itself is the key posted, with type FacebookId.
                SaveUserKey(PlatformImplementation.FacebookService.AccessToken, KeyType.FacebookId);
                PlatformImplementation.FacebookService.CloseAndClearTokenInformation();
                DismissHUD();
            }
            else
            {
                MessengerHub.ShowError.Publish(this, Resources.Messages.FacebookNoAccess(null));
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            PlatformImplementation.FacebookService.LoginCompleted -= FacebookServiceOnLoginCompleted;
        }

        /// <summary>
        /// Posts the key, then takes one of two paths. In the setup flow it returns the post result
        /// to the presenting page and pops, whatever the result. Otherwise it acts only on success:
        /// it asks the key list to reload and opens a verification screen for mobile and email
        /// keys. The key type is sent as the string from ToStringValue.
        /// </summary>
        async Task SaveUserKey(string key, KeyType keyType)
        {
            var userKey = new UserKey
            {
                Key = key,
                KeyType = keyType.ToStringValue()
            };

            // In the setup flow PresentedPage must be a ConfirmationPage, or the cast below throws
            // InvalidCastException before the pop.
            if (FromSetup)
            {
                // The returned flag is passed back unchanged.
                var success = await App
                    .IxdetecService
                    .PostUserKey(userKey);

                ((ConfirmationPage)PresentedPage).Value = success;
                await PopViewModelAsync();
            }
            else
            {
                var success = await App.IxdetecService.PostUserKey(userKey);
                // A failed post ends here, with no reload, no screen and no message from this
                // method.
                if (success)
                {
                    MessengerHub.ReloadUserKeys.Publish(this);
                    // Only Mobile and Email open a verification screen and FacebookId needs none;
                    // any other key type throws ArgumentOutOfRangeException after the post has
                    // already succeeded.
                    switch (keyType)
                    {
                        case KeyType.Mobile:
                            // The screen gets the key as posted. Its register callback sends the
                            // token it is given together with that same key in the Mobile field,
                            // so a change to the key format must keep both in step. The mode is
                            // always Add and no authentication token is supplied.
                            await UserKeyViewModel.Show(
                                Navigation,
                                Resources.Screens.ChangeUserKeys(null),
                                Resources.Screens.MobileField(null),
                                key,
                                Resources.Screens.ConfirmMobile(null),
                                Resources.Screens.VerifyMobileText(null),
                                Resources.Screens.VerifyMobilePlaceholder(null),
                                getMode: () => { return UserKeyViewModel.Mode.Add; },
                                getRegisterCallback: token => App.IxdetecService.VerifyUserKeyAsync(new UserKeyRegistration { Token = token, Mobile = key }),
                                getAuthenticationToken: () => { return null; }
                            );
                            break;

                        case KeyType.Email:
                            // Same screen as for mobile, with the email texts, and the key goes in
                            // the Email field of the registration.
                            await UserKeyViewModel.Show(
                                Navigation,
                                Resources.Screens.ChangeUserKeys(null),
                                Resources.Screens.EmailField(null),
                                key,
                                Resources.Screens.ConfirmEmail(null),
                                Resources.Screens.VerifyEmailText(null),
                                Resources.Screens.VerifyEmailPlaceholder(null),
                                getMode: () => { return UserKeyViewModel.Mode.Add; },
                                getRegisterCallback: token => App.IxdetecService.VerifyUserKeyAsync(new UserKeyRegistration { Token = token, Email = key }),
                                getAuthenticationToken: () => { return null; }
                            );
                            break;

                        case KeyType.FacebookId:
                            break;
                        default:
                            throw new ArgumentOutOfRangeException("keyType", keyType, null);
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the path SaveUserKey takes; nothing in this class sets it.
        /// </summary>
        public bool FromSetup
        {
            get { return _fromSetup; }
            set { SetProperty(ref _fromSetup, value, FromSetupPropertyName); }
        }

        public string Email
        {
            get { return _email; }
            set { SetProperty(ref _email, value, EmailPropertyName); }
        }

        public string Mobile
        {
            get { return _mobile; }
            set { SetProperty(ref _mobile, value, MobilePropertyName); }
        }

        public bool HasFacebook
        {
            get { return _hasFacebook; }
            set { SetProperty(ref _hasFacebook, value, HasFacebookPropertyName); }
        }

        /// <summary>
        /// Results of the last mobile or email check for the view to show; each stays null until
        /// its command has validated once.
        /// </summary>
        public ValidationResult ValidationResultMobile
        {
            get { return _validationResultMobile; }
            set { SetProperty(ref _validationResultMobile, value, ValidationResultMobilePropertyName); }
        }

        public ValidationResult ValidationResultMail
        {
            get { return _validationResultMail; }
            set { SetProperty(ref _validationResultMail, value, ValidationResultMailPropertyName); }
        }

        public string TextEmailPlaceholder
        {
            get { return _textEmailPlaceholder; }
            set { SetProperty(ref _textEmailPlaceholder, value, TextEmailPlaceholderPropertyName); }
        }
        public string TextEmailInfo
        {
            get { return _textEmailInfo; }
            set { SetProperty(ref _textEmailInfo, value, TextEmailInfoPropertyName); }
        }
        public string TextEmailButton
        {
            get { return _textEmailButton; }
            set { SetProperty(ref _textEmailButton, value, TextEmailButtonPropertyName); }
        }
        public string TextMobilePlaceholder
        {
            get { return _textMobilePlaceholder; }
            set { SetProperty(ref _textMobilePlaceholder, value, TextMobilePlaceholderPropertyName); }
        }
        public string TextMobileInfo
        {
            get { return _textMobileInfo; }
            set { SetProperty(ref _textMobileInfo, value, TextMobileInfoPropertyName); }
        }
        public string TextMobileFormatInfo
        {
            get { return _textMobileFormatInfo; }
            set { SetProperty(ref _textMobileFormatInfo, value, TextMobileFormatInfoPropertyName); }
        }
        public string TextMobileButton
        {
            get { return _textMobileButton; }
            set { SetProperty(ref _textMobileButton, value, TextMobileButtonPropertyName); }
        }
        public string TextFacebookInfo
        {
            get { return _textFacebookInfo; }
            set { SetProperty(ref _textFacebookInfo, value, TextFacebookInfoPropertyName); }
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

        /// <summary>
        /// Overrides the base hook and sets TextTitle as well as every text on this screen, passing
        /// null to each resource lookup.
        /// </summary>
        public override void OnLanguageChanged()
        {
            TextTitle = Resources.Screens.ChangeUserKeys(null);
            TextEmailPlaceholder = Resources.Screens.EmailField(null);
            TextEmailInfo = Resources.Screens.UserKeyEmailInfoText(null);
            TextEmailButton = Resources.Screens.ConfirmEmail(null);
            TextMobilePlaceholder = Resources.Screens.MobileField(null);
            TextMobileInfo = Resources.Screens.UserKeyMobileInfoText(null);
            TextMobileFormatInfo = Resources.Screens.MobileNumberFormatDescription(null);
            TextMobileButton = Resources.Screens.ConfirmMobile(null);
            TextFacebookInfo = Resources.Screens.UserKeyFacebookInfoText(null);
            TextFacebookButton = Resources.Screens.UserKeyFacebookButton(null);
            TextFacebookDisclaimer = Resources.Messages.FacebookDisclaimer(null);
        }

        /// <summary>
        /// Each command is created on first read and the same instance is returned afterwards, so
        /// bindings keep one object.
        /// </summary>
        public Command AddEmailCommand
        {
            get { return _addEmailCommand ?? (_addEmailCommand = new Command(ExecuteAddEmailCommand)); }
        }

        public Command AddMobileCommand =>
            _addMobileCommand ?? (_addMobileCommand = new Command(ExecuteAddMobileCommand));

        public Command AddFacebookCommand =>
            _addFacebookCommand ?? (_addFacebookCommand = new Command(ExecuteAddFacebookCommand));

        /// <summary>
        /// Holds two named rule sets so each command checks only its own field; callers pick one
        /// through the ruleSet argument of Validate.
        /// </summary>
        public class Validator : BaseValidator<AddUserKeysViewModel>
        {
            public struct ValidatorRules
            {
                public static string Email = "Email";
                public static string Mobile = "Mobile";
            }

            /// <summary>
            /// countryCode is only passed on to the mobile number validator; this class always
            /// builds Validator with the default null.
            /// </summary>
            public Validator(string countryCode = null)
            {
                RuleSet(ValidatorRules.Email, () =>
                {
                    // StopOnFirstFailure reports only the first failing check. An empty email gets
                    // the mandatory message. Otherwise a bad format gets the EmailAddress default
                    // message, and a length outside 4 to 255 characters gets the length message,
                    // which names only the minimum of 4.
                    RuleFor(x => x.Email).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithMessage(Resources.Messages.ValidationMandatory(Resources.Screens.EmailField(null), null)).EmailAddress().Length(4, 255).WithMessage(Resources.Messages.ValidationLength(Resources.Screens.EmailField(null), 4.ToString(CultureInfo.InvariantCulture), null));
                });
                RuleSet(ValidatorRules.Mobile, () =>
                {
                    // An empty mobile gets the mandatory message; otherwise MobileNumberValidator
                    // checks the text as typed, before digits are stripped, and any failure shows
                    // the invalid-number message.
                    RuleFor(x => x.Mobile).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithMessage(Resources.Messages.ValidationMandatory(Resources.Screens.MobileField(null), null)).SetValidator(new MobileNumberValidator<string>(countryCode)).WithMessage(Resources.Messages.InvalidPhoneNumber(null));
                });
            }
        }
    }
}
