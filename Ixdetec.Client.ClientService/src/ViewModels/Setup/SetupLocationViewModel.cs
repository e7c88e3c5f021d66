using System;
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Style;

namespace Ixdetec.Client.ClientService.ViewModels.Setup
{
  /// <summary>
  /// Setup step asking for the device location. Turning the switch on marks the request on the
  /// account and reads the location through the geolocator (the platform asks the user), which
  /// is then sent with the device.
  /// </summary>
  public class SetupLocationViewModel : SetupBaseViewModel
  {
    public const string TextQuestionPropertyName = "TextQuestion";
    private string _textQuestion;

    public const string RequestAccessPropertyName = "RequestAccess";
    private bool _requestAccess;

    public SetupLocationViewModel(INavigation navigation, Action backAction, Action nextAction)
      : base(navigation, PageType.Location, backAction, nextAction)
    {
      CustomOnLanguageChanged();
    }

    private void CustomOnLanguageChanged()
    {
      Image = Images.SetupLocation;
      TextHeader = Resources.Setup.LocationTitle();
      TextDetail = Resources.Setup.LocationHelptext();
      TextQuestion = Resources.Setup.LocationQuestion();
    }

    public override void OnLanguageChanged()
    {
      CustomOnLanguageChanged();
    }

    private void RequestAccessPropertyChanged()
    {
      if (RequestAccess)
      {
        App.IxdetecService.ActiveAccount.LocationAccessRequested = true;
        App.IxdetecService.SaveActiveAccount();
        App.IxdetecService.UpdateDeviceWithLocationInfo(true);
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
