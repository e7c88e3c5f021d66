using Ixdetec.Client.ClientService.Model;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels.Inbox
{
    /// <summary>
    /// Confirms a typed-in location: its text can be edited before the caller's NextCommand takes it.
    /// </summary>
    public class AddAddressViewModel : BaseViewModel
    {
        public const string AddressPropertyName = "Address";

        public AddAddressViewModel(INavigation navigation, Location location, bool isWizardMode) : base(navigation)
        {
            Location = location;
            WizardMode = isWizardMode;
        }

        public Location Location { get; private set; }

        public bool WizardMode { get; private set; }

        /// <summary>
        /// The location's text; it is both its name and its title.
        /// </summary>
        public string Address
        {
            get { return Location.Title; }
            set
            {
                Location.Name = Location.Title = value;
                OnPropertyChanged(AddressPropertyName);
            }
        }

        public Command NextCommand { get; set; }

        public override void OnLanguageChanged()
        {
            TextTitle = Resources.Screens.TypeAnAddress();
        }
    }
}
