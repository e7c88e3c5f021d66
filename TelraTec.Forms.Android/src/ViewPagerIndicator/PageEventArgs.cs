namespace TelraTec.Forms.ViewPagerIndicator
{
    using System;

    /// <summary>
    /// Arguments of the page indicator events PageEventHandlers.cs declares.
    /// </summary>
    public class PageScrollStateChangedEventArgs : EventArgs
    {
    }

    public class PageScrolledEventArgs : EventArgs
    {
    }

    public class PageSelectedEventArgs : EventArgs
    {
    }

    public class TabReselectedEventArgs : EventArgs
    {
    }
}
