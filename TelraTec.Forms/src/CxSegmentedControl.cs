/*
 * Declares a view whose segment settings are bindable properties: titles, font, text color, the
 * selected index and an int-typed command. Each property only wraps GetValue and SetValue, so a
 * value set in code, by a binding or by a style lands in the same store. Selection behaviour is
 * left to whatever reads these properties.
 */
using Xamarin.Forms;

namespace TelraTec.Forms
{
    public class CxSegmentedControl : View
    {
        public static readonly BindableProperty FontProperty = BindableProperty.Create<CxSegmentedControl, Font>(p => p.Font, Font.Default);
        /// <summary>
        /// Defaults to null; its int parameter type matches SelectedIndex.
        /// </summary>
        public static readonly BindableProperty SelectedCommandProperty = BindableProperty.Create<CxSegmentedControl, Command<int>>(p => p.SelectedCommand, null);
        /// <summary>
        /// Starts at -1, which is not a valid index into any Titles array.
        /// </summary>
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create<CxSegmentedControl, int>(p => p.SelectedIndex, -1);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create<CxSegmentedControl, Color>(p => p.TextColor, Color.Default);
        /// <summary>
        /// The empty default array is created once here and shared by every instance until its
        /// Titles is set.
        /// </summary>
        public static readonly BindableProperty TitlesProperty = BindableProperty.Create<CxSegmentedControl, string[]>(p => p.Titles, new string[0]);

        public Font Font
        {
            get { return (Font)GetValue(FontProperty); }
            set { SetValue(FontProperty, value); }
        }

        public string[] Titles
        {
            get { return (string[])GetValue(TitlesProperty); }
            set { SetValue(TitlesProperty, value); }
        }

        public Command<int> SelectedCommand
        {
            get { return (Command<int>)GetValue(SelectedCommandProperty); }
            set { SetValue(SelectedCommandProperty, value); }
        }

        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }
    }
}
