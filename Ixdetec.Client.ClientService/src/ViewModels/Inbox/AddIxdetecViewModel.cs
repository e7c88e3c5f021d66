/*
 * Drives the screen that builds a new invitation. It holds the invitation being edited and opens a
 * separate page for each of its parts (description, start time, location, contacts), then folds
 * each page's reported changes back in through PropertyChanged handlers. Most edits end in
 * SetProperties, which recomputes the display texts, colors, toggle images and the per-part valid
 * flags and icons from the invitation, Location and Contacts. The create and share wizards open
 * the first page whose part is still missing, and once none is they call Accept. Accept validates,
 * maps Location and Contacts onto the invitation, sends it to the service, then posts, checks in
 * or shares before closing the screen. The perimeter switch changes that mapping and skips the
 * contacts step and its checks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Platform;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels.Contact;
using Ixdetec.Client.ClientService.Views.Contact;
using Ixdetec.Client.ClientService.Views.Inbox;
using Xamarin.Forms;
using Resources = Ixdetec.Client.ClientService.Resources;

namespace Ixdetec.Client.ClientService.ViewModels.Inbox
{
    /// <summary>
    /// State lives in three places that must stay in step: the invitation object, Location and
    /// Contacts. The bound display properties below are outputs derived from them by SetProperties,
    /// so a change to one of the three needs a SetProperties call to show up.
    /// </summary>
    public class AddIxdetecViewModel : BaseViewModel
    {
        /// <summary>
        /// Passed to each step page's view model and read back from it through its WizardMode
        /// change. The constructor and a history pick set it false, and both wizards set it true
        /// before opening a step.
        /// </summary>
        private bool _wizardMode;
        // The classic pages are the same screens as the new-theme ones, which report their choice back.
        private readonly bool _newTheme = true;

        /// <summary>
        /// Wizard mode starts off. A passed invitation is loaded through IxdetecToAdd so its
        /// location and type are restored.
        /// </summary>
        public AddIxdetecViewModel(INavigation navigation, Model.Ixdetec ixdetec = null) : base(navigation)
        {
            _wizardMode = false;
            // A null argument still goes through the setter, whose SetProperties reads
            // IxdetecToAdd and so creates a fresh open invitation there.
            IxdetecToAdd = ixdetec;
            SetProperties();
        }

        /// <summary>
        /// Clears the app-wide App.IsLoading flag, which is separate from the IsLoading that Accept
        /// checks and sets.
        /// </summary>
        public void StartNavigation()
        {
            App.IsLoading = false;
        }

        /// <summary>
        /// Opens the description page seeded with the current text and link, and hands it
        /// ExecuteCreateWizardCommand. Changes the page raises are routed to
        /// OnDescriptionViewModelPropertyChanged, and the subscription is made before the page is
        /// pushed.
        /// </summary>
        public async void ExecuteAddDescriptionCommand()
        {
            var descriptionViewModel = new DescriptionViewModel(Navigation, _wizardMode, IxdetecToAdd.Description, IxdetecToAdd.Url, ExecuteCreateWizardCommand);

            descriptionViewModel.PropertyChanged += (o, e) =>
            {
                OnDescriptionViewModelPropertyChanged((DescriptionViewModel)o, e.PropertyName);
            };

            var page = new DescriptionPage(descriptionViewModel);
            // The title is set as literal text and then bound as a dynamic resource under the same
            // key, so a matching resource, when one is found, replaces the literal. The other step
            // pages use the same pattern.
            page.Title = "Description";
            page.SetDynamicResource(Page.TitleProperty, "Description");

            await Navigation.PushAsync(page);
        }

        /// <summary>
        /// Applies changes made on the description page. A description or link change updates
        /// only that text. A history pick overwrites most of the invitation.
        /// </summary>
        void OnDescriptionViewModelPropertyChanged(DescriptionViewModel viewModel, string propertyName)
        {
            // Matches property names as string literals; any other name is ignored and triggers no
            // refresh.
            switch (propertyName)
            {
                case "WizardMode":
                    // Wizard mode can be switched off or on from inside the step page, and this
                    // keeps the local copy in step.
                    _wizardMode = viewModel.WizardMode;
                    break;
                case "Description":
                    // Refreshes so the shown description, its color and the What icon follow the
                    // new text.
                    IxdetecToAdd.Description = viewModel.Description;
                    SetProperties();
                    break;
                case "Url":
                    // No refresh is needed here because none of the derived display properties
                    // read Url.
                    IxdetecToAdd.Url = viewModel.Url;
                    break;
                case "DescriptionHistory":
                    // A history pick ends wizard mode and replaces description, link, seats,
                    // contacts and location in one go.
                    _wizardMode = false;
                    IxdetecToAdd.Description = viewModel.DescriptionHistory.Description;
                    IxdetecToAdd.Url = viewModel.DescriptionHistory.Url;
                    IxdetecToAdd.Seats = viewModel.DescriptionHistory.Seats;
                    // Contacts are rebuilt as a new collection, so the previous selection is
                    // dropped rather than merged.
                    var contacts = new ObservableCollection<ContactForList>();

                    foreach (Invitee invitee in viewModel.DescriptionHistory.Invitees)
                    {
                        var contact = new ContactForList();

                        // ContactId is nullable, and .Value throws InvalidOperationException when
                        // a history invitee has none, so each history invitee must carry a contact
                        // id.
                        contact.Id = invitee.ContactId.Value;
                        contact.UserId = invitee.UserId;
                        contact.Firstname = invitee.Firstname;
                        contact.Lastname = invitee.Lastname;
                        contact.AvatarUrl = invitee.AvatarUrl;
                        contacts.Add(contact);
                    }

                    Contacts = contacts;
                    // Start and the invitation type are not copied from the history entry, so they
                    // keep their current values.
                    Location = viewModel.DescriptionHistory.Location;
                    SetProperties();
                    break;
            }
        }

        /// <summary>
        /// The contact picker opened most recently. It is kept after its page closes so
        /// ReloadContacts can refresh it, and it stays null until the contacts step is opened the
        /// first time.
        /// </summary>
        private SelectContactsViewModel _selectContactsViewModel;

        public void ReloadContacts()
        {
            if (_selectContactsViewModel != null)
            {
                _selectContactsViewModel.Reload();
            }
        }

        /// <summary>
        /// Derives the four part-valid flags and their icons from the current state. The share
        /// button turns active with description, start and location only, the same three parts the
        /// share wizard asks for; contacts do not count.
        /// </summary>
        private void SetValids()
        {
            WhatIsValid = !string.IsNullOrEmpty(IxdetecToAdd.Description);
            // DateTime.MinValue is the unset marker for Start, and both wizards test for the same
            // value.
            WhenIsValid = IxdetecToAdd.Start > DateTime.MinValue;
            WhereIsValid = Location != null;
            // An empty collection counts the same as no contacts.
            WhoIsValid = Contacts != null && Contacts.Count > 0;

            DescriptionIcon = WhatIsValid
                ? ImagesNames.IxdetecWhatIconValid
                : ImagesNames.IxdetecWhatIcon;
            DateTimeIcon = WhenIsValid
                ? ImagesNames.IxdetecWhenIconValid
                : ImagesNames.IxdetecWhenIcon;
            LocationIcon = WhereIsValid
                ? ImagesNames.IxdetecWhereIconValid
                : ImagesNames.IxdetecWhereIcon;
            InviteesIcon = WhoIsValid
                ? ImagesNames.IxdetecWhoIconValid
                : ImagesNames.IxdetecWhoIcon;
            ShareButtonImage = (WhatIsValid && WhenIsValid && WhereIsValid)
                ? ImagesNames.ShareIxdetecButtonActive
                : ImagesNames.ShareIxdetecButton;
        }

        /// <summary>
        /// Opens the start page seeded with the current Start, which is DateTime.MinValue while
        /// unset, and hands it ExecuteCreateWizardCommand.
        /// </summary>
        public async void ExecuteAddStartDateTimeCommand()
        {
            var selectDateTimeViewModel = new SelectDateTimeViewModel(Navigation, _wizardMode, IxdetecToAdd.Start, ExecuteCreateWizardCommand);

            // _newTheme is readonly and initialised to true, so this branch is the one that runs.
            if (_newTheme)
            {
                var wizardPage = new SelectDateTimePage(selectDateTimeViewModel);
                wizardPage.Title = "SelectDateTime";
                wizardPage.SetDynamicResource(Page.TitleProperty, "SelectDateTime");

                await Navigation.PushAsync(wizardPage);

                // Subscribed once the push has finished; from then on, date and wizard-mode
                // changes flow to OnSelectDateTimeViewModelPropertyChanged.
                selectDateTimeViewModel.PropertyChanged += (o, e) =>
                {
                    OnSelectDateTimeViewModelPropertyChanged((SelectDateTimeViewModel)o, e.PropertyName);
                };
            }
            else
            {
                var page = new SelectDateTimePage(selectDateTimeViewModel);

                page.Title = "SelectDateTime";
                page.SetDynamicResource(Page.TitleProperty, "SelectDateTime");
                await Navigation.PushAsync(page);
            }
        }

        /// <summary>
        /// Copies wizard mode or the chosen start, then refreshes the screen for every reported
        /// property, whether or not the switch matched its name.
        /// </summary>
        void OnSelectDateTimeViewModelPropertyChanged(SelectDateTimeViewModel viewModel, string propertyName)
        {
            switch (propertyName)
            {
                case "WizardMode":
                    _wizardMode = viewModel.WizardMode;
                    break;
                case "SelectedDateTime":
                    // Validate later requires this value to lie no more than five minutes before
                    // the current time.
                    IxdetecToAdd.Start = viewModel.SelectedDateTime;
                    break;
            }
            SetProperties();
        }

        /// <summary>
        /// Opens the location page with the current Location, which may still be null, and hands it
        /// ExecuteCreateWizardCommand.
        /// </summary>
        public async void ExecuteAddLocationCommand()
        {
            var selectLocationViewModel = new SelectLocationViewModel(Navigation, _wizardMode, Location, ExecuteCreateWizardCommand);
            selectLocationViewModel.WizardMode = _wizardMode;

            if (_newTheme)
            {
                var wizardPage = new SelectLocationPage(selectLocationViewModel);
                wizardPage.Title = "SelectLocation";
                wizardPage.SetDynamicResource(Page.TitleProperty, "SelectLocation");

                await Navigation.PushAsync(wizardPage);

                selectLocationViewModel.PropertyChanged += (o, e) =>
                {
                    OnSelectLocationViewModelPropertyChanged((SelectLocationViewModel)o, e.PropertyName);
                };
            }
            else
            {
                var page = new SelectLocationPage(selectLocationViewModel);

                page.Title = "SelectLocation";
                page.SetDynamicResource(Page.TitleProperty, "SelectLocation");
                await Navigation.PushAsync(page);
            }
        }

        /// <summary>
        /// Takes the chosen Location and refreshes for any reported property. The switch matches
        /// through LocationPropertyName, whose value is "Location".
        /// </summary>
        void OnSelectLocationViewModelPropertyChanged(SelectLocationViewModel viewModel, string propertyName)
        {
            switch (propertyName)
            {
                case "WizardMode":
                    _wizardMode = viewModel.WizardMode;
                    break;
                case LocationPropertyName:
                    // SetProperties below recomputes the shown title, using the location's
                    // Description when it has one and its Title otherwise.
                    Location = viewModel.Location;
                    IxdetecLocationTitle = Location.Title;
                    break;
            }
            SetProperties();
        }

        /// <summary>
        /// Rebuilds Location from a stored invitation's flat fields as a typed-in (InputLocation)
        /// location. A title alone gives a location without coordinates, and coordinates alone give
        /// an untitled one. With neither present, Location keeps whatever value it already had.
        /// </summary>
        private void FillLocationFromIxdetec()
        {
            if (!string.IsNullOrEmpty(_ixdetec.LocationTitle))
            {
                Location = new Location();
                Location.Type = Model.LocationType.InputLocation;
                Location.Title = _ixdetec.LocationTitle;
            }

            // Coordinates count as present when either is not zero. A (0, 0) pair leaves
            // any title-only location without coordinates.
            if ((_ixdetec.Longitude != 0) || (_ixdetec.Latitude != 0))
            {
                // Reuses the location made for the title, so title and coordinates end up on one
                // object.
                if (Location == null)
                {
                    Location = new Location();
                    Location.Type = Model.LocationType.InputLocation;
                }

                Location.Latitude = _ixdetec.Latitude;
                Location.Longitude = _ixdetec.Longitude;
            }
        }

        /// <summary>
        /// Backing field of IxdetecToAdd. Code reads the invitation through the property, so an
        /// instance exists by the time it is used.
        /// </summary>
        private Model.Ixdetec _ixdetec;
        /// <summary>
        /// The last perimeter text that parsed as an integer, restored when new input fails to
        /// parse. SetProperties' default of "1000" sets it during construction.
        /// </summary>
        private string _previousValue;

        /// <summary>
        /// The invitation is created on first read, as an open invitation. Setting
        /// IxdetecTypeValue then calls back into this property, which is safe because _ixdetec is
        /// assigned before that call.
        /// </summary>
        private Model.Ixdetec IxdetecToAdd
        {
            get
            {
                // if null create new one, else return existing
                if (_ixdetec == null)
                {
                    _ixdetec = new Model.Ixdetec();
                    _ixdetec.Type = Model.IxdetecType.OPEN;
                    IxdetecTypeValue = true;
                }
                return _ixdetec;
            }
            // Location must be filled from the invitation before IxdetecTypeValue is set, because
            // that setter runs SetProperties, which reads Location. A null value leaves the
            // invitation to be created on the next read.
            set
            {
                _ixdetec = value;

                if (_ixdetec != null)
                {
                    FillLocationFromIxdetec();
                    IxdetecTypeValue = _ixdetec.Type == Model.IxdetecType.OPEN;
                }
                SetProperties();
            }
        }

        /// <summary>
        /// The seat count skips 1. From 0, shown as unlimited, one tap gives 1, which is bumped
        /// straight to 2; further taps give 3, 4 and so on. There is no upper bound here, because
        /// Validate caps closed invitations.
        /// </summary>
        private void ExecuteIxdetecSeatPlusCommand()
        {
            IxdetecToAdd.Seats++;
            if (IxdetecToAdd.Seats == 1)
            {
                IxdetecToAdd.Seats++;
            }
            SetProperties();
        }

        /// <summary>
        /// The mirror image of plus: 3 goes to 2, and 2 goes to 1 and is bumped down to 0. At 0
        /// nothing changes and no refresh runs, so these two commands never leave Seats at 1.
        /// </summary>
        private void ExecuteIxdetecSeatMinCommand()
        {
            if (IxdetecToAdd.Seats > 0)
            {
                IxdetecToAdd.Seats--;
                if (IxdetecToAdd.Seats == 1)
                {
                    IxdetecToAdd.Seats--;
                }
                SetProperties();
            }
        }

        /// <summary>
        /// The create wizard opens the first part still missing, in a fixed order: description,
        /// start, location, then contacts unless perimeter mode is on. When all are present it
        /// calls Accept, which runs the full validation. This method is also handed to each step's
        /// view model.
        /// </summary>
        private async void ExecuteCreateWizardCommand()
        {
            // Wizard mode is switched on before the step page's view model is built, so that view
            // model receives it in its constructor.
            _wizardMode = true;
            if (string.IsNullOrEmpty(IxdetecToAdd.Description))
            {
                ExecuteAddDescriptionCommand();
            }
            else if (IxdetecToAdd.Start == DateTime.MinValue)
            {
                ExecuteAddStartDateTimeCommand();
            }
            else if ((Location == null) || (string.IsNullOrEmpty(Location.Title)))
            {
                // A location without a title counts as missing here, although Validate only
                // requires Location to be non-null. A coordinates-only location built by
                // FillLocationFromIxdetec therefore still sends the user to this page.
                ExecuteAddLocationCommand();
            }
            else if ((!IxdetecPerimeterActionValue) && ((Contacts == null) || (Contacts.Count == 0)))
            {
                // Skipped in perimeter mode, where Accept attaches no invitees.
                ExecuteSelectContactsCommand();
            }
            else
            {
                // Accept reruns every check, including ones the wizard never asks about, such as a
                // start time that is already in the past.
                await Accept();
            }
        }

        /// <summary>
        /// The share wizard uses the same first three steps as the create wizard but has no
        /// contacts step. It ends in Accept(true), which validates fewer parts and shares without
        /// asking.
        /// </summary>
        private async void ExecuteShareWizardCommand()
        {
            _wizardMode = true;
            if (string.IsNullOrEmpty(IxdetecToAdd.Description))
            {
                ExecuteAddDescriptionCommand();
            }
            else if (IxdetecToAdd.Start == DateTime.MinValue)
            {
                ExecuteAddStartDateTimeCommand();
            }
            else if ((Location == null) || (string.IsNullOrEmpty(Location.Title)))
            {
                ExecuteAddLocationCommand();
            }
            else
            {
                await Accept(true);
            }
        }

        /// <summary>
        /// Recomputes every bound output from the invitation, Location, Contacts and the two
        /// switches, then the valid flags. It reads IxdetecToAdd, so calling it while the backing
        /// field is null creates the invitation first.
        /// </summary>
        private void SetProperties()
        {
            // The ?? operator replaces only null. An empty description is therefore shown as empty
            // text, yet it still gets the gray placeholder color.
            IxdetecDescription = IxdetecToAdd.Description ?? TextDescriptionPlaceHolder;
            IxdetecDescriptionColor = string.IsNullOrEmpty(IxdetecToAdd.Description) ? Color.Gray : Colors.DarkGray;

            // Formatting.FormatDate is applied only to a start that has been set; the unset
            // MinValue shows the placeholder instead.
            IxdetecStartDateTime = IxdetecToAdd.Start > DateTime.MinValue ? Formatting.FormatDate(IxdetecToAdd.Start) : TextStartDatePlaceHolder;
            IxdetecStartDateTimeColor = IxdetecToAdd.Start > DateTime.MinValue ? Colors.DarkGray : Color.Gray;

            // Shows the location's Description when present, otherwise its Title; with no
            // location, the placeholder is shown in gray.
            IxdetecLocationTitle = Location != null ? (Location.Description ?? Location.Title) : TextLocationPlaceHolder;
            IxdetecLocationTitleColor = Location != null ? Colors.DarkGray : Color.Gray;

            // The label and the list are mutually exclusive: the label shows when there are no
            // contacts and the list shows otherwise.
            ContactLabelVisible = Contacts == null || Contacts.Count == 0;
            ContactListVisible = !ContactLabelVisible;

            IxdetecContactColor = Color.Gray;

            // A seat count of 0 shows the localized unlimited text. Any other count uses invariant
            // digits, so 12 becomes "12".
            IxdetecSeatsText = IxdetecToAdd.Seats == 0 ? Resources.Screens.Unlimited() : IxdetecToAdd.Seats.ToString(CultureInfo.InvariantCulture);

            // The type texts follow the invitation's Type, which every set of IxdetecTypeValue
            // keeps in step with the switch.
            if (IxdetecToAdd.Type == Model.IxdetecType.OPEN)
            {
                IxdetecTypeText = Resources.Screens.OpenInvitation();
                IxdetecTypeSubText = Resources.Screens.WithForwarding();
            }
            else
            {
                IxdetecTypeText = Resources.Screens.InviteOnly();
                IxdetecTypeSubText = Resources.Screens.NoForwarding();
            }

            IxdetecTypeToggleImage = IxdetecTypeValue ? Images.SwitchOn : Images.SwitchOff;

            // The perimeter row shows only when the active account has the Perimeter permission.
            // ActiveAccount is read on every refresh, so it must be set whenever this runs.
            PerimeterVisible = App.IxdetecService.ActiveAccount.HasPermission(Shared.Model.UserPermission.Perimeter);
            IxdetecPerimeterToggleImage = IxdetecPerimeterActionValue ? Images.SwitchOn : Images.SwitchOff;

            // Fills in 1000 when the field is empty. The assignment runs the perimeter text
            // handler, which records "1000" as the last good value, so clearing the field makes
            // the next refresh put 1000 back.
            if (string.IsNullOrEmpty(IxdetecPerimeterInMeters))
            {
                IxdetecPerimeterInMeters = "1000";
            }

            MinusIcon = Images.Minus;
            PlusIcon = Images.Plus;

            SetValids();
        }

        /// <summary>
        /// Opens the contact picker with the current Contacts, which may be null. Each call builds
        /// a new picker view model and replaces _selectContactsViewModel, so ReloadContacts always
        /// targets the newest one.
        /// </summary>
        public async void ExecuteSelectContactsCommand()
        {
            _selectContactsViewModel = new SelectContactsViewModel(Navigation, Contacts, Guid.Empty, null);

            if (_newTheme)
            {
                var wizardPage = new SelectContactsPage(_selectContactsViewModel);
                wizardPage.Title = "SelectContacts";
                wizardPage.SetDynamicResource(Page.TitleProperty, "SelectContacts");

                await Navigation.PushAsync(wizardPage);
            }
            else
            {
                var page = new SelectContactsPage(_selectContactsViewModel);

                page.Title = "SelectContacts";
                page.SetDynamicResource(Page.TitleProperty, "SelectContacts");
                await Navigation.PushAsync(page);
            }

            // Subscribed after the push, and only SelectedContacts matters. The picker's
            // collection is assigned to Contacts directly.
            _selectContactsViewModel.PropertyChanged += (o, e) =>
            {
                if (e.PropertyName == "SelectedContacts")
                {
                    if (Contacts == null)
                    {
                        Contacts = _selectContactsViewModel.SelectedContacts;
                    }
                    else
                    {
                        Contacts = _selectContactsViewModel.SelectedContacts;
                        // When a list already existed, a Contacts change is raised once more, on
                        // top of whatever the setter raises.
                        OnPropertyChanged(ContactsPropertyName);
                    }
                    // Refreshes so the contact label or list and the Who icon follow the new
                    // selection.
                    SetProperties();
                }
            };
        }

        /// <summary>
        /// The base accept command creates the invitation through the non-share path, with full
        /// validation and a share prompt afterwards.
        /// </summary>
        protected override async void ExecuteAcceptCommand()
        {
            await Accept();
        }

        private async Task Accept(bool forShare = false)
        {
            // A second tap while the invitation is on its way creates nothing more.
            if (IsLoading)
                return;

            // On failure, Validate publishes its own error message, and Accept simply returns with
            // IsLoading still false.
            if (Validate(forShare))
            {
                IsLoading = true;
                // Mirrors the switch into the bound IxdetecType value just before sending. The
                // invitation's own Type was already set when the switch changed.
                IxdetecType = IxdetecTypeValue ? Model.IxdetecType.OPEN : Model.IxdetecType.CLOSE;

                // Perimeter mode sends raw coordinates, title and radius, detaches any saved
                // location, forces a closed invitation and sets seats to 0, which is shown as
                // unlimited. No invitees are attached in this mode.
                if (IxdetecPerimeterActionValue)
                {
                    IxdetecToAdd.Latitude = Location.Latitude;
                    IxdetecToAdd.Longitude = Location.Longitude;
                    IxdetecToAdd.LocationTitle = Location.Title;
                    // Convert.ToInt32 and the perimeter handler's Int32.TryParse both parse with
                    // the current culture, and the text has already passed through that handler.
                    IxdetecToAdd.Perimeter = Convert.ToInt32(IxdetecPerimeterInMeters);
                    IxdetecToAdd.LocationId = null;
                    IxdetecToAdd.Type = Model.IxdetecType.CLOSE;
                    IxdetecToAdd.Seats = 0;
                }
                else
                {
                    // Typed-in and current locations travel as title plus coordinates with no
                    // LocationId. Every other location type is treated as a saved location and is
                    // sent by its Id only.
                    if (Location.Type == Model.LocationType.InputLocation || Location.Type == Model.LocationType.CurrentLocation)
                    {
                        if (Location.Type == Model.LocationType.CurrentLocation)
                        {
                            IxdetecToAdd.LocationTitle = Location.Title;
                            IxdetecToAdd.Latitude = Location.Latitude;
                            IxdetecToAdd.Longitude = Location.Longitude;
                            IxdetecToAdd.LocationId = null;
                        }
                        else if (Location.Type == Model.LocationType.InputLocation)
                        {
                            IxdetecToAdd.LocationTitle = Location.Title;
                            IxdetecToAdd.Latitude = Location.Latitude;
                            IxdetecToAdd.Longitude = Location.Longitude;
                            IxdetecToAdd.LocationId = null;
                        }
                        // Each contact becomes an invitee that carries only its contact Id. When
                        // Contacts is null, the invitation's Invitees are left as they were, for
                        // example from a loaded invitation.
                        if (Contacts != null)
                        {
                            var invitees = new List<Model.Invitee>();

                            foreach (ContactForList contact in Contacts)
                            {
                                var invitee = new Model.Invitee();

                                invitee.ContactId = contact.Id;
                                invitees.Add(invitee);
                            }
                            IxdetecToAdd.Invitees = new InviteeSet(invitees);
                        }
                    }
                    else
                    {
                        // The title is cleared and the coordinates zeroed, so only LocationId
                        // identifies the place.
                        IxdetecToAdd.LocationTitle = null;
                        IxdetecToAdd.Latitude = 0;
                        IxdetecToAdd.Longitude = 0;
                        IxdetecToAdd.LocationId = Location.Id;
                        if (Contacts != null)
                        {
                            var invitees = new List<Model.Invitee>();

                            foreach (ContactForList contact in Contacts)
                            {
                                var invitee = new Model.Invitee();

                                invitee.ContactId = contact.Id;
                                invitees.Add(invitee);
                            }
                            IxdetecToAdd.Invitees = new InviteeSet(invitees);
                        }
                    }
                }

                // AddIxdetec reports success as a bool. On success the same invitation object
                // becomes result, so the Id and ShareLink read below come from that object.
                var result = await App.IxdetecService.AddIxdetec(IxdetecToAdd) ? IxdetecToAdd : null;

                // Perimeter invitations are posted to the wall through a new description view
                // model. Otherwise, when CheckinOnCreation is set, a new events view model checks
                // the user in. The else-if means both never happen for one invitation.
                if (result != null && IxdetecPerimeterActionValue)
                {
                    var descriptionViewModel = new DescriptionViewModel(Navigation, false, null, null, null);
                    await descriptionViewModel.AddToWallAsync(result.Id, result.ShareLink);
                }
                else if (result != null && result.CheckinOnCreation)
                {
                    var eventsViewModel = new EventsViewModel(Navigation, null, true);
                    await eventsViewModel.CheckInAsync(result.Id);
                }

                if (result != null)
                {
                    // IsLoading is cleared and the inbox reload is published before any share
                    // prompt is shown.
                    IsLoading = false;
                    MessengerHub.ReloadIxdetecsAndNavigate2Inbox.Publish(this, InboxType.Accepted);
                    // A share request skips the capability check; otherwise Shares.CanShareAsync
                    // decides for this invitation's id.
                    var canShare = forShare;
                    if (!canShare)
                    {
                        canShare = await Shares.CanShareAsync(result.Id);
                    }
                    if (canShare)
                    {
                        // The share text is a localized template in which every "$1" is replaced
                        // by the share link.
                        var url = Resources.Screens.AddIxdetecToMyFeed().Replace("$1", result.ShareLink);
                        if (forShare)
                        {
                            await Shares.ShareAsync(url, Resources.Screens.TitleEmailInvite());
                            await PopViewModelAsync();
                        }
                        else
                        {
                            // Asks before sharing, and the screen closes whatever the answer is.
                            if (await DisplayAlert(Resources.Screens.ShareIxdetec(), Resources.Messages.IxdetecCreated(result.ShareLink), Resources.Screens.Yes(), Resources.Screens.No()))
                            {
                                await Shares.ShareAsync(url, Resources.Screens.TitleEmailInvite());
                            }
                            await PopViewModelAsync();
                        }
                    }
                    else
                    {
                        // When sharing is not possible, a toast shows the created message and the
                        // screen closes.
                        PopoverAlertView.ToastInformation(Resources.Messages.IxdetecCreated(result.ShareLink));
                        await PopViewModelAsync();
                    }
                }
                else
                {
                    // A failed creation leaves the screen open, ready for another try. Id "0"
                    // marks the invitation as not created.
                    IsLoading = false;
                    IxdetecToAdd.Id = "0";
                }
            }
        }

        /// <summary>
        /// Runs checks in a fixed order and stops at the first failure, publishing exactly one
        /// error through MessengerHub.ShowError.
        /// </summary>
        private bool Validate(bool forShare = false)
        {
            if (string.IsNullOrEmpty(IxdetecToAdd.Description))
            {
                MessengerHub.ShowError.Publish(this, Resources.Messages.ValidationMandatory(TextDescriptionPlaceHolder), false);
                return false;
            }

            // The start may lie at most five minutes in the past. Worked example: at 10:00, a
            // start of 09:56 gives 10:01, which is not before 10:00, so it passes; a start of
            // 09:54 gives 09:59 and fails. An unset MinValue start always fails.
            if (IxdetecToAdd.Start.AddMinutes(5) < DateTime.Now)
            {
                MessengerHub.ShowError.Publish(this, Resources.Messages.StartDateNotFutureEnough(), false);
                return false;
            }

            // Only null is rejected here, so a location without a title passes.
            if (Location == null)
            {
                MessengerHub.ShowError.Publish(this, Resources.Messages.ValidationMandatory(TextLocationPlaceHolder), false);
                return false;
            }

            // Sharing only needs description, start and location (and a perimeter in perimeter
            // mode). Invitees and coordinates are checked only when creating.
            if (!forShare)
            {
                // Perimeter mode needs coordinates, and (0, 0) counts as none, the same rule
                // FillLocationFromIxdetec uses.
                if (IxdetecPerimeterActionValue && (Location.Latitude == 0) && (Location.Longitude == 0))
                {
                    MessengerHub.ShowError.Publish(this, Resources.Screens.ForPerimeterCoordinateAreMandatory(), false);
                    return false;
                }

                if (!IxdetecPerimeterActionValue)
                {
                    // Without perimeter mode, at least one contact is required.
                    if (Contacts == null || Contacts.Count == 0)
                    {
                        MessengerHub.ShowError.Publish(this, Resources.Messages.NoContactsSelected(), false);
                        return false;
                    }
                }

                if (!IxdetecPerimeterActionValue)
                {
                    if (IxdetecToAdd.Type == Model.IxdetecType.CLOSE)
                    {
                        // A closed invitation may not offer more seats than the contact count plus
                        // one. Worked example: 3 contacts allow up to 4 seats, so 5 fails, while
                        // 0, shown as unlimited, always passes. Contacts is non-empty here because
                        // of the check above.
                        if (IxdetecToAdd.Seats > (Contacts == null ? 0 : Contacts.Count + 1))
                        {
                            MessengerHub.ShowError.Publish(this, Resources.Messages.TooMuchSeats(), false);
                            return false;
                        }
                    }
                }

            }

            // Checked for sharing too, since a shared invitation is created with its perimeter.
            if (IxdetecPerimeterActionValue && (string.IsNullOrEmpty(IxdetecPerimeterInMeters)))
            {
                MessengerHub.ShowError.Publish(this, Resources.Messages.ValidationMandatory(TextIxdetecPerimeterInMetersPlaceholder), false);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Keeps the invitation's Type in step with the switch, where true means open, and
        /// refreshes the texts. It runs on every set of IxdetecTypeValue, including the sets made
        /// by IxdetecToAdd's getter and setter.
        /// </summary>
        private void IxdetecTypeValuePropertyChanged()
        {
            IxdetecToAdd.Type = IxdetecTypeValue ? Model.IxdetecType.OPEN : Model.IxdetecType.CLOSE;
            SetProperties();
        }

        /// <summary>
        /// Normalises the perimeter text to the integer's own digits or reverts it. Worked example:
        /// "0120" parses to 120 and differs from "120", so the field is rewritten; that nested set
        /// re-enters here and records "120". "12a" fails to parse and restores the last good value.
        /// Empty text is left alone.
        /// </summary>
        private void IxdetecPerimeterInMetersPropertyChanged()
        {
            if (!string.IsNullOrEmpty(IxdetecPerimeterInMeters))
            {
                int value;
                if (Int32.TryParse(IxdetecPerimeterInMeters, out value))
                {
                    if (!value.ToString().Equals(IxdetecPerimeterInMeters))
                    {
                        IxdetecPerimeterInMeters = value.ToString();
                    }
                    _previousValue = IxdetecPerimeterInMeters;
                }
                else
                {
                    // Assigning the old value re-enters this handler. If that value is null, the
                    // empty check ends the nesting.
                    IxdetecPerimeterInMeters = _previousValue;
                }
            }
        }

        /// <summary>
        /// Setting IxdetecTypeValue already updates the invitation type and refreshes the screen.
        /// The image is set here as well so it changes at once.
        /// </summary>
        private void ExecuteIxdetecTypeToggleCommand()
        {
            IxdetecTypeValue = !IxdetecTypeValue;
            IxdetecTypeToggleImage = IxdetecTypeValue ? Images.SwitchOn : Images.SwitchOff;
        }

        /// <summary>
        /// Flips perimeter mode and shows or hides the meters field. Perimeter mode changes what
        /// Validate, the create wizard and Accept do, and the display texts are not recomputed
        /// here.
        /// </summary>
        private void ExecuteIxdetecPerimeterToggleCommand()
        {
            IxdetecPerimeterActionValue = !IxdetecPerimeterActionValue;
            IxdetecPerimeterToggleImage = IxdetecPerimeterActionValue ? Images.SwitchOn : Images.SwitchOff;
            PerimeterInMetersVisible = IxdetecPerimeterActionValue;
        }

        /// <summary>
        /// Bound display texts. Each property raises its change through SetProperty with the
        /// matching name constant, and SetProperties writes them.
        /// </summary>
        public const string IxdetecDescriptionPropertyName = "IxdetecDescription";
        private string _ixdetecDescription = null;
        public string IxdetecDescription
        {
            get
            {
                return _ixdetecDescription;
            }
            set
            {
                SetProperty(ref _ixdetecDescription, value, IxdetecDescriptionPropertyName);
            }
        }

        public const string IxdetecLocationTitlePropertyName = "IxdetecLocationTitle";
        private string _ixdetecLocationTitle = null;
        public string IxdetecLocationTitle
        {
            get
            {
                return _ixdetecLocationTitle;
            }
            set
            {
                SetProperty(ref _ixdetecLocationTitle, value, IxdetecLocationTitlePropertyName);
            }
        }

        public const string IxdetecStartDateTimePropertyName = "IxdetecStartDateTime";
        private string _ixdetecStartDateTime = null;
        public string IxdetecStartDateTime
        {
            get
            {
                return _ixdetecStartDateTime;
            }
            set
            {
                SetProperty(ref _ixdetecStartDateTime, value, IxdetecStartDateTimePropertyName);
            }
        }

        /// <summary>
        /// Description, start and location colors are gray while the part is unset and
        /// Colors.DarkGray once it is filled.
        /// </summary>
        public const string IxdetecDescriptionColorPropertyName = "IxdetecDescriptionColor";
        private Color _ixdetecDescriptionColor;
        public Color IxdetecDescriptionColor
        {
            get
            {
                return _ixdetecDescriptionColor;
            }
            set
            {
                SetProperty(ref _ixdetecDescriptionColor, value, IxdetecDescriptionColorPropertyName);
            }
        }

        public const string IxdetecLocationTitleColorPropertyName = "IxdetecLocationTitleColor";
        private Color _ixdetecLocationTitleColor;
        public Color IxdetecLocationTitleColor
        {
            get
            {
                return _ixdetecLocationTitleColor;
            }
            set
            {
                SetProperty(ref _ixdetecLocationTitleColor, value, IxdetecLocationTitleColorPropertyName);
            }
        }

        public const string IxdetecStartDateTimeColorPropertyName = "IxdetecStartDateTimeColor";
        private Color _ixdetecStartDateTimeColor;
        public Color IxdetecStartDateTimeColor
        {
            get
            {
                return _ixdetecStartDateTimeColor;
            }
            set
            {
                SetProperty(ref _ixdetecStartDateTimeColor, value, IxdetecStartDateTimeColorPropertyName);
            }
        }

        /// <summary>
        /// SetProperties always sets this to Color.Gray.
        /// </summary>
        public const string IxdetecContactColorPropertyName = "IxdetecContactColor";
        private Color _ixdetecContactColor;
        public Color IxdetecContactColor
        {
            get
            {
                return _ixdetecContactColor;
            }
            set
            {
                SetProperty(ref _ixdetecContactColor, value, IxdetecContactColorPropertyName);
            }
        }

        /// <summary>
        /// Written only by Accept, from the type switch, just before the invitation is sent.
        /// </summary>
        public const string IxdetecTypePropertyName = "IxdetecType";
        private int _ixdetecType;
        public int IxdetecType
        {
            get
            {
                return _ixdetecType;
            }
            set
            {
                SetProperty(ref _ixdetecType, value, IxdetecTypePropertyName);
            }
        }

        /// <summary>
        /// Holds either the unlimited text for 0 or the seat count in digits.
        /// </summary>
        public const string IxdetecSeatsTextPropertyName = "IxdetecSeatsText";
        private string _ixdetecSeatsText = null;
        public string IxdetecSeatsText
        {
            get
            {
                return _ixdetecSeatsText;
            }
            set
            {
                SetProperty(ref _ixdetecSeatsText, value, IxdetecSeatsTextPropertyName);
            }
        }

        public const string IxdetecTypeToggleImagePropertyName = "IxdetecTypeToggleImage";
        private string _ixdetecTypeToggleImage = null;
        public string IxdetecTypeToggleImage
        {
            get
            {
                return _ixdetecTypeToggleImage;
            }
            set
            {
                SetProperty(ref _ixdetecTypeToggleImage, value, IxdetecTypeToggleImagePropertyName);
            }
        }

        /// <summary>
        /// The setter also syncs the invitation's Type and refreshes the screen. That call runs on
        /// every set, even when the value is unchanged.
        /// </summary>
        public const string IxdetecTypeValuePropertyName = "IxdetecTypeValue";
        private bool _ixdetecTypeValue;
        public bool IxdetecTypeValue
        {
            get
            {
                return _ixdetecTypeValue;
            }
            set
            {
                SetProperty(ref _ixdetecTypeValue, value, IxdetecTypeValuePropertyName);
                IxdetecTypeValuePropertyChanged();
            }
        }

        public const string IxdetecTypeTextPropertyName = "IxdetecTypeText";
        private string _ixdetecTypeText = null;
        public string IxdetecTypeText
        {
            get
            {
                return _ixdetecTypeText;
            }
            set
            {
                SetProperty(ref _ixdetecTypeText, value, IxdetecTypeTextPropertyName);
            }
        }

        public const string IxdetecTypeSubTextPropertyName = "IxdetecTypeSubText";
        private string _ixdetecTypeSubText = null;
        public string IxdetecTypeSubText
        {
            get
            {
                return _ixdetecTypeSubText;
            }
            set
            {
                SetProperty(ref _ixdetecTypeSubText, value, IxdetecTypeSubTextPropertyName);
            }
        }

        /// <summary>
        /// Contacts and Location are the selections themselves, not display values, and SetValids,
        /// Validate and Accept all read them. ContactsPropertyName is also raised directly after a
        /// contact pick.
        /// </summary>
        public const string ContactsPropertyName = "Contacts";
        private ObservableCollection<ContactForList> _contacts = null;
        public ObservableCollection<ContactForList> Contacts
        {
            get
            {
                return _contacts;
            }
            set
            {
                SetProperty(ref _contacts, value, ContactsPropertyName);
            }
        }

        /// <summary>
        /// LocationPropertyName doubles as the case label that the location page's handler matches.
        /// </summary>
        public const string LocationPropertyName = "Location";
        private Location _location = null;
        public Location Location
        {
            get
            {
                return _location;
            }
            set
            {
                SetProperty(ref _location, value, LocationPropertyName);
            }
        }

        /// <summary>
        /// SetProperties keeps this opposite to ContactLabelVisible.
        /// </summary>
        public const string ContactListVisiblePropertyName = "ContactListVisible";
        private bool _contactListVisible = false;
        public bool ContactListVisible
        {
            get
            {
                return _contactListVisible;
            }
            set
            {
                SetProperty(ref _contactListVisible, value, ContactListVisiblePropertyName);
            }
        }

        public const string ContactLabelVisiblePropertyName = "ContactLabelVisible";
        private bool _contactLabelVisible = false;
        public bool ContactLabelVisible
        {
            get
            {
                return _contactLabelVisible;
            }
            set
            {
                SetProperty(ref _contactLabelVisible, value, ContactLabelVisiblePropertyName);
            }
        }

        /// <summary>
        /// Follows the active account's Perimeter permission and is refreshed on every
        /// SetProperties.
        /// </summary>
        public const string PerimeterVisiblePropertyName = "PerimeterVisible";
        private bool _perimeterVisible = false;
        public bool PerimeterVisible
        {
            get
            {
                return _perimeterVisible;
            }
            set
            {
                SetProperty(ref _perimeterVisible, value, PerimeterVisiblePropertyName);
            }
        }

        /// <summary>
        /// Set only by the perimeter toggle, and hidden at the start.
        /// </summary>
        public const string PerimeterInMetersVisiblePropertyName = "PerimeterInMetersVisible";
        private bool _perimeterInMetersVisible = false;
        public bool PerimeterInMetersVisible
        {
            get
            {
                return _perimeterInMetersVisible;
            }
            set
            {
                SetProperty(ref _perimeterInMetersVisible, value, PerimeterInMetersVisiblePropertyName);
            }
        }

        /// <summary>
        /// In this class, only the perimeter toggle command changes this flag.
        /// </summary>
        public const string IxdetecPerimeterActionValuePropertyName = "IxdetecPerimeterActionValue";
        private bool _ixdetecPerimeterActionValue = false;
        public bool IxdetecPerimeterActionValue
        {
            get
            {
                return _ixdetecPerimeterActionValue;
            }
            set
            {
                SetProperty(ref _ixdetecPerimeterActionValue, value, IxdetecPerimeterActionValuePropertyName);
            }
        }

        public const string IxdetecPerimeterToggleImagePropertyName = "IxdetecPerimeterToggleImage";
        private string _ixdetecPerimeterToggleImage = null;
        public string IxdetecPerimeterToggleImage
        {
            get
            {
                return _ixdetecPerimeterToggleImage;
            }
            set
            {
                SetProperty(ref _ixdetecPerimeterToggleImage, value, IxdetecPerimeterToggleImagePropertyName);
            }
        }

        /// <summary>
        /// The setter always runs the normalising handler after storing the text, which can set the
        /// property again.
        /// </summary>
        public const string IxdetecPerimeterInMetersPropertyName = "IxdetecPerimeterInMeters";
        private string _ixdetecPerimeterInMeters = null;
        public string IxdetecPerimeterInMeters
        {
            get
            {
                return _ixdetecPerimeterInMeters;
            }
            set
            {
                SetProperty(ref _ixdetecPerimeterInMeters, value, IxdetecPerimeterInMetersPropertyName);
                IxdetecPerimeterInMetersPropertyChanged();
            }
        }

        /// <summary>
        /// The four valid flags are derived in SetValids and drive the part icons. Validate checks
        /// its own conditions rather than reading these flags.
        /// </summary>
        public const string WhatIsValidPropertyName = "WhatIsValid";
        private bool _whatIsValid = false;
        public bool WhatIsValid
        {
            get
            {
                return _whatIsValid;
            }
            set
            {
                SetProperty(ref _whatIsValid, value, WhatIsValidPropertyName);
            }
        }

        public const string WhenIsValidPropertyName = "WhenIsValid";
        private bool _whenIsValid = false;
        public bool WhenIsValid
        {
            get
            {
                return _whenIsValid;
            }
            set
            {
                SetProperty(ref _whenIsValid, value, WhenIsValidPropertyName);
            }
        }

        public const string WhereIsValidPropertyName = "WhereIsValid";
        private bool _whereIsValid = false;
        public bool WhereIsValid
        {
            get
            {
                return _whereIsValid;
            }
            set
            {
                SetProperty(ref _whereIsValid, value, WhereIsValidPropertyName);
            }
        }

        public const string WhoIsValidPropertyName = "WhoIsValid";
        private bool _whoIsValid = false;
        public bool WhoIsValid
        {
            get
            {
                return _whoIsValid;
            }
            set
            {
                SetProperty(ref _whoIsValid, value, WhoIsValidPropertyName);
            }
        }

        /// <summary>
        /// The active image needs description, start and location; see SetValids.
        /// </summary>
        public const string ShareButtonImagePropertyName = "ShareButtonImage";
        private ImageSource _shareButtonImage = null;
        public ImageSource ShareButtonImage
        {
            get
            {
                return _shareButtonImage;
            }
            set
            {
                SetProperty(ref _shareButtonImage, value, ShareButtonImagePropertyName);
            }
        }

        /// <summary>
        /// Icons switch to their valid variant when the matching flag is true.
        /// </summary>
        public const string DescriptionIconPropertyName = "DescriptionIcon";
        private ImageSource _descriptionIcon = null;
        public ImageSource DescriptionIcon
        {
            get
            {
                return _descriptionIcon;
            }
            set
            {
                SetProperty(ref _descriptionIcon, value, DescriptionIconPropertyName);
            }
        }

        public const string DateTimeIconPropertyName = "DateTimeIcon";
        private ImageSource _dateTimeIcon = null;
        public ImageSource DateTimeIcon
        {
            get
            {
                return _dateTimeIcon;
            }
            set
            {
                SetProperty(ref _dateTimeIcon, value, DateTimeIconPropertyName);
            }
        }

        public const string LocationIconPropertyName = "LocationIcon";
        private ImageSource _locationIcon = null;
        public ImageSource LocationIcon
        {
            get
            {
                return _locationIcon;
            }
            set
            {
                SetProperty(ref _locationIcon, value, LocationIconPropertyName);
            }
        }

        public const string InviteesIconPropertyName = "InviteesIcon";
        private ImageSource _inviteesIcon = null;
        public ImageSource InviteesIcon
        {
            get
            {
                return _inviteesIcon;
            }
            set
            {
                SetProperty(ref _inviteesIcon, value, InviteesIconPropertyName);
            }
        }

        /// <summary>
        /// SetProperties sets the same plus and minus images on every refresh.
        /// </summary>
        public const string MinusIconPropertyName = "MinusIcon";
        private ImageSource _minusIcon = null;
        public ImageSource MinusIcon
        {
            get
            {
                return _minusIcon;
            }
            set
            {
                SetProperty(ref _minusIcon, value, MinusIconPropertyName);
            }
        }

        public const string PlusIconPropertyName = "PlusIcon";
        private ImageSource _plusIcon = null;
        public ImageSource PlusIcon
        {
            get
            {
                return _plusIcon;
            }
            set
            {
                SetProperty(ref _plusIcon, value, PlusIconPropertyName);
            }
        }

        /// <summary>
        /// Localized placeholders filled by OnLanguageChanged. The description, start and location
        /// placeholders also stand in for unset values in SetProperties and name the missing field
        /// in Validate's errors.
        /// </summary>
        public const string TextDescriptionPlaceHolderPropertyName = "TextDescriptionPlaceHolder";
        private string _textDescriptionPlaceHolder = null;
        public string TextDescriptionPlaceHolder
        {
            get
            {
                return _textDescriptionPlaceHolder;
            }
            set
            {
                SetProperty(ref _textDescriptionPlaceHolder, value, TextDescriptionPlaceHolderPropertyName);
            }
        }

        public const string TextStartDatePlaceHolderPropertyName = "TextStartDatePlaceHolder";
        private string _textStartDatePlaceHolder = null;
        public string TextStartDatePlaceHolder
        {
            get
            {
                return _textStartDatePlaceHolder;
            }
            set
            {
                SetProperty(ref _textStartDatePlaceHolder, value, TextStartDatePlaceHolderPropertyName);
            }
        }

        public const string TextLocationPlaceHolderPropertyName = "TextLocationPlaceHolder";
        private string _textLocationPlaceHolder = null;
        public string TextLocationPlaceHolder
        {
            get
            {
                return _textLocationPlaceHolder;
            }
            set
            {
                SetProperty(ref _textLocationPlaceHolder, value, TextLocationPlaceHolderPropertyName);
            }
        }

        /// <summary>
        /// Localized labels that are only bound to the view and not read by this class's logic.
        /// </summary>
        public const string TextSelectContactsPlaceHolderPropertyName = "TextSelectContactsPlaceHolder";
        private string _textSelectContactsPlaceHolder = null;
        public string TextSelectContactsPlaceHolder
        {
            get
            {
                return _textSelectContactsPlaceHolder;
            }
            set
            {
                SetProperty(ref _textSelectContactsPlaceHolder, value, TextSelectContactsPlaceHolderPropertyName);
            }
        }

        public const string TextInboxSeatsSubTextPropertyName = "TextInboxSeatsSubText";
        private string _textInboxSeatsSubText = null;
        public string TextInboxSeatsSubText
        {
            get
            {
                return _textInboxSeatsSubText;
            }
            set
            {
                SetProperty(ref _textInboxSeatsSubText, value, TextInboxSeatsSubTextPropertyName);
            }
        }

        public const string TextIxdetecPerimeterTextPropertyName = "TextIxdetecPerimeterText";
        private string _textIxdetecPerimeterText = null;
        public string TextIxdetecPerimeterText
        {
            get
            {
                return _textIxdetecPerimeterText;
            }
            set
            {
                SetProperty(ref _textIxdetecPerimeterText, value, TextIxdetecPerimeterTextPropertyName);
            }
        }

        /// <summary>
        /// Also names the missing field in the perimeter validation error.
        /// </summary>
        public const string TextIxdetecPerimeterInMetersPlaceholderPropertyName = "TextIxdetecPerimeterInMetersPlaceholder";
        private string _textIxdetecPerimeterInMetersPlaceholder = null;
        public string TextIxdetecPerimeterInMetersPlaceholder
        {
            get
            {
                return _textIxdetecPerimeterInMetersPlaceholder;
            }
            set
            {
                SetProperty(ref _textIxdetecPerimeterInMetersPlaceholder, value, TextIxdetecPerimeterInMetersPlaceholderPropertyName);
            }
        }

        /// <summary>
        /// Reloads every localized label. Texts already derived from the old placeholders keep
        /// their old wording until the next SetProperties.
        /// </summary>
        public override void OnLanguageChanged()
        {
            TextTitle = Resources.Screens.NewIxdetec();

            TextDescriptionPlaceHolder = Resources.Screens.DescriptionPlaceHolder();
            TextStartDatePlaceHolder = Resources.Screens.StartDatePlaceHolder();
            TextLocationPlaceHolder = Resources.Screens.LocationPlaceHolder();
            TextSelectContactsPlaceHolder = Resources.Screens.SelectContacts();
            TextInboxSeatsSubText = Resources.Screens.InboxSeatsSubText();
            TextIxdetecPerimeterText = Resources.Screens.Perimeter();
            TextIxdetecPerimeterInMetersPlaceholder = Resources.Screens.PerimeterInMeterPlaceholder();
        }

        /// <summary>
        /// Each command is created on first read and reused afterwards, so a binding always gets
        /// the same instance.
        /// </summary>
        public const string AddDescriptionCommandPropertyName = "AddDescriptionCommand";
        private Command _addDescriptionCommand = null;
        public Command AddDescriptionCommand
        {
            get
            {
                return _addDescriptionCommand ??
                  (_addDescriptionCommand = new Command(ExecuteAddDescriptionCommand));
            }
        }

        public const string AddLocationCommandPropertyName = "AddLocationCommand";
        private Command _addLocationCommand = null;
        public Command AddLocationCommand
        {
            get
            {
                return _addLocationCommand ??
                  (_addLocationCommand = new Command(ExecuteAddLocationCommand));
            }
        }

        public const string AddStartDateTimeCommandPropertyName = "AddStartDateTimeCommand";
        private Command _addStartDateTimeCommand = null;
        public Command AddStartDateTimeCommand
        {
            get
            {
                return _addStartDateTimeCommand ??
                  (_addStartDateTimeCommand = new Command(ExecuteAddStartDateTimeCommand));
            }
        }

        public const string SelectContactsCommandPropertyName = "SelectContactsCommand";
        private Command _selectContactsCommand = null;
        public Command SelectContactsCommand
        {
            get
            {
                return _selectContactsCommand ??
                  (_selectContactsCommand = new Command(ExecuteSelectContactsCommand));
            }
        }

        public const string IxdetecSeatPlusCommandPropertyName = "IxdetecSeatPlusCommand";
        private Command _ixdetecSeatPlusCommand = null;
        public Command IxdetecSeatPlusCommand
        {
            get
            {
                return _ixdetecSeatPlusCommand ??
                  (_ixdetecSeatPlusCommand = new Command(ExecuteIxdetecSeatPlusCommand));
            }
        }

        public const string IxdetecSeatMinCommandPropertyName = "IxdetecSeatMinCommand";
        private Command _ixdetecSeatMinCommand = null;
        public Command IxdetecSeatMinCommand
        {
            get
            {
                return _ixdetecSeatMinCommand ??
                  (_ixdetecSeatMinCommand = new Command(ExecuteIxdetecSeatMinCommand));
            }
        }

        public const string IxdetecTypeToggleCommandPropertyName = "IxdetecTypeToggleCommand";
        private Command _ixdetecTypeToggleCommand = null;
        public Command IxdetecTypeToggleCommand
        {
            get
            {
                return _ixdetecTypeToggleCommand ??
                  (_ixdetecTypeToggleCommand = new Command(ExecuteIxdetecTypeToggleCommand));
            }
        }

        public const string IxdetecPerimeterToggleCommandPropertyName = "IxdetecPerimeterToggleCommand";
        private Command _ixdetecPerimeterToggleCommand = null;
        public Command IxdetecPerimeterToggleCommand
        {
            get
            {
                return _ixdetecPerimeterToggleCommand ??
                  (_ixdetecPerimeterToggleCommand = new Command(ExecuteIxdetecPerimeterToggleCommand));
            }
        }

        /// <summary>
        /// Entry point to the create wizard; the same method is handed to each step's view model.
        /// </summary>
        public const string CreateWizardCommandPropertyName = "CreateWizardCommand";
        private Command _createWizardCommand = null;
        public Command CreateWizardCommand
        {
            get
            {
                return _createWizardCommand ??
                  (_createWizardCommand = new Command(ExecuteCreateWizardCommand));
            }
        }

        /// <summary>
        /// Entry point to the share wizard, which ends in a share-only validation and a direct
        /// share.
        /// </summary>
        public const string ShareWizardCommandPropertyName = "ShareWizardCommand";
        private Command _shareWizardCommand = null;
        public Command ShareWizardCommand
        {
            get
            {
                return _shareWizardCommand ??
                  (_shareWizardCommand = new Command(ExecuteShareWizardCommand));
            }
        }
    }
}
