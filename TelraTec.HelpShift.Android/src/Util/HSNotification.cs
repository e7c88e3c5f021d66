/*
 * Exposes a Java notification helper class to managed code through JNI. It offers a default
 * constructor and several static calls: one returns the application name for a Context, one
 * returns an Android Handler built from a Context and an HSPolling, and two ShowNotif overloads
 * differ only by Java signature. Every static call follows the same path. The class reference is
 * resolved once and cached, and the method ID is looked up on first use and kept in its own static
 * field. Managed strings are copied into Java local references for the call, and those references
 * are deleted once the call returns. The static methods read no instance state, so they need no
 * HSNotification object.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Org.Json;

namespace TelraTec.Helpshift.Util
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSNotification']"
    [global::Android.Runtime.Register("com/helpshift/util/HSNotification", DoNotGenerateAcw=true)]
    public sealed class HSNotification : global::Java.Lang.Object
    {
        /// <summary>
        /// Cached JNI reference to the Java class. FindClass fills it on first access and returns
        /// the stored value afterwards, so the class name is resolved once.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            get {
                return JNIEnv.FindClass("com/helpshift/util/HSNotification", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
        /// which managed type this wrapper stands for.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof (HSNotification); }
        }

        /// <summary>
        /// Wraps a Java object that already exists, such as one returned from Java and surfaced
        /// through GetObject. transfer says whether this wrapper takes over the given reference.
        /// </summary>
        internal HSNotification (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
        }

        /// <summary>
        /// Method ID of the Java no-argument constructor. It is looked up on the first construction
        /// and reused afterwards.
        /// </summary>
        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSNotification']/constructor[@name='HSNotification' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public HSNotification ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means the Java object already exists and this managed object is
            // being bound to it, so a second Java instance must not be created.
            if (Handle != IntPtr.Zero)
                return;

            if (GetType () != typeof (HSNotification)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            // Creation happens in two steps. StartCreateInstance allocates the Java object and
            // SetHandle binds it to this wrapper, taking over the local reference, before
            // FinishCreateInstance runs the Java constructor on it.
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// Each static method keeps its JNI method ID in its own field. Zero means it has not been
        /// looked up yet, and a repeated lookup yields the same ID.
        /// </summary>
        static IntPtr id_getApplicationName_Landroid_content_Context_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSNotification']/method[@name='getApplicationName' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register ("getApplicationName", "(Landroid/content/Context;)Ljava/lang/String;", "")]
        public static string GetApplicationName (global::Android.Content.Context p0)
        {
            if (id_getApplicationName_Landroid_content_Context_ == IntPtr.Zero)
                id_getApplicationName_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getApplicationName", "(Landroid/content/Context;)Ljava/lang/String;");
            // The Context is passed as its Java reference. GetString reads the returned jstring
            // into a managed string and releases its local reference, and a Java null comes back
            // as null.
            string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getApplicationName_Landroid_content_Context_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }

        static IntPtr id_getNotifHandler_Landroid_content_Context_Lcom_helpshift_util_HSPolling_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSNotification']/method[@name='getNotifHandler' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.helpshift.util.HSPolling']]"
        [global::Android.Runtime.Register ("getNotifHandler", "(Landroid/content/Context;Lcom/helpshift/util/HSPolling;)Landroid/os/Handler;", "")]
        public static Handler GetNotifHandler (global::Android.Content.Context p0, global::TelraTec.Helpshift.Util.HSPolling p1)
        {
            if (id_getNotifHandler_Landroid_content_Context_Lcom_helpshift_util_HSPolling_ == IntPtr.Zero)
                id_getNotifHandler_Landroid_content_Context_Lcom_helpshift_util_HSPolling_ = JNIEnv.GetStaticMethodID (class_ref, "getNotifHandler", "(Landroid/content/Context;Lcom/helpshift/util/HSPolling;)Landroid/os/Handler;");
            // GetObject wraps the returned Java Handler and takes ownership of the local
            // reference; a Java null yields null. The HSPolling argument is passed through its
            // current Handle.
            Handler __ret = global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getNotifHandler_Landroid_content_Context_Lcom_helpshift_util_HSPolling_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }

        static IntPtr id_showNotif_Landroid_content_Context_Ljava_lang_String_IILjava_lang_String_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSNotification']/method[@name='showNotif' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("showNotif", "(Landroid/content/Context;Ljava/lang/String;IILjava/lang/String;Ljava/lang/String;)V", "")]
        public static void ShowNotif (global::Android.Content.Context p0, string p1, int p2, int p3, string p4, string p5)
        {
            if (id_showNotif_Landroid_content_Context_Ljava_lang_String_IILjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_showNotif_Landroid_content_Context_Ljava_lang_String_IILjava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "showNotif", "(Landroid/content/Context;Ljava/lang/String;IILjava/lang/String;Ljava/lang/String;)V");
            // Each managed string becomes a new Java string local reference, and a null string
            // becomes a Java null. These references must stay alive until the call returns, which
            // is why the deletes come after it.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            IntPtr native_p4 = JNIEnv.NewString (p4);
            IntPtr native_p5 = JNIEnv.NewString (p5);
            JNIEnv.CallStaticVoidMethod (class_ref, id_showNotif_Landroid_content_Context_Ljava_lang_String_IILjava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3), new JValue (native_p4), new JValue (native_p5));
            // The references are released at once because a thread that stays in managed code has
            // a limited local reference table, and repeated calls would otherwise keep filling it.
            JNIEnv.DeleteLocalRef (native_p1);
            JNIEnv.DeleteLocalRef (native_p4);
            JNIEnv.DeleteLocalRef (native_p5);
        }

        /// <summary>
        /// This overload shares the Java method name but has a different signature, so it needs its
        /// own cached method ID.
        /// </summary>
        static IntPtr id_showNotif_Landroid_content_Context_Lorg_json_JSONObject_ILjava_lang_String_Landroid_content_Intent_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSNotification']/method[@name='showNotif' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='android.content.Intent']]"
        [global::Android.Runtime.Register ("showNotif", "(Landroid/content/Context;Lorg/json/JSONObject;ILjava/lang/String;Landroid/content/Intent;)V", "")]
        public static void ShowNotif (global::Android.Content.Context p0, global::Org.Json.JSONObject p1, int p2, string p3, global::Android.Content.Intent p4)
        {
            if (id_showNotif_Landroid_content_Context_Lorg_json_JSONObject_ILjava_lang_String_Landroid_content_Intent_ == IntPtr.Zero)
                id_showNotif_Landroid_content_Context_Lorg_json_JSONObject_ILjava_lang_String_Landroid_content_Intent_ = JNIEnv.GetStaticMethodID (class_ref, "showNotif", "(Landroid/content/Context;Lorg/json/JSONObject;ILjava/lang/String;Landroid/content/Intent;)V");
            // Only p3 needs copying into a Java string, because the Context, JSONObject and Intent
            // already carry Java references; its local reference is dropped right after the call.
            IntPtr native_p3 = JNIEnv.NewString (p3);
            JNIEnv.CallStaticVoidMethod (class_ref, id_showNotif_Landroid_content_Context_Lorg_json_JSONObject_ILjava_lang_String_Landroid_content_Intent_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (native_p3), new JValue (p4));
            JNIEnv.DeleteLocalRef (native_p3);
        }

    }
}
