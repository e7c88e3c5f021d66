/*
 * Shows one list row for an InboxCell binding context: an avatar, the owner name, a wrapping
 * description, a date row, a seats row, and a next arrow. The constructor builds the layout once,
 * and its bindings then follow whatever context the cell receives. Most binding paths come from
 * InboxCell constants, but the description is bound by the literal name "Description". Each time
 * the binding context changes, the context menu is cleared and rebuilt from the context's optional
 * left and right actions.
 */
using TelraTec.Forms;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels.Inbox;
using Ixdetec.Client.ClientService.Views.Controls;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.Inbox.Controls
{
	public class IxdetecCell : ViewCell
	{
		public IxdetecCell()
		{
			SetLayout();
		}

		void SetLayout()
		{
			// The date and seat rows are 6 units taller than a single label, so a label of
			// IxdetecLabelHeight centres inside them with a little vertical room.
			var labelHeight = Dimensions.IxdetecLabelHeight + 6;
			// The avatar goes in the fixed-width column 0 and the text stack in the star column 1,
			// which takes the remaining width. The arrow goes in the 20-wide column 3. No child is
			// placed in the Auto column 2.
			var inboxCellLayout = new Grid
			{
				ColumnSpacing = 10,
				Padding = new Thickness(10),
				ColumnDefinitions = new ColumnDefinitionCollection
				{
					new ColumnDefinition{ Width = new GridLength (Dimensions.SizeIxdetecCellAvatar) },
					new ColumnDefinition{ Width = new GridLength(1, GridUnitType.Star) },
					new ColumnDefinition{ Width = GridLength.Auto },
					new ColumnDefinition{ Width = 20 }
				},
				RowDefinitions = new RowDefinitionCollection
				{
					new RowDefinition { Height = GridLength.Auto }
				}
			};

			var circleAvatar = new CircleImage
			{
				HeightRequest = Dimensions.SizeIxdetecCellAvatar,
				WidthRequest = Dimensions.SizeIxdetecCellAvatar,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Start,
				Aspect = Aspect.Fill
			};
			circleAvatar.SetBinding(Image.SourceProperty, InboxCell.CellOwnerAvatarSourceProperty);

			var labelStackLayout = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				Spacing = 0
			};

			var labelOwner = new CLLabel
			{
				Font = Fonts.IxdetecOwnerName,
				TextColor = Color.Black
			};
			labelOwner.SetBinding(Label.TextProperty, InboxCell.CellOwnerTextProperty);

			var labelDescription = new CLLabel
			{
				LineBreakMode = LineBreakMode.WordWrap,
				Font = Fonts.IxdetecDescription
			};
			labelDescription.SetBinding(Label.TextProperty, "Description");
			labelDescription.SetBinding(Label.TextColorProperty, InboxCell.CellDescriptionColorProperty);

			var dateStack = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HeightRequest = labelHeight,
				VerticalOptions = LayoutOptions.Center
			};

			// When the flag is false the whole date row, icon included, is hidden.
			dateStack.SetBinding(VisualElement.IsVisibleProperty, InboxCell.IsDateVisibleProperty);

			var clockIconImage = new Image
			{
				Source = Images.ClockIconGrey,
				WidthRequest = 12,
				HeightRequest = 12,
				VerticalOptions = LayoutOptions.Center
			};

			var labelDate = new CLLabel
			{
				Font = Fonts.IxdetecDate,
				TextColor = Color.Black,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HeightRequest = Dimensions.IxdetecLabelHeight
			};
			labelDate.SetBinding(Label.TextProperty, InboxCell.CellDateProperty);

			dateStack.Children.Add(clockIconImage);
			dateStack.Children.Add(labelDate);

			var seatsStack = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HeightRequest = labelHeight,
				VerticalOptions = LayoutOptions.Center
			};

			seatsStack.SetBinding(VisualElement.IsVisibleProperty, InboxCell.IsSeatVisibleProperty);

			var seatsAcceptedLabel = new CLLabel
			{
				Font = Fonts.IxdetecSeatsNumber,
				TextColor = Color.Black,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HeightRequest = Dimensions.IxdetecLabelHeight
			};

			seatsAcceptedLabel.SetBinding(Label.TextProperty, InboxCell.CellSeatsAcceptedProperty);
			seatsAcceptedLabel.SetBinding(Label.TextColorProperty, InboxCell.CellAcceptedNumberColorProperty);

			var inboxCellSeatImage = new Image
			{
				Source = Images.NewIxdetecSeats,
				WidthRequest = 12,
				HeightRequest = 12,
				VerticalOptions = LayoutOptions.Center
			};

			// This binding replaces the NewIxdetecSeats source set above once the context
			// supplies an image.
			inboxCellSeatImage.SetBinding(Image.SourceProperty, InboxCell.CellAcceptedSeatsImageProperty);

			// Together with the two icons below, this label shows the available-seat count. Each
			// of the three is driven by its own "hidden" flag, so the context chooses which of
			// them appear.
			var availableSeatsAvailableLabel = new CLLabel
			{
				Font = Fonts.IxdetecSeatsNumber,
				TextColor = Colors.LightGray,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HeightRequest = Dimensions.IxdetecLabelHeight
			};
			// InverseBooleanConverter turns the hidden flag into visibility: hidden true means
			// IsVisible false.
			availableSeatsAvailableLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding(InboxCell.CellAvailableNumberHiddenProperty, converter: new TelraTec.Forms.InverseBooleanConverter()));
			availableSeatsAvailableLabel.SetBinding(Label.TextProperty, InboxCell.CellSeatsAvailableProperty);

			var availableSeatsUnlimitedIcon = new Image
			{
				Source = Images.UnlimitedIconGrey,
				WidthRequest = 12,
				HeightRequest = 12,
				VerticalOptions = LayoutOptions.Center
			};
			availableSeatsUnlimitedIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding(InboxCell.CellUnlimitedHiddenProperty, converter: new TelraTec.Forms.InverseBooleanConverter()));

			var availableSeatsSeatIcon = new Image
			{
				Source = Images.SeatIconGrey,
				WidthRequest = 12,
				HeightRequest = 12,
				VerticalOptions = LayoutOptions.Center
			};
			availableSeatsSeatIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding(InboxCell.CellAvailableSeatsHiddenProperty, converter: new TelraTec.Forms.InverseBooleanConverter()));

			// Children appear left to right in the order they are added: the accepted count, the
			// seat image, then the available count, the unlimited icon and the seat icon, each
			// shown only if its flag allows.
			seatsStack.Children.Add(seatsAcceptedLabel);

			seatsStack.Children.Add(inboxCellSeatImage);

			seatsStack.Children.Add(availableSeatsAvailableLabel);
			seatsStack.Children.Add(availableSeatsUnlimitedIcon);
			seatsStack.Children.Add(availableSeatsSeatIcon);

			labelStackLayout.Children.Add(labelOwner);
			labelStackLayout.Children.Add(labelDescription);
			labelStackLayout.Children.Add(dateStack);
			labelStackLayout.Children.Add(seatsStack);

			var nextArrowImage = new CLImageView
			{
				HeightRequest = 16,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				Source = Images.NextIconGrey
			};

			inboxCellLayout.Children.Add(circleAvatar, 0, 0);
			inboxCellLayout.Children.Add(labelStackLayout, 1, 0);
			inboxCellLayout.Children.Add(nextArrowImage, 3, 0);

			View = inboxCellLayout;
		}

		/// <summary>
		/// Adds one menu item for each action that is not null. A null context, or a context with
		/// no actions, adds nothing. Each handler captures this inboxCell, so it runs the action of
		/// the context it was built for, not the cell's current one.
		/// </summary>
		private void SetCustomActions(InboxCell inboxCell)
		{
			if (inboxCell == null)
				return;
			if (inboxCell.LeftAction != null)
			{
				var leftActionMenu = new MenuItem { Text = inboxCell.LeftActionText, IsDestructive = false };
				leftActionMenu.Clicked += async (sender, e) =>
				{
					inboxCell.LeftAction();
				};

				ContextActions?.Add(leftActionMenu);
			}
			if (inboxCell.RightAction != null)
			{
				var rightActionMenu = new MenuItem { Text = inboxCell.RightActionText, IsDestructive = false };
				rightActionMenu.Clicked += async (sender, e) =>
				{
					inboxCell.RightAction();
				};

				ContextActions?.Add(rightActionMenu);
			}
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			// A direct cast: a context of any other non-null type throws InvalidCastException. A
			// null context gives null, which SetCustomActions ignores.
			var inboxCell = (InboxCell)BindingContext;

			// Runs on every context change, including when a recycled cell is rebound.
			// ContextActions is cleared first, so menu items from earlier contexts do not stay
			// alongside the new ones.
			ContextActions?.Clear();
			SetCustomActions(inboxCell);
		}
	}
}
