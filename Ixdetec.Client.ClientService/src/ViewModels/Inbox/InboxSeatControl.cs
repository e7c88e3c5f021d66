/*
 * Builds a seat counter with a grey 60-wide icon tile on the left. On the right it stacks, from
 * top to bottom, a 15-unit spacer, a row of minus button, seat count and plus button, a 5-unit
 * spacer, and a subtext line. The constructor sets the supplied view model as BindingContext
 * before the layout is built. All bindings, commands and texts, resolve against that view model by
 * property name.
 */
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Views.Controls;
using Ixdetec.Client.ClientService.Views;
using Ixdetec.Client.ClientService.Style;

namespace Ixdetec.Client.ClientService.ViewModels.Inbox
{
	public class InboxSeatControl : ContentView
	{
		private readonly string _image;

		public InboxSeatControl (string image, AddIxdetecViewModel viewModel)
		{
			// Assigned first so every binding created in SetLayout already has its source.
			BindingContext = viewModel;
			_image = image;
			SetLayout ();
		}

		void SetLayout()
		{
			var inboxSeatImage = new CLImageView
			{
				Source = Helper.GetImage(_image, "png"),
				WidthRequest = 20,
				HeightRequest = 20,
				VerticalOptions=LayoutOptions.CenterAndExpand,
				HorizontalOptions=LayoutOptions.Center,
			};
			// Both buttons bind by property name, so renaming IxdetecSeatMinCommand or
			// IxdetecSeatPlusCommand on the view model silently leaves the button inert.
			var minusButton = new CLImageButton(50, 36, 60, 36, "IxdetecSeatMinCommand", "MinusIcon"){ ImageVerticalLayoutOptions = LayoutOptions.Center };
			var plusButton = new CLImageButton(50, 36, 60, 36, "IxdetecSeatPlusCommand", "PlusIcon") { ImageVerticalLayoutOptions = LayoutOptions.Center };

			var seatsLabel = new CLLabel
			{
				TextColor=Colors.IxdetecGreen,
				Font=Fonts.IxdetecDetailLabel,
				XAlign=TextAlignment.Center,
				YAlign=TextAlignment.Center,
				HeightRequest=30
			};
			// The count comes from IxdetecSeatsText, so the view model must raise change
			// notifications for it after each plus or minus command to keep the label current.
			seatsLabel.SetBinding (Label.TextProperty, "IxdetecSeatsText");

			// Column widths add up to 4 + 50 + star + 50 + 4. The star column holds the count
			// label and takes whatever width is left, so it shrinks on narrow screens while the
			// buttons keep their 50 units.
			var grid = new Grid
			{
				ColumnDefinitions={
					new ColumnDefinition{ Width =4 },		//Left margin
					new ColumnDefinition{ Width = 50 },		//minus button
					new ColumnDefinition{ Width = new GridLength (1, GridUnitType.Star) },	//Seats label
					new ColumnDefinition{ Width = 50 },		//plus button
					new ColumnDefinition{ Width =4 },		//Right Margin
				},
				RowDefinitions = {new RowDefinition {Height = GridLength.Auto}}
			};
			grid.Children.Add (minusButton,1,0);
			grid.Children.Add (seatsLabel, 2, 0);
			grid.Children.Add (plusButton, 3, 0);


			var seatsSubtext = new CLLabel
			{
				Font = Fonts.SubLabel,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				TextColor = Colors.DarkGray,
				HeightRequest=30
			};
			// Subtext is centred under the counter and bound to TextInboxSeatsSubText on the same
			// view model.
			seatsSubtext.SetBinding (Label.TextProperty, "TextInboxSeatsSubText");

			// Outer two-column grid: column 0 is the fixed 60-wide icon tile, and column 1 holds
			// the vertical stack of spacers, counter and subtext.
			Content = new Grid
			{
				ColumnDefinitions = {
					new ColumnDefinition{ Width = 60 },
					new ColumnDefinition{Width = new GridLength(1,GridUnitType.Star)},
				},
				RowDefinitions = { new RowDefinition { Height = GridLength.Auto } },
				Children = {
					{new StackLayout{BackgroundColor=Colors.LighterGray, WidthRequest=60, VerticalOptions=LayoutOptions.FillAndExpand, Padding=0, Spacing=0, Children={inboxSeatImage} }, 0,0},
					{new StackLayout {Padding=0, Spacing=0,
							Children={
									new BoxView{HeightRequest=15, BackgroundColor=Color.Transparent },
									grid, 
									new BoxView{HeightRequest=5, BackgroundColor=Color.Transparent},
									seatsSubtext
								} 
					},1,0}
				},
			};
			// Applied to the outer grid only; the icon tile keeps its own LighterGray background
			// on top of it.
			Content.BackgroundColor=Color.White;
		}
	}
}
