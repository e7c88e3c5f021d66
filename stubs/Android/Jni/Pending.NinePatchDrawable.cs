// Stand-in for Mono.Android's Android.Graphics.Drawables.NinePatchDrawable (pending piece: only what the Helpshift binding needs, the type,
// its base and the wrapping constructor, until the Android stand-in's own NinePatchDrawable lands).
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
