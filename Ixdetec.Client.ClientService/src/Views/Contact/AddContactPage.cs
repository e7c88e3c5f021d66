/*
 * Builds the add-contact form: a navigation header in the first cell of the page's layout grid,
 * then a scrolling stack of four entry fields, an OK button, a help text and a question row with a
 * switch. Texts, the command, validation results and visibility all come from bindings by property
 * name, so the binding context must expose those names for the page to show or do anything. The
 * two name fields share one validation result and the email and mobile fields share another, so
 * each pair always shows the same verdict.
 */
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels.Contact;
using Ixdetec.Client.ClientService.Views.Controls;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.Contact
{
    public class AddContactPage : BaseScrollViewNavigationPage<AddContactViewModel>
    {
        public AddContactPage(AddContactViewModel viewModel) : base(viewModel)
        {
        }

        protected override void SetContent()
        {
            // The header goes straight into grid cell (0, 0) and is not part of the stack built
            // below.
            var header = new NavigationHeader(ViewModel, Colors.IxdetecGreen);
            LayoutGrid.Children.Add(header, 0, 0);

            var nameEntry = new CLEntryField(ImagesNames.FirstNameIcon, "FirstName", "TextFirstNamePlaceholder");
            // Both name fields bind the same result property, so they always display one shared
            // validation state.
            nameEntry.SetBinding(CLEntryField.ValidationResultProperty, "NamesValidationResult");
            var familyNameEntry = new CLEntryField(ImagesNames.LastNameIcon, "LastName", "TextLastNamePlaceholder");
            familyNameEntry.SetBinding(CLEntryField.ValidationResultProperty, "NamesValidationResult");
            var emailEntry = new CLEntryField(ImagesNames.MailIcon, "Email", "TextEmailPlaceholder");
            emailEntry.SetBinding(CLEntryField.ValidationResultProperty, "MobileAndMailValidationResult");
            var phoneEntry = new CLEntryField(ImagesNames.PhoneIcon, "Mobile", "TextMobilePlaceholder");
            phoneEntry.SetBinding(CLEntryField.ValidationResultProperty, "MobileAndMailValidationResult");

            var okButton = new CLButton
            {
                BackgroundColor = Colors.IxdetecGreen,
                TextColor = Color.White,
            };
            okButton.SetBinding(Button.TextProperty, "TextOkButton");
            okButton.SetBinding(Button.CommandProperty, "OKCommand");

            var helpLabel = new CLLabel();
            helpLabel.SetBinding(Label.TextProperty, "TextHelp");
            // The help text and the question row below bind the same flag, so they are shown or
            // hidden together.
            helpLabel.SetBinding(IsVisibleProperty, "ShowContactRequest");

            var questionLabel = new CLLabel()
            {
                TextColor = Colors.DarkGray,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                Font = Fonts.SplashHeader,
                LineBreakMode = LineBreakMode.WordWrap
            };
            questionLabel.SetBinding(Label.TextProperty, "TextQuestion");

            // The switch in this row answers the question: turning it on asks for address book access.
            var requestSwitch = new Switch()
            {
                BackgroundColor = Color.Default
            };
            // Switch.IsToggled binds two-way by default, so flipping the switch writes the new
            // value back to ContactAccessRequested.
            requestSwitch.SetBinding(Switch.IsToggledProperty, "ContactAccessRequested");
            var requestStack = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 20,
                BackgroundColor = Color.Default,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Start,
                Children =
                {
                    questionLabel,
                    requestSwitch
                }
            };
            requestStack.SetBinding(IsVisibleProperty, "ShowContactRequest");

            // Each spacer adds its height on top of the 30-unit spacing; for example, the 10-high
            // spacer leaves 30 + 10 + 30 = 70 units between the OK button and the help text.
            var stackContent = new StackLayout()
            {
                Padding = new Thickness(30, 0, 30, 0),
                Spacing = 30,
                Children =
                {
                    new ContentView() { HeightRequest = 30 },
                    nameEntry, 
                    familyNameEntry, 
                    emailEntry, 
                    phoneEntry,
                    okButton,
                    new ContentView(){ HeightRequest = 10 },
                    helpLabel,
                    requestStack,
                    new ContentView() { HeightRequest = 30 },
                }
            };

            LayoutScrollView.Content = stackContent;
        }
    }
}
