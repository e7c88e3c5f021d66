// Stand-in for Mono.Android's Android.Net.Uri (pending piece: the Helpshift binding imports Android.Net,
// which the Android stand-in supplies; this holds that namespace until the stand-in's own Uri lands).
using System;
using Android.Runtime;

namespace Android.Net
{
    [Register("android/net/Uri", DoNotGenerateAcw = true)]
    public abstract partial class Uri : Java.Lang.Object
    {
        protected Uri(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
