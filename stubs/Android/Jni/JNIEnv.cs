// Stand-in for Mono.Android's Android.Runtime.JNIEnv, JValue and JNINativeWrapper: the Java VM's plain
// stand-in. Class, method and field lookups give non-zero handles (each name its own); every call, field
// read, object creation and string/array conversion answers an empty result (IntPtr.Zero, false, 0, null).
// There is no Java VM here, so nothing Java-side is imitated.
using System;
using System.Collections.Concurrent;

namespace Android.Runtime
{
    public partial struct JValue
    {
        /// <summary>
        /// Mono.Android's JValue overlaps every member at one offset, like JNI's jvalue union; here
        /// the primitive bits sit in one long and a handle sits in its own field.
        /// </summary>
        readonly long value;
        readonly IntPtr handle;

        public JValue(bool value) : this() { this.value = value ? 1 : 0; }
        public JValue(sbyte value) : this() { this.value = value; }
        public JValue(char value) : this() { this.value = value; }
        public JValue(short value) : this() { this.value = value; }
        public JValue(int value) : this() { this.value = value; }
        public JValue(long value) : this() { this.value = value; }
        public JValue(float value) : this() { this.value = BitConverter.SingleToInt32Bits(value); }
        public JValue(double value) : this() { this.value = BitConverter.DoubleToInt64Bits(value); }
        public JValue(IntPtr value) : this() { handle = value; }
        public JValue(IJavaObject value) : this() { handle = value == null ? IntPtr.Zero : value.Handle; }
    }

    public static partial class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg)
        {
            if (dlg == null)
                throw new ArgumentNullException(nameof(dlg));
            // Hands back the same delegate, so an exception it throws reaches the caller as is;
            // Mono.Android wraps it to pass such exceptions to AndroidEnvironment.
            return dlg;
        }
    }

    public static unsafe partial class JNIEnv
    {
        // Each distinct lookup (class name, or class + member name + signature) gets its own non-zero id.
        static readonly ConcurrentDictionary<string, IntPtr> ids = new ConcurrentDictionary<string, IntPtr>();
        static long lastId;

        static IntPtr Id(string key)
        {
            // Any key gets an id, so no class, method or field lookup fails here, unlike JNI,
            // which throws for an unknown name; ids count up from 1 in first-seen order and repeat
            // for a repeated key.
            return ids.GetOrAdd(key, _ => new IntPtr(System.Threading.Interlocked.Increment(ref lastId)));
        }

        public static IntPtr FindClass(string classname)
        {
            return Id("class " + classname);
        }

        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = FindClass(classname);
            return cachedJniClassHandle;
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => Id($"method {kls} {name}{signature}");
        public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature) => Id($"static method {kls} {name}{signature}");
        public static IntPtr GetFieldID(IntPtr kls, string name, string signature) => Id($"field {kls} {name}:{signature}");
        public static IntPtr GetStaticFieldID(IntPtr kls, string name, string signature) => Id($"static field {kls} {name}:{signature}");

        // Instance calls.
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) { }
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { }
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { }
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => IntPtr.Zero;
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => IntPtr.Zero;
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => false;
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => false;
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => false;
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => 0;
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;

        // Non-virtual instance calls.
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { }
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { }
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { }
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => IntPtr.Zero;
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => IntPtr.Zero;
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => false;
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => false;
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => false;
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => 0;
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;

        // Static calls.
        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod) { }
        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { }
        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { }
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod) => IntPtr.Zero;
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => IntPtr.Zero;
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod) => false;
        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => false;
        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => false;
        public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod) => 0;
        public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;
        public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
        public static long CallStaticLongMethod(IntPtr jclass, IntPtr jmethod) => 0;
        public static long CallStaticLongMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;
        public static long CallStaticLongMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;

        // Fields.
        public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID) => IntPtr.Zero;
        public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr val) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, bool val) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, int val) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, long val) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, float val) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, double val) { }
        public static int GetStaticIntField(IntPtr jclass, IntPtr jfieldID) => 0;
        public static bool GetStaticBooleanField(IntPtr jclass, IntPtr jfieldID) => false;
        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) => IntPtr.Zero;
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, IntPtr val) { }
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, bool val) { }
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, int val) { }
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, long val) { }
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, float val) { }
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, double val) { }

        // Strings, references and arrays.
        public static IntPtr NewString(string text) => IntPtr.Zero;
        public static string GetString(IntPtr value, JniHandleOwnership transfer) => null;
        /// <summary>
        /// Returns the object's own handle, not a new local reference as Mono.Android does.
        /// </summary>
        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;
        public static void DeleteLocalRef(IntPtr handle) { }
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => null;
        public static void CopyArray<T>(IntPtr src, T[] dest) { }
        public static void CopyArray<T>(T[] src, IntPtr dest) { }
        public static IntPtr NewArray<T>(T[] array) => IntPtr.Zero;

        // Object creation: no Java object is made, so the new instance's handle stays empty.
        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters) => IntPtr.Zero;
        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters) => IntPtr.Zero;
        public static IntPtr StartCreateInstance(IntPtr jniClass, IntPtr jconstructorId, params JValue[] constructorParameters) => IntPtr.Zero;
        public static IntPtr StartCreateInstance(IntPtr jniClass, IntPtr jconstructorId, JValue* constructorParameters) => IntPtr.Zero;
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) { }
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters) { }
        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr jconstructorId, params JValue[] constructorParameters) { }
        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr jconstructorId, JValue* constructorParameters) { }
    }
}
