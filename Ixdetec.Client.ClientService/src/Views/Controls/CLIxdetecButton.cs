using Ixdetec.Client.ClientService.Style;

namespace Ixdetec.Client.ClientService.Views.Controls
{
    /// <summary>
    /// Button in the app's button font; pages set its colours, text and command.
    /// </summary>
    public class CLIxdetecButton : CLButton
    {
        public CLIxdetecButton()
        {
            FontSize = Fonts.IxdetecButton.FontSize;
            FontFamily = Fonts.IxdetecButton.FontFamily;
            FontAttributes = Fonts.IxdetecButton.FontAttributes;
        }
    }
}
