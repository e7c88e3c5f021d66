/*
 * Backs the Profile setup step, showing the active account's avatar and the current language name,
 * and opening modal pages to change either. The avatar and language are read once at construction
 * and again on every AvatarChanged message. The subscription token is kept so Dispose can remove
 * that handler. OnLanguageChanged refreshes Language together with the localized image and texts.
 */
using System;
using Xamarin.Forms;
using Ixdetec.Client.ClientService.ViewModels.User;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Style;
using TelraTec.Client.DI;
using TelraTec.Client;

namespace Ixdetec.Client.ClientService.ViewModels.Setup
{
  public class SetupProfileViewModel : SetupBaseViewModel
  {
    private readonly TinyMessageSubscriptionToken _token;

    #region Language
    public const string LanguagePropertyName = "Language";
    private string _language;
    #endregion

    #region AvatarSource
    public const string AvatarSourcePropertyName = "AvatarSource";
    private ImageSource _avatarSource;
    #endregion

    public SetupProfileViewModel(INavigation navigation, Action backAction, Action nextAction)
      : base(navigation, PageType.Profile, backAction, nextAction)
    {
      CustomOnLanguageChanged();
      SetAccount();
      // The token is the only handle Dispose has for removing this subscription, so it is kept in
      // a readonly field.
      _token = MessengerHub.AvatarChanged.Subscribe(a => SetAccount());
    }

    public override void Dispose()
    {
      base.Dispose();
      // Without this, later avatar changes would still call SetAccount on this disposed instance.
      MessengerHub.AvatarChanged.Unsubscribe(_token);
    }

    #region ChangeAvatarCommand
    public const string ChangeAvatarCommandPropertyName = "ChangeAvatarCommand";
    private Command _changeAvatarCommand;
    #endregion

    async public void ExecuteChangeAvatarCommand()
    {
        ChangeAvatarViewModel changeAvatarViewModel = new ChangeAvatarViewModel(Navigation, false);
        await Navigation.PushModalAsync(changeAvatarViewModel.Page);
    }

    public override void OnLanguageChanged()
    {
      CustomOnLanguageChanged();
    }

    private void CustomOnLanguageChanged()
    {
      Image = Images.SetupProfile;
      TextHeader = Resources.Setup.ProfileTitle();
      TextDetail = Resources.Setup.ProfileHelptext();
      Language = Resources.CurrentLanguage.Name;
    }

    async private void ExecuteChangeLanguageCommand()
    {
      LanguagesViewModel languagesViewModel = new LanguagesViewModel(Navigation);
      await Navigation.PushModalAsync(languagesViewModel.Page);
    }

    private void SetAccount()
    {
      // ActiveAccount is read without a null check, so an active account must exist before this
      // view model is built.
      Account account = App.IxdetecService.ActiveAccount;
      // A null or empty AvatarUrl falls back to the default Images.Avatar; for example, AvatarUrl
      // "" shows the default, while a non-empty URL string is used as the image source.
      AvatarSource = !string.IsNullOrEmpty(account.AvatarUrl) ? account.AvatarUrl : Images.Avatar;
      Language = Resources.CurrentLanguage.Name;
    }

    public string Language
    {
      get
      {
        return _language;
      }
      set
      {
        SetProperty(ref _language, value, LanguagePropertyName);
      }
    }

    public ImageSource AvatarSource
    {
      get
      {
        return _avatarSource;
      }
      set
      {
        SetProperty(ref _avatarSource, value, AvatarSourcePropertyName);
      }
    }

    #region ChangeLanguageCommand
    public const string ChangeLanguageCommandPropertyName = "ChangeLanguageCommand";
    private Command _changeLanguageCommand;
    #endregion

    public Command ChangeLanguageCommand
    {
      get
      {
        return _changeLanguageCommand ?? (_changeLanguageCommand = new Command(ExecuteChangeLanguageCommand));
      }
    }

    public Command ChangeAvatarCommand
    {
      get
      {
        return _changeAvatarCommand ?? (_changeAvatarCommand = new Command(ExecuteChangeAvatarCommand));
      }
    }
  }
}
