/*
 * Builds the page in two rows of LayoutGrid: a green navigation header in row 0, and in row 1 a
 * padded column with the round avatar, the name and the sub-text. Each of these is bound by name
 * to a ContactViewModel property.
 */
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels.Contact;
using Ixdetec.Client.ClientService.Views.Controls;
using TelraTec.Forms;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.Contact
{
    /// <summary>
    /// The contact just added, as AddContactViewModel opens it: avatar, name and the line under it,
    /// bound to ContactViewModel.
    /// </summary>
    public class ContactDetailScreen : BaseNavigationPage<ContactViewModel>
    {
        public ContactDetailScreen(ContactViewModel viewModel) : base(viewModel)
        {
        }

        protected override void SetContent()
        {
            var header = new NavigationHeader(ViewModel, Colors.IxdetecGreen);
            LayoutGrid.Children.Add(header, 0, 0);

            // Width and height are equal and Aspect is Fill, so the picture is stretched to a 120
            // by 120 square; a picture of another shape is distorted, not cropped.
            var avatar = new CircleImage
            {
                HorizontalOptions = LayoutOptions.Center,
                WidthRequest = 120,
                HeightRequest = 120,
                Aspect = Aspect.Fill
            };
            // The nameof paths keep these bindings in step when a property is renamed.
            avatar.SetBinding(Image.SourceProperty, nameof(ContactViewModel.AvatarSource));

            var nameLabel = new CLLabel { XAlign = TextAlignment.Center, Font = Fonts.ContactListName };
            nameLabel.SetBinding(Label.TextProperty, nameof(ContactViewModel.DisplayName));
            // The name's colour is bound as well, so it follows ContactViewModel.Color rather than
            // a fixed style colour.
            nameLabel.SetBinding(Label.TextColorProperty, nameof(ContactViewModel.Color));

            var subTextLabel = new CLLabel { XAlign = TextAlignment.Center, Font = Fonts.ContactListSubLabel };
            subTextLabel.SetBinding(Label.TextProperty, nameof(ContactViewModel.SubText));

            var stackContent = new StackLayout
            {
                Padding = new Thickness(30),
                Spacing = 10,
                Children = { avatar, nameLabel, subTextLabel }
            };
            LayoutGrid.Children.Add(stackContent, 0, 1);
        }
    }
}
