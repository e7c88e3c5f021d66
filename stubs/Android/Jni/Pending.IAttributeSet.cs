// Stand-in for Mono.Android's Android.Util.IAttributeSet (pending piece: only the type the Helpshift
// binding names, until the Android stand-in's own IAttributeSet lands).
using Android.Runtime;

namespace Android.Util
{
    [Register("android/util/AttributeSet", "", "")]
    public partial interface IAttributeSet : IJavaObject
    {
    }
}
