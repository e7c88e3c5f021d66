/*
 * Label with a Font property that copies the font's size, family and attributes onto the label.
 */
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.Controls
{
    public class CLLabel : Label
    {
        private Font _font;
        public CLLabel()
        {
            Initialize();
        }

        public Font Font
        {
            get { return _font; }
            set
            {
                // The stored font only records the last assignment; later direct FontSize changes
                // do not update it.
                _font = value;
                FontSize = _font.FontSize;
                FontFamily = _font.FontFamily;
                FontAttributes = _font.FontAttributes;
            }
        }

        void Initialize()
        {
        }
    }
}
