/*
 * Lays out one intro slide: the view model's image fills the top of a white grid, and a 160-unit
 * strip below holds the bound header and detail labels. The image source is copied once from
 * viewModel.Image rather than bound, while both labels follow the view model through bindings.
 * After each layout pass, a page taller than 480 switches both labels to the tall fonts.
 */
using Ixdetec.Client.ClientService.ViewModels.Welcome;
using Ixdetec.Client.ClientService.Views.Controls;
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Style;

namespace Ixdetec.Client.ClientService.Views.Welcome
{
	public class IntroPage : ContentPage
	{
		readonly Label _headerLabel;
		readonly Label _detailLabel;

		public IntroPage () { }
		public IntroPage (IntroItemViewModel viewModel)
		{
			this.BindingContext = viewModel;
			// Overwrites the navigation the view model was built with, so its login and sign-up
			// commands push onto this page's stack.
			viewModel.Navigation = this.Navigation;

			var grid = new Grid () { 
				ColumnDefinitions = {
					new ColumnDefinition (){
						Width = new GridLength(1, GridUnitType.Star),
					},
				},
				RowDefinitions = {
					new RowDefinition () {
						Height = new GridLength (1, GridUnitType.Star)
					},
					new RowDefinition () {
						Height = new GridLength (160)
					},
				},
				BackgroundColor = Color.White
			};
			var image = new Image () {
				Source = viewModel.Image,
				Aspect = Aspect.AspectFill
			};
			grid.Children.Add (image, 0, 0);

			var headerGrid = new Grid () { 
				ColumnDefinitions = {
					new ColumnDefinition (){
						Width = new GridLength(1, GridUnitType.Star),
					},
				},
				RowDefinitions = {
					new RowDefinition () {
						// The header row sizes to its text, the detail row takes the remaining
						// space, and the last 20 units stay empty.
						Height = new GridLength (1, GridUnitType.Auto)
					},
					new RowDefinition () {
						Height = new GridLength (1, GridUnitType.Star)
					},
					new RowDefinition () {
						Height = new GridLength (20)
					},
				},
				BackgroundColor = Color.White,
				Padding = new Thickness (10, 2, 10, 0)
			};
			grid.Children.Add (headerGrid, 0, 1);

			_headerLabel = new CLLabel {
				TextColor = Colors.DarkGray,
				Font = Fonts.SplashHeader,
				LineBreakMode = LineBreakMode.WordWrap,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
			};
			_headerLabel.SetBinding (Label.TextProperty, IntroItemViewModel.TextHeaderPropertyName);
			headerGrid.Children.Add (_headerLabel, 0, 0);

			this._detailLabel = new Label {
				XAlign = TextAlignment.Center,
				YAlign = TextAlignment.Center,
				TextColor = Colors.DarkGray,
				Font = Fonts.SplashDetail,
				LineBreakMode = LineBreakMode.WordWrap,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Center
			};
			_detailLabel.SetBinding (Label.TextProperty, IntroItemViewModel.TextDetailPropertyName);
			headerGrid.Children.Add (_detailLabel, 0, 1);

			this.Content = grid;
		}

		protected override void LayoutChildren (double x, double y, double width, double height)
		{
			base.LayoutChildren (x, y, width, height);

			// The check reads the page's own Height and only ever sets the tall fonts; at 480 or
			// below nothing changes, so fonts set earlier remain. For example, a height of 568
			// selects the tall fonts, while 480 leaves them as they were.
			if (this.Height > 480) {
				_headerLabel.Font = Fonts.SplashHeaderTall;
				_detailLabel.Font = Fonts.SplashDetailTall;
			}
		}
	}
}
