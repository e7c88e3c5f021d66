/*
 * Builds the profile step of the setup flow, where SetContent adds nothing and AddCustomGrid
 * returns a 3x3 grid with a round avatar image above a language button. Every value the page shows
 * and every action it runs comes through bindings by property name. The avatar takes AvatarSource,
 * and a tap on it runs ChangeAvatarCommand. The button takes its text from Language and runs
 * ChangeLanguageCommand.
 */
using Xamarin.Forms;
using TelraTec.Forms;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels.Setup;
using Ixdetec.Client.ClientService.Views.Controls;

namespace Ixdetec.Client.ClientService.Views.Setup
{
	public class SetupProfilePage : BaseSetupPage
	{
		public SetupProfilePage(SetupProfileViewModel viewModel) : base(viewModel)
		{
		}

		protected override void SetContent()
		{
		}

		internal override Grid AddCustomGrid()
		{
			// The Star, Auto, Star tracks centre the middle cell. The Auto column and row shrink
			// to the stack's size, and the two Star tracks split what is left equally, so 100
			// units spare gives 50 on each side.
			var layoutGrid = new Grid
			{
				ColumnDefinitions = new ColumnDefinitionCollection
				{
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
				},
				RowDefinitions = new RowDefinitionCollection
				{
					new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
					new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
					new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
				},
				BackgroundColor = Color.Default
			};

			// Height and width are requested as the same value so the round image stays a circle
			// at 200 by 200.
			int avatarSize = 200;
			Image Avatar = new CircleImage
			{
				HeightRequest = avatarSize,
				WidthRequest = avatarSize,
				HorizontalOptions = LayoutOptions.Center,
			};

			Avatar.SetBinding(Image.SourceProperty, "AvatarSource");

			var tapGestureRecognizerAvatar = new TapGestureRecognizer();
			// Image has no Command property, so the command is bound on a tap recognizer attached
			// to the avatar instead.
			tapGestureRecognizerAvatar.SetBinding(TapGestureRecognizer.CommandProperty, "ChangeAvatarCommand");
			Avatar.GestureRecognizers.Add(tapGestureRecognizerAvatar);

			var buttonLanguage = new CLButton
			{
				BackgroundColor = Colors.IxdetecBlue,
				Font = Fonts.Placeholder,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				TextColor = Colors.White
			};

			buttonLanguage.SetBinding(Button.TextProperty, "Language");
			buttonLanguage.SetBinding(Button.CommandProperty, "ChangeLanguageCommand");

			var stackChildren = new StackLayout
			{
				Padding = new Thickness(20, 0, 20, 0),
				Spacing = 20,
				Children =
				{
					Avatar,
					buttonLanguage
				}
			};
			// Column 1, row 1 is the Auto cell in the middle, the only cell that holds content.
			layoutGrid.Children.Add(stackChildren, 1, 1);

			return layoutGrid;
		}
	}
}
