/*
 * Builds the sign-in screen in code: a navigation header, then a vertical stack of labels, buttons
 * and entry fields. Their text, commands and visibility are bound by property name against the
 * page's binding context. The InActivateMailMode flag switches the stack between two layouts. When
 * it is true, only the activation message, email, password, OK button and beta label show. When it
 * is false, the message hides and the Facebook button, its disclaimer, the OR label and the
 * forgot-password button appear. Each appearance is reported to analytics, and leaving the stack
 * disposes the view model.
 */
using TelraTec.Forms;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels.User;
using Ixdetec.Client.ClientService.Views.Controls;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.User
{
	public class SignInPage : BaseScrollViewNavigationPage
		<SignInViewModel>
	{
		public SignInPage (SignInViewModel viewModel) : base(viewModel) { }

		protected override void OnAppearing()
		{
			base.OnAppearing();
			// Runs on every appearance, so returning to this page from a page pushed above it
			// tracks the screen again.
			App.IxdetecService.TrackScreen (Analytics.Screens.UserSignIn);
		}

		/// <summary>Taken off the stack (Back, or signed in): the view model stops listening (Dispose).</summary>
		protected override void OnParentSet()
		{
			base.OnParentSet();
			if (Parent == null)
				ViewModel.Dispose();
		}

		protected override void SetContent ()
		{
			var navigationHeader = new NavigationHeader (this.ViewModel, Colors.IxdetecBlue);
			// The header takes the top cell of LayoutGrid; the remaining controls go into the
			// stack in the order they are added, which is their top-to-bottom order on screen.
			this.LayoutGrid.Children.Add (navigationHeader, 0, 0);
			var stackLayout = new StackLayout {
				Padding = new Thickness (15, 10, 15, 10),
				Spacing = 10
			};
			this.LayoutScrollView.Content = stackLayout;

			//Activation mail message
			var welcomeBackLabel = new CLLabel {
				TextColor = Colors.IxdetecBlue,
				Font = Fonts.Placeholder,
				XAlign = TextAlignment.Center
			};
			welcomeBackLabel.SetBinding (Label.TextProperty, "TextActivateMailMessage");
			welcomeBackLabel.SetBinding (Label.IsVisibleProperty, "InActivateMailMode");
			stackLayout.Children.Add (welcomeBackLabel);

			//Facebook button
			var facebookButton = new CLButton ();
			facebookButton.BackgroundColor = Colors.FacebookBlue;
			facebookButton.TextColor = Colors.White;
			facebookButton.SetBinding (Button.TextProperty, "TextFacebookButton");
			facebookButton.SetBinding (Button.CommandProperty, "FacebookLoginCommand");
			// Label.IsVisibleProperty is the VisualElement property reached through Label, so it
			// applies to this button; the InverseBooleanConverter hides it whenever
			// InActivateMailMode is true.
			facebookButton.SetBinding (Label.IsVisibleProperty, new Binding ("InActivateMailMode", converter: new InverseBooleanConverter ()));
			stackLayout.Children.Add (facebookButton);

			//Facebook disclaimer
			var facebookDisclaimerLabel = new CLLabel {
				TextColor = Colors.FaceBookDisclaimer,
				Font = Fonts.FaceBookDisclaimer,
				XAlign = TextAlignment.Center
			};
			facebookDisclaimerLabel.SetBinding (Label.TextProperty, "TextFacebookDisclaimer");
			facebookDisclaimerLabel.SetBinding (Label.IsVisibleProperty, new Binding ("InActivateMailMode", converter: new InverseBooleanConverter ()));
			stackLayout.Children.Add (facebookDisclaimerLabel);

			//OR
			var orLabel = new CLLabel {
				TextColor = Colors.PlaceHolder,
				Font = Fonts.Placeholder,
				XAlign = TextAlignment.Center
			};
			orLabel.SetBinding (Label.TextProperty, "TextOr");
			orLabel.SetBinding (Label.IsVisibleProperty, new Binding ("InActivateMailMode", converter: new InverseBooleanConverter ()));
			stackLayout.Children.Add (orLabel);

			//Email
			var emailField = new CLEntryField (ImagesNames.MailIcon, "Email", "TextEmailPlaceholder", "grey", false);
			// Both entry fields bind the same ValidationResult property, so the email and password
			// fields receive the same value.
			emailField.SetBinding (CLEntryField.ValidationResultProperty, "ValidationResult");
			stackLayout.Children.Add (emailField);

			//Password
			var passwordField = new CLEntryField (ImagesNames.PasswordIcon, "Password", "TextPasswordPlaceholder", "grey", true);
			passwordField.SetBinding (CLEntryField.ValidationResultProperty, "ValidationResult");
			stackLayout.Children.Add (passwordField);


			var forgetPasswordButton = new CLButton {
				BackgroundColor = Color.Transparent,
				TextColor = Colors.IxdetecGreen,
				Font = Fonts.Light (14)
			};
			forgetPasswordButton.SetBinding (Button.TextProperty, "TextForgetPasswordButton");
			forgetPasswordButton.SetBinding (Button.CommandProperty, "ForgetPasswordCommand");
			forgetPasswordButton.SetBinding (Label.IsVisibleProperty, new Binding ("InActivateMailMode", converter: new InverseBooleanConverter ()));
			stackLayout.Children.Add (forgetPasswordButton);

			var okButton = new CLButton {
				BackgroundColor = Colors.IxdetecGreen,
				TextColor = Colors.White
			};
			okButton.SetBinding (Button.TextProperty, "TextOkButton");
			okButton.SetBinding (Button.CommandProperty, "OkCommand");
			stackLayout.Children.Add (okButton);

			var betaLabel = new CLLabel {
				TextColor = Colors.IxdetecRed,
				Font = Fonts.BetaIndicator,
				XAlign = TextAlignment.End
			};
			betaLabel.SetBinding (Label.TextProperty, "TextBeta");
			stackLayout.Children.Add (betaLabel);
		}
	}
}
