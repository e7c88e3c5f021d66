// Stand-in for Mono.Android's Android.Content.ComponentName: only what the Helpshift binding needs
// (the type, its base and the wrapping constructor).
using System;
using Android.Runtime;

namespace Android.Content
{
    [Register("android/content/ComponentName", DoNotGenerateAcw = true)]
    public partial class ComponentName : Java.Lang.Object
    {
        protected ComponentName(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
