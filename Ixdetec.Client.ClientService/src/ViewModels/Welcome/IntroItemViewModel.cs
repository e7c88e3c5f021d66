/*
 * Holds the image, header and detail text of one intro slide, along with localized login and
 * sign-up labels. It also exposes commands that open the sign-in or registration page, or raise
 * HelpRequested. Each text property is stored through SetProperty under its name constant.
 * IntroPage binds its labels by TextHeaderPropertyName and TextDetailPropertyName, so each
 * constant must keep matching its property's name. Login and sign-up build a new view model and
 * page on every tap and push them onto Navigation, which IntroPage replaces with its own
 * navigation.
 */
using System;
using TelraTec.Forms;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels.Welcome
{
	public class IntroItemViewModel : BaseViewModel
	{
		public IntroItemViewModel (INavigation navigation, string image, string header, string detail)
			: base (navigation)
		{
			Image = image;
			TextHeader = header;
			TextDetail = detail;
		}

		public const string ImagePropertyName = "Image";
		string _image;

		public const string ShowHelpPropertyName = "ShowHelp";
		bool _showHelp;

		public const string TextHeaderPropertyName = "TextHeader";
		string _textHeader;

		public const string TextDetailPropertyName = "TextDetail";
		string _textDetail;

		public const string TextLoginPropertyName = "TextLogin";
		string _textLogin;

		public const string TextSignUpPropertyName = "TextSignUp";
		string _textSignUp;

		public event EventHandler HelpRequested;

		public bool IsLoginPage { get; set; }

		/// <summary>
		/// Sets both texts in one call; each value still goes through its own setter.
		/// </summary>
		public void SetText (string header, string detail)
		{
			TextHeader = header;
			TextDetail = detail;
		}

		public string Image {
			get {
				return _image;
			}

			set {
				SetProperty (ref _image, value, ImagePropertyName);
			}
		}

		public bool ShowHelp {
			get {
				return _showHelp;
			}

			set {
				SetProperty (ref _showHelp, value, ShowHelpPropertyName);
			}
		}

		public string TextHeader {
			get {
				return _textHeader;
			}

			set {
				SetProperty (ref _textHeader, value, TextHeaderPropertyName);
			}
		}

		public string TextDetail {
			get {
				return _textDetail;
			}

			set {
				SetProperty (ref _textDetail, value, TextDetailPropertyName);
			}
		}

		public string TextLogin {
			get {
				return _textLogin;
			}

			set {
				SetProperty (ref _textLogin, value, TextLoginPropertyName);
			}
		}

		public string TextSignUp {
			get {
				return _textSignUp;
			}

			set {
				SetProperty (ref _textSignUp, value, TextSignUpPropertyName);
			}
		}

		/// <summary>
		/// Refills the two button labels from the resources, so calling it again after a language
		/// switch replaces them with the new language's text.
		/// </summary>
		public override void OnLanguageChanged ()
		{
			TextLogin = Resources.Screens.Login ();
			TextSignUp = Resources.Screens.SignUp ();
		}

		Command _loginCommand;

		public const string LoginCommandPropertyName = "LoginCommand";

		public Command LoginCommand {
			get {
				// Created on first read and cached, so every later read returns the same Command
				// instance; the sign-up and help commands below work the same way.
				return _loginCommand ??
				(_loginCommand = new Command (ExecuteLoginCommand));
			}
		}

		Command _signUpCommand;

		public const string SignUpCommandPropertyName = "SignUpCommand";

		public Command SignUpCommand {
			get {
				return _signUpCommand ??
				(_signUpCommand = new Command (ExecuteSignUpCommand));
			}
		}

		Command _helpCommand;

		public const string HelpCommandPropertyName = "HelpCommand";

		public Command HelpCommand {
			get {
				return _helpCommand ??
				(_helpCommand = new Command (ExecuteHelpCommand));
			}
		}

		async void ExecuteHelpCommand ()
		{
			// The handler list is copied to a local first, so the delegate that passes the null
			// check is the one invoked even if a subscriber leaves in between; with no subscribers
			// the tap does nothing.
			EventHandler eventHandler = this.HelpRequested;
			if (eventHandler != null) {
				eventHandler (this, EventArgs.Empty);
			}
		}

		async void ExecuteLoginCommand ()
		{
			// While IsBusy is true the tap is ignored and no page is pushed.
			if (IsBusy)
				return;
			try {
				// A fresh SignInViewModel is built for each tap and handed to the page pushed on
				// this page's navigation stack.
				var loginViewModel = new Ixdetec.Client.ClientService.ViewModels.User.
					SignInViewModel (this.Navigation);
				await
					Navigation.PushAsync (new Ixdetec.Client.ClientService.Views.User.SignInPage (loginViewModel));
			} catch (Exception ex) {
			} finally {
			}
		}

		/// <summary>
		/// Same pattern as login, but builds RegisterViewModel and opens RegisterPage.
		/// </summary>
		async void ExecuteSignUpCommand ()
		{
			if (IsBusy)
				return;
			try {
				var viewModel = new Ixdetec.Client.ClientService.ViewModels.User.
					RegisterViewModel (this.Navigation);
				await Navigation.PushAsync (new Ixdetec.Client.ClientService.Views.User.RegisterPage (viewModel));
			} catch (Exception ex) {
			} finally {
			}
		}
	}
}
