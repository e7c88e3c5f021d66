/*
 * Backs the first setup step, setting the welcome image and the localized title and help text at
 * construction and again whenever OnLanguageChanged is called; the Back and Next actions pass
 * unchanged to the base.
 */
using System;
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Style;

namespace Ixdetec.Client.ClientService.ViewModels.Setup
{
  public class SetupWelcomeViewModel : SetupBaseViewModel
  {
    public SetupWelcomeViewModel(INavigation navigation, Action backAction, Action nextAction) 
      : base(navigation, PageType.Welcome, backAction, nextAction)
    {
      CustomOnLanguageChanged();
    }

    private void CustomOnLanguageChanged()
    {
      Image = Images.SetupWelcome;
      TextHeader = Resources.Setup.WelcomTitle();
      TextDetail = Resources.Setup.WelcomHelptext();
    }

    public override void OnLanguageChanged()
    {
      CustomOnLanguageChanged();
    }
  }
}
