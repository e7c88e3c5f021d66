/*
 * Extends the Xamarin.Forms search bar with bindable Font and TextColor properties, so both can be
 * set from bindings or styles and start at Font.Default and Color.Default.
 */
using Xamarin.Forms;

namespace TelraTec.Forms
{
    public class CxSearchBar : SearchBar
    {
        public static readonly BindableProperty FontProperty = BindableProperty.Create<CxSearchBar, Font>(p => p.Font, Font.Default);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create<CxSearchBar, Color>(p => p.TextColor, Color.Default);

        /// <summary>
        /// Reads and writes pass through FontProperty rather than a field, so a binding or style
        /// setter and code share the same stored value.
        /// </summary>
        public Font Font
        {
            get { return (Font)GetValue(FontProperty); }
            set { SetValue(FontProperty, value); }
        }

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }
    }
}
