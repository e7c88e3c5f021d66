// Stand-in for Mono.Android's Android.Graphics.Drawables.StateListDrawable: only what the Helpshift binding needs
// (the type, its base and the wrapping constructor).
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
