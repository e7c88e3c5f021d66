/*
 * Runs a location picker screen with two modes, venue search and address search, which the two
 * toolbar commands switch by setting _isAddressMode and calling LayoutControls. The constructor
 * seeds the search city and coordinates from the active account or the device. LayoutControls
 * fills LocationSet from the history list, or through PerformSearch when the search bar has text;
 * PerformSearch queries a location provider in venue mode or the platform local search service in
 * address mode. Picking an entry goes through ExecuteSelectCommand, which may first resolve the
 * device position or open an address screen. ProcessActions then copies InnerLocation to Location,
 * pops back past this screen and, in wizard mode, invokes the supplied next action. A child screen
 * for choosing the search area reports back through PropertyChanged and SetCurrentLocation, which
 * also saves that area to the account.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Model;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Ixdetec.Client.ClientService.Utilities;
using Ixdetec.Client.ClientService.Platform;

namespace Ixdetec.Client.ClientService.ViewModels.Inbox
{
	public class SelectLocationViewModel : BaseViewModel
	{
		/// <summary>
		/// Invoked by ProcessActions after the screen is popped, and only in wizard mode.
		/// </summary>
		Action _nextAction;
		/// <summary>
		/// false lists venues (toolbar venue button highlighted); true lists addresses with the
		/// current-location entry first.
		/// </summary>
		bool _isAddressMode;
		/// <summary>
		/// Label of the chosen search area; null makes CurrentLocationText fall back to the generic
		/// current-location text.
		/// </summary>
		string _displayCurrentLocation;
		/// <summary>
		/// Last text that actually triggered a search, so an unforced PerformSearch with the same
		/// text skips the provider.
		/// </summary>
		string _previousSearchText;
		Location _currentLocationPlaceholder;
		Location _inputLocationPlaceholder;
		/// <summary>
		/// Read once in the constructor; later changes to the account flag are not seen by this
		/// instance.
		/// </summary>
		bool _hasLocationAccess;

		public const string WizardModePropertyName = "WizardMode";
		private bool _wizardMode = default(bool);
		public const string LocationSetPropertyName = "LocationSet";
		private ObservableCollection<LocationViewModel> _locationSet = default(ObservableCollection<LocationViewModel>);
		public const string CurrentLocationPropertyName = "CurrentLocation";
		private Location _currentLocation = default(Location);
		public const string InnerLocationPropertyName = "InnerLocation";
		private Location _innerLocation = default(Location);
		public const string LocationPropertyName = "Location";
		private Location _location = default(Location);
		public const string SearchCityPropertyName = "SearchCity";
		private string _searchCity = default(string);
		public const string SearchLongitudePropertyName = "SearchLongitude";
		private float _searchLongitude = default(float);
		public const string SearchLatitudePropertyName = "SearchLatitude";
		private float _searchLatitude = default(float);
		public const string ToolbarVenueBackGroundColorPropertyName = "ToolbarVenueBackGroundColor";
		private Color _toolbarVenueBackGroundColor = default(Color);
		public const string ToolbarAddressBackGroundColorPropertyName = "ToolbarAddressBackGroundColor";
		private Color _toolbarAddressBackGroundColor = default(Color);
		public const string ToolbarVenueTextColorPropertyName = "ToolbarVenueTextColor";
		private Color _toolbarVenueTextColor = default(Color);
		public const string ToolbarAddressTextColorPropertyName = "ToolbarAddressTextColor";
		private Color _toolbarAddressTextColor = default(Color);
		public const string CurrentLocationVisiblePropertyName = "CurrentLocationVisible";
		private bool _currentLocationVisible = default(bool);
		public const string CurrentLocationTextPropertyName = "CurrentLocationText";
		private string _currentLocationText = default(string);
		public const string SearchBarPlaceHolderPropertyName = "SearchBarPlaceHolder";
		private string _searchBarPlaceHolder = default(string);
		public const string SearchBarTextPropertyName = "SearchBarText";
		private string _searchBarText = default(string);
		public const string TextToolbarVenueTextPropertyName = "TextToolbarVenueText";
		private string _textToolbarVenueText = default(string);
		public const string TextToolbarAddressTextPropertyName = "TextToolbarAddressText";
		private string _textToolbarAddressText = default(string);
		public const string ToolbarVenueCommandCommandPropertyName = "ToolbarVenueCommandCommand";
		private Command _toolbarVenueCommandCommand = default(Command);
		public const string ToolbarAddressCommandCommandPropertyName = "ToolbarAddressCommandCommand";
		private Command _toolbarAddressCommandCommand = default(Command);
		public const string SelectCurrentLocationCommandPropertyName = "SelectCurrentLocationCommand";
		private Command _selectCurrentLocationCommand = default(Command);
		public const string SelectCommandPropertyName = "SelectCommand";
		private Command<LocationViewModel> _selectCommand = default(Command<LocationViewModel>);
		public const string NextCommandPropertyName = "NextCommand";
		private Command _nextCommand = default(Command);

		/// <summary>
		/// location is the preselected entry kept in InnerLocation; nextAction runs after a
		/// successful pick in wizard mode.
		/// </summary>
		public SelectLocationViewModel(INavigation navigation, bool wizardMode, Location location, Action nextAction) : base(navigation)
		{
			WizardMode = wizardMode;
			InnerLocation = location;
			_nextAction = nextAction;
			_hasLocationAccess = App.IxdetecService.ActiveAccount.LocationAccessRequested;
			// SetProperties is async void, so if its first save does not complete at once, the
			// constructor returns before the search area and list are set up.
			SetProperties();
		}

		public async void ExecuteSelectCurrentLocationCommand()
		{
			
			// The child screen starts from the current SearchCity; its CurrentLocation changes
			// come back through OnCurrentLocationPropertyChanged.
			SelectCurrentLocationViewModel scvm = new SelectCurrentLocationViewModel(Navigation, SearchCity);
			scvm.PropertyChanged += OnCurrentLocationPropertyChanged;
			await PushViewModelAsync(scvm);
		}

		public async void SetProperties()
		{
			// A stored latitude of exactly 0 is treated as "never set", and is replaced from the
			// device's last position only when location access was requested.
			if(App.IxdetecService.ActiveAccount.LastUsedVenueSearchLatitude == 0f && _hasLocationAccess)
			{
				App.IxdetecService.ActiveAccount.LastUsedVenueSearchLatitude = (float)App.IxdetecService.Device.LastLocationLatitude;
				App.IxdetecService.ActiveAccount.LastUsedVenueSearchLongitude = (float)App.IxdetecService.Device.LastLocationLongitude;
				await App.IxdetecService.SaveActiveAccount(saveOnServer: false);
			}
			SearchCity = App.IxdetecService.ActiveAccount.LastUsedVenueSearchCity;
			SearchLongitude = App.IxdetecService.ActiveAccount.LastUsedVenueSearchLongitude;
			SearchLatitude = App.IxdetecService.ActiveAccount.LastUsedVenueSearchLatitude;
			// Builds a Location from the stored city and coordinates and passes it through
			// SetCurrentLocation, which rewrites SearchCity and the coordinates again and re-saves
			// them.
			InitCurrentLocation();
			if(InnerLocation != null)
				SearchBarText = InnerLocation.Title;
			LayoutControls();
		}

		public void InitCurrentLocation()
		{
			Location city = new Location
			{
				Name = SearchCity,
				Title = SearchCity,
				Place = SearchCity,
				Longitude = SearchLongitude,
				Latitude = SearchLatitude
			};
			SetCurrentLocation(location: city);
		}

		/// <summary>
		/// Recomputes every mode-dependent binding and the list; call it after any change to
		/// _isAddressMode, the search area or SearchBarText.
		/// </summary>
		void LayoutControls()
		{
			// The four colors swap between the two buttons, so the active mode's button is green
			// with white text.
			ToolbarVenueBackGroundColor = (_isAddressMode?Color.White:Style.Colors.IxdetecGreen);
			ToolbarVenueTextColor = (_isAddressMode?Style.Colors.IxdetecGreen:Color.White);
			ToolbarAddressBackGroundColor = (_isAddressMode?Style.Colors.IxdetecGreen:Color.White);
			ToolbarAddressTextColor = (_isAddressMode?Color.White:Style.Colors.IxdetecGreen);

			// The "current location" row is only offered in venue mode; address mode puts a
			// current-location entry inside the list instead.
			CurrentLocationVisible = (!_isAddressMode);

			CurrentLocationText = Resources.Screens.VenueLocationName(_displayCurrentLocation ?? Resources.Screens.CurrentLocation ());
			SearchBarPlaceHolder = (_isAddressMode ? Resources.Screens.TypeAnAddress () : Resources.Screens.Search());

			if(!string.IsNullOrEmpty(SearchBarText))
			{
				// force bypasses the length and repeat checks, so the list is refreshed even for
				// short or unchanged text.
				PerformSearch(SearchBarText, force: true);
			}
			else
			{
				ObservableCollection<LocationViewModel> ls = new ObservableCollection<LocationViewModel>();
				IEnumerable<Location> locations = RetrieveHistoryLocations();

				if(!_isAddressMode)
				{
					// Venue mode keeps every history entry that is not an address, most used first
					// and then by name.
					foreach(Location l in locations.Where(l=>l.Type != LocationType.AddressLocation || l.Type == null).OrderByDescending(l=>l.NumberOfTimesUsed).ThenBy(l=>l.Name))
					{
						ls.Add(new LocationViewModel(Navigation, l));
					}
				}
				else
				{
					foreach(Location l in locations.Where(l=>l.Type == LocationType.AddressLocation && l.Type != null).OrderByDescending(l=>l.NumberOfTimesUsed).ThenBy(l=>l.Name))
					{
						ls.Add(new LocationViewModel(Navigation, l));
					}

					// Inserted after sorting, so the current-location entry is always first in
					// address mode.
					ls.Insert(0, new LocationViewModel (Navigation, CurrentLocationPlaceholder));
				}

				LocationSet = ls;
			}
		}

		public void SearchTextChanged(string searchText)
		{
			// Each keystroke schedules PerformSearch through the base class's DelayActionAsync
			// with a 500 argument, capturing the text as typed at that moment.
			DelayActionAsync(500, delegate { PerformSearch(searchText); });
		}

		public void InitLocation()
		{
			if(InnerLocation != null)
			{
				// Chooses the mode from the preselected location's type, then rebuilds and re-runs
				// the search for its title.
				_isAddressMode = InnerLocation.Type == LocationType.AddressLocation && InnerLocation.Type != null;
				LayoutControls();
				PerformSearch(SearchBarText, force: true);
			}
		}

		/// <summary>
		/// Builds LocationSet from search results; without force, text must differ from the last
		/// search and be longer than 3 characters. For example, "Pari" (4 characters) queries the
		/// provider, while "Par" skips it and leaves only the typed-text entry in the list.
		/// </summary>
		void PerformSearch(string text, bool force = false)
		{
			LocationSet locations = new LocationSet();
			// When no search runs, locations stays empty, so the list becomes just the typed-text
			// entry, or empty if the text is empty.
			if (force || (_previousSearchText != text && text.Length > 3)) {
				_previousSearchText = text;
				// A search for text other than the preselected location's title clears it, so
				// Validate fails until something is picked again.
				if (InnerLocation?.Title != text)
					InnerLocation = null;

				if (!_isAddressMode) {
					if(!string.IsNullOrEmpty(text))
					{
						// Venue mode queries a fresh provider instance near the current search
						// coordinates and city; a null result keeps the empty set.
						ILocationProvider lp = new FoursquareProvider();
						lp.Populate(text, latitude: SearchLatitude, longitude: SearchLongitude, city: SearchCity);
						if(lp.Locations != null)
							locations = lp.Locations;
					}	
				}
				else {
					// Address mode uses the platform's shared search service, and the
					// current-location entry is put first whether or not results came back.
					PlatformImplementation.LocalSearchService.Populate(text);
					if(PlatformImplementation.LocalSearchService.Locations != null)
					{
						locations = PlatformImplementation.LocalSearchService.Locations;
						locations.Insert(0, CurrentLocationPlaceholder);
					}
					else
					{
						locations.Insert(0, CurrentLocationPlaceholder);
					}
				}
			}
			// The typed text is always the first row, above the current-location entry, so it can
			// be picked as a new address.
			if(!string.IsNullOrEmpty(text))
			{
				//search input placeholder must exist
				locations.Insert(0, InputLocationPlaceholder);
			}
			ObservableCollection<LocationViewModel> ls = new ObservableCollection<LocationViewModel>();
			foreach(Location l in locations)
			{
				ls.Add(new LocationViewModel(Navigation, l));
			}
			LocationSet = ls;
		}

		IEnumerable<Location> RetrieveHistoryLocations()
		{
			return App.IxdetecService.RetrieveHistoryLocations();
		}

		/// <summary>
		/// Created once and reused, so every list shares the same instance; LastUsed is refreshed
		/// to now on each read.
		/// </summary>
		Location CurrentLocationPlaceholder
		{
			get
			{
				if(_currentLocationPlaceholder == null)
				{
					 _currentLocationPlaceholder = new Location
						{
							Name = Resources.Screens.CurrentLocation (),
							Type = LocationType.CurrentLocation
						};
				}
				_currentLocationPlaceholder.LastUsed = DateTime.Now;
				return _currentLocationPlaceholder;
			}
		}

		/// <summary>
		/// Single reused instance whose Name and Title mirror SearchBarText at the time of each
		/// read.
		/// </summary>
		Location InputLocationPlaceholder
		{
			get
			{
				if(_inputLocationPlaceholder == null)
				{
					_inputLocationPlaceholder = new Location
					{
						Type = LocationType.InputLocation
					};
				}
				_inputLocationPlaceholder.Name = _inputLocationPlaceholder.Title = SearchBarText;
				return _inputLocationPlaceholder;
			}
		}

		/// <summary>
		/// Sets the search area: with no location, a current-location entry or an empty
		/// Description, it uses the device's last position when access was requested, otherwise a
		/// fixed built-in city and coordinates. Any other location supplies its Description as city
		/// and its coordinates.
		/// </summary>
		async void SetCurrentLocation(Location location = null)
		{
			_displayCurrentLocation = null;
			// Cleared first, so the device-position branch leaves SearchCity null and only the
			// coordinates guide the search.
			SearchCity = null;
			if(location == null || location.Type == LocationType.CurrentLocation || string.IsNullOrEmpty(location.Description))
			{
				bool cityFound = false;
				if(_hasLocationAccess)
				{
					SearchLatitude = (float)App.IxdetecService.Device.LastLocationLatitude;
					SearchLongitude = (float)App.IxdetecService.Device.LastLocationLongitude;
					cityFound = true;
				}
				if(!cityFound)
				{
					SearchCity = _displayCurrentLocation = "Cupertino";
					SearchLatitude = 37.335556f;
					SearchLongitude = -122.00917f;
				}
			}
			else
			{
				_displayCurrentLocation = location.Description;
				SearchCity = location.Description;
				SearchLatitude = (float)location.Latitude;
				SearchLongitude = (float)location.Longitude;
			}
			// The chosen area is stored on the account and saved locally only, so the next screen
			// opening (SetProperties) starts from it.
			App.IxdetecService.ActiveAccount.LastUsedVenueSearchCity = SearchCity;
			App.IxdetecService.ActiveAccount.LastUsedVenueSearchLongitude = SearchLongitude;
			App.IxdetecService.ActiveAccount.LastUsedVenueSearchLatitude = SearchLatitude;
			await App.IxdetecService.SaveActiveAccount(saveOnServer: false);
			LayoutControls();
		}

		void ExecuteToolbarVenueCommandCommand()
		{
			_isAddressMode = false;
			LayoutControls();
		}

		void ExecuteToolbarAddressCommandCommand()
		{
			_isAddressMode = true;
			LayoutControls();
		}


		protected async void ExecuteNextCommand()
		{
			PopoverAlertView.ToastInformation(Resources.Messages.LocationSelected());
			await ProcessActions();
		}

		/// <summary>
		/// Runs only if SetLoading returns true, and the finally always clears App.IsLoading even
		/// if the base cancel throws.
		/// </summary>
		protected override void ExecuteCancelCommand()
		{
			if(SetLoading())
			{
				try
				{
					// Cleared before cancelling, so a cancelled screen is not treated as part of
					// the wizard.
					WizardMode = false;
					base.ExecuteCancelCommand();
				}
				finally
				{
					App.IsLoading = false;
				}
			}
		}

		/// <summary>
		/// Without location access, the placeholder comes back unchanged. With access, it takes the
		/// device coordinates and is replaced by the reverse-geocoded result when there is one.
		/// Name was cleared first, so an unresolved position is named by its coordinates.
		/// </summary>
		async Task<Ixdetec.Client.ClientService.Model.Location> FillCurrentLocationDetail(Ixdetec.Client.ClientService.Model.Location location)
		{
			if(_hasLocationAccess)
			{
				location.Latitude = App.IxdetecService.Device.LastLocationLatitude;
				location.Longitude = App.IxdetecService.Device.LastLocationLongitude;
				location.Name = null;

				var resolvedLocation = await PlatformImplementation.LocalSearchService.ReverseGeoLocation(location.Latitude, location.Longitude);

				if (resolvedLocation != null)
				{
					location = resolvedLocation;
				}

				if (string.IsNullOrEmpty(location.Name)) {
					// Example: latitude 37.75 and longitude -122.5 give "37° 45' 0'', -122° 30'
					// 0''".
					location.Name = $"{FormatDegrees(location.Latitude)}, {FormatDegrees(location.Longitude)}";
				}

				if (string.IsNullOrEmpty (location.Title)) {
					location.Title = location.Name;
				}
			}
			return location;
		}

		/// <summary>
		/// Splits decimal degrees into whole degrees, minutes and seconds, truncating each part.
		/// For -122.5: degrees = -122, remainder |−122.5 + 122| = 0.5, min = 30, remainder 0, sec =
		/// 0, giving "-122° 30' 0''".
		/// </summary>
		string FormatDegrees(double value)
		{
			var degrees = (int)value;
			value = Math.Abs(value - degrees);
			var min = (int)(value * 60);
			value -= min / 60.0;
			var sec = (int)(value * 3600);
			return $"{degrees}° {min}' {sec}''";
		}

		/// <summary>
		/// Null rows or rows without a Location are ignored; current-location rows are resolved
		/// first, typed-text rows go through the address screen, and anything else finishes at
		/// once.
		/// </summary>
		public async void ExecuteSelectCommand(LocationViewModel locationViewModel)
		{
			if(locationViewModel == null)
			{
				return;
			}
			Location location = locationViewModel.Location;
			if(location == null)
			{
				return;
			}
			if(location.Type == LocationType.CurrentLocation)
			{
				location = await FillCurrentLocationDetail(location);
			}
			if(location.Type == LocationType.InputLocation)
			{
				// The address screen's NextCommand is replaced so that finishing it completes this
				// picker with the same location object.
				AddAddressViewModel aavm = new AddAddressViewModel(Navigation, location, isWizardMode: false);
				aavm.NextCommand = new Command(delegate () {
					ExecuteNext(location);
				});
				await PushViewModelAsync(aavm);
				return;
			}
			ExecuteNext(location);
			return;
		}

		/// <summary>
		/// Takes the picked location and finishes as the Next button does.
		/// </summary>
		async void ExecuteNext(Location location)
		{
			InnerLocation = location;
			await ProcessActions();
		}

		/// <summary>
		/// With a location picked: publishes it as Location, closes this screen (and the address screen
		/// above it) and, in wizard mode, runs the next step.
		/// </summary>
		async Task ProcessActions()
		{
			if(!Validate())
			{
				return;
			}
			Location = InnerLocation;
			// Pops every page pushed above this screen (for example the address screen), then pops
			// this one; the count check stops at the root page.
			while(Navigation.NavigationStack.Count > 1 && Navigation.NavigationStack.Last().BindingContext != this)
			{
				await Navigation.PopAsync();
			}
			await Navigation.PopAsync();
			if(WizardMode && _nextAction != null)
			{
				_nextAction();
			}
		}

		bool Validate()
		{
			if(InnerLocation == null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Compares against this class's own "CurrentLocation" constant, so it reacts only while
		/// the child screen raises that same name; null values are ignored.
		/// </summary>
		void OnCurrentLocationPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == CurrentLocationPropertyName) {
				Location active = ((SelectCurrentLocationViewModel)sender).CurrentLocation;
				if (active != null) {
					SetCurrentLocation(active);
				}
			}
		}

		#region Properties

		/// <summary>
		/// Every setter below goes through the base SetProperty with its name constant, which the
		/// view's bindings and listeners rely on.
		/// </summary>
		public bool WizardMode
		{
			get
			{ 
				return _wizardMode; 
			}
			set
			{ 
				SetProperty (ref _wizardMode, value, WizardModePropertyName);
			}
		}

		public ObservableCollection<LocationViewModel> LocationSet
		{
			get
			{ 
				return _locationSet; 
			}
			set
			{ 
				SetProperty (ref _locationSet, value, LocationSetPropertyName);
			}
		}

		public Location CurrentLocation
		{
			get
			{ 
				return _currentLocation; 
			}
			set
			{ 
				SetProperty (ref _currentLocation, value, CurrentLocationPropertyName);
			}
		}

		/// <summary>
		/// Working selection: set by the preselected location and by picks, and cleared by
		/// PerformSearch when the text no longer matches its title. Validate requires it.
		/// </summary>
		public Location InnerLocation
		{
			get
			{ 
				return _innerLocation; 
			}
			set
			{ 
				SetProperty (ref _innerLocation, value, InnerLocationPropertyName);
			}
		}
		/// <summary>
		/// Published result, set only by ProcessActions from InnerLocation just before the screen
		/// closes.
		/// </summary>
		public Location Location
		{
			get
			{ 
				return _location; 
			}
			set
			{ 
				SetProperty (ref _location, value, LocationPropertyName);
			}
		}

		public string SearchCity
		{
			get
			{ 
				return _searchCity; 
			}
			set
			{ 
				SetProperty (ref _searchCity, value, SearchCityPropertyName);
			}
		}

		public float SearchLongitude
		{
			get
			{ 
				return _searchLongitude; 
			}
			set
			{ 
				SetProperty (ref _searchLongitude, value, SearchLongitudePropertyName);
			}
		}

		public float SearchLatitude
		{
			get
			{ 
				return _searchLatitude; 
			}
			set
			{ 
				SetProperty (ref _searchLatitude, value, SearchLatitudePropertyName);
			}
		}

		public Color ToolbarVenueBackGroundColor
		{
			get
			{ 
				return _toolbarVenueBackGroundColor; 
			}
			set
			{ 
				SetProperty (ref _toolbarVenueBackGroundColor, value, ToolbarVenueBackGroundColorPropertyName);
			}
		}

		public Color ToolbarAddressBackGroundColor
		{
			get
			{ 
				return _toolbarAddressBackGroundColor; 
			}
			set
			{ 
				SetProperty (ref _toolbarAddressBackGroundColor, value, ToolbarAddressBackGroundColorPropertyName);
			}
		}

		public Color ToolbarVenueTextColor
		{
			get
			{ 
				return _toolbarVenueTextColor; 
			}
			set
			{ 
				SetProperty (ref _toolbarVenueTextColor, value, ToolbarVenueTextColorPropertyName);
			}
		}

		public Color ToolbarAddressTextColor
		{
			get
			{ 
				return _toolbarAddressTextColor; 
			}
			set
			{ 
				SetProperty (ref _toolbarAddressTextColor, value, ToolbarAddressTextColorPropertyName);
			}
		}

		public bool CurrentLocationVisible
		{
			get
			{ 
				return _currentLocationVisible; 
			}
			set
			{ 
				SetProperty (ref _currentLocationVisible, value, CurrentLocationVisiblePropertyName);
			}
		}

		public string CurrentLocationText
		{
			get
			{ 
				return _currentLocationText; 
			}
			set
			{ 
				SetProperty (ref _currentLocationText, value, CurrentLocationTextPropertyName);
			}
		}

		public string SearchBarPlaceHolder
		{
			get
			{ 
				return _searchBarPlaceHolder; 
			}
			set
			{ 
				SetProperty (ref _searchBarPlaceHolder, value, SearchBarPlaceHolderPropertyName);
			}
		}

		public string SearchBarText
		{
			get
			{ 
				return _searchBarText; 
			}
			set
			{ 
				SetProperty (ref _searchBarText, value, SearchBarTextPropertyName);
			}
		}

		public string TextToolbarVenueText
		{
			get
			{ 
				return _textToolbarVenueText; 
			}
			set
			{ 
				SetProperty (ref _textToolbarVenueText, value, TextToolbarVenueTextPropertyName);
			}
		}

		public string TextToolbarAddressText
		{
			get
			{ 
				return _textToolbarAddressText; 
			}
			set
			{ 
				SetProperty (ref _textToolbarAddressText, value, TextToolbarAddressTextPropertyName);
			}
		}

		/// <summary>
		/// Refreshes the title and the two toolbar labels from the resource strings.
		/// </summary>
		public override void OnLanguageChanged ()
		{
			TextTitle = Resources.Screens.EnterLocation ();
			TextToolbarVenueText = Resources.Screens.VenueName ();
			TextToolbarAddressText = Resources.Screens.UseAddress ();
		}
		#endregion

		#region Commands
		/// <summary>
		/// Each command is created on first read and cached, so bindings always get the same
		/// instance.
		/// </summary>
		public Command ToolbarVenueCommandCommand
		{
			get
			{ 
				return _toolbarVenueCommandCommand ?? (_toolbarVenueCommandCommand = new Command(ExecuteToolbarVenueCommandCommand)); 
			}
		}

		public Command ToolbarAddressCommandCommand
		{
			get
			{ 
				return _toolbarAddressCommandCommand ?? (_toolbarAddressCommandCommand = new Command(ExecuteToolbarAddressCommandCommand)); 
			}
		}

		public Command SelectCurrentLocationCommand
		{
			get
			{ 
				return _selectCurrentLocationCommand ?? (_selectCurrentLocationCommand = new Command(ExecuteSelectCurrentLocationCommand)); 
			}
		}

		public Command<LocationViewModel> SelectCommand
		{
			get
			{ 
				return _selectCommand ?? (_selectCommand = new Command<LocationViewModel>(ExecuteSelectCommand)); 
			}
		}
		public Command NextCommand
		{
			get
			{ 
				return _nextCommand ?? (_nextCommand = new Command(ExecuteNextCommand)); 
			}
		}
		#endregion
	}
}
