/*
 * Builds a location picker under a green header, with a help label, a search bar and a list of
 * LocationCell rows stacked in the base page's scroll view. Each change to the search text is
 * passed to ViewModel.SearchTextChanged. The list shows whatever LocationSet holds, and a tapped
 * row is handed to ViewModel.SelectCommand.
 */
using Xamarin.Forms;

using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.Views.Controls;
using Ixdetec.Client.ClientService.ViewModels.Inbox;

namespace Ixdetec.Client.ClientService.Views.Inbox
{
	public class SelectCurrentLocationPage : BaseScrollViewNavigationPage<SelectCurrentLocationViewModel>
	{
		public SelectCurrentLocationPage(SelectCurrentLocationViewModel viewModel) : base(viewModel)
		{
		}

		protected override void SetContent()
		{
			NavigationHeader header = new NavigationHeader (ViewModel, Colors.IxdetecGreen);

			LayoutGrid.Children.Add (header, 0,0);


			StackLayout stackLayout = new StackLayout {
				Spacing = 10,
			};

			CLLabel help = new CLLabel ();
			help.SetBinding (CLLabel.TextProperty, "TextLocationHelpText");

			SearchBar searchBar = new SearchBar ();
			searchBar.SetBinding (SearchBar.PlaceholderProperty, "TextSearchBarPlaceHolder");
			searchBar.SetBinding (SearchBar.TextProperty, "SearchBarText");
			// Besides the Text binding above, every text change also calls the view model with the
			// bar's current text.
			searchBar.TextChanged += (object o, TextChangedEventArgs e) => {
				ViewModel.SearchTextChanged(searchBar.Text);
			};

			// HasUnevenRows is true, so LocationCell rows may differ in height.
			ListView list = new ListView {
				HasUnevenRows = true,
				ItemTemplate = new DataTemplate(typeof(LocationCell)),
			};
			list.SetBinding (ListView.ItemsSourceProperty, "LocationSet");
			list.ItemSelected += (o,e) => {
				// Setting SelectedItem to null below raises ItemSelected again with a null item,
				// and this check keeps that second event from running the command.
				if(list.SelectedItem!=null){
					ViewModel.SelectCommand.Execute(e.SelectedItem);
					// Clearing the selection lets the same location be picked again, because
					// ItemSelected fires only when the selection changes.
					list.SelectedItem = null;
				}
			};

			stackLayout.Children.Add (help);
			stackLayout.Children.Add (searchBar);
			stackLayout.Children.Add (list);

			LayoutScrollView.Content = stackLayout;
		}
	}
}
