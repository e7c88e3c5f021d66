// Stand-in for Mono.Android's Android.Content.Context (pending piece: only what the Helpshift binding needs, the type,
// its base and the wrapping constructor, until the Android stand-in's own Context lands).
using System;
using Android.Runtime;

namespace Android.Content
{
    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public abstract partial class Context : Java.Lang.Object
    {
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
