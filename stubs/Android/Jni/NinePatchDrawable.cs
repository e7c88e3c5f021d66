// Stand-in for Mono.Android's Android.Graphics.Drawables.NinePatchDrawable: only what the Helpshift binding needs
// (the type, its base and the wrapping constructor).
using System;
using Android.Runtime;

namespace Android.Graphics.Drawables
{
    [Register("android/graphics/drawable/NinePatchDrawable", DoNotGenerateAcw = true)]
    public partial class NinePatchDrawable : global::Android.Graphics.Drawables.Drawable
    {
        protected NinePatchDrawable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
