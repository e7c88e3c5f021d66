using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views
{
    /// <summary>
    /// The page a key is added from during setup; AddUserKeysViewModel hands the outcome back to it
    /// in Value before closing.
    /// </summary>
    public class ConfirmationPage : ContentPage
    {
        public bool Value { get; set; }
    }
}
