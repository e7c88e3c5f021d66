/*
 * Adds four bindable pager settings to a carousel page. Each property wrapper only reads or writes
 * the BindableProperty store through GetValue and SetValue. That way a value set in code, XAML, a
 * style or a binding is the same one the renderer reads, and property-changed notifications fire
 * for it.
 */
using Xamarin.Forms;

namespace TelraTec.Forms
{
    /// <summary>
    /// Carousel page with a row of pager dots, one per child page, the current one drawn in
    /// SelectedPagerItemColor. The dots are drawn by the platform renderer from these properties.
    /// </summary>
    public class CxPagedCarouselPage : CarouselPage
    {
        /// <summary>
        /// Defaults to true, so the pager shows unless it is turned off.
        /// </summary>
        public static readonly BindableProperty IsPagerVisibleProperty =
            BindableProperty.Create(nameof(IsPagerVisible), typeof(bool), typeof(CxPagedCarouselPage), true);

        /// <summary>
        /// default(Thickness) is zero on every side.
        /// </summary>
        public static readonly BindableProperty PagerPaddingProperty =
            BindableProperty.Create(nameof(PagerPadding), typeof(Thickness), typeof(CxPagedCarouselPage), default(Thickness));

        public static readonly BindableProperty SelectedPagerItemColorProperty =
            BindableProperty.Create(nameof(SelectedPagerItemColor), typeof(Color), typeof(CxPagedCarouselPage), Color.White);

        /// <summary>
        /// Unselected dots default to gray, against white for the selected one.
        /// </summary>
        public static readonly BindableProperty PagerItemColorProperty =
            BindableProperty.Create(nameof(PagerItemColor), typeof(Color), typeof(CxPagedCarouselPage), Color.Gray);

        public bool IsPagerVisible
        {
            get { return (bool)GetValue(IsPagerVisibleProperty); }
            set { SetValue(IsPagerVisibleProperty, value); }
        }

        public Thickness PagerPadding
        {
            get { return (Thickness)GetValue(PagerPaddingProperty); }
            set { SetValue(PagerPaddingProperty, value); }
        }

        public Color SelectedPagerItemColor
        {
            get { return (Color)GetValue(SelectedPagerItemColorProperty); }
            set { SetValue(SelectedPagerItemColorProperty, value); }
        }

        public Color PagerItemColor
        {
            get { return (Color)GetValue(PagerItemColorProperty); }
            set { SetValue(PagerItemColorProperty, value); }
        }
    }
}
