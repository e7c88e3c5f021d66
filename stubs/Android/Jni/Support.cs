// Stand-in for the Android support library v4 binding (Xamarin.Android.Support.v4): Fragment,
// ListFragment, FragmentActivity and ViewPager with its IOnPageChangeListener, as bases and types.
using System;
using Android.Runtime;

namespace Android.Support.V4.App
{
    [Register("android/support/v4/app/Fragment", DoNotGenerateAcw = true)]
    public partial class Fragment : Java.Lang.Object
    {
        /// <summary>
        /// Only the handle constructor is here; the binding also has a public parameterless one.
        /// </summary>
        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("android/support/v4/app/ListFragment", DoNotGenerateAcw = true)]
    public partial class ListFragment : Fragment
    {
        protected ListFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("android/support/v4/app/FragmentActivity", DoNotGenerateAcw = true)]
    public partial class FragmentActivity : global::Android.App.Activity
    {
        protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

namespace Android.Support.V4.View
{
    [Register("android/support/v4/view/ViewPager", DoNotGenerateAcw = true)]
    public partial class ViewPager : global::Android.Views.ViewGroup
    {
        protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register("android/support/v4/view/ViewPager$OnPageChangeListener", "", "")]
        public partial interface IOnPageChangeListener : IJavaObject
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }
    }
}
