/*
 * Intro page carrying login and sign-up buttons. An image spans the top, the two buttons straddle
 * the image's bottom edge, a centred header sits below, and a help button sits in the bottom-right
 * corner. The constructor binds texts and commands to the page's IntroItemViewModel and hands it
 * the page's Navigation. LayoutChildren repositions every child on each layout pass from
 * Dimensions and the current page size.
 */
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels.Welcome;
using Ixdetec.Client.ClientService.Views.Controls;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.Welcome
{
    public class IntroWithLoginPage : ContentPage
    {
        private readonly Label _headerLabel;
        private readonly CLImageButton _helpButton;
        private readonly Image _image;
        private readonly Button _loginButton;
        private readonly Button _signUpButton;

        public IntroWithLoginPage()
        {
        }
        public IntroWithLoginPage(IntroItemViewModel viewModel)
        {
            BindingContext = viewModel;

            viewModel.Navigation = Navigation;

            var layout = new AbsoluteLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.White
            };

            _image = new Image
            {
                Source = viewModel.Image,
                Aspect = Aspect.AspectFill
            };
            layout.Children.Add(_image);

            _loginButton = new CLButton
            {
                BackgroundColor = Colors.IxdetecBlue,
                Font = Fonts.IxdetecButton,
                TextColor = Colors.White
            };
            _loginButton.SetBinding(Button.TextProperty, "TextLogin");
            _loginButton.SetBinding(Button.CommandProperty, "LoginCommand");
            layout.Children.Add(_loginButton);

            _signUpButton = new CLButton
            {
                BackgroundColor = Colors.IxdetecBlue,
                Font = Fonts.IxdetecButton,
                TextColor = Colors.White
            };
            _signUpButton.SetBinding(Button.TextProperty, "TextSignUp");
            _signUpButton.SetBinding(Button.CommandProperty, "SignUpCommand");
            layout.Children.Add(_signUpButton);

            // Visibility follows ShowHelp, which WelcomePage sets to false when it rebuilds the
            // full carousel.
            _helpButton = new CLImageButton(0, 30, 0, 30, "HelpCommand");
            _helpButton.SetBinding(IsVisibleProperty, "ShowHelp");
            _helpButton.ImageSource = Images.HelpIcon;
            _helpButton.BackgroundColor = Color.White;
            layout.Children.Add(_helpButton);

            _headerLabel = new CLLabel
            {
                TextColor = Colors.DarkGray,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                Font = Fonts.SplashHeader,
                LineBreakMode = LineBreakMode.WordWrap,
                HorizontalOptions = LayoutOptions.Center
            };
            _headerLabel.SetBinding(Label.TextProperty, "TextHeader");
            layout.Children.Add(_headerLabel);

            Content = layout;
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            base.LayoutChildren(x, y, width, height);

            AbsoluteLayout.SetLayoutBounds(_image, new Rectangle(0, 0, Width, Dimensions.HeightSplashImage));

            // The buttons' top is half a button height above the image's bottom: an image of 300
            // with buttons of 40 gives a top of 280.
            var yLoginTop = Dimensions.HeightSplashImage - Dimensions.HeightSplashButton / 2;
            // Each button is centred in its own half of the width. With Width 320 and button width
            // 120, login x = (160-120)/2 = 20, and sign-up x = 160+20 = 180.
            var buttonSpacer = (float)Width / 2;

            AbsoluteLayout.SetLayoutBounds(_loginButton, new Rectangle(((buttonSpacer - Dimensions.WidthSplashButton) / 2), yLoginTop, Dimensions.WidthSplashButton, Dimensions.HeightSplashButton));
            AbsoluteLayout.SetLayoutBounds(_signUpButton, new Rectangle(buttonSpacer + ((buttonSpacer - Dimensions.WidthSplashButton) / 2), yLoginTop, Dimensions.WidthSplashButton, Dimensions.HeightSplashButton));

            // Only switches to the tall font; nothing here switches it back.
            if (Height > 480)
            {
                _headerLabel.Font = Fonts.SplashHeaderTall;
            }
            var topBound = Dimensions.HeightSplashImage;
            // Centres the header in the space below the image, less 20. For example, Height 568,
            // image 300 and label 40 give a spacer of 208, so the label top is 300+104 = 404.
            var verticalSpacer = (float)Height - Dimensions.HeightSplashImage - (float)_headerLabel.Height - 20;
            var lblYStart = topBound + (verticalSpacer / 2);
            // Uses the label's current Height plus 10, so the bounds follow the text as last
            // measured.
            AbsoluteLayout.SetLayoutBounds(_headerLabel, new Rectangle(0, lblYStart, Width, _headerLabel.Height + 10));

            var margin = 5f;

            // Pins the help button 5 units in from the right and bottom edges, at its current
            // size.
            AbsoluteLayout.SetLayoutBounds(_helpButton, new Rectangle(Width - _helpButton.Width - margin, Height - _helpButton.Height - margin, _helpButton.Width, _helpButton.Height));

        }
    }
}
