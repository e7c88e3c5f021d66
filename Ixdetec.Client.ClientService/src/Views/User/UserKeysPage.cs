/*
 * Shows the user's keys as a fixed-height list bound to UserKeySet, with a header add button bound
 * to AddCommand and row taps routed to the view model's SelectCommand.
 */
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels.User;
using Ixdetec.Client.ClientService.Views.Controls;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.User
{
	public class UserKeysPage : BaseScrollViewNavigationPage
		<UserKeysViewModel>
	{
		public UserKeysPage (UserKeysViewModel viewModel) : base(viewModel) { }

		protected override void SetContent ()
		{
			var navigationHeader = new NavigationHeader (this.ViewModel, Colors.IxdetecBlue);
			navigationHeader.RightButtonCommand = "AddCommand";
			navigationHeader.CustomButtonRight = Images.AddIconCircle;
			this.LayoutGrid.Children.Add (navigationHeader, 0, 0);
			var stackLayout = new StackLayout {
				Spacing = 10
			};

			var list = new ListView ();
			list.HasUnevenRows = false;
			list.SetBinding (ListView.ItemsSourceProperty, "UserKeySet");
			list.ItemTemplate = new DataTemplate (typeof (UserKeyCell));
			list.ItemSelected += (object o, SelectedItemChangedEventArgs e) => {
				this.ViewModel.SelectCommand.Execute (e.SelectedItem);
				// Clearing the selection lets the same row be tapped again; the clear fires
				// ItemSelected once more with a null item, which also reaches SelectCommand.
				list.SelectedItem = null;
			};
			list.RowHeight = 45;
			stackLayout.Children.Add (list);
			this.LayoutScrollView.Content = stackLayout;
		}
	}
}
