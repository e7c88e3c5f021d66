/*
 * Contract for a ViewPager page-change listener that binds to a pager, optionally at a start
 * position, exposes the current item, accepts another listener and takes data-change notices.
 */
namespace TelraTec.Forms.ViewPagerIndicator
{
    using Android.Support.V4.View;

    public interface IPageIndicator : ViewPager.IOnPageChangeListener
    {

        void SetViewPager(ViewPager view);

        void SetViewPager(ViewPager view, int initialPosition);

        int CurrentItem { get; set; }

        void SetOnPageChangeListener(ViewPager.IOnPageChangeListener listener);

        void NotifyDataSetChanged();
    }
}
