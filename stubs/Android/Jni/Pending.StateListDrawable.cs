// Stand-in for Mono.Android's Android.Graphics.Drawables.StateListDrawable (pending piece: only what the Helpshift binding needs, the type,
// its base and the wrapping constructor, until the Android stand-in's own StateListDrawable lands).
using System;
using Android.Runtime;

namespace Android.Graphics.Drawables
{
    [Register("android/graphics/drawable/StateListDrawable", DoNotGenerateAcw = true)]
    public partial class StateListDrawable : global::Android.Graphics.Drawables.Drawable
    {
        protected StateListDrawable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
