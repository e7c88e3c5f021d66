// Stand-in for Mono.Android's Android.Widget.ImageButton (pending piece: only what the Helpshift binding needs, the type,
// its base and the wrapping constructor, until the Android stand-in's own ImageButton lands).
using System;
using Android.Runtime;

namespace Android.Widget
{
    [Register("android/widget/ImageButton", DoNotGenerateAcw = true)]
    public partial class ImageButton : global::Android.Widget.ImageView
    {
        protected ImageButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
