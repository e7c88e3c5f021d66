/*
 * Coordinates the setup wizard: it builds the ordered list of step view models, moves between them
 * and decides when the final Processing step may finish. The contact and location steps are left
 * out when access was already requested, and their work starts directly instead. Each step
 * receives ExecuteBackCommand and ExecuteNextCommand, which choose the next SelectedPageType from
 * _currentPageType, the page the view last reported through PageChangedCommand. Reaching
 * Processing sets its IsActive, and the first ContactsSyncedFromServer message sets its
 * IsProcessed; setup completes only when both are set.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;
using TelraTec;
using TelraTec.Client;
using Ixdetec.Client.ClientService.Model;

namespace Ixdetec.Client.ClientService.ViewModels.Setup
{
  public class SetupViewModel : BaseViewModel
  {
    private readonly SetupWelcomeViewModel _welcomeViewModel;
    private readonly SetupContactViewModel _contactViewModel;
    private readonly SetupLocationViewModel _locationViewModel;
    private readonly SetupProfileViewModel _profileViewModel;
    private readonly SetupMobileNumberViewModel _setupMobileNumberViewModel;
    private readonly SetupUserKeysViewModel _userKeysViewModel;
    private readonly SetupProcessViewModel _processViewModel;

    public SetupViewModel(INavigation navigation)
      : base(navigation)
    {
      // On iOS both access flags are forced to true and saved, so the contact and location steps
      // are never added there; the save is started without being awaited.
      if (CxApp.DeviceInfo.Platform == CxDevicePlatformType.iOS)
      {
        App.IxdetecService.ActiveAccount.ContactAccessRequested = true;
        App.IxdetecService.ActiveAccount.LocationAccessRequested = true;
        App.IxdetecService.SaveActiveAccount();
      }
      Items = new ObservableCollection<SetupBaseViewModel>();
      Items.Add(_welcomeViewModel = new SetupWelcomeViewModel(navigation, ExecuteBackCommand, ExecuteNextCommand));
      // The completion of a contacts sync is what lets the Processing page finish. Subscribe
      // before any sync starts so a fast completion is not missed.
      MessengerHub.ContactsSyncedFromServer.Subscribe(this, OnContactsSyncedFromServer);
      // If contact access was already requested, the contact page is skipped and a full contact
      // sync starts in the background; otherwise the contact page starts one when answered.
      if (!App.IxdetecService.ActiveAccount.ContactAccessRequested)
      {
        Items.Add(_contactViewModel = new SetupContactViewModel(navigation, ExecuteBackCommand, ExecuteNextCommand));
      }
      else
      {
        // StartNew with an async lambda returns a Task<Task> whose outer task ends at the lambda's
        // first await, so workerStartingParent does not track when SyncAllContacts finishes.
        Task workerStartingParent = Task.Factory.StartNew(async () =>
         {
           await App.IxdetecService.SyncAllContacts();
         });
      }

      if (!App.IxdetecService.ActiveAccount.LocationAccessRequested)
      {
        Items.Add(_locationViewModel = new SetupLocationViewModel(navigation, this.ExecuteBackCommand, this.ExecuteNextCommand));
      }
      else
      {
        // With location access already requested, the device is updated with location info right
        // away instead of showing the step.
        App.IxdetecService.UpdateDeviceWithLocationInfo(true);
      }

      // The order of Items is the order of the steps, with Processing always last;
      // _processViewModel is always set, which OnContactsSyncedFromServer and the Processing case
      // rely on.
      Items.Add(_profileViewModel = new SetupProfileViewModel(navigation, ExecuteBackCommand, ExecuteNextCommand));
      Items.Add(_setupMobileNumberViewModel = new SetupMobileNumberViewModel(navigation, ExecuteBackCommand, ExecuteNextCommand));
      Items.Add(_userKeysViewModel = new SetupUserKeysViewModel(navigation, ExecuteBackCommand, ExecuteNextCommand));
      Items.Add(_processViewModel = new SetupProcessViewModel(navigation, ExecuteBackCommand, ExecuteNextCommand));

    }

    /// <summary>
    /// Lets Processing finish and drops the subscription so later sync messages are ignored.
    /// </summary>
    private void OnContactsSyncedFromServer(MessengerHub.ContactsSyncedFromServer message)
    {
      Device.BeginInvokeOnMainThread(
        async () =>
          {
            // If the Processing page is already active, this completes setup at once; otherwise
            // SetupProcessViewModel waits until IsActive becomes true.
            _processViewModel.IsProcessed = true;
            MessengerHub.ContactsSyncedFromServer.Unsubscribe(this);
          }
        );
    }

    public ObservableCollection<SetupBaseViewModel> Items
    {
      get;
      private set;
    }

    public override void OnLanguageChanged()
    {
    }

    public void OnPropertyChanged(string propertyName)
    {
    }
    #region Private vars

    /// <summary>
    /// Updated only by ExecutePageChangedCommand, not by the SelectedPageType setter, so Back and
    /// Next act on the page the view reported last.
    /// </summary>
    private PageType _currentPageType;

    #endregion

    #region public properties

    #region SelectedPageType
    public const string SelectedPageTypePropertyName = "SelectedPageType";
    private PageType _selectedPageType;
    #endregion

    #region IsProcessed
    public const string IsProcessedPropertyName = "IsProcessed";
    private bool _isProcessed;
    #endregion

    /// <summary>
    /// Walks back over the same skip rules Next uses and reads the access flags live; for example,
    /// Profile with location requested but contacts not requested goes back to Contact. Welcome has
    /// no case, so Back does nothing there.
    /// </summary>
    private void ExecuteBackCommand()
    {
      switch (_currentPageType)
      {
        case PageType.Contact:
          SelectedPageType = PageType.Welcome;
          break;

        case PageType.Location:
          if (!App.IxdetecService.ActiveAccount.ContactAccessRequested)
          {
            SelectedPageType = PageType.Contact;
          }
          else
          {
            SelectedPageType = PageType.Welcome;
          }

          break;

        case PageType.Profile:
          if (!App.IxdetecService.ActiveAccount.LocationAccessRequested)
          {
            SelectedPageType = PageType.Location;
          }
          else if (!App.IxdetecService.ActiveAccount.ContactAccessRequested)
          {
            SelectedPageType = PageType.Contact;
          }
          else
          {
            SelectedPageType = PageType.Welcome;
          }

          break;

        case PageType.MobileNumber:
          SelectedPageType = PageType.Profile;
          break;

        case PageType.UserKeys:
          SelectedPageType = PageType.MobileNumber;
          break;

        case PageType.Processing:
          SelectedPageType = PageType.UserKeys;
          break;
      }
    }

    /// <summary>
    /// Skips the contact and location steps whose access was already requested; for example,
    /// Welcome with contacts requested but location not goes to Location. Processing has no case,
    /// so Next does nothing there.
    /// </summary>
    private void ExecuteNextCommand()
    {
      switch (_currentPageType)
      {
        case PageType.Welcome:
          if (!App.IxdetecService.ActiveAccount.ContactAccessRequested)
          {
            SelectedPageType = PageType.Contact;
          }
          else if (!App.IxdetecService.ActiveAccount.LocationAccessRequested)
          {
            SelectedPageType = PageType.Location;
          }
          else
          {
            SelectedPageType = PageType.Profile;
          }

          break;

        case PageType.Contact:
          if (!App.IxdetecService.ActiveAccount.LocationAccessRequested)
          {
            SelectedPageType = PageType.Location;
          }
          else
          {
            SelectedPageType = PageType.Profile;
          }

          break;

        case PageType.Location:
          SelectedPageType = PageType.Profile;
          break;

        case PageType.Profile:
          SelectedPageType = PageType.MobileNumber;
          break;

        case PageType.MobileNumber:
          SelectedPageType = PageType.UserKeys;
          break;

        case PageType.UserKeys:
          SelectedPageType = PageType.Processing;
          break;
      }
    }

    #region PageChangedCommand
    public const string PageChangedCommandPropertyName = "PageChangedCommand";
    private Command<PageType> _pageChangedCommand;
    #endregion

    private void ExecutePageChangedCommand(PageType pageType)
    {

      // Recorded before the switch, so Back and Next use it for every reported page, including
      // pages without a case here.
      _currentPageType = pageType;

      switch (pageType)
      {
        case PageType.Contact:
          break;

        case PageType.Processing:
          // A contact page left unanswered started no sync: the server's contacts are synced now.
          if (_contactViewModel != null && !_contactViewModel.RequestAccess)
          {
            Task.Factory.StartNew(() => App.IxdetecService.SyncContactsFromServer());
          }
          // Set on every arrival at Processing; SetupProcessViewModel's _isDone keeps completion
          // from running twice.
          _processViewModel.IsActive = true;
          break;
      }
    }

    public PageType SelectedPageType
    {
      get
      {
        return _selectedPageType;
      }
      set
      {
        SetProperty(ref _selectedPageType, value, SelectedPageTypePropertyName);
      }
    }

    public bool IsProcessed
    {
      get
      {
        return _isProcessed;
      }
      set
      {
        SetProperty(ref _isProcessed, value, IsProcessedPropertyName);
      }
    }

    public Command<PageType> PageChangedCommand
    {
      get
      {
        return _pageChangedCommand ?? (_pageChangedCommand = new Command<PageType>(ExecutePageChangedCommand));
      }
    }
    #endregion

  }
}
