/*
 * Builds an invitee screen with three sections, for accepted, invited and declined invitees,
 * stacked top to bottom inside the base page's scroll view under a blue navigation header. Each
 * section pairs an InviteesSectionHeader with a two-column grid: a gray strip on the left and a
 * ListView of InviteeCell rows on the right. Counts, texts, rows and visibility all come from
 * bindings to view-model property names given as strings. The page keeps no state of its own, and
 * a renamed view-model property breaks only its own binding, with no compile error.
 */
using Xamarin.Forms;

using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.Views.Controls;
using Ixdetec.Client.ClientService.ViewModels.Inbox;

namespace Ixdetec.Client.ClientService.Views.Inbox
{
	public class InviteeListPage : BaseScrollViewNavigationPage<InviteeListViewModel>
	{
		public InviteeListPage(InviteeListViewModel viewModel) : base(viewModel)
		{
		}

		protected override void SetContent()
		{
			// The left button shows the system back icon and the right button is hidden, so the
			// header offers only a back action.
			NavigationHeader header = new NavigationHeader (ViewModel, Colors.IxdetecBlue);
			header.CustomButtonLeft = Images.SystemBackIcon;
			header.RightButtonHidden = true;

			// The header goes into the base page's LayoutGrid and is not part of the StackLayout
			// that becomes the scroll view's content below.
			LayoutGrid.Children.Add (header, 0,0);

			// AcceptedList

			InviteesSectionHeader headerAccepted = new InviteesSectionHeader ("AcceptedInviteesCount", "TextInviteeListStatusAccepted", "AcceptedHeaderCommand", "AcceptedInviteesCollapseImage", Model.InviteeStatus.ACCEPTED);
			// Header visibility and list visibility use separate flags
			// (AcceptedInviteesHeaderVisible and AcceptedInviteesVisible), so the header can stay
			// on screen while its rows are hidden.
			headerAccepted.SetBinding (InviteesSectionHeader.IsVisibleProperty, "AcceptedInviteesHeaderVisible");

			// Column 0 takes the item control height as an absolute width through the implicit
			// double-to-GridLength conversion, and the right padding of 10 keeps the rows off the
			// screen edge.
			Grid gridAccepted = new Grid {
				Padding = new Thickness (0, 0, 10, 0),
				ColumnDefinitions = new ColumnDefinitionCollection {
					new ColumnDefinition { Width = (double)Dimensions.InviteeListItemControlHeight},	// images space (use height for Width to make it square)
					new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star)},				// request space, take the rest
				},
			};
			gridAccepted.SetBinding (Grid.IsVisibleProperty, "AcceptedInviteesVisible");

			gridAccepted.Children.Add (new ContentView {
				BackgroundColor = Colors.LighterGray,
			}, 0,0);

			// With HasUnevenRows false, every row is a fixed 70 units high whatever InviteeCell
			// contains.
			ListView acceptedList = new ListView {
				HasUnevenRows = false,
				ItemTemplate = new DataTemplate(typeof(InviteeCell)),
				VerticalOptions = LayoutOptions.Start,
				RowHeight = 70,
			};
			acceptedList.SetBinding (ListView.ItemsSourceProperty, "AcceptedInvitees");
			// Clearing the selection right away stops a tapped row from staying highlighted, and
			// nothing else happens on selection.
			acceptedList.ItemSelected += (o,e) => {
				acceptedList.SelectedItem = null;
			};

			// The list sits in column 1, next to the gray strip in column 0 of the same row.
			gridAccepted.Children.Add (acceptedList, 1,0);

			// InvitedList

			InviteesSectionHeader headerInvited = new InviteesSectionHeader ("InvitedInviteesCount", "TextInviteeListStatusInvited", "InvitedHeaderCommand", "InvitedInviteesCollapseImage", Model.InviteeStatus.INVITED);
			headerInvited.SetBinding (InviteesSectionHeader.IsVisibleProperty, "InvitedInviteesHeaderVisible");

			// Same layout as the accepted grid, plus one Auto row so the row's height follows the
			// list.
			Grid gridInvited = new Grid {
				Padding = new Thickness (0, 0, 10, 0),
				ColumnDefinitions = new ColumnDefinitionCollection {
					new ColumnDefinition { Width = (double)Dimensions.InviteeListItemControlHeight},	// images space (use height for Width to make it square)
					new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star)},				// request space, take the rest
				},
				RowDefinitions = new RowDefinitionCollection {
					new RowDefinition { Height = GridLength.Auto},
				},
			};
			gridInvited.SetBinding (Grid.IsVisibleProperty, "InvitedInviteesVisible");

			gridInvited.Children.Add (new ContentView {
				BackgroundColor = Colors.LighterGray,
			}, 0,0);

			ListView invitedList = new ListView {
				HasUnevenRows = false,
				ItemTemplate = new DataTemplate(typeof(InviteeCell)),
				VerticalOptions = LayoutOptions.Start,
				RowHeight = 70,
			};
			invitedList.SetBinding (ListView.ItemsSourceProperty, "InvitedInvitees");
			invitedList.ItemSelected += (o,e) => {
				invitedList.SelectedItem = null;
			};

			gridInvited.Children.Add (invitedList, 1,0);

			// DeclinedList

			InviteesSectionHeader headerDeclined = new InviteesSectionHeader ("DeclinedInviteesCount", "TextInviteeListStatusDeclined", "DeclinedHeaderCommand", "DeclinedInviteesCollapseImage", Model.InviteeStatus.DECLINED);
			headerDeclined.SetBinding (InviteesSectionHeader.IsVisibleProperty, "DeclinedInviteesHeaderVisible");

			Grid gridDeclined = new Grid {
				Padding = new Thickness (0, 0, 10, 0),
				ColumnDefinitions = new ColumnDefinitionCollection {
					new ColumnDefinition { Width = (double)Dimensions.InviteeListItemControlHeight},	// images space (use height for Width to make it square)
					new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star)},				// request space, take the rest
				},
				RowDefinitions = new RowDefinitionCollection {
					new RowDefinition { Height = GridLength.Auto},
				},
			};
			gridDeclined.Children.Add (new ContentView {
				BackgroundColor = Colors.LighterGray,
			}, 0,0);

			gridDeclined.SetBinding (Grid.IsVisibleProperty, "DeclinedInviteesVisible");

			ListView declinedList = new ListView {
				HasUnevenRows = false,
				ItemTemplate = new DataTemplate(typeof(InviteeCell)),
				VerticalOptions = LayoutOptions.Start,
				RowHeight = 70,
			};
			declinedList.SetBinding (ListView.ItemsSourceProperty, "DeclinedInvitees");
			declinedList.ItemSelected += (o,e) => {
				declinedList.SelectedItem = null;
			};

			gridDeclined.Children.Add (declinedList, 1,0);

			// main panel

			var content = new StackLayout{
				Spacing = 0,
				Padding = 0,
				Children = {
					headerAccepted,
					gridAccepted,
					headerInvited,
					gridInvited,
					headerDeclined,
					gridDeclined,
					new ContentView { // extra padding at the bottom
						HeightRequest = 50,
						BackgroundColor = Color.Transparent,
					},
				}
			};
			// The whole stack replaces the scroll view's content, so each run of SetContent builds
			// a new set of controls.
			LayoutScrollView.Content = content;
		}
	}
}
