// Stand-in for Mono.Android's Android.Widget.LinearLayout (pending piece: only what the Helpshift binding needs, the type,
// its base and the wrapping constructor, until the Android stand-in's own LinearLayout lands).
using System;
using Android.Runtime;

namespace Android.Widget
{
    [Register("android/widget/LinearLayout", DoNotGenerateAcw = true)]
    public partial class LinearLayout : global::Android.Views.ViewGroup
    {
        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
