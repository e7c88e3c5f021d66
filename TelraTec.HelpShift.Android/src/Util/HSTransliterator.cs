/*
 * Binds a Java class with static Init and Deinit calls, an IsLoaded query, and Unidecode, which
 * maps one string to another. All of these are static JNI calls that cache their method IDs on
 * first use. Unidecode alone converts its argument to a temporary Java string and deletes it after
 * the call. Unlike the other helpers, this class is not sealed and its wrapping constructor is
 * protected, so managed subclasses are possible. The default constructor therefore has a path that
 * creates the Java object for the subclass type.
 */
using System;
using Android.Runtime;

namespace TelraTec.Helpshift.Util
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSTransliterator']"
    [global::Android.Runtime.Register("com/helpshift/util/HSTransliterator", DoNotGenerateAcw=true)]
    public class HSTransliterator : global::Java.Lang.Object
    {
        /// <summary>
        /// Class reference cached by FindClass on first use.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            get {
                return JNIEnv.FindClass("com/helpshift/util/HSTransliterator", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof (HSTransliterator); }
        }

        /// <summary>
        /// Protected so that subclasses can also wrap an existing Java reference.
        /// </summary>
        protected HSTransliterator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
        }

        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSTransliterator']/constructor[@name='HSTransliterator' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public HSTransliterator ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Already bound to a Java object, so no instance is created.
            if (Handle != IntPtr.Zero)
                return;

            // For a managed subclass, the Java object is created from the subclass type, so the
            // subclass's own Java class is instantiated rather than this base class.
            if (GetType () != typeof (HSTransliterator)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            // Base-class path: the no-argument constructor ID is cached, then the object is
            // allocated, bound and constructed in that order.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// IsLoaded asks Java on every access. The only thing cached is the method ID, never the
        /// result.
        /// </summary>
        static IntPtr id_isLoaded;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSTransliterator']/method[@name='isLoaded' and count(parameter)=0]"
        public static bool IsLoaded {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSTransliterator']/method[@name='isLoaded' and count(parameter)=0]"
            [global::Android.Runtime.Register ("isLoaded", "()Z", "GetIsLoadedHandler")]
            get {
                if (id_isLoaded == IntPtr.Zero)
                    id_isLoaded = JNIEnv.GetStaticMethodID (class_ref, "isLoaded", "()Z");
                bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isLoaded);
                return __ret;
            }
        }

        /// <summary>
        /// The wrapper does not check IsLoaded and enforces no order between Init, Deinit and
        /// Unidecode.
        /// </summary>
        static IntPtr id_deinit;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSTransliterator']/method[@name='deinit' and count(parameter)=0]"
        [global::Android.Runtime.Register ("deinit", "()V", "")]
        public static void Deinit ()
        {
            if (id_deinit == IntPtr.Zero)
                id_deinit = JNIEnv.GetStaticMethodID (class_ref, "deinit", "()V");
            JNIEnv.CallStaticVoidMethod (class_ref, id_deinit);
        }

        static IntPtr id_init;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSTransliterator']/method[@name='init' and count(parameter)=0]"
        [global::Android.Runtime.Register ("init", "()V", "")]
        public static void Init ()
        {
            if (id_init == IntPtr.Zero)
                id_init = JNIEnv.GetStaticMethodID (class_ref, "init", "()V");
            JNIEnv.CallStaticVoidMethod (class_ref, id_init);
        }

        static IntPtr id_unidecode_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSTransliterator']/method[@name='unidecode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("unidecode", "(Ljava/lang/String;)Ljava/lang/String;", "")]
        public static string Unidecode (string p0)
        {
            if (id_unidecode_Ljava_lang_String_ == IntPtr.Zero)
                id_unidecode_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "unidecode", "(Ljava/lang/String;)Ljava/lang/String;");
            // A null argument becomes a Java null. GetString reads the result and releases its
            // local reference before the argument reference is deleted.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_unidecode_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
            JNIEnv.DeleteLocalRef (native_p0);
            return __ret;
        }

    }
}
