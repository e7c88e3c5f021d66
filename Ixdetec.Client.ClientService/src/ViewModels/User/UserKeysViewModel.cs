/*
 * Backs the screen listing the signed-in account's user keys. LoadData rebuilds the whole row
 * collection from the active account, sorted by key. It runs at construction, on every
 * ReloadUserKeys message, after any property change of the add-keys view model, and after a key is
 * confirmed as the main contact. Tapping a row offers to resend the confirmation of an inactive
 * email or mobile key, or to make an active one the account's main email or mobile. Cancel leaves
 * the screen by popping to the navigation root.
 */
using TelraTec.Forms;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.MessengerHub;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.Views;
using Xamarin.Forms;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Ixdetec.Client.ClientService.ViewModels.User
{
    public class UserKeysViewModel : BaseViewModel
    {
        public const string UserKeySetPropertyName = "UserKeySet";
        private ObservableCollection<UserKeyViewModel> _userKeySet;

        public UserKeysViewModel(INavigation navigation)
            : base(navigation)
        {
            // initialize data
            LoadData();

            // Register Messages
            ReloadUserKeys.Subscribe(this, OnReloadData);
        }

        private void LoadData()
        {
            // A new collection is built and then assigned in one step, so bindings see a single
            // UserKeySet change instead of one per added row; rows are ordered by their Key text
            // with the default comparer.
            ObservableCollection<UserKeyViewModel> set = new ObservableCollection<UserKeyViewModel>();
            foreach (UserKey userKey in App.IxdetecService.ActiveAccount.UserKeySet.OrderBy(l => l.Key))
            {
                set.Add(new UserKeyViewModel(Navigation, userKey));
            }
            UserKeySet = set;
        }

        private void OnReloadData(ReloadUserKeys message)
        {
            LoadData();
        }

        public ObservableCollection<UserKeyViewModel> UserKeySet
        {
            get { return _userKeySet; }
            set { SetProperty(ref _userKeySet, value, UserKeySetPropertyName); }
        }

        #region Services

        public override void OnLanguageChanged()
        {
            TextTitle = Resources.Screens.ChangeUserKeys();
        }

        #endregion

        #region Commands

        public const string AddCommandPropertyName = "AddCommand";
        private Command _addCommand;

        public Command AddCommand
        {
            get
            {
                if (_addCommand == null)
                    _addCommand = new Command(ExecuteAddCommand);

                return _addCommand;
            }
        }

        private async void ExecuteAddCommand()
        {

            var addUserKeys = new AddUserKeysViewModel(Navigation);
            // Any property change on the add view model, whatever its name, reloads the list; the
            // handler stays attached for as long as that view model lives.
            addUserKeys.PropertyChanged += (o, e) =>
            {

                LoadData();
            };
            // Pushed modally; the await ends once the push completes, not when the dialog is
            // closed.
            await Navigation.PushModalAsync(addUserKeys.Page);


        }

        public const string SelectCommandPropertyName = "SelectCommand";
        private Command<UserKeyViewModel> _selectCommand;

        public Command<UserKeyViewModel> SelectCommand
        {
            get
            {
                // Created on first read and reused afterwards, the same pattern AddCommand uses.
                return _selectCommand ?? (_selectCommand = new Command<UserKeyViewModel>(ExecuteSelectCommand));
            }
        }

        private void ExecuteSelectCommand(UserKeyViewModel selectedUserKey)
        {
            // SetLoading gates the handler: when it returns false nothing runs; otherwise the
            // finally block clears App.IsLoading on every path, the early null return included.
            if (SetLoading())
            {
                try
                {
                    if (selectedUserKey == null)
                        return;

                    // Inactive keys get a resend offer; key types other than email and mobile get
                    // no dialog in either branch.
                    if (!selectedUserKey.UserKey.IsActive)
                    {
                        if (selectedUserKey.UserKey.KeyType == KeyType.Email.ToStringValue())
                        {
                            App.ShowOKCancelMessageBox(
                                Resources.Screens.ResendUserKeyMailTitle(),
                                Resources.Screens.ResendUserKeyMailMessage(),
                                () =>
                                {
                                    // Runs only if the user confirms the box; the key is
                                    // identified by its Id and its type is passed explicitly.
                                    App.IxdetecService.ResendUserKey(selectedUserKey.UserKey.Id, Ixdetec.Shared.Model.KeyType.Email);
                                });


                        }

                        if (selectedUserKey.UserKey.KeyType == KeyType.Mobile.ToStringValue())
                        {
                            App.ShowOKCancelMessageBox(
                                Resources.Screens.ResendUserKeyMobileTitle(),
                                Resources.Screens.ResendUserKeyMobileMessage(),
                                () =>
                                {
                                    App.IxdetecService.ResendUserKey(selectedUserKey.UserKey.Id, Ixdetec.Shared.Model.KeyType.Mobile);
                                });


                        }
                    }
                    else
                    {
                        if (selectedUserKey.UserKey.KeyType == KeyType.Email.ToStringValue())
                        {
                            // Skips the dialog when this email is already the account's main one,
                            // comparing lowercased text so "Ann" and "ann" count as equal; an
                            // empty account email always gets the offer.
                            if (string.IsNullOrEmpty(App.IxdetecService.ActiveAccount.Email) ||
                                !App.IxdetecService.ActiveAccount.Email.ToLower().Equals(selectedUserKey.Key.ToLower()))
                            {
                                App.ShowOKCancelMessageBox(
                                    Resources.Screens.SetMailActiveForUserTitle(),
                                    Resources.Screens.SetMailActiveForUserMessage(),
                                    () =>
                                    {
                                        // The key text is stored as shown, here and on the server
                                        // (whose user would otherwise bring the old one back); the
                                        // list is then reloaded so the bold main-contact marker
                                        // moves to the new row.
                                        App.IxdetecService.ActiveAccount.Email = selectedUserKey.Key;
                                        App.IxdetecService.SaveActiveAccount(null, true);
                                        LoadData();
                                    });
                            }
                        }

                        if (selectedUserKey.UserKey.KeyType == KeyType.Mobile.ToStringValue())
                        {
                            // Same check for mobile numbers: the offer appears only when the
                            // account has no mobile or a different one.
                            if (string.IsNullOrEmpty(App.IxdetecService.ActiveAccount.Mobile) ||
                                !App.IxdetecService.ActiveAccount.Mobile.ToLower().Equals(selectedUserKey.Key.ToLower()))
                            {
                                App.ShowOKCancelMessageBox(
                                    Resources.Screens.SetMobileActiveForUserTitle(),
                                    Resources.Screens.SetMobileActiveForUserMessage(),
                                    () =>
                                    {
                                        App.IxdetecService.ActiveAccount.Mobile = selectedUserKey.Key;
                                        App.IxdetecService.SaveActiveAccount(null, true);
                                        LoadData();
                                    });
                            }
                        }
                    }
                }
                finally
                {
                    App.IsLoading = false;
                }
            }
        }

        protected override async void ExecuteCancelCommand()
        {
            // Pops this view model's page through the base class first, then clears the rest of
            // the stack down to the root, and only then resets IsBusy.
            await PopViewModelAsync();
            await Navigation.PopToRootAsync();
            IsBusy = false;
        }

        #endregion
    }
}
