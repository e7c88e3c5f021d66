/*
 * Hosts the app shell: a slide-out menu page beside the inbox page, both driven by view models
 * that share this page's Navigation, with the menu view model also holding the inbox view model. A
 * ShowMenu message from the messenger hub opens or closes the menu.
 */
using System;
using System.Linq;
using TelraTec.Client;
using Ixdetec.Client.ClientService.MessengerHub;
using Ixdetec.Client.ClientService.Platform;
using Ixdetec.Client.ClientService.ViewModels;
using Ixdetec.Client.ClientService.ViewModels.Inbox;
using Ixdetec.Client.ClientService.ViewModels.Menu;
using Ixdetec.Client.ClientService.Views.Inbox;
using Ixdetec.Client.ClientService.Views.Menu;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views
{
	public class MainPage : MasterDetailPage
	{
		private MenuViewModel _menuViewModel;
		private InboxViewModel _inboxViewModel;

		public MainPage()
		{
			NavigationPage.SetHasNavigationBar(this, false);

			_menuViewModel = new MenuViewModel(Navigation);
			_inboxViewModel = new InboxViewModel(Navigation);
			_menuViewModel.InboxViewModel = _inboxViewModel;

			Master = new MenuPage(_menuViewModel);
			Detail = new InboxPage(_inboxViewModel);

			MessengerHub.ShowMenu.Subscribe(this, InnerShowMenu);
		}

		protected override bool OnBackButtonPressed()
		{
		    CleanupStack();
			return base.OnBackButtonPressed();
		}

		/// <summary>
		/// Makes the stack cleanup run at most once per MainPage instance; later back presses go
		/// straight to the base handling.
		/// </summary>
		private bool _stackCleanedUp = false;
	    private void CleanupStack()
	    {
	        if (!_stackCleanedUp)
	        {
	            BaseViewModel.CleanAllButMainPage(Navigation);

	            _stackCleanedUp = true;
	        }
	    }

		protected override void OnAppearing()
		{
			base.OnAppearing();
			// Runs on each appearance of the page, not only the first.
			PlatformImplementation.NotificationService.Register();
		}

		void InnerShowMenu(ShowMenu message)
		{
			// Flips the current state, so the same message both shows and hides the menu; it also
			// clears the app-wide loading flag.
			IsPresented = !IsPresented;
			App.IsLoading = false;
		}
	}
}
