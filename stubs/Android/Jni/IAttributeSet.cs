// Stand-in for Mono.Android's Android.Util.IAttributeSet: only the type the Helpshift binding names.
using Android.Runtime;

namespace Android.Util
{
    [Register("android/util/AttributeSet", "", "")]
    public partial interface IAttributeSet : IJavaObject
    {
    }
}
