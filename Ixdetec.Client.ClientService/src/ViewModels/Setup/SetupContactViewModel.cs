using System;
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Style;

namespace Ixdetec.Client.ClientService.ViewModels.Setup
{
  /// <summary>
  /// Setup step asking for access to the phone's contacts. Turning the switch on marks the request
  /// on the account and asks the platform; the contacts sync that follows (all contacts when
  /// granted, the server's only when denied) ends with ContactsSyncedFromServer, which lets the
  /// Processing step finish.
  /// </summary>
  public class SetupContactViewModel : SetupBaseViewModel
  {
    public const string TextQuestionPropertyName = "TextQuestion";
    private string _textQuestion;

    public const string RequestAccessPropertyName = "RequestAccess";
    private bool _requestAccess;

    public SetupContactViewModel(INavigation navigation, Action backAction, Action nextAction)
      : base(navigation, PageType.Contact, backAction, nextAction)
    {
      CustomOnLanguageChanged();
    }

    private void CustomOnLanguageChanged()
    {
      Image = Images.SetupContact;
      TextHeader = Resources.Setup.ContactTitle();
      TextDetail = Resources.Setup.ContactHelptext();
      TextQuestion = Resources.Setup.ContactQuestion();
    }

    public override void OnLanguageChanged()
    {
      CustomOnLanguageChanged();
    }

    private void RequestAccessPropertyChanged()
    {
      if (RequestAccess)
      {
        App.IxdetecService.ActiveAccount.ContactAccessRequested = true;
        App.IxdetecService.SaveActiveAccount();
        App.IxdetecService.ContactManager.RequestAccess(
          async () => await App.IxdetecService.SyncAllContacts(),
          async () => await App.IxdetecService.SyncContactsFromServer());
      }
    }

    public string TextQuestion
    {
      get { return _textQuestion; }
      set { SetProperty(ref _textQuestion, value, TextQuestionPropertyName); }
    }

    public bool RequestAccess
    {
      get { return _requestAccess; }
      set { SetProperty(ref _requestAccess, value, RequestAccessPropertyName, RequestAccessPropertyChanged); }
    }
  }
}
