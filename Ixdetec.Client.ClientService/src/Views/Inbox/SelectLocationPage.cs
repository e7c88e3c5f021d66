/*
 * Builds a location picker screen in code: a header whose right button runs NextCommand, a
 * venue/address toggle pair, a tappable current-location row, a search bar and a list of
 * locations, stacked in the page's scroll view. Most of it is wired through string-named bindings
 * resolved against the page's binding context. The toggle texts and colours, the row's visibility,
 * the search text and the list contents therefore all come from SelectLocationViewModel
 * properties. Only the current-location tap, search text changes and list selection call the view
 * model directly.
 */
using TelraTec.Forms;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels.Inbox;
using Ixdetec.Client.ClientService.Views.Controls;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.Inbox
{
	public class SelectLocationPage : BaseScrollViewNavigationPage<SelectLocationViewModel>
	{
		public SelectLocationPage(SelectLocationViewModel viewModel) : base(viewModel)
		{
		}

		#region Layout

		protected override void SetContent()
		{
			var navigationHeader = new NavigationHeader(ViewModel, Colors.IxdetecGreen);
			// The right button always runs NextCommand; WizardMode only decides whether it also
			// shows the circled next icon.
			navigationHeader.RightButtonCommand = "NextCommand";

			if(ViewModel.WizardMode)
				navigationHeader.CustomButtonRight = Images.NextIconCircle;

			LayoutGrid.Children.Add(navigationHeader, 0, 0);

			var stackLayout = new StackLayout
			{
				Spacing = 10
			};

			#region Toogle Buttons

			var toggleLayout = new StackLayout
			{
				Spacing = 2,
				Padding = new Thickness(5,10,5,10),
				Orientation = StackOrientation.Horizontal,
				HeightRequest = 40,
			};

			var venueToggleButton = new CLButton
				{ 
					BackgroundColor = Colors.IxdetecGreen, 
					HorizontalOptions = LayoutOptions.FillAndExpand
				};
						
			// Neither toggle keeps its own selected state: text, command, background and text
			// colour are all bound, so the view model recolours both buttons when one toggle
			// command runs. Binding names are plain strings, so renaming a view model property
			// breaks the binding without a compile error.
			venueToggleButton.SetBinding(CLButton.TextProperty, new Binding("TextToolbarVenueText"));
			venueToggleButton.SetBinding(CLButton.CommandProperty, new Binding("ToolbarVenueCommandCommand"));
			venueToggleButton.SetBinding(CLButton.BackgroundColorProperty, new Binding("ToolbarVenueBackGroundColor"));
			venueToggleButton.SetBinding(CLButton.TextColorProperty, new Binding("ToolbarVenueTextColor"));
			venueToggleButton.HorizontalOptions = LayoutOptions.CenterAndExpand;

			var addressToggleButton = new CLButton
			{ 
				BackgroundColor = Color.White,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};

			addressToggleButton.SetBinding(CLButton.TextProperty, new Binding("TextToolbarAddressText"));
			addressToggleButton.SetBinding(CLButton.CommandProperty, new Binding("ToolbarAddressCommandCommand"));
			addressToggleButton.SetBinding(CLButton.BackgroundColorProperty, new Binding("ToolbarAddressBackGroundColor"));
			addressToggleButton.SetBinding(CLButton.TextColorProperty, new Binding("ToolbarAddressTextColor"));
			addressToggleButton.HorizontalOptions = LayoutOptions.CenterAndExpand;

			toggleLayout.Children.Add(venueToggleButton);
			toggleLayout.Children.Add(addressToggleButton);

			#endregion
		
			#region Current Location

			var currentLocationIcon = new Image
			{
				Source = Images.SearchLocation,
				WidthRequest = 20,
				HeightRequest = 20,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.Center
			};

			var currentLocationLabel = new CLLabel();
			currentLocationLabel.SetBinding(CLLabel.TextProperty, new Binding("CurrentLocationText"));

			var nextArrowImage = new CLImageView
			{
				HeightRequest = 16,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				Source = Images.NextIcon
			};

			// Four columns: a 10-unit left gap that stays empty, 24 units for the 20-unit icon,
			// the label taking all remaining width, and 30 units for the arrow; the single Auto
			// row grows with the label's text.
			var currentLocationGrid = new Grid
			{
				ColumnDefinitions =
				{
					new ColumnDefinition
					{
						Width = new GridLength(10)
					},
					new ColumnDefinition
					{
						Width = new GridLength(24)
					},
					new ColumnDefinition
					{
						Width = new GridLength(1, GridUnitType.Star)
					},
					new ColumnDefinition
					{
						Width = new GridLength(30)
					}
				},
				RowDefinitions =
				{
					new RowDefinition
					{
						Height = GridLength.Auto
					}
				}
			};

			currentLocationGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("CurrentLocationVisible"));

			// The whole row, not just the arrow, is the tap target, and it calls the view model
			// method directly instead of going through a bound command.
			currentLocationGrid.GestureRecognizers.Add(new TapGestureRecognizer((view, args) =>
			{
				ViewModel.ExecuteSelectCurrentLocationCommand();
			}));

			currentLocationGrid.Children.Add(currentLocationIcon, 1, 0);
			currentLocationGrid.Children.Add(currentLocationLabel, 2, 0);
			currentLocationGrid.Children.Add(nextArrowImage, 3, 0);
	
			#endregion

			var searchBar = new SearchBar();
			searchBar.SetBinding(SearchBar.PlaceholderProperty, new Binding("SearchBarPlaceHolder"));
			searchBar.SetBinding(SearchBar.TextProperty, new Binding("SearchBarText"));
			// Runs on every change of the text, including changes pushed in through the
			// SearchBarText binding, and passes the full current text rather than what changed.
			searchBar.TextChanged += (object o, TextChangedEventArgs e) => 
			{
				ViewModel.SearchTextChanged(searchBar.Text);
			};
						
			var list = new ListView();
			list.HasUnevenRows = true;
			list.SetBinding(ListView.ItemsSourceProperty, new Binding("LocationSet"));
			// Each row is a LocationCell, and HasUnevenRows lets every cell take its own height.
			list.ItemTemplate = new DataTemplate(typeof(LocationCell));
			list.ItemSelected += (o, e) =>
			{ 
				// Setting SelectedItem to null below raises ItemSelected again with a null
				// selection; this check keeps that second event from running SelectCommand, and
				// the reset lets the same row be picked again.
				if (list.SelectedItem != null) 
				{
					ViewModel.SelectCommand.Execute(e.SelectedItem);
					list.SelectedItem = null;
				}
			};
		
			stackLayout.Children.Add(toggleLayout);
			stackLayout.Children.Add(currentLocationGrid);
			stackLayout.Children.Add(searchBar);
			stackLayout.Children.Add(list);
				
			LayoutScrollView.Content = stackLayout;
		}

		#endregion
	}
}
