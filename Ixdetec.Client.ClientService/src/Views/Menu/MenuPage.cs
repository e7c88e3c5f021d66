/*
 * Builds the side menu used as the master of the main page: a round avatar, the user's name, an
 * edit-profile link, a divider and a column of navigation rows, all in one padded grey stack. Each
 * row is a MenuButton bound by name to a text and a command on MenuViewModel, so what a row does
 * is decided entirely by the view model.
 */
using TelraTec.Forms;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels.Menu;
using Ixdetec.Client.ClientService.Views.Controls;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.Menu
{
	public class MenuPage : BaseScrollViewNavigationPage<MenuViewModel>
	{
		private const int AVATAR_SIZE = 120;

		public MenuPage(MenuViewModel viewModel) : base(viewModel)
		{
			// MasterDetailPage requires its master page to have a Title, and MainPage uses this
			// page as its master.
			Title = "Menu";
		}

		protected override void SetContent()
		{
			var stackLayout = new StackLayout
			{
				Padding = new Thickness(15,10,15,10),
				Spacing = 10,
				BackgroundColor = Colors.MenuGray
			};

			// Assigning the stack before filling it still works, because children added later are
			// shown as well.
			LayoutScrollView.Content = stackLayout;

			#region Avatar

			// AVATAR_SIZE sets both width and height, and AspectFill crops the picture to fill
			// that square inside the circle.
			var avatarImage = new CircleImage
			{
				HeightRequest = AVATAR_SIZE,
				WidthRequest = AVATAR_SIZE,
				HorizontalOptions = LayoutOptions.Center,
				Aspect = Aspect.AspectFill,
				BorderColor = Color.White,
				BorderThickness = 2
			};

			avatarImage.SetBinding(Image.SourceProperty, new Binding("AvatarSource"));
			var avatarTapGesture = new TapGestureRecognizer();
			// Tapping the avatar runs the same EditProfileCommand as the edit button below.
			avatarTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("EditProfileCommand"));
			avatarImage.GestureRecognizers.Add(avatarTapGesture);

			stackLayout.Children.Add(avatarImage);

			#endregion

			var nameLabel = new CLLabel
				{
					Font = Fonts.UserName,
					TextColor = Color.White,
					HorizontalOptions = LayoutOptions.Center
				};
			nameLabel.SetBinding(CLLabel.TextProperty, new Binding("DisplayName"));

			stackLayout.Children.Add(nameLabel);
					
			// Unlike the rows below, this one has no icons and centred text; its last two
			// arguments, hideBorders and firstRow, are both false.
			var btnEdit = new MenuButton("TextEditProfile", "EditProfileCommand", null, null, TextAlignment.Center, false, false)
			{ 
				HeightRequest = 30,
                Padding = new Thickness(0, 3, 0, 10)
			};

			stackLayout.Children.Add(btnEdit);

			#region Clean Buttons

			// A 1-unit-high light grey strip acts as the divider, followed by a 10-unit
			// transparent spacer before the rows.
			stackLayout.Children.Add(new ContentView
			{
				HeightRequest = 1,
                BackgroundColor = Colors.LightGray
			});

			stackLayout.Children.Add(new ContentView
			{
                HeightRequest = 10,
                BackgroundColor = Color.Transparent
			});

			// Home is the only row given firstRow true; every row below passes hideBorders true
			// and firstRow false.
			var homeButton = new MenuButton("TextHome","HomeCommand", Images.SettingsHomeIcon,
                null, TextAlignment.Start, true, true) { HeightRequest = 30 };

			stackLayout.Children.Add(homeButton);

			var btnTellAFriend = new MenuButton("TextTellAFriend", "TellAFriendCommand",
                Images.SettingsTellAFriendIcon, null,TextAlignment.Start,true, false) { HeightRequest = 30 };
			stackLayout.Children.Add(btnTellAFriend);

			var btnHelp = new MenuButton("TextHelp", "HelpCommand", Images.SettingsHelpIcon,
                null, TextAlignment.Start, true, false) { HeightRequest = 30 };
			stackLayout.Children.Add(btnHelp);

			var btnFeedback = new MenuButton("TextFeedBack", "FeedBackCommand",
				Images.SettingsFeedbackIcon, null, TextAlignment.Start,
				true, false) { HeightRequest = 30 };
			stackLayout.Children.Add(btnFeedback);

			var btnAbout = new MenuButton("TextAbout", "AboutCommand", Images.SettingsAboutIcon,
				null, TextAlignment.Start, hideBorders:true, firstRow:false) { HeightRequest = 30 };
			stackLayout.Children.Add(btnAbout);

			var btnLogOut = new MenuButton("TextSignOut", "SignOutCommand", Images.SettingsLogoutIcon,
				null ,TextAlignment.Start, true, false) { HeightRequest = 30 };
			stackLayout.Children.Add(btnLogOut);

			#endregion
		}
	}
}
