/*
 * Builds the sign-up screen and records an analytics screen view whenever it appears. SetContent
 * stacks, top to bottom, a Facebook sign-in button and its disclaimer, an "or" separator, and
 * email, first name, last name and password fields. Below them come a policy label, the OK button
 * and a beta marker. All texts and both commands come from binding paths. Apart from these
 * bindings, the page touches the view model only to dispose it when the page leaves its parent.
 */
using Xamarin.Forms;

using Ixdetec.Client.ClientService.ViewModels.User;
using Ixdetec.Client.ClientService.Views.Controls;
using Ixdetec.Client.ClientService.Style;

namespace Ixdetec.Client.ClientService.Views.User
{
    public class RegisterPage : BaseScrollViewNavigationPage<RegisterViewModel>
    {
		public RegisterPage(RegisterViewModel viewModel)
            :base(viewModel)
        { 
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            App.IxdetecService.TrackScreen(Analytics.Screens.UserRegister);
        }

        /// <summary>Taken off the stack (Back, or signed up): the view model stops listening (Dispose).</summary>
        protected override void OnParentSet()
        {
            base.OnParentSet();
            // OnParentSet also runs when the page is first attached, with a non-null Parent. The
            // null check limits Dispose to removal, so the view model is not released while the
            // page is on screen.
            if (Parent == null)
                ViewModel.Dispose();
        }

        protected override void SetContent()
        {
            var header = new NavigationHeader(ViewModel, Colors.IxdetecBlue);
            LayoutGrid.Children.Add(header, 0, 0);

            var stackView = new StackLayout()
            {
                Padding = new Thickness(15, 10, 15, 10),
                Spacing = 10
            };
            // The stack is given to the scroll view while still empty. Controls added below still
            // appear, since a StackLayout lays itself out again when its Children change.
            LayoutScrollView.Content = stackView;

            var fbButton = new CLButton { BackgroundColor= Colors.FacebookBlue, TextColor = Colors.White};
            fbButton.SetBinding(Button.TextProperty, "TextFacebookButton");
            // Each button runs the command at its bound path, FacebookLoginCommand here and
            // OkCommand for the green button further down.
            fbButton.SetBinding(Button.CommandProperty, "FacebookLoginCommand");
            stackView.Children.Add(fbButton);

            var fbDisclaimer = new CLLabel { TextColor = Colors.FaceBookDisclaimer, Font = Fonts.FaceBookDisclaimer, XAlign = TextAlignment.Center};
            fbDisclaimer.SetBinding(Label.TextProperty, "TextFacebookDisclaimer");
            stackView.Children.Add(fbDisclaimer);

            var or = new CLLabel { TextColor = Colors.PlaceHolder, Font = Fonts.Placeholder, XAlign = TextAlignment.Center };
            or.SetBinding(Label.TextProperty, "TextOr");
            stackView.Children.Add(or);

            var email = new CLEntryField(ImagesNames.MailIcon, "Email", "TextEmailPlaceholder", "grey", false);
            // All four entry fields bind the same ValidationResult path, so a single result object
            // is shared by email, names and password.
            email.SetBinding(CLEntryField.ValidationResultProperty, "ValidationResult");
            stackView.Children.Add(email);

            var firstName = new CLEntryField(ImagesNames.FirstNameIcon, "FirstName", "TextFirstNamePlaceholder", "grey", false);
            firstName.SetBinding(CLEntryField.ValidationResultProperty, "ValidationResult");
            stackView.Children.Add(firstName);

            var lastName = new CLEntryField(ImagesNames.LastNameIcon, "LastName", "TextLastNamePlaceholder", "grey", false);            
            lastName.SetBinding(CLEntryField.ValidationResultProperty, "ValidationResult");
            stackView.Children.Add(lastName);

            var password = new CLEntryField(ImagesNames.PasswordIcon, "Password", "TextPasswordPlaceholder", "grey", true);
            password.SetBinding(CLEntryField.ValidationResultProperty, "ValidationResult");
            stackView.Children.Add(password);

            var policyLabel = new CLLabel { TextColor = Colors.IxdetecGreen, Font = Fonts.FaceBookDisclaimer, XAlign = TextAlignment.Center };
            policyLabel.SetBinding(Label.TextProperty, "TextPolicy");
            stackView.Children.Add(policyLabel);

            var okButton = new CLButton { BackgroundColor = Colors.IxdetecGreen, TextColor = Colors.White };
            okButton.SetBinding(Button.TextProperty, "TextOkButton");
            okButton.SetBinding(Button.CommandProperty, "OkCommand");
            stackView.Children.Add(okButton);

            var betaLabel = new CLLabel { TextColor = Colors.IxdetecRed, Font = Fonts.BetaIndicator, XAlign = TextAlignment.End };
            betaLabel.SetBinding(Label.TextProperty, "TextBeta");
            stackView.Children.Add(betaLabel);
        }
    }
}
