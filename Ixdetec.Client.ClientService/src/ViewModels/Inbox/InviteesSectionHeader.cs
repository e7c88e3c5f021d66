/*
 * Builds a section header for one invitee status group. It shows a status-coloured count tile, a
 * title and a bound chevron image, and all of it is tappable through one command. A grid holds the
 * visible parts, and a transparent button is stacked over it inside an AbsoluteLayout. The
 * overridden LayoutChildren sizes both of them to the layout's full area after each layout pass,
 * so the button covers the whole header.
 */
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Views.Controls;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.Model;

namespace Ixdetec.Client.ClientService.ViewModels.Inbox
{
	public class InviteesSectionHeader : ContentView
	{
		private readonly string _countPropertyName;
		private readonly string _textPropertyName;
		private readonly string _commandPropertyName;
		private readonly string _imagePropertyName;

		private AbsoluteLayout _layout;
		private Grid _layoutGrid;
		private Button _layoutButton;
		private readonly int _inviteStatus;
		/// <summary>
		/// Forces the bounds to be set on the first layout pass, whatever the grid's bounds were
		/// before it.
		/// </summary>
		private bool _initialized = false;


		public InviteesSectionHeader (string countPropertyName, string textPropertyName, string commandPropertyName, string imagePropertyName, int inviteStatus)
		{
			_countPropertyName = countPropertyName;
			_textPropertyName = textPropertyName;
			_commandPropertyName = commandPropertyName;
			_imagePropertyName = imagePropertyName;
			_inviteStatus = inviteStatus;

			SetLayout ();
		}

		protected override void LayoutChildren (double x, double y, double width, double height)
		{
			// Base layout runs first, so _layout already has this pass's size before it is read.
			base.LayoutChildren (x, y, width, height);

			// Runs on the first pass and again whenever the size changes, such as on rotation.
			var rect = new Rectangle (0, 0, _layout.Width, _layout.Height);
			// For example, a 320×50 layout gives rect (0,0,320,50), and both children get those
			// bounds. A later pass at the same size finds equal bounds and skips the update, which
			// avoids setting bounds again on every pass.
			if (!_initialized || AbsoluteLayout.GetLayoutBounds (_layoutGrid) != rect) {
				_initialized = true;
				AbsoluteLayout.SetLayoutBounds (_layoutGrid, rect);
				AbsoluteLayout.SetLayoutBounds (_layoutButton, rect);
			}
		}

		void SetLayout()
		{
			// Count tile colours depend only on _inviteStatus, which is fixed at construction, so
			// a header never changes its colours after being built.
			var countLabel = new CLLabel {
				Font = Fonts.Medium(20f),
				TextColor = Formatting.GetTextColorForStatus(_inviteStatus),
				BackgroundColor=Formatting.GetBackgroundColorForStatus(_inviteStatus),
				HeightRequest= Dimensions.InviteeListItemControlHeight,
				XAlign=TextAlignment.Center,
				YAlign=TextAlignment.Center,
			};
			countLabel.SetBinding (Label.TextProperty, _countPropertyName);

			var textLabel = new CLLabel {
				Font = Fonts.Medium(20f),
				TextColor = Formatting.GetColorForStatus(_inviteStatus),
				BackgroundColor=Color.White,
				HeightRequest= Dimensions.InviteeListItemControlHeight,
				XAlign=TextAlignment.Start,
				YAlign=TextAlignment.Center,
			};
			textLabel.SetBinding (Label.TextProperty, _textPropertyName);

			var chevronImage = new CLImageView {
				WidthRequest=16,
				HeightRequest=16,
				VerticalOptions=LayoutOptions.Center,
				HorizontalOptions=LayoutOptions.Center,
			};
			chevronImage.SetBinding (Image.SourceProperty, _imagePropertyName);

			// Button has no text; its only role is to catch taps and run the bound command.
			_layoutButton = new Button {
				BackgroundColor = Color.Transparent,
			};
			_layoutButton.SetBinding (Button.CommandProperty, _commandPropertyName);

			// First column is as wide as the label height, so the count label fills a square tile.
			_layoutGrid = new Grid {
				ColumnDefinitions={
					new ColumnDefinition{ Width = Dimensions.InviteeListItemControlHeight},
					new ColumnDefinition{ Width =new GridLength(1, GridUnitType.Star)},
					new ColumnDefinition{ Width = 20 },		//Chevron
					new ColumnDefinition{ Width = 10 },		//Right Margin
				},
			};

			_layoutGrid.Children.Add (countLabel, 0, 0);
			_layoutGrid.Children.Add (textLabel, 1, 0);
			_layoutGrid.Children.Add (chevronImage, 2, 0);

			// Grid is added before the button, so the button is drawn on top and receives the taps
			// for the whole header.
			_layout = new AbsoluteLayout {
				Children = { 
					_layoutGrid,
					_layoutButton
				}
			};
			Content = _layout;
		}
	}
}
