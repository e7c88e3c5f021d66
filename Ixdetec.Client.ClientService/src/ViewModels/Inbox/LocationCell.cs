/*
 * List cell for a location. A bound image sits in a fixed-width first column, a description and
 * optional subtext are stacked in the flexible middle column, and a next arrow sits in a 30-unit
 * last column. All content comes from bindings on the cell's binding context: Image, ImageHeight,
 * Description, SubText and SubTextVisible. When the cell appears, it also casts that context to
 * LocationViewModel.
 */
using Ixdetec.Client.ClientService.Views.Controls;
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Style;

namespace Ixdetec.Client.ClientService.ViewModels.Inbox
{
	public class LocationCell : ViewCell
	{

		LocationViewModel _locationViewModel;

		public LocationCell ()
		{

			#region Define
			CLImageView image = new CLImageView ()
			{
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center
			};
			image.SetBinding (
				Image.SourceProperty, 
				"Image"
			);
			// The image height follows ImageHeight from the bound item, so rows can size their
			// image differently inside the fixed-width column.
			image.SetBinding (
				VisualElement.HeightRequestProperty,
				"ImageHeight"
			);

			Label descriptionLabel = new CLLabel () {

				TextColor = Colors.IxdetecGray,
				Font = Fonts.ActivityMessageLabel,

				XAlign = TextAlignment.Start,

				HorizontalOptions = new LayoutOptions {
					Expands = true,
					Alignment = LayoutAlignment.Fill
				}
			};
			descriptionLabel.SetBinding (
				Label.TextProperty, 
				"Description"
			);

			Label subTextLabel = new CLLabel() {

				TextColor = Colors.IxdetecGray,
				Font = Fonts.ActivityTimeStampLabel,

				YAlign = TextAlignment.Start,
				XAlign = TextAlignment.Start,

			};
			subTextLabel.SetBinding (
				Label.TextProperty, 
				"SubText"
			);
			// When SubTextVisible is false, the subtext label is hidden and takes no space in the
			// vertical stack.
			subTextLabel.SetBinding (
				VisualElement.IsVisibleProperty,
				"SubTextVisible"
			);

			StackLayout descriptionStackLayout = new StackLayout {
				Orientation = StackOrientation.Vertical,
				Padding = 5,
				VerticalOptions = new LayoutOptions {
					Expands = true
				},
			};
			descriptionStackLayout.Children.Add (descriptionLabel);
			descriptionStackLayout.Children.Add (subTextLabel);
				

			CLImageView next = new CLImageView () {

				HeightRequest = 16,

				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				Source = Images.NextIcon
			};

			#endregion

			#region Layout
			// The first column matches the contact-cell avatar size, the star column takes all the
			// remaining width, and the 30-unit column holds the arrow.
			Grid grid = new Grid () {				

				ColumnDefinitions = new ColumnDefinitionCollection {
					new ColumnDefinition{ 
						Width = new GridLength (Dimensions.SizeContactCellAvatar)
					},
					new ColumnDefinition{ 
						Width = new GridLength (1, GridUnitType.Star)
					},
					new ColumnDefinition{ 
						Width = new GridLength (30)
					},
				},

				ColumnSpacing = 10,
				Padding = new Thickness (10)

			};
			grid.Children.Add (image, 0, 0);
			grid.Children.Add (descriptionStackLayout, 1, 0);
			grid.Children.Add (next, 2, 0);

			View = grid;
			#endregion
		}

		protected override void OnAppearing ()
		{
			base.OnAppearing ();

			// This cast throws InvalidCastException if the binding context is some other type, and
			// yields null when there is no context.
			_locationViewModel = (LocationViewModel)BindingContext;
		}
		protected override void OnBindingContextChanged ()
		{
			base.OnBindingContextChanged ();
		}
	}
}
