/*
 * Drives a contact picker with four tabs (favorites, recent, local contacts and Ixdetecrs) and
 * hands the picked contacts back through a messenger event. The working selection lives in
 * _selectedContactForLists, while ContactSet holds view models for the tab on screen. Tab
 * switches, reloads and accept first fold the on-screen flags back into the working set through
 * UpdateSelectedContacts, then rebuild or read the list, so choices survive tab changes. Contacts
 * come from App.IxdetecService: a local list with usage statistics in _contacts, plus server
 * search results pooled in FoundContacts for the Ixdetecrs tab. Accepting drops the event owner,
 * can post the invitees to the service, publishes ContactsSelected and pops the page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TelraTec;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Style;
using Xamarin.Forms;

using System.ComponentModel;

namespace Ixdetec.Client.ClientService.ViewModels.Contact
{
    /// <summary>
    /// Holds one picker session: the current tab in _currentContactType, the working selection in
    /// _selectedContactForLists and the server search pool in FoundContacts.
    /// </summary>
    public class SelectContactsViewModel : BaseViewModel
    {
        /// <summary>
        /// Tab indices stored in _currentContactType and switched on by SetLayout and SetContacts.
        /// </summary>
        private struct ContactTypes
        {
            public const int FAVORITES = 0;
            public const int RECENT = 1;
            public const int LOCAL_CONTACTS = 2;
            public const int IXDETECRS = 3;
        }

        /// <summary>
        /// Pool for the Ixdetecrs tab: local Ixdetecrs plus server hits. The getter never returns
        /// null, because a null or empty list is replaced by a fresh empty one, so callers may add,
        /// remove or filter without checks.
        /// </summary>
        public List<ContactForList> FoundContacts {
            get {
                if (_ixdetecContacts == null || _ixdetecContacts.Count == 0)
                {
                    _ixdetecContacts = new List<ContactForList>();
                }

                return _ixdetecContacts;
            }
            set {
                _ixdetecContacts = value;
            }
        }

        /// <summary>
        /// -1 matches no tab, so the first SetLayout call, made from Initialize, always passes its
        /// early-return check.
        /// </summary>
        private int _currentContactType = -1;

        /// <summary>
        /// Working selection across tabs; in the second constructor this is the caller's own
        /// collection, and Accept publishes it.
        /// </summary>
        private ObservableCollection<ContactForList> _selectedContactForLists;
        private List<ContactForList> _ixdetecContacts;
        private readonly Guid _ixdetecId;
        private readonly bool _updateIxdetec;
        private Guid? _ixdetecOwnerId;
        /// <summary>
        /// SetContacts marks these ids fixed only while _updateIxdetec is true.
        /// </summary>
        private readonly List<Guid> _fixedContactIds = new List<Guid>();
        /// <summary>
        /// Local contacts with usage statistics, replaced by LoadContacts; the flags on these
        /// instances are reset there and recomputed by SetContacts.
        /// </summary>
        List<ContactForList> _contacts;

        /// <summary>
        /// Opens the picker for an event's invitees. Unmatched invitees are skipped. A null
        /// invitees sequence skips both the pre-selection and the owner step and leaves
        /// SelectedContacts unset.
        /// </summary>
        public SelectContactsViewModel(INavigation navigation, IEnumerable<Invitee> invitees, Guid ixdetecId, Guid? ixdetecOwnerId, bool updateIxdetec) : base(navigation)
        {
            _ixdetecId = ixdetecId;
            _updateIxdetec = updateIxdetec;
            _ixdetecOwnerId = ixdetecOwnerId;
            // Initialize runs before _selectedContactForLists is created, so the first SetContacts
            // starts from an empty collection. That pass calls UpdateSelectedContacts, which
            // sets the field to a new collection, and the line below then replaces it again. The
            // invitees marked after this point are not yet reflected in the ContactSet built
            // during Initialize.
            Initialize();

            _selectedContactForLists = new ObservableCollection<ContactForList>();

            if (invitees != null)
            {
                foreach (var invitee in invitees)
                {
                    // Invitees with a UserId are matched on UserId in the service's cached
                    // contacts; the others are matched by their ContactId against the contact Id.
                    if (invitee.UserId != null)
                    {
                        var contact = App.IxdetecService.CachedContacts().FirstOrDefault(c => c.UserId == invitee.UserId);
                        if (contact != null)
                        {
                            // Matched invitees are selected and fixed at once, before any later
                            // SetContacts run; _fixedContactIds keeps their ids for those
                            // rebuilds.
                            contact.IsSelected = true;
                            contact.IsFixedContact = true;
                            _selectedContactForLists.Add(contact);
                            _fixedContactIds.Add(contact.Id);
                        }
                    }
                    else
                    {
                        var contact = App.IxdetecService.CachedContacts().FirstOrDefault(c => c.Id == invitee.ContactId);
                        if (contact != null)
                        {
                            contact.IsSelected = true;
                            contact.IsFixedContact = true;
                            _selectedContactForLists.Add(contact);
                            _fixedContactIds.Add(contact.Id);
                        }
                    }
                }

                // When editing, the event owner is always pre-selected even if the owner is not
                // among the invitees. The owner is looked up in _contacts, which Initialize has
                // already loaded. Only the owner's fixed flag depends on _updateIxdetec.
                if (_ixdetecOwnerId != null && _selectedContactForLists.All(c => c.UserId != _ixdetecOwnerId))
                {
                    var contact = _contacts.FirstOrDefault(c => c.UserId == _ixdetecOwnerId);
                    if (contact != null)
                    {
                        contact.IsSelected = true;
                        contact.IsFixedContact = _updateIxdetec;
                        _selectedContactForLists.Add(contact);
                        _fixedContactIds.Add(contact.Id);
                    }
                }


                // Exposes the working set itself, not a copy, as the result.
                SelectedContacts = _selectedContactForLists;
            }
        }

        /// <summary>
        /// This overload continues an earlier selection. The passed collection is used as the
        /// working set as it is, so changes made here are visible to the caller. _updateIxdetec
        /// stays false, so no contact is ever fixed by SetContacts.
        /// </summary>
        public SelectContactsViewModel(INavigation navigation, ObservableCollection<ContactForList> selectedContacts, Guid ixdetecId, Guid? ixdetecOwnerId)
            : base(navigation)
        {
            _ixdetecId = ixdetecId;

            // A null argument starts with an empty selection.
            _selectedContactForLists = selectedContacts ?? new ObservableCollection<ContactForList>();
            _ixdetecOwnerId = ixdetecOwnerId;

            Initialize();
        }

        /// <summary>
        /// Contacts are loaded before the first SetLayout because SetContacts reads _contacts;
        /// local contacts is the starting tab.
        /// </summary>
        private void Initialize()
        {
            LoadContacts();

            SetLayout(ContactTypes.LOCAL_CONTACTS);
        }


        /// <summary>
        /// Asks for a full contact sync on the calling thread; unlike ExecuteRefreshCommand it does
        /// not touch IsRefreshing.
        /// </summary>
        internal void ExecuteTriggerRefreshCommand()
        {
            MessengerHub.SyncAllContacts.Publish(this, true);
        }

        /// <summary>
        /// Opens the add-contact page and listens for its ContactId property to change. On that
        /// change the contacts are reloaded, and the local contacts list is rebuilt with the new id
        /// passed as newContact, which UpdateSelectedContacts flags and adds to the selection.
        /// SelectedContact is then set to that contact's row.
        /// </summary>
        internal async void ExecuteContactToolbarAddContactCommandCommand()
        {
            AddContactViewModel viewModel = new AddContactViewModel(Navigation);
            viewModel.PropertyChanged += (o, e) =>
            {
                if (e.PropertyName == "ContactId")
                {
                    Reload();
                    SetContacts(ContactTypes.LOCAL_CONTACTS, ((AddContactViewModel)o).ContactId);
                    SelectedContact = ContactSet.FirstOrDefault(c => c.Contact.Id == ((AddContactViewModel)o).ContactId);
                }
            };
            await Navigation.PushAsync(new Views.Contact.AddContactPage(viewModel));
        }

        /// <summary>
        /// The four tab commands only call SetLayout, so tapping the tab already shown does
        /// nothing.
        /// </summary>
        internal void ExecuteContactToolbarFavoritCommandCommand()
        {
            SetLayout(ContactTypes.FAVORITES);
        }

        internal void ExecuteContactToolbarRecentCommandCommand()
        {
            SetLayout(ContactTypes.RECENT);
        }

        internal void ExecuteContactToolbarContactsCommandCommand()
        {
            SetLayout(ContactTypes.LOCAL_CONTACTS);
        }

        internal void ExecuteContactToolbarIxdetecrsCommandCommand()
        {
            SetLayout(ContactTypes.IXDETECRS);
        }

        /// <summary>
        /// Switches tab. Picking the tab already shown returns early, so the list is not rebuilt
        /// and the search text is kept. Only the two searchable tabs show the search bar and clear
        /// its text, and only local contacts enables pull to refresh. The toolbar icons are updated
        /// last, once _currentContactType holds the new tab.
        /// </summary>
        async void SetLayout(int type)
        {
            if (_currentContactType == type)
                return;

            _currentContactType = type;

            switch (type)
            {
                case ContactTypes.FAVORITES:
                    SearchBarIsVisible = false;
                    SetContacts(type);
                    PullToRefreshEnabled = false;
                    break;

                case ContactTypes.RECENT:
                    SearchBarIsVisible = false;
                    SetContacts(type);
                    PullToRefreshEnabled = false;
                    break;

                case ContactTypes.LOCAL_CONTACTS:
                    SearchBarIsVisible = true;
                    SearchBarPlaceHolder = Resources.Screens.SearchContacts(null);
                    SearchBarText = string.Empty;
                    SetContacts(type);
                    PullToRefreshEnabled = true;
                    break;

                case ContactTypes.IXDETECRS:
                    SearchBarIsVisible = true;
                    SearchBarPlaceHolder = Resources.Screens.SearchIxdetecrs(null);
                    SearchBarText = string.Empty;
                    SetContacts(type);
                    PullToRefreshEnabled = false;
                    break;
            }

            LayoutToolbar();
        }

        /// <summary>
        /// Exactly one of the four tab icons gets its active image, chosen by _currentContactType;
        /// the add-contact icon has a single image.
        /// </summary>
        void LayoutToolbar()
        {
            ContactToolbarContactsIcon = (FileImageSource)((_currentContactType == ContactTypes.LOCAL_CONTACTS) ? Images.ContactToolbarContactsActive : Images.ContactToolbarContacts);
            ContactToolbarIxdetecrsIcon = (FileImageSource)((_currentContactType == ContactTypes.IXDETECRS) ? Images.ContactToolbarIxdetecrsActive : Images.ContactToolbarIxdetecrs);
            ContactToolbarFavoritIcon = (FileImageSource)((_currentContactType == ContactTypes.FAVORITES) ? Images.ContactToolbarFavoritsActive : Images.ContactToolbarFavorits);
            ContactToolbarRecentIcon = (FileImageSource)((_currentContactType == ContactTypes.RECENT) ? Images.ContactToolbarRecentActive : Images.ContactToolbarRecent);

            ContactToolbarAddContactIcon = (FileImageSource)Images.ContactToolbarAddContact;
        }

        public void SearchTextChanged(string searchText)
        {
            // Hands the search to DelayActionAsync with 500 rather than running it at once; the
            // search text is captured for that call.
            DelayActionAsync(500, () =>
            {
                PerformSearch(searchText);
            });
        }

        /// <summary>
        /// Only the local contacts and Ixdetecrs tabs react to search text; on favorites and recent
        /// it is ignored.
        /// </summary>
        void PerformSearch(string searchText)
        {
            if (_currentContactType == ContactTypes.LOCAL_CONTACTS)
            {
                if (string.IsNullOrEmpty(searchText))
                {
                    SetContacts(ContactTypes.LOCAL_CONTACTS);
                }
                else
                {
                    // A non-empty filter builds ContactSet directly from the filtered contacts in
                    // their _contacts order, without the sorting or the fold and flag pass done by
                    // SetContacts; clearing the text goes back through SetContacts.
                    var filteredContacts = FilterContacts(_contacts, searchText, false);
                    var contactSet = new ObservableCollection<ContactViewModel>();
                    foreach (var contact in filteredContacts)
                    {
                        contactSet.Add(new ContactViewModel(Navigation, contact));
                    }
                    ContactSet = contactSet;
                }
            }
            else if (_currentContactType == ContactTypes.IXDETECRS)
            {
                PerformIxdetecSearch(searchText);
            }
        }

        /// <summary>
        /// Rebuilds the candidate pool for server search. Unselected results from earlier searches
        /// are dropped, selected ones are kept, and local Ixdetecrs are added without duplicates
        /// by UserId. Empty text shows just that pool. Text of one or two characters leaves
        /// ContactSet unchanged.
        /// </summary>
        async void PerformIxdetecSearch(string text)
        {
            var contactSet = new ObservableCollection<ContactViewModel>();
            if (text.Length == 0)
            {
                FoundContacts.RemoveAll(c => c.IsSelected == false);
                foreach (var contact in _contacts.Where(c => c.IsIxdetecr))
                {
                    if (FoundContacts.All(c => c.UserId != contact.UserId))
                    {
                        FoundContacts.Add(contact);
                    }
                }

                foreach (var contactForList in FoundContacts)
                {
                    contactSet.Add(new ContactViewModel(Navigation, contactForList));
                }
                ContactSet = contactSet;
            }
            else if (text.Length >= 3)
            {
                var contacts = await App.IxdetecService.SearchIxdetecrs(text);
                FoundContacts.RemoveAll(c => c.IsSelected == false);
                foreach (var contact in _contacts.Where(c => c.IsIxdetecr))
                {
                    if (FoundContacts.All(c => c.UserId != contact.UserId))
                    {
                        FoundContacts.Add(contact);
                    }
                }

                // Server hits are merged into the pool by UserId. A new hit, or one already
                // pooled, gets the typed text appended to its SearchString unless it is already
                // contained, so the filter below still matches it. Example: typing "Mar" for a
                // user whose SearchString lacks it appends "Mar"; FilterContacts lowercases both
                // sides, so the filter "mar" then passes.
                foreach (var contact in contacts)
                {
                    var contactForList = FoundContacts.FirstOrDefault(c => c.UserId == contact.UserId);

                    if (contactForList == null)
                    {
                        if (!contact.SearchString.Contains(text))
                        {
                            contact.SearchString += text;
                        }
                        FoundContacts.Add(contact);
                    }
                    else if (!contactForList.SearchString.Contains(text))
                    {
                        contactForList.SearchString += text;
                    }
                }

                // onlyIxdetecrs is true, so a server hit is listed only if its IsIxdetecr flag is
                // set. Selected hits from earlier searches stay listed only while their
                // SearchString matches the new text.
                var filteredContacts = FilterContacts(FoundContacts, text, true);

                foreach (var contactForList in filteredContacts)
                {
                    contactSet.Add(new ContactViewModel(Navigation, contactForList));
                }
                ContactSet = contactSet;
            }
        }

        /// <summary>
        /// Filters on SearchString using lowercase text; only the filter has its spaces removed.
        /// After that cleanup, filters shorter than three characters use a prefix match and longer
        /// ones a substring match. Example: "Jo" becomes "jo" and must start the lowercased
        /// SearchString, while "Jo Sm" becomes "josm" and may appear anywhere. An empty filter
        /// passes every contact. Results are returned as new lists.
        /// </summary>
        public IEnumerable<ContactForList> FilterContacts(IEnumerable<ContactForList> contacts, string filterText, bool onlyIxdetecrs)
        {
            filterText = filterText.ToLower().Replace(" ", string.Empty);

            IEnumerable<ContactForList> filteredContacts;
            if (onlyIxdetecrs)
            {
                // With onlyIxdetecrs, non-Ixdetecrs are removed before the text test.
                filteredContacts = contacts.Where(c => c.IsIxdetecr).ToList();
            }
            else
            {
                filteredContacts = contacts;
            }

            if (filterText.Length < 3)
            {
                filteredContacts = filteredContacts.Where(c => c.SearchString.ToLower().StartsWith(filterText)).ToList();
            }
            else
            {
                filteredContacts = filteredContacts.Where(c => c.SearchString.ToLower().Contains(filterText)).ToList();
            }

            return filteredContacts;
        }


        /// <summary>
        /// Fixed contacts ignore taps. Other rows flip IsSelected on the row's view model only; the
        /// working set is updated at the next UpdateSelectedContacts, through a tab switch, a
        /// reload or accept.
        /// </summary>
        public void ExecuteSelectCommand(ContactViewModel contactViewModel)
        {
            if (contactViewModel.IsFixedContact)
            {
                return;
            }

            contactViewModel.IsSelected = !contactViewModel.IsSelected;
        }


        /// <summary>
        /// The selection on screen is folded in before the fresh load clears the flags of the shared
        /// contact instances, so a sync ending while the page is open keeps what was picked.
        /// </summary>
        public void Reload()
        {
            UpdateSelectedContacts();
            // Clearing ContactSet makes the fold inside the following SetContacts skip the old
            // rows, so rows whose contacts may have just had their flags cleared cannot undo the
            // fold done above.
            ContactSet = null;
            LoadContacts();
            SetContacts(_currentContactType);
        }

        /// <summary>
        /// Rebuilds the visible list for a tab. The current list is first folded back into
        /// _selectedContactForLists by UpdateSelectedContacts, and then every contact's flags
        /// are recomputed from that collection. Folding first is what keeps toggles made on one tab
        /// when the user switches to another.
        /// </summary>
        void SetContacts(int type, Guid? newContact = null)
        {
            // Set here too, so calls that bypass SetLayout, such as the add-contact handler, still
            // record the tab shown.
            _currentContactType = type;

            UpdateSelectedContacts(newContact);

            var contactSet = new ObservableCollection<ContactViewModel>();
            
            List<ContactForList> tabContacts = new List<ContactForList>();

            switch (type)
            {
                case ContactTypes.FAVORITES:
                    // Only contacts used at least once. Those with IsSelected set come first,
                    // since true sorts above false in descending order, then the most used.
                    tabContacts = _contacts.Where(c => c.NumberOfTimesUsed > 0).OrderByDescending(c => c.IsSelected).ThenByDescending(c => c.NumberOfTimesUsed).ToList();
                    break;

                case ContactTypes.RECENT:
                    // Same contacts as favorites, ordered by the most recent LastUsed after the
                    // selected ones.
                    tabContacts = _contacts.Where(c => c.NumberOfTimesUsed > 0).OrderByDescending(c => c.IsSelected).ThenByDescending(c => c.LastUsed).ToList();
                    break;

                case ContactTypes.LOCAL_CONTACTS:
                    // All local contacts, selected first, then alphabetically by DisplayName.
                    tabContacts = _contacts.OrderByDescending(c => c.IsSelected).ThenBy(c => c.DisplayName).ToList();
                    break;

                case ContactTypes.IXDETECRS:
                    // Selected Ixdetecrs that are not in the local list, such as earlier server
                    // hits, are added so they stay visible and can be deselected.
                    tabContacts = _contacts.Where(c => c.IsIxdetecr).ToList();

                    // Matching here is by Id, while the search pool is matched by UserId.
                    foreach (var contact in _selectedContactForLists.Where(c => c.IsSelected && c.IsIxdetecr))
                    {
                        if (tabContacts.All(c => c.Id != contact.Id))
                        {
                            tabContacts.Add(contact);
                        }
                    }

                    tabContacts = tabContacts.OrderByDescending(c => c.IsSelected).ThenBy(c => c.DisplayName).ToList();
                    break;
            }

            foreach (var contact in tabContacts)
            {
                // Flags are cleared and rebuilt from the working set by Id, so what a row shows
                // comes only from _selectedContactForLists and _fixedContactIds. Example: a
                // contact picked on favorites and folded in also shows selected on local contacts,
                // because both tabs take the same instance from _contacts.
                contact.IsSelected = contact.IsFixedContact = false;

                if (_selectedContactForLists != null)
                {
                    if (_selectedContactForLists.Any(c => c.Id == contact.Id))
                    {
                        contact.IsSelected = true;
                        contact.IsFixedContact = _updateIxdetec && _fixedContactIds.Contains(contact.Id);
                    }
                }
                contactSet.Add(new ContactViewModel(Navigation, contact));
            }

            ContactSet = contactSet;
        }

        /// <summary>
        /// Replaces _contacts with a fresh list from the service and clears IsSelected and
        /// IsFixedContact on each entry, so selection is restored later only by SetContacts from
        /// the working set.
        /// </summary>
        void LoadContacts()
        {
            _contacts = App.IxdetecService.RetrieveContactsWithStatistics();

            _contacts.ForEach(c =>
            {
                c.IsSelected = c.IsFixedContact = false;
            });
        }

        /// <summary>
        /// Folds the visible rows into the working set: a selected row is added if its Id is
        /// absent, and an unselected one is removed. Selected entries of FoundContacts are then
        /// added even when they are not on screen. An optional newContact is looked up by Id in
        /// _contacts, flagged and appended; if it is not found, nothing happens.
        /// </summary>
        void UpdateSelectedContacts(Guid? newContact = null)
        {
            if (_selectedContactForLists == null)
            {
                _selectedContactForLists = new ObservableCollection<ContactForList>();
            }

            if (ContactSet != null)
            {
                foreach (var contactViewModel in ContactSet)
                {
                    var contact = contactViewModel.Contact;

                    // The owner is matched on UserId and skipped in both directions, so the fold
                    // never adds or removes the owner; a null or empty owner id turns this skip
                    // off.
                    if (_ixdetecOwnerId != null && _ixdetecOwnerId != Guid.Empty && _ixdetecOwnerId == contact.UserId)
                    {
                        continue;
                    }

                    if (contact.IsSelected)
                    {
                        if (_selectedContactForLists.All(c => c.Id != contact.Id))
                        {
                            _selectedContactForLists.Add(contact);
                        }
                    }
                    else
                    {
                        var removedContact = _selectedContactForLists.FirstOrDefault(c => c.Id == contact.Id);
                        if (removedContact != null)
                        {
                            _selectedContactForLists.Remove(removedContact);
                        }
                    }
                }
            }

            foreach (var contact in FoundContacts.Where(c => c.IsSelected))
            {
                if (_ixdetecOwnerId != null && _ixdetecOwnerId != Guid.Empty && _ixdetecOwnerId == contact.UserId)
                {
                    continue;
                }

                if (_selectedContactForLists.All(c => c.Id != contact.Id))
                {
                    _selectedContactForLists.Add(contact);
                }
            }

            if (newContact != null)
            {
                var contact = _contacts.FirstOrDefault(c => c.Id == newContact.Value);
                if (contact != null)
                {
                    contact.IsSelected = true;
                    _selectedContactForLists.Add(contact);
                }
            }
        }

        /// <summary>
        /// Folds the screen into the working set one last time and removes the owner, so the owner
        /// is never returned as an invitee. When an existing event is being updated and the
        /// selection is not empty, AddInviteesToIxdetec runs first, and the page publishes and
        /// closes only if it returns true; otherwise it stays open. In every other case, including
        /// an empty selection while updating, ContactsSelected is published with a new list built
        /// from the selection and the page is popped.
        /// </summary>
        protected async override void ExecuteAcceptCommand()
        {
            UpdateSelectedContacts();

            if (_ixdetecOwnerId != null && _ixdetecOwnerId != Guid.Empty)
            {
                var ownerContact = _selectedContactForLists.FirstOrDefault(c => c.UserId == _ixdetecOwnerId.Value);
                if (ownerContact != null)
                {
                    _selectedContactForLists.Remove(ownerContact);
                }
            }

            SelectedContacts = _selectedContactForLists;

            if (_updateIxdetec && _selectedContactForLists.Count > 0)
            {
                var hasChanged = await App.IxdetecService.AddInviteesToIxdetec(_ixdetecId, _selectedContactForLists.ToList());
                if (hasChanged)
                {
                    MessengerHub.ContactsSelected.Publish(this, _selectedContactForLists.ToList(), _ixdetecId);
                    await Navigation.PopAsync();
                }
            }
            else
            {
                MessengerHub.ContactsSelected.Publish(this, _selectedContactForLists.ToList(), _ixdetecId);
                await Navigation.PopAsync();
            }
        }

        

        #region properties
		
        public const string ContactSetPropertyName = "ContactSet";
        private ObservableCollection<ContactViewModel> _contactSet;
        /// <summary>
        /// Rows for the tab on screen; it is null before the first SetContacts and between Reload's
        /// clear and its rebuild, and UpdateSelectedContacts checks for that.
        /// </summary>
        public ObservableCollection<ContactViewModel> ContactSet {
            get { return _contactSet; }
            set { SetProperty (ref _contactSet, value, ContactSetPropertyName); }
        }
		
        public const string SelectedContactsPropertyName = "SelectedContacts";
        private ObservableCollection<ContactForList> _selectedContacts;
        /// <summary>
        /// Result for the caller; both the first constructor and Accept assign the working set
        /// instance itself.
        /// </summary>
        public ObservableCollection<ContactForList> SelectedContacts {
            get { return _selectedContacts; }
            set { SetProperty (ref _selectedContacts, value, SelectedContactsPropertyName); }
        }
		
        public const string SearchBarIsVisiblePropertyName = "SearchBarIsVisible";
        bool _searchBarIsVisible;
        public bool SearchBarIsVisible {
            get { return _searchBarIsVisible; }
            set { SetProperty (ref _searchBarIsVisible, value, SearchBarIsVisiblePropertyName); }
        }
		
        public const string SearchBarPlaceHolderPropertyName = "SearchBarPlaceHolder";
        string _searchBarPlaceHolder;
        public string SearchBarPlaceHolder {
            get { return _searchBarPlaceHolder; }
            set { SetProperty (ref _searchBarPlaceHolder, value, SearchBarPlaceHolderPropertyName); }
        }
		
        public const string SearchBarTextPropertyName = "SearchBarText";
        string _searchBarText;
        public string SearchBarText {
            get { return _searchBarText; }
            set { SetProperty (ref _searchBarText, value, SearchBarTextPropertyName); }
        }
		
        public const string SelectedContactPropertyName = "SelectedContact";
        ContactViewModel _selectedContact;
        /// <summary>
        /// Row to highlight; the add-contact handler sets it to the new contact's row, or to null
        /// if ContactSet has no row with that Id.
        /// </summary>
        public ContactViewModel SelectedContact {
            get { return _selectedContact; }
            set { SetProperty (ref _selectedContact, value, SelectedContactPropertyName); }
        }
		
        public const string IsRefreshingPropertyName = "IsRefreshing";
        bool _isRefreshing;
        /// <summary>
        /// Reset to false by ExecuteRefreshCommand from its task.
        /// </summary>
        public bool IsRefreshing {
            get { return _isRefreshing; }
            set { SetProperty (ref _isRefreshing, value, IsRefreshingPropertyName); }
        }
		
        public const string PullToRefreshEnabledPropertyName = "PullToRefreshEnabled";
        bool _pullToRefreshEnabled;
        public bool PullToRefreshEnabled {
            get { return _pullToRefreshEnabled; }
            set { SetProperty (ref _pullToRefreshEnabled, value, PullToRefreshEnabledPropertyName); }
        }
		
        public const string ContactToolbarFavoritIconPropertyName = "ContactToolbarFavoritIcon";
        FileImageSource _contactToolbarFavoritIcon;
        public FileImageSource ContactToolbarFavoritIcon {
            get { return _contactToolbarFavoritIcon; }
            set { SetProperty (ref _contactToolbarFavoritIcon, value, ContactToolbarFavoritIconPropertyName); }
        }
		
        public const string ContactToolbarRecentIconPropertyName = "ContactToolbarRecentIcon";
        FileImageSource _contactToolbarRecentIcon;
        public FileImageSource ContactToolbarRecentIcon {
            get { return _contactToolbarRecentIcon; }
            set { SetProperty (ref _contactToolbarRecentIcon, value, ContactToolbarRecentIconPropertyName); }
        }
		
        public const string ContactToolbarContactsIconPropertyName = "ContactToolbarContactsIcon";
        FileImageSource _contactToolbarContactsIcon;
        public FileImageSource ContactToolbarContactsIcon {
            get { return _contactToolbarContactsIcon; }
            set { SetProperty (ref _contactToolbarContactsIcon, value, ContactToolbarContactsIconPropertyName); }
        }
		
        public const string ContactToolbarIxdetecrsIconPropertyName = "ContactToolbarIxdetecrsIcon";
        FileImageSource _contactToolbarIxdetecrsIcon;
        public FileImageSource ContactToolbarIxdetecrsIcon {
            get { return _contactToolbarIxdetecrsIcon; }
            set { SetProperty (ref _contactToolbarIxdetecrsIcon, value, ContactToolbarIxdetecrsIconPropertyName); }
        }
		
        public const string ContactToolbarAddContactIconPropertyName = "ContactToolbarAddContactIcon";
        FileImageSource _contactToolbarAddContactIcon;
        public FileImageSource ContactToolbarAddContactIcon {
            get { return _contactToolbarAddContactIcon; }
            set { SetProperty (ref _contactToolbarAddContactIcon, value, ContactToolbarAddContactIconPropertyName); }
        }

        /// <summary>
        /// Sets the page title from the localized screen resources.
        /// </summary>
        public override void OnLanguageChanged()
        {
            TextTitle = Resources.Screens.SelectContacts(null);
        }

        public const string TriggerRefreshCommandPropertyName = "TriggerRefreshCommand";
        Command _triggerRefreshCommand;
        /// <summary>
        /// Commands are created on first read and cached, so each later read returns the same
        /// instance.
        /// </summary>
        public Command TriggerRefreshCommand {
            get {
                return _triggerRefreshCommand ?? (_triggerRefreshCommand = new Command (ExecuteTriggerRefreshCommand));
            }
        }
		
        public const string ContactToolbarFavoritCommandCommandPropertyName = "ContactToolbarFavoritCommandCommand";
        Command _contactToolbarFavoritCommandCommand;
        public Command ContactToolbarFavoritCommandCommand {
            get {
                return _contactToolbarFavoritCommandCommand ?? (_contactToolbarFavoritCommandCommand = new Command (ExecuteContactToolbarFavoritCommandCommand));
            }
        }
		
        public const string ContactToolbarRecentCommandCommandPropertyName = "ContactToolbarRecentCommandCommand";
        Command _contactToolbarRecentCommandCommand;
        public Command ContactToolbarRecentCommandCommand {
            get {
                return _contactToolbarRecentCommandCommand ?? (_contactToolbarRecentCommandCommand = new Command (ExecuteContactToolbarRecentCommandCommand));
            }
        }
		
        public const string ContactToolbarContactsCommandCommandPropertyName = "ContactToolbarContactsCommandCommand";
        Command _contactToolbarContactsCommandCommand;
        public Command ContactToolbarContactsCommandCommand {
            get {
                return _contactToolbarContactsCommandCommand ?? (_contactToolbarContactsCommandCommand = new Command (ExecuteContactToolbarContactsCommandCommand));
            }
        }
		
        public const string ContactToolbarIxdetecrsCommandCommandPropertyName = "ContactToolbarIxdetecrsCommandCommand";
        Command _contactToolbarIxdetecrsCommandCommand;
        public Command ContactToolbarIxdetecrsCommandCommand {
            get {
                return _contactToolbarIxdetecrsCommandCommand ?? (_contactToolbarIxdetecrsCommandCommand = new Command (ExecuteContactToolbarIxdetecrsCommandCommand));
            }
        }
		
        public const string ContactToolbarAddContactCommandCommandPropertyName = "ContactToolbarAddContactCommandCommand";
        Command _contactToolbarAddContactCommandCommand;
        public Command ContactToolbarAddContactCommandCommand {
            get {
                return _contactToolbarAddContactCommandCommand ?? (_contactToolbarAddContactCommandCommand = new Command (ExecuteContactToolbarAddContactCommandCommand));
            }
        }
		
        public const string SelectCommandPropertyName = "SelectCommand";
        private Command<ContactViewModel> _selectCommand;
        /// <summary>
        /// Takes the tapped row as its parameter and forwards it to ExecuteSelectCommand.
        /// </summary>
        public Command<ContactViewModel> SelectCommand {
            get {
                return _selectCommand ?? (_selectCommand = new Command<ContactViewModel> (ExecuteSelectCommand));
            }
        }
        #endregion

        /// <summary>
        /// Publishes the sync request on a task started through Task.Factory.StartNew and clears
        /// IsRefreshing on that same task after Publish returns.
        /// </summary>
        protected void ExecuteRefreshCommand()
        {
            Task.Factory.StartNew(() =>
            {
                MessengerHub.SyncAllContacts.Publish(this, true);
                IsRefreshing = false;
            });
        }

        #region commands
        public const string RefreshCommandPropertyName = "RefreshCommand";
        Command _refreshCommand;
        /// <summary>
        /// Runs ExecuteRefreshCommand; TriggerRefreshCommand publishes the same sync request on the
        /// caller's thread and leaves IsRefreshing alone.
        /// </summary>
        public Command RefreshCommand {
            get {
                return _refreshCommand ?? (_refreshCommand = new Command (ExecuteRefreshCommand));
            }
        }
        #endregion
    }
}
