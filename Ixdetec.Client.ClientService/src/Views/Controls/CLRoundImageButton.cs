using TelraTec.Forms;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.Controls
{
    /// <summary>
    /// Round image that runs a view model command when tapped.
    /// </summary>
    public class CLRoundImageButton : CircleImage
    {
        public CLRoundImageButton(string commandPropertyName)
        {
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, commandPropertyName);
            GestureRecognizers.Add(tap);
        }
    }
}
