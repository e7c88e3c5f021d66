/*
 * Builds a coloured header bar for a page: a centred title bound to the view model's TextTitle, a
 * cancel button on the left and up to two accept buttons on the right. The second right button
 * starts hidden. Pages can swap each button's icon, hide it, or give it another command name
 * through the setters below.
 */
using TelraTec.Forms;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels;
using Ixdetec.Client.ClientService.Views.Controls;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views
{
    public class NavigationHeader : ContentView
    {
        private readonly CLImageButton _leftButton;
        private readonly CLImageButton _rightButton;
        private readonly CLImageButton _secondRightButton;
        private BaseViewModel _viewModel;

        public NavigationHeader(BaseViewModel viewModel, Color backgroundColor)
        {

            BindingContext = viewModel;

            // If HeaderButtonWidth were 44, the left and right columns would be 60 wide and the
            // second right column 44, leaving the title the remaining width between them.
            var outerColumnWidth = Dimensions.HeaderButtonWidth + 16;

            var headerLayout = new Grid
            {

                ColumnDefinitions = new ColumnDefinitionCollection()
                    {
                        new ColumnDefinition(){Width = new GridLength(outerColumnWidth)},
                        new ColumnDefinition(){Width = new GridLength(1, GridUnitType.Star)},
                        new ColumnDefinition(){Width = new GridLength(outerColumnWidth - 16)},
                        new ColumnDefinition(){Width = new GridLength(outerColumnWidth)}
                    },
                BackgroundColor = backgroundColor
            };
            headerLayout.RowDefinitions = new RowDefinitionCollection();

            // On iOS a 10-unit spacer row comes first and pushes every control into row 1;
            // Device.OnPlatform(1, 0, 0) picks row 1 on iOS and row 0 on Android and Windows
            // Phone.
            if (Device.OS == TargetPlatform.iOS)
            {
                headerLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(10) });
            }
            headerLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(Dimensions.HeaderHeightLabel) });


            var headerLabel = new CLLabel
            {
                Font = Fonts.Header,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                TextColor = Color.White
            };
            headerLayout.Children.Add(headerLabel, 1, Device.OnPlatform(1, 0, 0));

            headerLabel.SetBinding(Label.TextProperty, "TextTitle");

            // The left and right buttons are centred vertically, while the second right button is
            // aligned to the bottom of its row instead.
            _leftButton = new CLImageButton(0, 0, (int)Dimensions.HeaderHeightLabel, 30, "CancelCommand");
            _leftButton.ImageSource = Images.CancelIcon;
            _leftButton.VerticalOptions = LayoutOptions.Center;

            headerLayout.Children.Add(_leftButton, 0, Device.OnPlatform(1, 0, 0));


            // Starts with the same AcceptCommand name and icon as the right button and stays
            // hidden until SecondRightButtonHidden is set to false.
            _secondRightButton = new CLImageButton(0, 0, (int)Dimensions.HeaderHeightLabel, 30, "AcceptCommand");
            _secondRightButton.ImageSource = Images.AcceptIcon;
            _secondRightButton.VerticalOptions = LayoutOptions.End;
            _secondRightButton.IsVisible = false;
            headerLayout.Children.Add(_secondRightButton, 2, Device.OnPlatform(1, 0, 0));

            _rightButton = new CLImageButton(0, 0, (int)Dimensions.HeaderHeightLabel, 30, "AcceptCommand");
            _rightButton.ImageSource = Images.AcceptIcon;
            _rightButton.VerticalOptions = LayoutOptions.Center;

            headerLayout.Children.Add(_rightButton, 3, Device.OnPlatform(1, 0, 0));

            Content = headerLayout;

        }

        /// <summary>
        /// Icon setters are write-only and replace the default icon assigned in the constructor.
        /// </summary>
        public ImageSource CustomButtonRight
        {
            set
            {
                _rightButton.ImageSource = value;
            }
        }

        public ImageSource CustomSecondButtonRight
        {
            set
            {
                _secondRightButton.ImageSource = value;
            }
        }
        public ImageSource CustomButtonLeft
        {
            set
            {
                _leftButton.ImageSource = value;
            }
        }

        /// <summary>
        /// Each Hidden property is the inverse of the button's IsVisible, so setting it true hides
        /// the button, and reading it also reflects visibility changes made any other way.
        /// </summary>
        public bool LeftButtonHidden
        {
            get { return !_leftButton.IsVisible; }
            set { _leftButton.IsVisible = (!value); }
        }

        public bool SecondRightButtonHidden
        {
            get { return !_secondRightButton.IsVisible; }
            set { _secondRightButton.IsVisible = (!value); }
        }

        public bool RightButtonHidden
        {
            get { return !_rightButton.IsVisible; }
            set { _rightButton.IsVisible = (!value); }
        }

        /// <summary>
        /// Command setters assign the button's CommandProperty; each button starts with the
        /// CancelCommand or AcceptCommand name passed at construction.
        /// </summary>
        public string SecondRightButtonCommand
        {
            set
            {
                _secondRightButton.CommandProperty = value;
            }
        }

        public string RightButtonCommand
        {
            set
            {
                _rightButton.CommandProperty = value;
            }
        }

        public string LeftButtonCommand
        {
            set
            {
                _leftButton.CommandProperty = value;
            }
        }

    }
}
