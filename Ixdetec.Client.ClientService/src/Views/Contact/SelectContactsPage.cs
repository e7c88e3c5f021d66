/*
 * Builds the contact picker page: a toolbar row of five image buttons, a search bar and a
 * pull-to-refresh list of contacts, all bound by property name to the view model. Selection runs
 * from the list to the view model: choosing a row executes SelectCommand and then clears the row
 * highlight. The other direction runs through PropertyChanged, subscribed in the constructor,
 * which scrolls the list to whatever SelectedContact the view model reports. Search text reaches
 * the view model twice, through the Text binding and through a direct SearchTextChanged call on
 * every change.
 */
using System.ComponentModel;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels;
using Ixdetec.Client.ClientService.ViewModels.Contact;
using Ixdetec.Client.ClientService.Views.Controls;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.Contact
{
    public class SelectContactsPage : BaseScrollViewNavigationPage<SelectContactsViewModel>
    {
        /// <summary>
        /// Created in SetContent rather than the constructor, so it stays null until the content is
        /// built; the property-changed handler checks for that.
        /// </summary>
        private ListView _contactListView;

        public SelectContactsPage(SelectContactsViewModel viewModel)
            : base(viewModel)
        {
            // Subscribed before SetContent builds the list, so a SelectedContact change arriving
            // early finds _contactListView still null and is skipped.
            viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        protected override void SetContent()
        {
            var header = new NavigationHeader(ViewModel, Colors.IxdetecGreen);
            LayoutGrid.Children.Add(header, 0, 0);

            var stackContent = new StackLayout()
            {
                Spacing = 10,
            };

            // Five equal star columns split the width evenly, one per toolbar button, in a single
            // 54-unit row.
            var optionGrid = new Grid()
            {
                Padding = 0,
                ColumnSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition()
                    {
                        Width = new GridLength(1, GridUnitType.Star),
                    },
                    new ColumnDefinition()
                    {
                        Width = new GridLength(1, GridUnitType.Star),
                    },
                    new ColumnDefinition()
                    {
                        Width = new GridLength(1, GridUnitType.Star),
                    },
                    new ColumnDefinition()
                    {
                        Width = new GridLength(1, GridUnitType.Star),
                    },
                    new ColumnDefinition()
                    {
                        Width = new GridLength(1, GridUnitType.Star),
                    }
                },
                RowDefinitions =
                {
                    new RowDefinition()
                    {
                        Height = 54
                    }
                }
            };
            // Width 0 makes the button fill its star column and centre the 24 by 24 icon; the
            // height of 54 matches the grid row.
            var favoriteOptionImageButton = new CLImageButton(
                    0,
                    24,
                    54,
                    24,
                    "ContactToolbarFavoritCommandCommand",
                    "ContactToolbarFavoritIcon")
            {
                BackgroundColor = Color.White,
            };
            var recentOptionImageButton = new CLImageButton(
                    0,
                    24,
                    54,
                    24,
                    "ContactToolbarRecentCommandCommand",
                    "ContactToolbarRecentIcon")
            {
                BackgroundColor = Color.White,
            };
            var contactsOptionImageButton = new CLImageButton(
                    0,
                    24,
                    54,
                    24,
                    "ContactToolbarContactsCommandCommand",
                    "ContactToolbarContactsIcon")
            {
                BackgroundColor = Color.White,
            };
            var ixdetecrsOptionImageButton = new CLImageButton(
                    0,
                    24,
                    54,
                    24,
                    "ContactToolbarIxdetecrsCommandCommand",
                    "ContactToolbarIxdetecrsIcon")
            {
                BackgroundColor = Color.White,
            };
            var addContactOptionImageButton = new CLImageButton(
                0,
                24,
                60,
                24,
                "ContactToolbarAddContactCommandCommand",
                "ContactToolbarAddContactIcon")
            {
                BackgroundColor = Color.White,
            };

            optionGrid.Children.Add(favoriteOptionImageButton, 0, 0);
            optionGrid.Children.Add(recentOptionImageButton, 1, 0);
            optionGrid.Children.Add(contactsOptionImageButton, 2, 0);
            optionGrid.Children.Add(ixdetecrsOptionImageButton, 3, 0);
            optionGrid.Children.Add(addContactOptionImageButton, 4, 0);

            var searchBar = new SearchBar();
            searchBar.SetBinding(SearchBar.PlaceholderProperty, "SearchBarPlaceHolder");
            searchBar.SetBinding(IsVisibleProperty, "SearchBarIsVisible");
            searchBar.SetBinding(SearchBar.TextProperty, "SearchBarText");
            // Fires for every change to Text, including values pushed in by the SearchBarText
            // binding, so each value also reaches the view model through this call.
            searchBar.TextChanged += (o, e) => ViewModel.SearchTextChanged(searchBar.Text);

            _contactListView = new ListView
            {
                HasUnevenRows = true
            };
            _contactListView.SetBinding(ListView.ItemsSourceProperty, "ContactSet");
            _contactListView.SetBinding(ListView.IsRefreshingProperty, "IsRefreshing");
            _contactListView.SetBinding(ListView.RefreshCommandProperty, "RefreshCommand");
            _contactListView.SetBinding(ListView.IsPullToRefreshEnabledProperty, "PullToRefreshEnabled");
            _contactListView.ItemTemplate = new DataTemplate(typeof(ContactCell));
            // Clearing SelectedItem below raises ItemSelected again with a null item; the null
            // check stops that second event from running the command, and the reset lets the same
            // contact be chosen twice in a row.
            _contactListView.ItemSelected += (o, e) =>
            {
                if (_contactListView.SelectedItem != null)
                {
                    ViewModel.SelectCommand.Execute(e.SelectedItem);
                    _contactListView.SelectedItem = null;
                }
            };

            stackContent.Children.Add(optionGrid);
            stackContent.Children.Add(searchBar);
            stackContent.Children.Add(_contactListView);

            LayoutScrollView.Content = stackContent;
        }

        protected void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "SelectedContact" && _contactListView != null)
            {
                // Centres the newly selected contact in view, without animation.
                _contactListView.ScrollTo(ViewModel.SelectedContact, ScrollToPosition.Center, animated: false);
            }
        }
    }
}
