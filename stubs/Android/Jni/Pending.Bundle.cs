// Stand-in for Mono.Android's Android.OS.Bundle (pending piece: only what the Helpshift binding needs, the type,
// its base and the wrapping constructor, until the Android stand-in's own Bundle lands).
using System;
using Android.Runtime;

namespace Android.OS
{
    [Register("android/os/Bundle", DoNotGenerateAcw = true)]
    public partial class Bundle : Java.Lang.Object
    {
        protected Bundle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
