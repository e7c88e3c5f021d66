// Stand-in for Mono.Android's Android.App.Application (pending piece: only what the Helpshift binding needs, the type,
// its base and the wrapping constructor, until the Android stand-in's own Application lands).
using System;
using Android.Runtime;

namespace Android.App
{
    [Register("android/app/Application", DoNotGenerateAcw = true)]
    public partial class Application : global::Android.Content.Context
    {
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
