/*
 * Builds the user detail screen and records an analytics screen view each time it appears.
 * SetContent puts a navigation header in row 0 of LayoutGrid. It puts a padded vertical stack in
 * LayoutScrollView holding a round avatar, first and last name fields and three menu buttons.
 * Controls get their data and actions through binding paths such as AvatarSource,
 * ChangeAvatarCommand, CanChangePassword and ValidationResult.
 */
using Xamarin.Forms;
using TelraTec.Forms;


using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels.User;
using Ixdetec.Client.ClientService.ViewModels.Menu;
using Ixdetec.Client.ClientService.Views.Controls;



namespace Ixdetec.Client.ClientService.Views.User
{
    public class DetailUserPage : BaseScrollViewNavigationPage<DetailUserViewModel>
    {
		public DetailUserPage(DetailUserViewModel viewModel)
            :base(viewModel)
        { 
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            App.IxdetecService.TrackScreen(Analytics.Screens.UserDetail);
        }

        protected override void SetContent()
        {
            var header = new NavigationHeader(ViewModel, Colors.IxdetecBlue);
            LayoutGrid.Children.Add(header, 0, 0);

            // The border color is chosen once, when the content is built. It is orange when the
            // active account's Permissions string is non-empty and blue when it is null or empty,
            // and a later change to Permissions does not recolor it.
            var image = new CircleImage
            {
                HeightRequest = 200,
                WidthRequest = 200,
                HorizontalOptions = LayoutOptions.Center,
                BorderColor = (!string.IsNullOrEmpty(App.IxdetecService.ActiveAccount.Permissions) == true) ? Colors.IxdetecOrange : Colors.IxdetecBlue,
                BorderThickness = 3
            };
            image.SetBinding(Image.SourceProperty, "AvatarSource");
            
            // Tapping the avatar runs the command found at the ChangeAvatarCommand path, because
            // an image has no click event of its own.
            var tapImageAction = new TapGestureRecognizer();
            tapImageAction.SetBinding(TapGestureRecognizer.CommandProperty, "ChangeAvatarCommand");

            image.GestureRecognizers.Add(tapImageAction);  

            var firstName = new CLEntryField(ImagesNames.FirstNameIcon, "FirstName", "TextFirstNamePlaceholder", "blue", false);
            // Both name fields bind to the same ValidationResult path, so one validation result
            // feeds each of them.
            firstName.SetBinding(CLEntryField.ValidationResultProperty, "ValidationResult");
            
            var lastName = new CLEntryField(ImagesNames.LastNameIcon, "LastName", "TextLastNamePlaceholder", "blue", false);
            lastName.SetBinding(CLEntryField.ValidationResultProperty, "ValidationResult");

            var changePassword = new MenuButton("TextChangePasswordPlaceholder", "ChangePasswordCommand", Images.PasswordIconBlue, Images.NextCircleIconBlue, TextAlignment.Start, false, false)
            {
                TextColor = Colors.DarkGray,
                HeightRequest = 30
            };
            // The password row is hidden, not just disabled, whenever CanChangePassword is false.
            changePassword.SetBinding(VisualElement.IsVisibleProperty, "CanChangePassword");

            var changeLanguage = new MenuButton("Language", "ChangeLanguageCommand", Images.LanguageIconBlue, Images.NextCircleIconBlue, TextAlignment.Start, false, false)
            {
                TextColor = Colors.DarkGray,
                HeightRequest = 30
            };

            var userKeys = new MenuButton("TextUserKeys", "UserKeysCommand", Images.FindYouIconBlue, Images.NextCircleIconBlue, TextAlignment.Start, false, false)
            {
                TextColor = Colors.DarkGray,
                HeightRequest = 30
            };
            
            // Screen order comes from this Children list, so the language button shows after the
            // keys button even though it is created first.
            var containerStack = new StackLayout { Spacing = 20, Padding = 20, Children = { image, firstName, lastName, changePassword, userKeys, changeLanguage } };

            LayoutScrollView.Content = containerStack;
        }
    }        
}
