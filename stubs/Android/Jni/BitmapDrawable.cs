// Stand-in for Mono.Android's Android.Graphics.Drawables.BitmapDrawable: only what the Helpshift binding needs
// (the type, its base and the wrapping constructor).
using System;
using Android.Runtime;

namespace Android.Graphics.Drawables
{
    [Register("android/graphics/drawable/BitmapDrawable", DoNotGenerateAcw = true)]
    public partial class BitmapDrawable : global::Android.Graphics.Drawables.Drawable
    {
        protected BitmapDrawable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
