// Stand-in for Mono.Android's Android.Widget.ArrayAdapter, as the base class of a generated binding.
using System;
using Android.Runtime;

namespace Android.Widget
{
    [Register("android/widget/ArrayAdapter", DoNotGenerateAcw = true)]
    public partial class ArrayAdapter : Java.Lang.Object
    {
        protected ArrayAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
