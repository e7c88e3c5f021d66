/*
 * Backs a Xamarin.Forms sign-up screen with the typed email, names and password, the localized
 * labels, and the commands the view binds to. The constructor subscribes to the Facebook service's
 * LoginCompleted event. When that event brings a token, the handler logs in to the app service,
 * then pushes either the main page or, for an account not yet set up, the setup page. The
 * subscription is removed after a successful login, on cancel and in Dispose, so an abandoned
 * screen stops reacting to later Facebook logins. The OK and accept commands both await Register.
 * The Facebook-login and cancel commands run only when SetLoading returns true, and they reset
 * App.IsLoading in a finally block.
 */
using System;
using System.Globalization;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using static Ixdetec.Client.ClientService.Style.Analytics;
using Ixdetec.Client.ClientService.ViewModels.Setup;
using Ixdetec.Client.ClientService.Views;
using Ixdetec.Client.ClientService.Views.Setup;
using FluentValidation;
using Ixdetec.Client.ClientService.Platform;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels.User
{
	public partial class RegisterViewModel : BaseViewModel
	{
		/// <summary>
		/// Subscribing here keeps the handler attached from construction until a successful login,
		/// cancel or Dispose removes it.
		/// </summary>
		public RegisterViewModel(INavigation navigation) : base(navigation)
		{
			PlatformImplementation.FacebookService.LoginCompleted += FacebookServiceOnLoginCompleted;
		}

		/// <summary>
		/// Declared async void because it is an event handler, so any exception raised after an
		/// await does not reach the code that raised the event. A null token goes straight to the
		/// error message without showing the HUD.
		/// </summary>
		private async void FacebookServiceOnLoginCompleted(object sender, EventArgs eventArgs)
		{
			if (PlatformImplementation.FacebookService.AccessToken != null)
			{
				ShowHUD();

				// Awaited before any navigation, so the chosen page depends on the account state
				// this login produces.
				var success = await App.IxdetecService.LoginWithFacebook(PlatformImplementation.FacebookService.AccessToken);

				if (success)
				{
					// HasBeenSetup picks the destination: true leads to MainPage, false to
					// SetupPage with a fresh SetupViewModel sharing this Navigation.
					if (App.IxdetecService.ActiveAccount.HasBeenSetup)
					{
                        await Navigation.PushAsync(new MainPage());
						// Runs only after PushAsync completes, so the new page is already on the
						// stack when this helper runs.
						CleanAllButMainPage();
					}
					else
					{
						var setupVm = new SetupViewModel(Navigation);
                        await Navigation.PushAsync(new SetupPage(setupVm));
						CleanAllButSetupPage();
					}

                    // Unsubscribed only on success. After a failed login the handler stays
                    // attached, so a later Facebook attempt from this screen is handled again.
                    PlatformImplementation.FacebookService.LoginCompleted -= FacebookServiceOnLoginCompleted;
				}
				else
				{
					// A failed app login clears the Facebook token, so the next attempt does not
					// reuse the same token.
					PlatformImplementation.FacebookService.CloseAndClearTokenInformation();
				}

				// Reached from both the success and failure branches. If the login call or
				// navigation throws, this line is skipped and the HUD stays shown.
				DismissHUD();
			}
			else
            {
         		// No HUD was shown on this path, so nothing needs dismissing.
         		MessengerHub.ShowError.Publish(this, Resources.Messages.FacebookNoAccess());
			}
		}

		private void CustomOnLanguageChanged()
		{
		}

		/// <summary>
		/// Removing the handler again after it was already removed has no effect for a C# event, so
		/// Dispose is harmless after a successful login or cancel.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
			PlatformImplementation.FacebookService.LoginCompleted -= FacebookServiceOnLoginCompleted;
		}

		/// <summary>
		/// Only starts the platform login. The outcome arrives later through LoginCompleted.
		/// IsLoading is cleared as soon as Login returns or throws, not when the login finishes.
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

		/// <summary>
		/// Both this command and the accept override await the same Register, so the two buttons
		/// behave the same.
		/// </summary>
		private async void ExecuteOkCommand()
		{
			await Register();
		}

		private void ExecuteShowPolicyCommand()
		{
		}

		protected override async void ExecuteAcceptCommand()
		{
			await Register();
		}

		/// <summary>
		/// The analytics event is tracked before the handler is removed and the base cancel runs.
		/// The finally block clears IsLoading even if the base cancel throws.
		/// </summary>
		protected override void ExecuteCancelCommand()
		{
			if (SetLoading())
			{
				try
				{
					App.IxdetecService.TrackEvent(Categories.UserAction, Actions.Cancel, Labels.UserRegistration);

					PlatformImplementation.FacebookService.LoginCompleted -= FacebookServiceOnLoginCompleted;

					base.ExecuteCancelCommand();
				}
				finally
				{
					App.IsLoading = false;
				}
			}
		}

		#region Properties

		public const string EmailPropertyName = "Email";
		private string _email;
		public string Email
		{
			get { return _email; }
			set { SetProperty(ref _email, value, EmailPropertyName); }
		}

		public const string FirstNamePropertyName = "FirstName";
		private string _firstName;
		public string FirstName
		{
			get { return _firstName; }
			set { SetProperty(ref _firstName, value, FirstNamePropertyName); }
		}

		public const string LastNamePropertyName = "LastName";
		private string _lastName;
		public string LastName
		{
			get { return _lastName; }
			set { SetProperty(ref _lastName, value, LastNamePropertyName); }
		}

		public const string PasswordPropertyName = "Password";
		private string _password;
		public string Password
		{
			get { return _password; }
			set { SetProperty(ref _password, value, PasswordPropertyName); }
		}

		public const string ValidationResultPropertyName = "ValidationResult";
		private FluentValidation.Results.ValidationResult _validationResult;
		public FluentValidation.Results.ValidationResult ValidationResult
		{
			get { return _validationResult; }
			set { SetProperty(ref _validationResult, value, ValidationResultPropertyName); }
		}

		/// <summary>
		/// StopOnFirstFailure stops checking a property after its first failing rule, so each field
		/// reports at most one error. For example, an empty Password gets only the mandatory
		/// message. A password of "abc" passes NotEmpty and fails Length(4, 255), which yields the
		/// length message with "4".
		/// </summary>
		public class Validator : BaseValidator<RegisterViewModel>
		{
			public Validator()
			{
				// EmailAddress has no WithMessage of its own, so a malformed address gets the
				// library's default message. The length message names only the minimum of 4,
				// although the rule also caps input at 255 characters.
				RuleFor(x => x.Email).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithMessage(Resources.Messages.ValidationMandatory(Resources.Screens.EmailField())).EmailAddress().Length(4, 255).WithMessage(Resources.Messages.ValidationLength(Resources.Screens.EmailField(), (4).ToString(CultureInfo.InvariantCulture)));
				RuleFor(x => x.FirstName).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithMessage(Resources.Messages.ValidationMandatory(Resources.Screens.FirstNameField()));
				RuleFor(x => x.LastName).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithMessage(Resources.Messages.ValidationMandatory(Resources.Screens.LastNameField()));
				RuleFor(x => x.Password).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithMessage(Resources.Messages.ValidationMandatory(Resources.Screens.PasswordField())).Length(4, 255).WithMessage(Resources.Messages.ValidationLength(Resources.Screens.PasswordField(), (4).ToString(CultureInfo.InvariantCulture)));
			}
		}

		public const string TextEmailPlaceholderPropertyName = "TextEmailPlaceholder";
		private string _textEmailPlaceholder;
		public string TextEmailPlaceholder
		{
			get { return _textEmailPlaceholder; }
			set { SetProperty(ref _textEmailPlaceholder, value, TextEmailPlaceholderPropertyName); }
		}

		public const string TextFirstNamePlaceholderPropertyName = "TextFirstNamePlaceholder";
		private string _textFirstNamePlaceholder;
		public string TextFirstNamePlaceholder
		{
			get { return _textFirstNamePlaceholder; }
			set { SetProperty(ref _textFirstNamePlaceholder, value, TextFirstNamePlaceholderPropertyName); }
		}

		public const string TextLastNamePlaceholderPropertyName = "TextLastNamePlaceholder";
		private string _textLastNamePlaceholder;
		public string TextLastNamePlaceholder
		{
			get { return _textLastNamePlaceholder; }
			set { SetProperty(ref _textLastNamePlaceholder, value, TextLastNamePlaceholderPropertyName); }
		}

		public const string TextPasswordPlaceholderPropertyName = "TextPasswordPlaceholder";
		private string _textPasswordPlaceholder;
		public string TextPasswordPlaceholder
		{
			get { return _textPasswordPlaceholder; }
			set { SetProperty(ref _textPasswordPlaceholder, value, TextPasswordPlaceholderPropertyName); }
		}

		public const string TextOrPropertyName = "TextOr";
		private string _textOr;
		public string TextOr
		{
			get { return _textOr; }
			set { SetProperty(ref _textOr, value, TextOrPropertyName); }
		}

		public const string TextFacebookButtonPropertyName = "TextFacebookButton";
		private string _textFacebookButton;
		public string TextFacebookButton
		{
			get { return _textFacebookButton; }
			set { SetProperty(ref _textFacebookButton, value, TextFacebookButtonPropertyName); }
		}

		public const string TextPolicyPropertyName = "TextPolicy";
		private string _textPolicy;
		public string TextPolicy
		{
			get { return _textPolicy; }
			set { SetProperty(ref _textPolicy, value, TextPolicyPropertyName); }
		}

		public const string TextOkButtonPropertyName = "TextOkButton";
		private string _textOkButton;
		public string TextOkButton
		{
			get { return _textOkButton; }
			set { SetProperty(ref _textOkButton, value, TextOkButtonPropertyName); }
		}

		public const string TextBetaPropertyName = "TextBeta";
		private string _textBeta;
		public string TextBeta
		{
			get { return _textBeta; }
			set { SetProperty(ref _textBeta, value, TextBetaPropertyName); }
		}

		public const string TextFacebookDisclaimerPropertyName = "TextFacebookDisclaimer";
		private string _textFacebookDisclaimer;
		public string TextFacebookDisclaimer
		{
			get { return _textFacebookDisclaimer; }
			set { SetProperty(ref _textFacebookDisclaimer, value, TextFacebookDisclaimerPropertyName); }
		}

		/// <summary>
		/// Reassigns every label, including the base TextTitle, from the current resources, then
		/// calls the empty CustomOnLanguageChanged hook.
		/// </summary>
		public override void OnLanguageChanged()
		{
			TextTitle = Resources.Screens.SignUp();
			TextEmailPlaceholder = Resources.Screens.EmailField();
			TextFirstNamePlaceholder = Resources.Screens.FirstNameField();
			TextLastNamePlaceholder = Resources.Screens.LastNameField();
			TextPasswordPlaceholder = Resources.Screens.ChoosePasswordField();
			TextOr = Resources.Screens.Or();
			TextFacebookButton = Resources.Screens.SignUpFacebook();
			TextPolicy = Resources.Screens.SignUpDisclaimer();
			TextOkButton = Resources.Screens.Go();
			TextBeta = Resources.Screens.BIndicator();
			TextFacebookDisclaimer = Resources.Messages.FacebookDisclaimer();

			CustomOnLanguageChanged();
		}

		public const string FacebookLoginCommandPropertyName = "FacebookLoginCommand";
		private Command _facebookLoginCommand;
		public Command FacebookLoginCommand
		{
			// Created on first access and cached, so every binding that reads this property gets
			// the same Command instance. The other two commands follow the same pattern.
			get { return _facebookLoginCommand ?? (_facebookLoginCommand = new Command(ExecuteFacebookLoginCommand)); }
		}

		public const string OkCommandPropertyName = "OkCommand";
		private Command _okCommand;
		public Command OkCommand
		{
			get { return _okCommand ?? (_okCommand = new Command(ExecuteOkCommand)); }
		}

		public const string ShowPolicyCommandPropertyName = "ShowPolicyCommand";
		private Command _showPolicyCommand;
		public Command ShowPolicyCommand
		{
			get { return _showPolicyCommand ?? (_showPolicyCommand = new Command(ExecuteShowPolicyCommand)); }
		}

		#endregion
	}
}
