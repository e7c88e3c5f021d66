// Stand-in for Mono.Android's Android.Widget.ImageButton: only what the Helpshift binding needs
// (the type, its base and the wrapping constructor).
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
