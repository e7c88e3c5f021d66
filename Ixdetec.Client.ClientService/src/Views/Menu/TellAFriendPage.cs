/*
 * Builds the tell-a-friend menu page. A navigation header goes into the inherited layout grid. A
 * padded vertical stack holds an intro label and four sharing buttons, and it becomes the
 * inherited scroll view's content. The intro text is bound to TextIntroduction on the view model.
 */
namespace Ixdetec.Client.ClientService.Views.Menu
{
    using Ixdetec.Client.ClientService.Style;
    using Ixdetec.Client.ClientService.ViewModels.Menu;
    using Ixdetec.Client.ClientService.Views.Controls;

    using Xamarin.Forms;

    public class TellAFriendPage : BaseScrollViewNavigationPage<TellAFriendViewModel>
    {
        public TellAFriendPage(TellAFriendViewModel viewModel)
            : base(viewModel)
        { }

        protected override void SetContent()
        {
            // navigation header
            var header = new NavigationHeader(ViewModel, Colors.IxdetecBlue) { RightButtonHidden = true };
            // The header goes directly into cell (0,0) of the base LayoutGrid, not into the stack
            // that later becomes the scroll view's content.
            LayoutGrid.Children.Add(header, 0, 0);

            var stackLayout = new StackLayout { Padding = new Thickness(15, 10, 15, 10), Spacing = 10 };

            // intro label
            var labelIntro = new CLLabel() { Font = Fonts.UserName, TextColor = Color.Black, HorizontalOptions = LayoutOptions.Start };
            labelIntro.SetBinding(Label.TextProperty, "TextIntroduction");

            var fbButton = new MenuButton(
                "TextFaceBookButton", "FacebookCommand", Images.FacebookCircleIconBlue, Images.NextCircleIconBlue) { HeightRequest = 30 };
            var twButton = new MenuButton(
                "TextTwitterButton", "TwitterCommand", Images.TwitterCircleIconBlue, Images.NextCircleIconBlue) { HeightRequest = 30 };
            var emailButton = new MenuButton(
                "TextEmailButton", "EmailCommand", Images.MailCircleIconBlue, Images.NextCircleIconBlue) { HeightRequest = 30 };
            // The like button reuses the Facebook icon. All four buttons share the same 30-unit
            // height request.
            var likeButton = new MenuButton(
                "TextLikeButton", "LikeCommand", Images.FacebookCircleIconBlue, Images.NextCircleIconBlue) { HeightRequest = 30 };

            // Fixed-height empty ContentViews act as spacers: 10 units above the intro and 30
            // between the intro and the buttons, on top of the stack's own spacing of 10. Buttons
            // are added in the order Facebook, email, Twitter, like, which differs from the order
            // they are created in.
            stackLayout.Children.Add(new ContentView { HeightRequest = 10 });
            stackLayout.Children.Add(labelIntro);
            stackLayout.Children.Add(new ContentView { HeightRequest = 30 });
            stackLayout.Children.Add(fbButton);
            stackLayout.Children.Add(emailButton);
            stackLayout.Children.Add(twButton);
            stackLayout.Children.Add(likeButton);

            LayoutScrollView.Content = stackLayout;
        }
    }
}
