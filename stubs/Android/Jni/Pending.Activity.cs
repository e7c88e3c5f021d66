// Stand-in for Mono.Android's Android.App.Activity (pending piece: only what the Helpshift binding needs, the type,
// its base and the wrapping constructor, until the Android stand-in's own Activity lands).
using System;
using Android.Runtime;

namespace Android.App
{
    [Register("android/app/Activity", DoNotGenerateAcw = true)]
    public partial class Activity : global::Android.Content.Context
    {
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
