/*
 * List cell that shows a 50×50 circular avatar and a display name side by side in a 70-high row.
 * Both values are bound by name, AvatarSource and DisplayName, to the item the list assigns as the
 * cell's BindingContext.
 */
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Views.Controls;
using Ixdetec.Client.ClientService.Style;

namespace Ixdetec.Client.ClientService.ViewModels.Inbox
{
	public class InviteeCell : ViewCell
	{
		Invitee _invitee;

		public InviteeCell ()
		{
			var cellImage = new TelraTec.Forms.CircleImage {
				HeightRequest=50,
				WidthRequest=50,
				HorizontalOptions=LayoutOptions.Center,
				VerticalOptions=LayoutOptions.Center
			};
			cellImage.SetBinding (Image.SourceProperty, "AvatarSource");

			var cellLabel = new CLLabel {
				TextColor = Color.Black,
				Font = Fonts.ActivityMessageLabel,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = new LayoutOptions { Expands=true, Alignment= LayoutAlignment.Fill}
			};
			cellLabel.SetBinding (Label.TextProperty, "DisplayName");
						
			// Fixed 70-unit row height gives every invitee cell the same height, and the first
			// column is 70 wide around the 50-wide avatar.
			var grid = new Grid {
				ColumnSpacing = 10,
				ColumnDefinitions = {
					new ColumnDefinition {Width = 70 },
					new ColumnDefinition {Width = new GridLength (1, GridUnitType.Star)},
				},
				RowDefinitions = {new RowDefinition {Height = 70}}
			};
			grid.Children.Add (cellImage, 0, 0);
			grid.Children.Add (cellLabel, 1, 0);
			View = grid;

		}

		protected override void OnAppearing ()
		{
			base.OnAppearing ();
			// The direct cast requires the bound item to be an Invitee or null; any other type
			// throws here when the cell appears.
			_invitee = (Invitee)BindingContext;
		}
		protected override void OnBindingContextChanged ()
		{
			base.OnBindingContextChanged ();
		}
	}
}
