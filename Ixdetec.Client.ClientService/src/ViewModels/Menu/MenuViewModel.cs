/*
 * Supplies the bindable data for a screen with seven entries: localized labels, the active
 * account's name and avatar, and lazily created commands that push pages or publish hub messages.
 * The constructor also subscribes the instance to many messenger-hub messages, so it coordinates
 * syncing of contacts, Ixdetecs and activities and opens the detail, contact-selection, add and
 * welcome screens. Three static flags, shared by every instance, stop overlapping syncs: a start
 * handler sets a flag, and a matching synced message or a finally block clears it. Most handlers
 * move their work onto the main thread with Device.BeginInvokeOnMainThread. View models of screens
 * it opened are kept in fields so later messages can reload them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using System.Threading.Tasks;
using TelraTec.Client;
using Ixdetec.Client.ClientService.MessengerHub;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels.Activity;
using Ixdetec.Client.ClientService.ViewModels.Contact;
using Ixdetec.Client.ClientService.ViewModels.Inbox;
using Ixdetec.Client.ClientService.ViewModels.User;
using Ixdetec.Client.ClientService.ViewModels.Welcome;
using Ixdetec.Client.ClientService.Views.Contact;
using Ixdetec.Client.ClientService.Views.Inbox;
using Ixdetec.Client.ClientService.Views.Welcome;
using Xamarin.Forms;
using xImageSource = Xamarin.Forms.ImageSource;
using PlatformImplementation = Ixdetec.Client.ClientService.Platform.PlatformImplementation;
using Categories = Ixdetec.Client.ClientService.Style.Analytics.Categories;
using Actions = Ixdetec.Client.ClientService.Style.Analytics.Actions;
using Labels = Ixdetec.Client.ClientService.Style.Analytics.Labels;

namespace Ixdetec.Client.ClientService.ViewModels.Menu
{
	public partial class MenuViewModel : BaseViewModel
	{
		public const string DisplayNamePropertyName = "DisplayName";

		string _displayName;

		public const string AvatarSourcePropertyName = "AvatarSource";

		xImageSource _avatarSource;

		public const string TextEditProfilePropertyName = "TextEditProfile";

		string _textEditProfile;

		public const string TextHomePropertyName = "TextHome";

		string _textHome;

		public const string TextTellAFriendPropertyName = "TextTellAFriend";

		string _textTellAFriend;

		public const string TextFeedBackPropertyName = "TextFeedBack";

		string _textFeedBack;

		public const string TextHelpPropertyName = "TextHelp";

		string _textHelp;

		public const string TextAboutPropertyName = "TextAbout";

		string _textAbout;

		public const string TextSignOutPropertyName = "TextSignOut";

		string _textSignOut;

		public const string EditProfileCommandPropertyName = "EditProfileCommand";

		Command _editProfileCommand;

		public const string HomeCommandPropertyName = "HomeCommand";

		Command _homeCommand;

		public const string TellAFriendCommandPropertyName = "TellAFriendCommand";

		Command _tellAFriendCommand;

		public const string FeedBackCommandPropertyName = "FeedBackCommand";

		Command _feedBackCommand;

		public const string HelpCommandPropertyName = "HelpCommand";

		Command _helpCommand;

		public const string AboutCommandPropertyName = "AboutCommand";

		Command _aboutCommand;

		public const string SignOutCommandPropertyName = "SignOutCommand";

		Command _signOutCommand;

		/// <summary>
		/// Set each time the activity page is pushed, so ReloadActivities can refresh the open
		/// list; in this class it is only ever assigned, never reset to null.
		/// </summary>
		ActivitiesViewModel _activityViewModel;

		/// <summary>
		/// Holds the most recent contact-selection view model; ReloadContacts prefers it over
		/// _addIxdetecViewModel once either has been set.
		/// </summary>
		SelectContactsViewModel _selectContactsViewModel;

		/// <summary>
		/// Set when a detail page is opened; OnContactsSelected and OnIxdetecsSynced reload it.
		/// </summary>
		DetailIxdetecViewModel _detailIxdetecViewModel;

		/// <summary>
		/// Set by OnAddIxdetec and OnCreateFromIxdetec, and reloaded by ReloadContacts only while
		/// no contact-selection view model has been created.
		/// </summary>
		AddIxdetecViewModel _addIxdetecViewModel;

		/// <summary>
		/// Static, so the guard holds across every MenuViewModel instance; set by the contact sync
		/// handlers and cleared only by OnContactsSyncedFromPhone and OnContactsSyncedFromServer.
		/// </summary>
		public static bool IsContactSyncing { get; set; }

		public static bool IsIxdetecSyncing { get; set; }

		public static bool IsNotificationsSyncing { get; set; }

		public MenuViewModel(INavigation navigation) : base(navigation)
		{
			// Subscriptions are made before the account is read, so messages published from then
			// on reach this instance.
			Initialise();
		}

		void Initialise()
		{
			SubscribeMessengerHub();
			SetAccount();
		}

		void SetAccount()
		{
			var account = App.IxdetecService.ActiveAccount;
			// An empty or null AvatarUrl falls back to the bundled avatar; the chosen value
			// reaches the ImageSource property through Xamarin.Forms' implicit conversion from
			// string.
			AvatarSource = !String.IsNullOrEmpty(account.AvatarUrl) ? account.AvatarUrl : Images.Avatar;
			DisplayName = account.DisplayName;
		}

		void CustomOnLanguageChanged()
		{
			// Runs after OnLanguageChanged has set the localized text, so the entry shows in lower
			// case, e.g. "Edit Profile" becomes "edit profile" under the current culture.
			TextEditProfile = TextEditProfile.ToLower();
		}

		async void ExecuteAboutCommand()
		{
			var aboutViewModel = new AboutViewModel { Navigation = Navigation };

			await Navigation.PushAsync(new Views.Menu.AboutPage(aboutViewModel));
		}

		async void ExecuteEditProfileCommand()
		{
			// The page edits a clone, so ActiveAccount is not changed directly while the user
			// types.
			var detailUserViewModel = new DetailUserViewModel(Navigation)
			{
				Account = App.IxdetecService.ActiveAccount.Clone()
			};
			// Any property change on the detail view model makes the menu reread ActiveAccount,
			// not the clone, through OnAccountPropertyChanged.
			detailUserViewModel.PropertyChanged += OnAccountPropertyChanged;

			await Navigation.PushAsync(new Views.User.DetailUserPage(detailUserViewModel));
		}

		void ExecuteFeedBackCommand()
		{
			// SetLoading returning false ends the command without opening anything; otherwise the
			// finally block clears App.IsLoading even if ShowConversation throws.
			if (!SetLoading())
				return;

			try
			{
				PlatformImplementation.HelpShiftService.ShowConversation();
			} finally
			{
				App.IsLoading = false;
			}
		}

		void ExecuteHelpCommand()
		{
			// Same guard as the feedback command: no FAQ screen unless SetLoading succeeds, and
			// App.IsLoading is cleared whatever ShowFaqs does.
			if (!SetLoading())
				return;

			try
			{
				PlatformImplementation.HelpShiftService.ShowFaqs();
			} finally
			{
				App.IsLoading = false;
			}
		}

		void ExecuteHomeCommand()
		{
			// The home entry only publishes ShowMenu with this instance; nothing is pushed here.
			ShowMenu.Publish(this);
		}

		void ExecuteSignOutCommand()
		{
			// Sign-out goes through the hub, so OnLogout, subscribed by this same instance, does
			// the actual logout.
			Logout.Publish(true);
		}

		async void ExecuteTellAFriendCommand()
		{
			var friendViewModel = new TellAFriendViewModel(Navigation);

			await Navigation.PushAsync(new Views.Menu.TellAFriendPage(friendViewModel));
		}

		void ClearProfile()
		{
		}

		public string DisplayName
		{
			get { return _displayName; }
			set
			{
				SetProperty<string>(ref _displayName, value, DisplayNamePropertyName);
			}
		}

		public xImageSource AvatarSource
		{
			get { return _avatarSource; }
			set
			{
				SetProperty<xImageSource>(ref _avatarSource, value, AvatarSourcePropertyName);
			}
		}

		public string TextEditProfile
		{
			get { return _textEditProfile; }
			set
			{
				SetProperty<string>(ref _textEditProfile, value, TextEditProfilePropertyName);
			}
		}

		public string TextHome
		{
			get { return _textHome; }
			set
			{
				SetProperty<string>(ref _textHome, value, TextHomePropertyName);
			}
		}

		public string TextTellAFriend
		{
			get { return _textTellAFriend; }
			set
			{
				SetProperty<string>(ref _textTellAFriend, value, TextTellAFriendPropertyName);
			}
		}

		public string TextFeedBack
		{
			get { return _textFeedBack; }
			set
			{
				SetProperty<string>(ref _textFeedBack, value, TextFeedBackPropertyName);
			}
		}

		public string TextHelp
		{
			get { return _textHelp; }
			set
			{
				SetProperty<string>(ref _textHelp, value, TextHelpPropertyName);
			}
		}

		public string TextAbout
		{
			get { return _textAbout; }
			set
			{
				SetProperty<string>(ref _textAbout, value, TextAboutPropertyName);
			}
		}

		public string TextSignOut
		{
			get { return _textSignOut; }
			set
			{
				SetProperty<string>(ref _textSignOut, value, TextSignOutPropertyName);
			}
		}

		public override void OnLanguageChanged()
		{
			// All seven labels are reread from resources on each language change, and
			// CustomOnLanguageChanged runs last so its change to TextEditProfile is not
			// overwritten.
			TextEditProfile = Resources.Screens.EditProfile();
			TextHome = Resources.Screens.Home();
			TextTellAFriend = Resources.Screens.TellAFriend();
			TextFeedBack = Resources.Screens.FeedBack();
			TextHelp = Resources.Screens.Help();
			TextAbout = Resources.Screens.About();
			TextSignOut = Resources.Screens.SignOut();

			CustomOnLanguageChanged();
		}

		public Command EditProfileCommand
		{
			get
			{
				// The ?? creates the Command on first read and returns that same instance
				// afterwards, so bindings see one stable command; the other command getters below
				// work the same way.
				return _editProfileCommand
					?? (_editProfileCommand = new Command(ExecuteEditProfileCommand));
			}
		}

		public Command HomeCommand
		{
			get
			{
				return _homeCommand
					?? (_homeCommand = new Command(ExecuteHomeCommand));
			}
		}

		public Command TellAFriendCommand
		{
			get
			{
				return _tellAFriendCommand
					?? (_tellAFriendCommand = new Command(ExecuteTellAFriendCommand));
			}
		}

		public Command FeedBackCommand
		{
			get
			{
				return _feedBackCommand
					?? (_feedBackCommand = new Command(ExecuteFeedBackCommand));
			}
		}

		public Command HelpCommand
		{
			get
			{
				return _helpCommand
					?? (_helpCommand = new Command(ExecuteHelpCommand));
			}
		}

		public Command AboutCommand
		{
			get
			{
				return _aboutCommand
					?? (_aboutCommand = new Command(ExecuteAboutCommand));
			}
		}

		public Command SignOutCommand
		{
			get
			{
				return _signOutCommand
					?? (_signOutCommand = new Command(ExecuteSignOutCommand));
			}
		}

		/// <summary>
		/// Each subscription passes this as subscriber; the matching On... handler below runs
		/// whenever that message is published anywhere in the app.
		/// </summary>
		void SubscribeMessengerHub()
		{
			SyncIxdetecs.Subscribe(this, OnSyncIxdetecs);
			IxdetecsSynced.Subscribe(this, OnIxdetecsSynced);
			AppBecomeActive.Subscribe(this, OnAppBecomeActive);
			IxdetecDetail.Subscribe(this, OnIxdetecDetail);
			Navigate2Activities.Subscribe(this, OnNavigate2Activities);
			SyncActivities.Subscribe(this, OnSyncActivities);
			ActivitiesSynced.Subscribe(this, OnActivitiesSynced);
			ActivityReadFlag.Subscribe(this, OnActivityReadFlag);
			CancelIxdetec.Subscribe(this, OnCancelIxdetec);
			ChangeIxdetecStatus.Subscribe(this, OnChangeIxdetecStatus);
			AddFriendContacts.Subscribe(this, OnAddFriendContacts);
			AddIxdetec.Subscribe(this, OnAddIxdetec);
			CreateFromIxdetec.Subscribe(this, OnCreateFromIxdetec);
			SyncAllContacts.Subscribe(this, OnSyncAllContacts);
			SyncContactsFromPhone.Subscribe(this, OnSyncContactsFromPhone);
			SyncContactsFromServer.Subscribe(this, OnSyncContactsFromServer);
			AddContact.Subscribe(this, OnAddContact);
			ContactsSelected.Subscribe(this, OnContactsSelected);
			ContactsSyncedFromPhone.Subscribe(this, OnContactsSyncedFromPhone);
			ContactsSyncedFromServer.Subscribe(this, OnContactsSyncedFromServer);
			Logout.Subscribe(this, OnLogout);
			SelectContacts.Subscribe(this, OnSelectContacts);
			MessengerHub.ReloadActivities.Subscribe(this, OnReloadActivities);
		}

		void OnAddContact(AddContact message)
		{
			// ShowAddContact pushes a page, so it is queued on the main thread.
			Device.BeginInvokeOnMainThread(ShowAddContact);
		}

		void OnSelectContacts(SelectContacts message)
		{
			// IxdetecId is read with .Value, so a message without an id throws on the main
			// thread.
			Device.BeginInvokeOnMainThread(() => {
				this.ShowSelectContacts(message.SelectedContacts, message.IxdetecId.Value, message.IxdetecOwnerUserId);	
			});
		}

		/// <summary>
		/// A new AddContactViewModel is created for each request; it is not kept in a field.
		/// </summary>
		async void ShowAddContact()
		{
			var addContactViewModel = new AddContactViewModel(Navigation);

			await Navigation.PushAsync(new Views.Contact.AddContactPage(addContactViewModel));
		}

		void ForceFirstSync()
		{
			// do it only when there are no contacts to avoid double sync
			Device.BeginInvokeOnMainThread(async () => {
				// Either a zero last-update stamp or an empty contact cache counts as no contacts,
				// e.g. a stamp of 0 with 50 cached contacts still syncs.
				if(App.IxdetecService.ActiveAccount.LastServerContactUpdate == 0 || App.IxdetecService.CachedContacts().Count == 0)
				{
					ShowHUD();
					await App.IxdetecService.SyncAllContacts();
				}
				else
				{
					// With contacts already present, publishing the synced message still runs
					// OnContactsSyncedFromServer, which clears IsContactSyncing and dismisses the
					// HUD.
					ContactsSyncedFromServer.Publish(this, false);
				}
			});
		}

		/// <summary>
		/// Syncs directly when ContactAccessRequested is false or access is already granted;
		/// otherwise RequestAccess gets a callback that syncs and ForceFirstSync as its second
		/// callback.
		/// </summary>
		async Task SyncContactsWithCheckOnAccess(bool withCheckOnHUD = true, bool forceHUD =false)
		{
			if(App.IxdetecService.ActiveAccount.ContactAccessRequested)
			{
				if(!PlatformImplementation.ContactManager.HasAccess)
				{
					PlatformImplementation.ContactManager.RequestAccess(async () => {
						await InnerSyncAllContacts(withCheckOnHUD, forceHUD);
					}, ForceFirstSync);

					// Returns before either callback has run, so an awaiting caller resumes while
					// the access request is still open.
					return;
				}
				else
				{
					await InnerSyncAllContacts(withCheckOnHUD, forceHUD);
				}
			}
			else
			{
				await InnerSyncAllContacts(withCheckOnHUD, forceHUD);
			}
		}

		/// <summary>
		/// The activities cache is loaded on the calling thread before the reload is queued, so
		/// ReloadActivities sees the fresh cache.
		/// </summary>
		void OnReloadActivities(ReloadActivities message)
		{
			App.IxdetecService.LoadActivitiesCache();

			Device.BeginInvokeOnMainThread(ReloadActivities);
		}

		async Task InnerSyncAllContacts(bool withCheckOnHUD = true, bool forceHUD =false)
		{
			// forceHUD wins over withCheckOnHUD: with forceHUD true the HUD is shown and the sync
			// started whatever the cache holds.
			if(forceHUD)
			{
				this.ShowHUD();
				Task.Factory.StartNew(async () => {
					await App.IxdetecService.SyncAllContacts();
				}).Wait();
			}
			else
			{
				// With forceHUD false and withCheckOnHUD true, a zero stamp or empty cache shows
				// the HUD; e.g. stamp 0 shows it, stamp nonzero with 12 cached contacts takes the
				// background branch.
				if(withCheckOnHUD && (App.IxdetecService.ActiveAccount.LastServerContactUpdate == 0 || App.IxdetecService.CachedContacts().Count == 0))
				{
					this.ShowHUD();
					Task.Factory.StartNew(async () => {
						await App.IxdetecService.SyncAllContacts();
					}).Wait();
				}
				else
				{
					// do not wait here...
					Task.Factory.StartNew(() => {
						return App.IxdetecService.SyncAllContacts();
					});
				}
			}
		}

		/// <summary>
		/// Unlike the phone and server handlers, this one runs on the publisher's thread without
		/// BeginInvokeOnMainThread.
		/// </summary>
		async void OnSyncAllContacts(SyncAllContacts message)
		{
			CxApp.Log.Debug("CONTACTS::OnSyncAllContacts");

			// Check-then-set on the static flag skips a second request while one is running; the
			// flag is cleared by the contacts-synced handlers.
			if(IsContactSyncing)
			{
				CxApp.Log.Debug("SyncAllContacts :: SKIPPING :: IS BUSY SYNCING");
				return;
			}
			
			IsContactSyncing = true;

			if(message.WithCheckOnAccess)
			{
				await SyncContactsWithCheckOnAccess(message.WithCheckOnHUD, message.ForceHUD);
			}
			else
			{
				// Not awaited, so the handler returns once this call yields to its caller.
				InnerSyncAllContacts(message.WithCheckOnHUD, message.ForceHUD);
			}
		}

		void OnSyncContactsFromPhone(SyncContactsFromPhone message)
		{
			Device.BeginInvokeOnMainThread(async () => {
				CxApp.Log.Debug("CONTACTS::OnSyncContactsFromPhone");

				if(IsContactSyncing)
				{
					CxApp.Log.Debug("OnSyncContactsFromPhone :: SKIPPING :: IS BUSY SYNCING");
					return;
				}

				IsContactSyncing = true;

				if(message.WithCheckOnAccess)
				{
					// Passing false for both flags means no HUD and the sync is started in the
					// background branch of InnerSyncAllContacts.
					await SyncContactsWithCheckOnAccess(false, false);
				}
				else
				{
					await App.IxdetecService.SyncAllContacts();
				}
			});
		}

		void OnSyncContactsFromServer(SyncContactsFromServer message)
		{
			Device.BeginInvokeOnMainThread(async () => {
				CxApp.Log.Debug("CONTACTS::OnSyncContactsFromServer");

				if(IsContactSyncing)
				{
					CxApp.Log.Debug("SyncContactsFromServer :: SKIPPING :: IS BUSY SYNCING");
					return;
				}

				IsContactSyncing = true;

				// The sync is started on a task-pool task; WithWait decides whether this
				// main-thread lambda waits on that task.
				var task = Task.Factory.StartNew(async () => {
					await App.IxdetecService.SyncContactsFromServer();
				});

				if(message.WithWait)
				{
					task.Wait();
				}
			});
		}

		void OnContactsSelected(ContactsSelected message)
		{
			// Reloads only if a detail page has been opened at some point, since the field is set
			// only in OnIxdetecDetail.
			if(_detailIxdetecViewModel != null)
			{
				_detailIxdetecViewModel.Reload();
			}
		}

		void OnContactsSyncedFromPhone(ContactsSyncedFromPhone message)
		{
			Device.BeginInvokeOnMainThread(() => {
				CxApp.Log.Debug("CONTACTS::OnContactsSyncedFromPhone");

				// The phone and server handlers differ only in the tracked label and in the extra
				// DismissHUD of the server one.
				App.IxdetecService.TrackEvent(Categories.System, Actions.Sync, Labels.PhoneContact);

				IsContactSyncing = false;

				ReloadContacts(message.ItemsSynced);
			});
		}

		void OnContactsSyncedFromServer(ContactsSyncedFromServer message)
		{
			Device.BeginInvokeOnMainThread(() => {
				CxApp.Log.Debug("CONTACTS::OnContactsSyncedFromServer");

				App.IxdetecService.TrackEvent(Categories.System, Actions.Sync, Labels.Contact);

				IsContactSyncing = false;

				ReloadContacts(message.ItemsSynced);

				DismissHUD();
			});
		}

		void ReloadContacts(bool itemsSynced)
		{
			// Dismissing the HUD comes first so it closes even when nothing was synced and the
			// method returns early.
			Device.BeginInvokeOnMainThread(() => {
				DismissHUD();

				if(!itemsSynced)
					return;

				// Only one screen is reloaded: the contact-selection view model if one exists,
				// else the add-Ixdetec one.
				if(_selectContactsViewModel != null)
				{
					_selectContactsViewModel.Reload();
				}
				else if(_addIxdetecViewModel != null)
				{
					_addIxdetecViewModel.ReloadContacts();
				}
			});
		}

		public void InnerSyncIxdetecs()
		{
			// Same check-then-set guard as contacts; IsIxdetecSyncing stays true until
			// OnIxdetecsSynced runs.
			if(IsIxdetecSyncing)
			{
				CxApp.Log.Debug("SyncIxdetecs :: SKIPPING :: IS BUSY SYNCING");
				return;
			}
			
			IsIxdetecSyncing = true;

			App.IxdetecService.SyncIxdetecs();
		}

		void OnNavigate2Activities(Navigate2Activities message)
		{
			Device.BeginInvokeOnMainThread(ShowActivityUIViewController);
		}

		async void ShowActivityUIViewController()
		{
			// A new view model replaces the stored one on each navigation, so later reloads reach
			// the latest activity page.
			_activityViewModel = new ActivitiesViewModel(Navigation);
			await Navigation.PushAsync(new Views.Activity.ActivityPage(_activityViewModel));
		}

		public InboxViewModel InboxViewModel { get; set; }

		void OnSyncActivities(SyncActivities message)
		{
			Device.BeginInvokeOnMainThread(() => {
				// Only user-started syncs show the HUD; OnActivitiesSynced publishes DismissHUD in
				// every case.
				if(message.FromUserInteraction)
				{
					MessengerHub.ShowHUD.Publish(this, String.Empty);
				}

				InnerSyncActivities();
			});
		}

		void OnCancelIxdetec(CancelIxdetec message)
		{
			Device.BeginInvokeOnMainThread(async () => {
				// Steps are ordered: cancel on the service, pop the current page, reload the inbox
				// if one is registered, then close the HUD.
				ShowHUD();
				await App.IxdetecService.CancelIxdetec(message.IxdetecId);
				await Navigation.PopAsync();

				if(InboxViewModel != null)
				{
					InboxViewModel.Reload();
				}

				DismissHUD();
			});
		}

		void OnChangeIxdetecStatus(ChangeIxdetecStatus message)
		{
			Device.BeginInvokeOnMainThread(async () => {
				// The flag is set here but cleared only in OnIxdetecsSynced, so later Ixdetec
				// syncs are skipped until that message arrives.
				IsIxdetecSyncing = true;
				if(message.WithWait)
				{
					// WithWait both shows the HUD and is passed to SetIxdetecStatus; DismissHUD
					// runs afterwards either way.
					ShowHUD();
				}

				await App.IxdetecService.SetIxdetecStatus(message.IxdetecId, message.Status, message.WithWait);
				DismissHUD();
			});
		}

		void OnAddFriendContacts(AddFriendContacts message)
		{
			Device.BeginInvokeOnMainThread(() => {
				ShowSelectContacts(message.Ixdetec);
			});
		}

		async void ShowSelectContacts(Ixdetec.Client.ClientService.Model.Ixdetec ixdetec)
		{
			// Built from the Ixdetec's own invitees and ids, with true as the last argument; the
			// other overload omits that argument.
			_selectContactsViewModel = new SelectContactsViewModel(Navigation, ixdetec.Invitees, ixdetec.IxdetecId, ixdetec.OwnerUserId, true);
			await Navigation.PushAsync(new SelectContactsPage(_selectContactsViewModel));
		}

		async void ShowSelectContacts(IEnumerable<ContactForList> contacts, Guid ixdetecId, Guid? ixdetecOwnerId)
		{
			// The incoming contacts are copied into a new ObservableCollection, so the view model
			// gets its own collection.
			var list = new ObservableCollection<ContactForList>();

			foreach(var item in contacts)
				list.Add(item);

			_selectContactsViewModel = new SelectContactsViewModel(Navigation, list, ixdetecId, ixdetecOwnerId);
			await Navigation.PushAsync(new SelectContactsPage(_selectContactsViewModel));
		}

		void OnActivitiesSynced(ActivitiesSynced message)
		{
			// Tracked on the publisher's thread, before the UI work is queued.
			App.IxdetecService.TrackEvent(Categories.System, Actions.Sync, Labels.Notification);

			Device.BeginInvokeOnMainThread(() => {
				// The flag is cleared and the HUD dismissed before the ItemsSynced check, so a
				// sync that found nothing still ends the busy state.
				IsNotificationsSyncing = false;
				MessengerHub.DismissHUD.Publish(this);

				if(!message.ItemsSynced)
					return;

				ReloadActivities();
			});
		}
 
		async void OnAddIxdetec(AddIxdetec message)
		{
			_addIxdetecViewModel = new AddIxdetecViewModel(Navigation);
			await Navigation.PushAsync(new AddIxdetecPage(_addIxdetecViewModel));
			// The inbox's create button took the loading flag; the screen is reached.
			_addIxdetecViewModel.StartNavigation();
		}

		async void OnCreateFromIxdetec(CreateFromIxdetec message)
		{
			// Same flow as OnAddIxdetec, but the new view model starts from the Ixdetec carried by
			// the message.
			_addIxdetecViewModel = new AddIxdetecViewModel(Navigation, message.Ixdetec);
			await Navigation.PushAsync(new AddIxdetecPage(_addIxdetecViewModel));
			_addIxdetecViewModel.StartNavigation();
		}

		void OnActivityReadFlag(ActivityReadFlag message)
		{
			if(InboxViewModel != null)
			{
				// The flag is the inverse of Clear: a message with Clear true sets
				// NotificationReadFlag to false.
				InboxViewModel.NotificationReadFlag = !message.Clear;
			}
		}

		void ReloadActivities()
		{
			if(_activityViewModel != null)
			{
				_activityViewModel.Reload();
			}

			// The read flag is checked even when no activity page has been opened.
			App.IxdetecService.CheckReadFlag();
		}

		public void InnerSyncActivities()
		{
			if(IsNotificationsSyncing)
			{
				CxApp.Log.Debug("SyncActivities :: SKIPPING :: IS BUSY SYNCING");
				return;
			}
			
			IsNotificationsSyncing = true;

			App.IxdetecService.SyncActivities();
		}

		public async Task SyncForNotifications()
		{
			CxApp.Log.Debug(String.Format("SyncForNotifications: IsIxdetecSyncing {0}", IsIxdetecSyncing));
			CxApp.Log.Debug(String.Format("SyncForNotifications: IsNotificationsSyncing {0}", IsNotificationsSyncing));

			// Either flag being set skips the whole run, since this sync covers both Ixdetecs and
			// notifications.
			if(IsIxdetecSyncing || IsNotificationsSyncing)
			{
				CxApp.Log.Debug("SyncForNotifications: Skipping handling notifications: already syncing.");
				return;
			}

			IsIxdetecSyncing = true;
			IsNotificationsSyncing = true;

			// Both flags are cleared even if this call throws, so later syncs can still run.
			try
			{
				await App.IxdetecService.SyncForNotifications();
			} finally
			{
				IsIxdetecSyncing = false;
				IsNotificationsSyncing = false;
			}
		}

		async void OnAppBecomeActive(AppBecomeActive message)
		{
			// Runs only when an account with a non-empty id is active; for Guid.Empty nothing
			// happens.
			if(App.IxdetecService.ActiveAccount.AccountId != Guid.Empty)
			{
				// Initialize reports whether the session is still valid; when it is, five
				// follow-up calls run in order, and when it is not, Logout is published and
				// handled by OnLogout.
				var logged = await App.IxdetecService.Initialize();

				if(logged)
				{
					App.IxdetecService.UpdateDeviceWithLocationInfo();
					PlatformImplementation.AnalyticsService.Init();
					App.CheckForNewVersionAvailable();
					App.IxdetecService.GetAndCheckRevisions();
					PlatformImplementation.ShareService.PostLogContent();
				}
				else
				{
					Logout.Publish(this);
				}
			}
		}

		void OnIxdetecDetail(IxdetecDetail message)
		{
			Device.BeginInvokeOnMainThread(async () => {
				// An action chosen on a notification (ACCEPT / DECLINE) is carried out before the detail opens.
				if(message.ActionIdentifier != null)
					await ExecuteAction(message.IxdetecId, message.ActionIdentifier);
				_detailIxdetecViewModel = new DetailIxdetecViewModel(Navigation, message.IxdetecId);
				await Navigation.PushAsync(new Views.Inbox.DetailIxdetecPage(_detailIxdetecViewModel));
			});
		}

		/// <summary>
		/// Only the exact, case-sensitive string "ACCEPT" maps to Accepted; any other identifier,
		/// e.g. "accept" or "DECLINE", maps to Rejected. Unlike OnChangeIxdetecStatus, this does
		/// not set IsIxdetecSyncing.
		/// </summary>
		public async Task ExecuteAction(Guid ixdetecId, string actionIdentifier)
		{
			await App.IxdetecService.SetIxdetecStatus(
				ixdetecId,
				actionIdentifier == "ACCEPT" ?
					(int)Model.Ixdetec.Statuses.Accepted : (int)Model.Ixdetec.Statuses.Rejected, true);
		}

		void OnIxdetecsSynced(IxdetecsSynced message)
		{
			App.IxdetecService.TrackEvent(Categories.System, Actions.Sync, Labels.Ixdetec);

			Device.BeginInvokeOnMainThread(() => {
				// The inbox reloads only when the sync reported items; the flag and progress
				// indicator below are reset in every case.
				if(InboxViewModel != null && message.ItemsSynced)
				{
					InboxViewModel.Reload();
				}

				// An open detail shows the answer just given from its header.
				if(_detailIxdetecViewModel != null && message.ItemsSynced && Navigation.NavigationStack.LastOrDefault() is DetailIxdetecPage)
				{
					_detailIxdetecViewModel.Reload();
				}

				IsIxdetecSyncing = false;

				CxApp.ProgressIndicator.Dismiss();
			});
		}

		async void OnSyncIxdetecs(SyncIxdetecs message)
		{
			// The remote-notification path runs the combined sync, opens the pending activity if
			// one was recorded, then clears both App fields so the next SyncIxdetecs takes the
			// normal path.
			if(App.HandleRemoteNotifications)
			{
				CxApp.ProgressIndicator.Show();

				await SyncForNotifications();

				if(App.ActivityIdForRemoteNotifications != null)
				{
					await App.LaunchForNotifications(App.ActivityIdForRemoteNotifications, App.ActionIdentifierRemoteNotifications);
				}

				App.HandleRemoteNotifications = false;
				App.ActivityIdForRemoteNotifications = null;

				CxApp.ProgressIndicator.Dismiss();
			}
			else
			{
				// The progress indicator is shown only for user-started syncs, but
				// OnIxdetecsSynced dismisses it in every case.
				if(message.FromUserInteraction)
				{
					CxApp.ProgressIndicator.Show();
				}

				InnerSyncIxdetecs();
			}
		}

		void OnLogout(Logout message)
		{
			// The event is tracked first, on the publisher's thread; logout, the welcome screen
			// and ClearProfile then run in that order on the main thread.
			App.IxdetecService.TrackEvent(Categories.UserAction, Actions.Commit, Labels.UserLogout);

			Device.BeginInvokeOnMainThread(() => {
				App.IxdetecService.Logout();
				ShowWelcome(true);
				ClearProfile();
			});
		}

		async void ShowWelcome(bool skipToLogin)
		{
			// The welcome view model gets null navigation and skipToLogin as passed; OnLogout
			// always passes true.
			var welcomeViewModel = new WelcomeViewModel(null, skipToLogin);
			await Navigation.PushAsync(new WelcomePage(welcomeViewModel), false);

			// Runs only after the welcome page has been pushed without animation, so that page is
			// on the stack before the rest is cleaned.
			CleanAllButWelcomePage();
		}

		/// <summary>
		/// Ignores which property changed; every notification rereads the account's name and
		/// avatar.
		/// </summary>
		void OnAccountPropertyChanged(object o, PropertyChangedEventArgs e)
		{
			SetAccount();
		}
	}
}
