// Stand-in for Mono.Android's Android.Widget.FrameLayout: only what the Helpshift binding needs
// (the type, its base and the wrapping constructor).
using System;
using Android.Runtime;

namespace Android.Widget
{
    [Register("android/widget/FrameLayout", DoNotGenerateAcw = true)]
    public partial class FrameLayout : global::Android.Views.ViewGroup
    {
        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
