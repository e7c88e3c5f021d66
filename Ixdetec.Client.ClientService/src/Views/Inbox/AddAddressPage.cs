/*
 * Lays out the address step: a green header whose right button shows the next icon and is bound to
 * NextCommand, above a padded entry. The entry's text is bound to the view model's address in both
 * directions.
 */
using Xamarin.Forms;

using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels.Inbox;

namespace Ixdetec.Client.ClientService.Views.Inbox
{
	/// <summary>
	/// The typed-in location in an entry; the header's right button takes it (NextCommand).
	/// </summary>
	public class AddAddressPage : BaseNavigationPage<AddAddressViewModel>
	{
		public AddAddressPage(AddAddressViewModel viewModel) : base(viewModel)
		{
		}

		protected override void SetContent()
		{
			NavigationHeader header = new NavigationHeader (ViewModel, Colors.IxdetecGreen);
			// The command is named by a string, so it must match the view model's property name
			// exactly.
			header.RightButtonCommand = "NextCommand";
			header.CustomButtonRight = Images.NextIconCircle;
			LayoutGrid.Children.Add (header, 0,0);

			Entry address = new Entry ();
			address.SetBinding (Entry.TextProperty, AddAddressViewModel.AddressPropertyName);
			LayoutGrid.Children.Add (new StackLayout { Padding = 10, Children = { address } }, 0,1);
		}
	}
}
