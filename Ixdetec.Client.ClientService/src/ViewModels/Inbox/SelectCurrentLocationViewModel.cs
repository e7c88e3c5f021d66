using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels.Inbox
{
    using Ixdetec.Client.ClientService.Model;
    using static Ixdetec.Client.ClientService.Resources;
    using Ixdetec.Client.ClientService.Utilities;
    using Ixdetec.Client.ClientService.Views;

    /// <summary>
    /// View Model of the select current location screen.
    /// </summary>
    public class SelectCurrentLocationViewModel : BaseViewModel
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectCurrentLocationViewModel" /> class.
        /// </summary>
        /// <param name="navigation">The navigation</param>
        /// <param name="searchText">The search text.</param>
        public SelectCurrentLocationViewModel(INavigation navigation, string searchText)
            : base(navigation)
        {
            // The text is shown in the search bar even when it is too short to trigger a search.
            SearchBarText = searchText;

            InitializeList();
            if (!string.IsNullOrEmpty(searchText))
            {
                // PerformSearch ignores text under three characters, so in that case the list
                // built by InitializeList above stays in place.
                PerformSearch(searchText);
            }
            else
            {
                InitializeList();
            }
        }

        private Location _currentLocationPlaceholder;

        /// <summary>
        /// Created once and reused, so the same current-location entry heads the list both before
        /// and after each search.
        /// </summary>
        private Location CurrentLocationPlaceholder
        {
            get
            {
                if (_currentLocationPlaceholder == null)
                {
                    _currentLocationPlaceholder = new Location();
                    _currentLocationPlaceholder.Name = Screens.CurrentLocation();
                    _currentLocationPlaceholder.Type = LocationType.CurrentLocation;
                }
                return _currentLocationPlaceholder;
            }
        }

        /// <summary>
        /// Before any search the list holds only the current-location entry.
        /// </summary>
        private void InitializeList()
        {
            LocationSet = new ObservableCollection<LocationViewModel>
                              {
                                  new LocationViewModel(Navigation, CurrentLocationPlaceholder)
                              };
        }

        /// <summary>
        /// Performs search.
        /// </summary>
        /// <param name="searchText">The search text.</param>
        public void SearchTextChanged(string searchText)
        {
            // Each keystroke schedules a search 500 ms later; the check on the previous text in
            // PerformSearch drops a repeat of the text searched last.
            DelayActionAsync(500, () => { PerformSearch(searchText); });
        }

        private string _previousSearchText = null;

        /// <summary>
        /// Replaces the list with search results, with the current-location entry always kept
        /// first.
        /// </summary>
        private void PerformSearch(string text)
        {
            // Fewer than three characters never start a search, which keeps the request count low
            // while typing.
            if (text.Length < 3)
            {
                return;
            }

            if (_previousSearchText == text)
            {
                return;
            }

            _previousSearchText = text;

            ILocationProvider locationProvider = new FoursquareProvider();
            locationProvider.Populate(null, 0, 0, text);

            if (locationProvider.Locations == null)
                return;

            // The current-location entry is put at index 0 so it stays at the top of the results.
            locationProvider.Locations.Insert(0, CurrentLocationPlaceholder);

            ObservableCollection<LocationViewModel> locationSet = new ObservableCollection<LocationViewModel>();
            foreach (Location location in locationProvider.Locations)
            {
                locationSet.Add(new LocationViewModel(Navigation, location));
            }

            LocationSet = locationSet;
        }

        /// <summary>
        /// Executes the select command.
        /// </summary>
        /// <param name="locationViewModel">The location view model.</param>
        public async void ExecuteSelectCommand(LocationViewModel locationViewModel)
        {
            // A tap on an empty row or on a row with no location is ignored.
            if (locationViewModel == null || locationViewModel.Location == null)
                return;

            Location selectedLocation = locationViewModel.Location;

            // Closes this screen before the choice is handed back.
            await Navigation.PopAsync();

            switch (selectedLocation.Type)
            {
                case LocationType.CurrentLocation:
					// The choice is handed back through CurrentLocation, which the location screen
					// listens to.
					CurrentLocation = selectedLocation;
                    break;
                case LocationType.AddressLocation:
                case LocationType.InputLocation:
                case LocationType.VenueLocation:

					CurrentLocation = selectedLocation;
                    break;
            }
        }

        /// <summary>
        /// Called when current language of the device changed.
        /// </summary>
        public override void OnLanguageChanged()
        {
            TextTitle = Screens.EnterLocation();
            TextLocationHelpText = Screens.SearchCityHelptext();
            TextSearchBarPlaceHolder = Screens.SearchCity();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The <see cref="CurrentLocation" /> property's name.
        /// </summary>
        public const string CurrentLocationPropertyName = "CurrentLocation";

        private Location _currentLocation;

        /// <summary>
        /// Sets and gets the CurrentLocation property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public Location CurrentLocation
        {
            get
            {
                return _currentLocation;
            }

            set
            {
                SetProperty(ref _currentLocation, value, CurrentLocationPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="LocationSet" /> property's name.
        /// </summary>
        public const string LocationSetPropertyName = "LocationSet";

        private ObservableCollection<LocationViewModel> _locationSet;

        /// <summary>
        /// Sets and gets the LocationSet property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public ObservableCollection<LocationViewModel> LocationSet
        {
            get
            {
                return _locationSet;
            }

            set
            {
                SetProperty(ref _locationSet, value, LocationSetPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="SearchBarText" /> property's name.
        /// </summary>
        public const string SearchBarTextPropertyName = "SearchBarText";

        private string _searchBarText;

        /// <summary>
        /// Sets and gets the SearchBarText property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public string SearchBarText
        {
            get
            {
                return _searchBarText;
            }

            set
            {
                SetProperty(ref _searchBarText, value, SearchBarTextPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="TextLocationHelpText" /> property's name.
        /// </summary>
        public const string TextLocationHelpTextPropertyName = "TextLocationHelpText";

        private string _textLocationHelpText;

        /// <summary>
        /// Sets and gets the TextLocationHelpText property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public string TextLocationHelpText
        {
            get
            {
                return _textLocationHelpText;
            }

            set
            {
                SetProperty(ref _textLocationHelpText, value, TextLocationHelpTextPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="TextSearchBarPlaceHolder" /> property's name.
        /// </summary>
        public const string TextSearchBarPlaceHolderPropertyName = "TextSearchBarPlaceHolder";

        private string _textSearchBarPlaceHolder;

        /// <summary>
        /// Sets and gets the TextSearchBarPlaceHolder property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public string TextSearchBarPlaceHolder
        {
            get
            {
                return _textSearchBarPlaceHolder;
            }

            set
            {
                SetProperty(ref _textSearchBarPlaceHolder, value, TextSearchBarPlaceHolderPropertyName);
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// The <see cref="SelectCommand" /> property's name.
        /// </summary>
        public const string SelectCommandPropertyName = "SelectCommand";

        private Command<LocationViewModel> _selectCommand;

        /// <summary>
        /// Gets the command to handle select.
        /// </summary>
        public Command<LocationViewModel> SelectCommand
        {
            get
            {
                return _selectCommand ??
                       (_selectCommand = new Command<LocationViewModel>(ExecuteSelectCommand));
            }
        }

        #endregion
    }
}
