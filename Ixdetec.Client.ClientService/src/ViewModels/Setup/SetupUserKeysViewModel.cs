/*
 * Backs the setup step that lists the active account's user keys and acts on them. The list is
 * rebuilt from ActiveAccount.UserKeySet at construction, on each ReloadUserKeys message, and after
 * the user accepts setting a key as the account's email or mobile. Selecting an inactive email or
 * mobile key offers to resend it. Selecting an active one that differs from the account's current
 * value offers to store it, then saves and reloads. AddCommand opens a modal page for adding keys.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

using Xamarin.Forms;
using Ixdetec.Client.ClientService.ViewModels.User;
using Ixdetec.Client.ClientService.Model;


namespace Ixdetec.Client.ClientService.ViewModels.Setup
{
  public class SetupUserKeysViewModel : SetupBaseViewModel
  {
    #region UserKeySet
    public const string UserKeySetPropertyName = "UserKeySet";
    private ObservableCollection<UserKeyViewModel> _userKeySet;
    #endregion

    #region TextAddUserKey
    public const string TextAddUserKeyPropertyName = "TextAddUserKey";
    private string _textAddUserKey;
    #endregion

    public SetupUserKeysViewModel(INavigation navigation, Action backAction, Action nextAction)
      : base(navigation, PageType.UserKeys, backAction, nextAction)
    {
      Initialize();
      CustomOnLanguageChanged();
    }

    private void Initialize()
    {
      LoadData();
      // A key added on another step (the mobile number) or screen shows here too.
      MessengerHub.ReloadUserKeys.Subscribe(this, message => LoadData());
    }

    private void LoadData()
    {
      ObservableCollection<UserKeyViewModel> userKeySet = new ObservableCollection<UserKeyViewModel>();

      foreach (UserKey userKey in App.IxdetecService.ActiveAccount.UserKeySet.OrderBy(l => l.Key))
      {
        userKeySet.Add(new UserKeyViewModel(Navigation, userKey));
      }

      UserKeySet = userKeySet;
    }

    #region AddCommand
    public const string AddCommandPropertyName = "AddCommand";
    private Command _addCommand;
    #endregion

    async private void ExecuteAddCommand()
    {
      // Each tap creates a new AddUserKeysViewModel and pushes its page modally; keys added there
      // reach this list through ReloadUserKeys, not through this method.
      AddUserKeysViewModel addUserKeysViewModel = new AddUserKeysViewModel(Navigation);
      await Navigation.PushModalAsync(addUserKeysViewModel.Page);
    }

    #region SelectCommand
    public const string SelectCommandPropertyName = "SelectCommand";
    private Command<UserKeyViewModel> _selectCommand;
    #endregion

    /// <summary>
    /// Runs only when SetLoading returns true; the finally resets App.IsLoading on every path,
    /// including the early return for a null selection.
    /// </summary>
    private void ExecuteSelectCommand(UserKeyViewModel selectedUserKey)
    {
      if(SetLoading())
      {
        try
        {
          if (selectedUserKey == null)
            return;

          // Key types are compared as the strings produced by ToStringValue; a key whose type
          // matches neither Email nor Mobile gets no prompt.
          if (!selectedUserKey.UserKey.IsActive)
          {
            if (selectedUserKey.UserKey.KeyType == KeyTypeExtensions.ToStringValue(Model.KeyType.Email))
              App.ShowOKCancelMessageBox(Resources.Screens.ResendUserKeyMailTitle(), Resources.Screens.ResendUserKeyMailMessage(), () => App.IxdetecService.ResendUserKey(selectedUserKey.UserKey.Id, Shared.Model.KeyType.Email));
            if (selectedUserKey.UserKey.KeyType == KeyTypeExtensions.ToStringValue(Model.KeyType.Mobile))
              App.ShowOKCancelMessageBox(Resources.Screens.ResendUserKeyMobileTitle(), Resources.Screens.ResendUserKeyMobileMessage(), () => App.IxdetecService.ResendUserKey(selectedUserKey.UserKey.Id, Shared.Model.KeyType.Mobile));
          }
          else
          {
            if (selectedUserKey.UserKey.KeyType == KeyTypeExtensions.ToStringValue(Model.KeyType.Email))
            {
              if(string.IsNullOrEmpty(App.IxdetecService.ActiveAccount.Email) || !App.IxdetecService.ActiveAccount.Email.ToLower().Equals(selectedUserKey.Key.ToLower()))
                App.ShowOKCancelMessageBox(Resources.Screens.SetMailActiveForUserTitle(), Resources.Screens.SetMailActiveForUserMessage(), () =>{App.IxdetecService.ActiveAccount.Email = selectedUserKey.Key; 
                                                                                                                                                  // On OK the key becomes the account's email, the
                                                                                                                                                  // account save is started without being awaited, and
                                                                                                                                                  // LoadData rebuilds the list.
                                                                                                                                                  App.IxdetecService.SaveActiveAccount(null, true); LoadData();});
            }
            if (selectedUserKey.UserKey.KeyType == KeyTypeExtensions.ToStringValue(Model.KeyType.Mobile))
            {
              // Same rule as for email: a case-insensitive match with the current mobile shows no
              // prompt.
              if (string.IsNullOrEmpty(App.IxdetecService.ActiveAccount.Mobile) || !App.IxdetecService.ActiveAccount.Mobile.ToLower().Equals(selectedUserKey.Key.ToLower()))
                App.ShowOKCancelMessageBox(Resources.Screens.SetMobileActiveForUserTitle(), Resources.Screens.SetMobileActiveForUserMessage(), () => { App.IxdetecService.ActiveAccount.Mobile = selectedUserKey.Key; 
                                                                                                                                                      App.IxdetecService.SaveActiveAccount(null, true); LoadData();});
            }
          }
        }
        finally
        {
          App.IsLoading = false;   
        }
      }
    }

    private void CustomOnLanguageChanged()
    {
      Image = Style.Images.SetupUserkeys;
      TextHeader = Resources.Setup.UserKeysTitle();
      TextDetail = Resources.Setup.UserKeysHelptext();
      TextAddUserKey = Resources.Setup.AddUserKey();
    }

    #region public properties

    public ObservableCollection<UserKeyViewModel> UserKeySet
    {
      get
      {
        return _userKeySet;
      }
      set
      {
        SetProperty(ref _userKeySet, value, UserKeySetPropertyName);
      }
    }

    public string TextAddUserKey
    {
      get
      {
        return _textAddUserKey;
      }
      set
      {
        SetProperty(ref _textAddUserKey, value, TextAddUserKeyPropertyName);
      }
    }

    public override void OnLanguageChanged()
    {
      CustomOnLanguageChanged();
    }

    public Command AddCommand
    {
      get
      {
        return _addCommand ?? (_addCommand = new Command(ExecuteAddCommand));
      }
    }

    public Command<UserKeyViewModel> SelectCommand
    {
      get
      {
        return _selectCommand ?? (_selectCommand = new Command<UserKeyViewModel>(ExecuteSelectCommand));
      }
    }
    #endregion
  }
}
