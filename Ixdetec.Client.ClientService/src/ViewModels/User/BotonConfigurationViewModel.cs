using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels.User
{
    /// <summary>
    /// The screen ChangeAvatarViewModel goes on to when the avatar was chosen during registration
    /// (fromRegistration true). No caller opens the avatar screen that way, and nothing says what the
    /// screen holds, so it has the constructor its caller uses and no page.
    /// </summary>
    public class BotonConfigurationViewModel : BaseViewModel
    {
        public BotonConfigurationViewModel(INavigation navigation, bool fromRegistration)
            : base(navigation)
        {
        }
    }
}
