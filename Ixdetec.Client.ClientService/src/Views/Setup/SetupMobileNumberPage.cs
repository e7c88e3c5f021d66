/*
 * Supplies the mobile-number step's overlay: a phone-number entry and a message label in the
 * middle column of a 3-by-3 grid over the background image. The entry feeds two view-model
 * properties. The label's text and visibility follow ErrorMessageText and ErrorMessageVisible, so
 * the view model decides whether a message shows. Both controls are created inside AddCustomGrid,
 * during the base constructor.
 */
namespace Ixdetec.Client.ClientService.Views.Setup
{
    using Ixdetec.Client.ClientService.Extensions;
    using Ixdetec.Client.ClientService.Style;
    using Ixdetec.Client.ClientService.ViewModels.Setup;
    using Ixdetec.Client.ClientService.Views.Controls;

    using libphonenumber;

    using Xamarin.Forms;

    public class SetupMobileNumberPage : BaseSetupPage
    {
        private CLPhoneNumberEntry _phoneNumberEntry;
        
        private Label _errorLabel;

        public SetupMobileNumberPage(SetupMobileNumberViewModel viewModel)
            : base(viewModel)
        { }

        protected override void SetContent()
        { }

        internal override Grid AddCustomGrid()
        {
            // Three equal star columns give the middle column a third of the width, for example
            // 120 of 360 units. The rows split the height 3:1:1, so of 500 units row 0 gets 300
            // and rows 1 and 2 get 100 each.
            var labelGrid = new Grid
                                {
                                    ColumnDefinitions =
                                        new ColumnDefinitionCollection
                                            {
                                                new ColumnDefinition
                                                    {
                                                        Width =
                                                            new GridLength(1, GridUnitType.Star)
                                                    },
                                                new ColumnDefinition
                                                    {
                                                        Width =
                                                            new GridLength(1, GridUnitType.Star)
                                                    },
                                                new ColumnDefinition
                                                    {
                                                        Width =
                                                            new GridLength(1, GridUnitType.Star)
                                                    }
                                            },
                                    RowDefinitions =
                                        new RowDefinitionCollection
                                            {
                                                new RowDefinition
                                                    {
                                                        Height =
                                                            new GridLength(3, GridUnitType.Star)
                                                    },
                                                new RowDefinition
                                                    {
                                                        Height =
                                                            new GridLength(1, GridUnitType.Star)
                                                    },
                                                new RowDefinition
                                                    {
                                                        Height =
                                                            new GridLength(1, GridUnitType.Star)
                                                    }
                                            },
                                    BackgroundColor = Color.Default
                                    
                                };
            _phoneNumberEntry = new CLPhoneNumberEntry();

            // The intro text set here is replaced by the ErrorMessageText binding once that
            // binding takes effect.
            _errorLabel = new CLLabel() {Text = AppResources.TextMobileNumberPageIntro, TextColor = Colors.DarkGray, Font = Fonts.SplashDetail, VerticalOptions = LayoutOptions.Center, LineBreakMode = LineBreakMode.WordWrap, XAlign = TextAlignment.Center, YAlign = TextAlignment.Center};

            // Two separate bindings give the view model both of the entry's values: its text under
            // EnteredMobileNumber and its phone-number value under MobileNumber.
            _phoneNumberEntry.SetBinding(EditText.PhoneNumberTextProperty, "EnteredMobileNumber");
            _phoneNumberEntry.SetBinding(CLPhoneNumberEntry.PhoneNumberProperty, "MobileNumber");

            _errorLabel.SetBinding(Label.TextProperty, "ErrorMessageText");
            // When ErrorMessageVisible is false the label is hidden, leaving the tall top row
            // empty over the background image.
            _errorLabel.SetBinding(Label.IsVisibleProperty, "ErrorMessageVisible");

            // The entry goes in the bottom row (row 2) and the label in the tall top row (row 0),
            // both in the centre column. Row 1 stays empty as a gap.
            labelGrid.Children.Add(_phoneNumberEntry, 1, 2);
            labelGrid.Children.Add(_errorLabel, 1, 0);

            return labelGrid;
        }
    }

}
