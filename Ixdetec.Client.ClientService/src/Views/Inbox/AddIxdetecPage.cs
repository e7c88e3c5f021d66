/*
 * Builds the form page for creating a new entry: a green navigation header, tappable detail rows
 * that run view-model commands, a contact list, type, seat and perimeter controls, and share and
 * create buttons at the bottom. SetContent creates the controls and puts them in the scroll view.
 * The constructor listens for view-model property changes so that a new Contacts collection is
 * copied into the contact list built in SetContent. The contact placeholder row, the contact list
 * and the perimeter control are shown or hidden through bindings to view-model properties named by
 * string.
 */
using Xamarin.Forms;
using Ixdetec.Client.ClientService.ViewModels.Inbox;
using Ixdetec.Client.ClientService.Style;
using TelraTec.Forms;
using Ixdetec.Client.ClientService.Views.Controls;
using Ixdetec.Client.ClientService.ViewModels.Inbox.Controls;
using Ixdetec.Client.ClientService.ViewModels.Contact;
using System.ComponentModel;
using TelraTec.Client;

namespace Ixdetec.Client.ClientService.Views.Inbox
{
	public class AddIxdetecPage : BaseScrollViewNavigationPage<AddIxdetecViewModel>
	{
		/// <summary>
		/// Null until SetContent creates it, which is why the property-changed handler checks it
		/// before use.
		/// </summary>
		private VerticalContactList _contactList;

		public AddIxdetecPage(AddIxdetecViewModel viewModel) : base(viewModel)
		{
			// Contacts has no binding on the contact list, so this subscription is how a replaced
			// collection reaches the list after layout.
			ViewModel.PropertyChanged += OnViewModelPropertyChanged;
		}

		private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Logs the name of every property change, not only the ones handled below.
			CxApp.Log.Debug(e.PropertyName);
			switch (e.PropertyName)
			{
				case nameof(ViewModel.Contacts):
					// Skips the update if the list is not built yet or Contacts became null, so
					// the list keeps its previous contacts and is not cleared.
					if (_contactList != null && ViewModel.Contacts != null)
					{
						_contactList.Contacts = ViewModel.Contacts;
					}
					break;
			}
		}

		protected override void SetContent()
		{
			this.LayoutScrollView.BackgroundColor = Colors.LighterGray;

			var navigationHeader = new NavigationHeader(ViewModel, Colors.IxdetecGreen);

			LayoutGrid.Children.Add(navigationHeader, 0, 0);

			var layoutStack = new StackLayout
			{
				Padding = new Thickness(0),
				Spacing = 0
			};

			var descriptionEntry = new InboxDetailEntry("DescriptionIcon", "IxdetecDescription", "IxdetecDescriptionColor", ViewModel.ExecuteAddDescriptionCommand, false);
			var dateEntry = new InboxDetailEntry("DateTimeIcon", "IxdetecStartDateTime", "IxdetecStartDateTimeColor", ViewModel.ExecuteAddStartDateTimeCommand, false);
			var locationEntry = new InboxDetailEntry("LocationIcon", "IxdetecLocationTitle", "IxdetecLocationTitleColor", ViewModel.ExecuteAddLocationCommand, false);
			var contactEntry = new InboxDetailEntry("InviteesIcon", "TextSelectContactsPlaceHolder", "IxdetecContactColor", ViewModel.ExecuteSelectContactsCommand, false);
			// The binding path is a plain string, so it fails without an error if the property is
			// renamed.
			contactEntry.SetBinding(IsVisibleProperty, "ContactLabelVisible");

			//Contact list
			_contactList = new VerticalContactList("InviteesIcon", ViewModel.ExecuteSelectContactsCommand);
			_contactList.SetBinding(IsVisibleProperty, "ContactListVisible");
			// The list is filled only when Contacts already holds items at layout time; later
			// changes arrive through OnViewModelPropertyChanged.
			if (ViewModel.Contacts != null && ViewModel.Contacts.Count > 0)
			{
				_contactList.Contacts = ViewModel.Contacts;
			}

			var inboxTypeControl = new IxdetecTypeControl(ImagesNames.IxdetecTypeIcon, ViewModel);
			var inboxSeatControl = new InboxSeatControl(ImagesNames.IxdetecSeatsIcon, ViewModel);
			var perimeterActionControl = new PerimeterActionControl(ViewModel);
			perimeterActionControl.SetBinding(IsVisibleProperty, "PerimeterVisible");
			var createIxdetecButton = new CreateIxdetecButton(ViewModel);
			createIxdetecButton.HeightRequest = 100;

			var shareIxdetecButton = new ShareIxdetecButton(ViewModel);
			shareIxdetecButton.HeightRequest = 100;

			layoutStack.Children.Add(descriptionEntry);
			layoutStack.Children.Add(new BoxView { HeightRequest = 1, BackgroundColor = Colors.LighterGray });
			layoutStack.Children.Add(dateEntry);
			layoutStack.Children.Add(new BoxView { HeightRequest = 1, BackgroundColor = Colors.LighterGray });
			layoutStack.Children.Add(locationEntry);
			layoutStack.Children.Add(new BoxView { HeightRequest = 1, BackgroundColor = Colors.LighterGray });
			layoutStack.Children.Add(contactEntry);
			layoutStack.Children.Add(_contactList);

			layoutStack.Children.Add(new BoxView { HeightRequest = 1, BackgroundColor = Colors.LighterGray });
			layoutStack.Children.Add(inboxTypeControl);
			layoutStack.Children.Add(new BoxView { HeightRequest = 1, BackgroundColor = Colors.LighterGray });
			layoutStack.Children.Add(inboxSeatControl);
			layoutStack.Children.Add(new BoxView { HeightRequest = 1, BackgroundColor = Colors.LighterGray });
			layoutStack.Children.Add(perimeterActionControl);
			// Transparent 20-unit spacer that separates the controls from the button row.
			layoutStack.Children.Add(new BoxView { HeightRequest = 20, BackgroundColor = Color.Transparent });

			// Bottom Action Buttons
			var actionButtonsGrid = new Grid()
			{
				ColumnDefinitions = new ColumnDefinitionCollection
					{
						new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
						new ColumnDefinition {Width = new GridLength(100, GridUnitType.Absolute)},
						new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
						new ColumnDefinition {Width = new GridLength(100, GridUnitType.Absolute)},
						new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)}
					},
				RowDefinitions = new RowDefinitionCollection()
			};
			// Device.OnPlatform takes values for iOS, Android and Windows Phone, so the buttons
			// sit in row 1 on iOS and in row 0 on the other platforms. Columns 1 and 3 are the
			// fixed 100-unit columns; the three star columns share the rest equally. For example,
			// on a 360-wide screen each gap is (360 − 200) / 3 ≈ 53.3.
			actionButtonsGrid.Children.Add(shareIxdetecButton, 1, Device.OnPlatform(1, 0, 0));
			actionButtonsGrid.Children.Add(createIxdetecButton, 3, Device.OnPlatform(1, 0, 0));

			layoutStack.Children.Add(actionButtonsGrid);

			LayoutScrollView.Content = layoutStack;
		}
	}
}
