/*
 * Setup page for entering a mobile number. SetContent is left empty; the page's fields come only
 * from AddCustomGrid. That grid holds a text entry, a format hint and a confirm button, each bound
 * to view model text properties, and the button runs AddMobileNumberCommand.
 */
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels.Setup;
using Ixdetec.Client.ClientService.Views.Controls;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.Setup
{
    public class SetupMobileNumberPage : BaseSetupPage
    {
        public SetupMobileNumberPage(SetupMobileNumberViewModel viewModel) : base(viewModel)
        {
            
        }
        protected override void SetContent()
        {
        }
        internal override Grid AddCustomGrid()
        {
            Grid customGrid;
            // The Auto middle column takes the stack's measured width, and the two equal Star
            // columns split what remains, centring it. Rows split the spare height 3:1 around the
            // Auto row: with 400 spare units, 300 go above the stack and 100 below.
            customGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto)},
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star)}
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
                },

                BackgroundColor = Color.Default
            };

            var enterMobile = new Entry
            {
                TextColor = Colors.IxdetecBlue,
                BackgroundColor = Color.White
            };
            // Entry.Text binds two-way by default, so typing updates MobileNumber.
            enterMobile.SetBinding(Entry.TextProperty, "MobileNumber");
            enterMobile.SetBinding(Entry.PlaceholderProperty, "TextMobileFieldPlaceholder");

            var txtMobileNumberFormatDescription = new CLLabel
            {
                TextColor = Colors.IxdetecBlue,
                Font = Fonts.Placeholder,
                XAlign = TextAlignment.Center
            };
            txtMobileNumberFormatDescription.SetBinding(Label.TextProperty, "TextMobileNumberFormatDescription");

            var btnConfirmMobile = new CLButton
            {
                BackgroundColor = Colors.IxdetecBlue,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                TextColor = Colors.White
            };
            btnConfirmMobile.SetBinding(Button.TextProperty, "TextConfirmMobile");
            // Tapping runs AddMobileNumberCommand; the command's CanExecute controls whether the
            // button is enabled.
            btnConfirmMobile.SetBinding(Button.CommandProperty, "AddMobileNumberCommand");

            // The 20-unit side padding keeps the fields off the column edges, and the 20-unit
            // spacing separates the three controls.
            var stack = new StackLayout
            {
                Padding = new Thickness(20, 0, 20, 0),
                Spacing = 20,
                Children =
                    {
                        enterMobile,
                        txtMobileNumberFormatDescription,
                        btnConfirmMobile
                    }
            };
            // Column 1, row 1 is the Auto cell between the Star tracks.
            customGrid.Children.Add(stack, 1, 1);

            return customGrid;
        }
    }
}
