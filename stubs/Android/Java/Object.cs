// Stand-in for Mono.Android's Java.Lang.Object, the root of every Java-backed type: a plain .NET object
// holding a handle that stands for its Java peer.
using System;
using System.Reflection;
using Android.Runtime;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public partial interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }
}

namespace Java.Lang
{
    public partial class Object : IJavaObject
    {
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass("java/lang/Object", ref java_class_handle); }
        }

        public Object()
        {
        }

        protected Object(IntPtr handle, JniHandleOwnership transfer)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; private set; }

        // The Java class where the bound type ends; generated subclasses override it with their own.
        protected virtual IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected virtual Type ThresholdType {
            get { return typeof(Object); }
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
        }

        // The managed peer of a Java object: none for the empty handle; otherwise a new wrapper made
        // through T's (IntPtr, JniHandleOwnership) constructor, as the Xamarin.Android runtime does.
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero)
                return null;
            var ctor = typeof(T).IsAbstract ? null : typeof(T).GetConstructor(
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
            if (ctor == null)
                throw new NotSupportedException("No managed peer can be made for " + typeof(T) + " without a Java VM.");
            return (T) ctor.Invoke(new object[] { handle, transfer });
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
