/*
 * Supplies the user-keys step's overlay: a phone-number entry for the first key and a text label,
 * in the wide middle column of a grid over the background image. The entry feeds Key1 and
 * Key1InternationalPhoneNumber on the view model, and the label shows DisplayTextKeys. Both
 * controls are created during the base constructor, through its call to AddCustomGrid.
 */
namespace Ixdetec.Client.ClientService.Views.Setup
{
    using Ixdetec.Client.ClientService.Extensions;
    using Ixdetec.Client.ClientService.Style;
    using Ixdetec.Client.ClientService.ViewModels.Setup;
    using Ixdetec.Client.ClientService.Views.Controls;

    using libphonenumber;

    using Xamarin.Forms;

    public class SetupUserKeysPage : BaseSetupPage
    {
        private CLPhoneNumberEntry _phoneNumberEntry;
        
        private Label _errorLabel;

        public SetupUserKeysPage(SetupUserKeysViewModel viewModel)
            : base(viewModel)
        { }

        protected override void SetContent()
        {
        }

        internal override Grid AddCustomGrid()
        {
            // Columns 1:3:1 give the middle column three fifths of the width, for example 180 of
            // 300 units. Rows 3:1:1 leave the top three fifths empty over the image.
            var grid = new Grid
                           {
                               ColumnDefinitions =
                                   new ColumnDefinitionCollection
                                       {
                                           new ColumnDefinition
                                           { Width = new GridLength(1, GridUnitType.Star) },
                                           new ColumnDefinition
                                           { Width = new GridLength(3, GridUnitType.Star) },
                                           new ColumnDefinition
                                           { Width = new GridLength(1, GridUnitType.Star) }
                                       },
                               RowDefinitions =
                                   new RowDefinitionCollection
                                       {
                                           new RowDefinition
                                           {
                                               Height = new GridLength(3, GridUnitType.Star)
                                           },
                                           new RowDefinition
                                           {
                                               Height = new GridLength(1, GridUnitType.Star)
                                           },
                                           new RowDefinition
                                           {
                                               Height = new GridLength(1, GridUnitType.Star)
                                           }
                                       },
                               BackgroundColor = Color.Default
                           };
            this._phoneNumberEntry = new CLPhoneNumberEntry();

            // The intro text is replaced by the DisplayTextKeys binding once that binding applies.
            // Unlike on the mobile-number step, this label has no visibility binding, so it is
            // always shown.
            this._errorLabel = new CLLabel() { Text = AppResources.TextMobileNumberPageIntro, TextColor = Colors.DarkGray, Font = Fonts.SplashDetail, VerticalOptions = LayoutOptions.Center, LineBreakMode = LineBreakMode.WordWrap, XAlign = TextAlignment.Center, YAlign = TextAlignment.Center };

            // Only the first key is bound here; the typed text and the phone-number value reach
            // two separate view-model properties.
            this._phoneNumberEntry.SetBinding(EditText.PhoneNumberTextProperty, "Key1");
            this._phoneNumberEntry.SetBinding(CLPhoneNumberEntry.PhoneNumberProperty, "Key1InternationalPhoneNumber");

            this._errorLabel.SetBinding(Label.TextProperty, "DisplayTextKeys");

            // The label sits in row 1 directly above the entry in row 2, both in the middle
            // column.
            grid.Children.Add(this._phoneNumberEntry, 1, 2);
            grid.Children.Add(this._errorLabel, 1, 1);

            return grid;
        }
    }

}
