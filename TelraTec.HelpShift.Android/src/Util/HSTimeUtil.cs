/*
 * Binds a Java class of three static time calls. CalculateTimeAdjustment turns a string into a
 * boxed Java Float. The other two take such a Float and return either a 64-bit millisecond count
 * or a string, so the first call's result has the type the others accept. Each call caches its
 * method ID on first use, and only the string argument needs a temporary Java local reference,
 * deleted after the call. Boxed Float values cross as object references, so null is possible both
 * in and out.
 */
using System;
using Android.Runtime;

namespace TelraTec.Helpshift.Util
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSTimeUtil']"
    [global::Android.Runtime.Register("com/helpshift/util/HSTimeUtil", DoNotGenerateAcw=true)]
    public sealed class HSTimeUtil : global::Java.Lang.Object
    {
        /// <summary>
        /// Cached class reference, filled by FindClass on first access.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            get {
                return JNIEnv.FindClass("com/helpshift/util/HSTimeUtil", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof (HSTimeUtil); }
        }

        /// <summary>
        /// Wraps an existing Java object handed back from Java.
        /// </summary>
        internal HSTimeUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
        }

        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSTimeUtil']/constructor[@name='HSTimeUtil' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public HSTimeUtil ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when the managed object is being bound to a Java object that already
            // exists.
            if (Handle != IntPtr.Zero)
                return;

            if (GetType () != typeof (HSTimeUtil)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// Static method ID for calculateTimeAdjustment; it stays zero until the first call.
        /// </summary>
        static IntPtr id_calculateTimeAdjustment_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSTimeUtil']/method[@name='calculateTimeAdjustment' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("calculateTimeAdjustment", "(Ljava/lang/String;)Ljava/lang/Float;", "")]
        public static global::Java.Lang.Float CalculateTimeAdjustment (string p0)
        {
            if (id_calculateTimeAdjustment_Ljava_lang_String_ == IntPtr.Zero)
                id_calculateTimeAdjustment_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "calculateTimeAdjustment", "(Ljava/lang/String;)Ljava/lang/Float;");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            // GetObject takes over the returned local reference and wraps it as a Java.Lang.Float.
            // A Java null result comes back as null rather than a number, so callers should check
            // before reading a value.
            global::Java.Lang.Float __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (JNIEnv.CallStaticObjectMethod  (class_ref, id_calculateTimeAdjustment_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
            // The argument's string reference is released only after the result has been wrapped.
            JNIEnv.DeleteLocalRef (native_p0);
            return __ret;
        }

        static IntPtr id_getAdjustedTimeInMillis_Ljava_lang_Float_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSTimeUtil']/method[@name='getAdjustedTimeInMillis' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
        [global::Android.Runtime.Register ("getAdjustedTimeInMillis", "(Ljava/lang/Float;)J", "")]
        public static long GetAdjustedTimeInMillis (global::Java.Lang.Float p0)
        {
            if (id_getAdjustedTimeInMillis_Ljava_lang_Float_ == IntPtr.Zero)
                id_getAdjustedTimeInMillis_Ljava_lang_Float_ = JNIEnv.GetStaticMethodID (class_ref, "getAdjustedTimeInMillis", "(Ljava/lang/Float;)J");
            // The Float is passed as its Java reference. The J return maps to a C# long, so
            // millisecond values beyond the int range are kept whole.
            long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_getAdjustedTimeInMillis_Ljava_lang_Float_, new JValue (p0));
            return __ret;
        }

        static IntPtr id_getAdjustedTimestamp_Ljava_lang_Float_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSTimeUtil']/method[@name='getAdjustedTimestamp' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
        [global::Android.Runtime.Register ("getAdjustedTimestamp", "(Ljava/lang/Float;)Ljava/lang/String;", "")]
        public static string GetAdjustedTimestamp (global::Java.Lang.Float p0)
        {
            if (id_getAdjustedTimestamp_Ljava_lang_Float_ == IntPtr.Zero)
                id_getAdjustedTimestamp_Ljava_lang_Float_ = JNIEnv.GetStaticMethodID (class_ref, "getAdjustedTimestamp", "(Ljava/lang/Float;)Ljava/lang/String;");
            // GetString reads the returned jstring and releases its local reference; a Java null
            // becomes a null string.
            string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getAdjustedTimestamp_Ljava_lang_Float_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }

    }
}
