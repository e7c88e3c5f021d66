/*
 * Builds the page for choosing a new avatar: a zoomable image above buttons for picking from the
 * library, taking a picture and confirming. The image binds its source, zoomed image and
 * processing command to the view model. The view model is also given the image control itself
 * through its Avatar property. A screen-tracking event is sent each time the page appears.
 */
using Xamarin.Forms;
using Ixdetec.Client.ClientService.ViewModels.User;
using TelraTec.Forms;
using Ixdetec.Client.ClientService.Style;
using Analytics = Ixdetec.Client.ClientService.Style.Analytics;
using Ixdetec.Client.ClientService.Views.Controls;

namespace Ixdetec.Client.ClientService.Views.User
{
	public class ChangeAvatarPage : BaseScrollViewNavigationPage<ChangeAvatarViewModel>
	{
		public ChangeAvatarPage(ChangeAvatarViewModel viewModel) : base(viewModel)
		{
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// This runs on every appearance, not only the first, so returning to the page records
			// the screen again.
			App.IxdetecService.TrackScreen(Analytics.Screens.UserChangeAvatar);
		}

		protected override void SetContent()
		{
			var header = new NavigationHeader(ViewModel, Colors.IxdetecBlue)
			{
				LeftButtonHidden = ViewModel.FromRegistration
			};

			LayoutGrid.Children.Add(header, 0, 0);

			/******************* Content **********************/
			var stackChildren = new StackLayout
			{
				Padding = new Thickness(15, 10, 15, 10),
				Spacing = 10
			};
			// The stack is set as content before its children are added. This still works because
			// the Children collection updates the layout as items are added.
			LayoutScrollView.Content = stackChildren;

			int avatarSize = 200;
			Image Avatar = new ZoomImage
			{
				HeightRequest = avatarSize,
				WidthRequest = avatarSize,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center
			};

			Avatar.SetBinding(Image.SourceProperty, "ImageSource");
			Avatar.SetBinding(ZoomImage.ZoomedImageProperty, "ZoomedImage");
			Avatar.SetBinding(ZoomImage.ProcessImageCommandProperty, "ProcessImageCommand");

			// Besides the bindings, the view model gets a direct reference to this control and can
			// act on it without going through a binding.
			ViewModel.Avatar = Avatar;
			stackChildren.Children.Add(Avatar);

			// The buttons appear in the order they are added below: library, then camera, then OK.
			var buttonChooseFromLibrary = new CLButton
			{
				BackgroundColor = Colors.LightGray,
				TextColor = Colors.White
			};

			buttonChooseFromLibrary.SetBinding(Button.TextProperty, "TextChooseFromLibraryButton");
			buttonChooseFromLibrary.SetBinding(Button.CommandProperty, "ChooseFromLibraryCommand");
			stackChildren.Children.Add(buttonChooseFromLibrary);

			var buttonTakeAPicture = new CLButton
			{
				BackgroundColor = Colors.LightGray,
				TextColor = Colors.White
			};

			buttonTakeAPicture.SetBinding(Button.TextProperty, "TextTakePictureButton");
			buttonTakeAPicture.SetBinding(Button.CommandProperty, "TakePictureCommand");
			stackChildren.Children.Add(buttonTakeAPicture);

			var buttonOk = new CLButton
			{
				BackgroundColor = Colors.IxdetecGreen,
				TextColor = Colors.White
			};

			buttonOk.SetBinding(Button.TextProperty, "TextOkButton");
			buttonOk.SetBinding(Button.CommandProperty, "OkCommand");
			stackChildren.Children.Add(buttonOk);
		}
	}
}
