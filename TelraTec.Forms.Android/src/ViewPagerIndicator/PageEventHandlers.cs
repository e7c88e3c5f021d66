/*
 * Delegate types for page scroll-state, scrolled, selected and tab-reselected events; each passes
 * the sender plus its own event-args type.
 */
namespace TelraTec.Forms.ViewPagerIndicator
{
    using Android.Views;

    public delegate void PageScrollStateChangedEventHandler(object sender, PageScrollStateChangedEventArgs args);

    public delegate void PageScrolledEventHandler(object sender, PageScrolledEventArgs args);

    public delegate void PageSelectedEventHandler(object sender, PageSelectedEventArgs args);

    public delegate void TabReselectedEventHandler(object sender, TabReselectedEventArgs args);

}
