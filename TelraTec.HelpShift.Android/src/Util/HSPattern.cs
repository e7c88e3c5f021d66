/*
 * Binds a Java class with two static string checks, each taking one string and returning a Java
 * boolean as a bool. Each call caches the class reference and its method ID on first use. It then
 * copies the argument into a Java local string, makes the call, and deletes that reference before
 * returning the result. The default constructor creates a Java instance, but the checks are static
 * and need none.
 */
using System;
using Android.Runtime;

namespace TelraTec.Helpshift.Util
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSPattern']"
    [global::Android.Runtime.Register("com/helpshift/util/HSPattern", DoNotGenerateAcw=true)]
    public sealed class HSPattern : global::Java.Lang.Object
    {
        /// <summary>
        /// Holds the class reference that FindClass caches on first use.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            get {
                return JNIEnv.FindClass("com/helpshift/util/HSPattern", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof (HSPattern); }
        }

        /// <summary>
        /// Wraps an existing Java object when the runtime surfaces one from Java.
        /// </summary>
        internal HSPattern (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
        }

        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSPattern']/constructor[@name='HSPattern' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public HSPattern ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when this managed object is being bound to an existing Java
            // object, so no new instance is created.
            if (Handle != IntPtr.Zero)
                return;

            if (GetType () != typeof (HSPattern)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            // Looked up once; later constructions reuse the ID.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        static IntPtr id_checkEmail_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSPattern']/method[@name='checkEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("checkEmail", "(Ljava/lang/String;)Z", "")]
        public static bool CheckEmail (string p0)
        {
            if (id_checkEmail_Ljava_lang_String_ == IntPtr.Zero)
                id_checkEmail_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "checkEmail", "(Ljava/lang/String;)Z");
            // A null p0 becomes a Java null reference rather than an empty Java string.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            bool __ret = JNIEnv.CallStaticBooleanMethod (class_ref, id_checkEmail_Ljava_lang_String_, new JValue (native_p0));
            // The delete comes after the call, not before, because the Java method reads the
            // string during the call; the result was already copied into __ret.
            JNIEnv.DeleteLocalRef (native_p0);
            return __ret;
        }

        static IntPtr id_checkSpecialCharacters_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSPattern']/method[@name='checkSpecialCharacters' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("checkSpecialCharacters", "(Ljava/lang/String;)Z", "")]
        public static bool CheckSpecialCharacters (string p0)
        {
            if (id_checkSpecialCharacters_Ljava_lang_String_ == IntPtr.Zero)
                id_checkSpecialCharacters_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "checkSpecialCharacters", "(Ljava/lang/String;)Z");
            // Same steps as CheckEmail, but with its own method ID field, so the two lookups never
            // share an ID.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            bool __ret = JNIEnv.CallStaticBooleanMethod (class_ref, id_checkSpecialCharacters_Ljava_lang_String_, new JValue (native_p0));
            JNIEnv.DeleteLocalRef (native_p0);
            return __ret;
        }

    }
}
