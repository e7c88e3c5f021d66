/*
 * Wraps a Java object constructed from an Android Handler and an int, with a second form that also
 * takes a Java Boolean and a Context. Unlike the other helpers here, its methods are instance
 * calls. ResetInterval, StartRepeatingTask, StopRepeatingTask and UpdateInterval all act on the
 * Java object behind this wrapper's Handle. The wrapper must therefore be constructed first, and
 * its Handle must still refer to a live Java object when they run. HSNotification.GetNotifHandler
 * takes an HSPolling and returns a Handler, which is the type this class's constructors accept.
 * The class reference and every method ID are cached in static fields on first use.
 */
using System;
using Android.OS;
using Android.Content;
using Android.Runtime;

namespace TelraTec.Helpshift.Util
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSPolling']"
    [global::Android.Runtime.Register("com/helpshift/util/HSPolling", DoNotGenerateAcw=true)]
    public sealed class HSPolling : global::Java.Lang.Object
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSPolling']/field[@name='TAG']"
        [global::Android.Runtime.Register ("TAG")]
        public const string Tag = (string) "HelpShiftDebug";

        /// <summary>
        /// Class reference cached by FindClass on first use; every constructor and method goes
        /// through class_ref.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            get {
                return JNIEnv.FindClass("com/helpshift/util/HSPolling", ref java_class_handle);
            }
        }

        /// <summary>
        /// Identifies the Java class that this managed wrapper corresponds to for the
        /// Java.Lang.Object base.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof (HSPolling); }
        }

        /// <summary>
        /// Wraps an existing Java reference, for example one returned from Java.
        /// </summary>
        internal HSPolling (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
        }

        /// <summary>
        /// Method ID of the (Handler, int) constructor. Each constructor signature needs its own
        /// cached ID.
        /// </summary>
        static IntPtr id_ctor_Landroid_os_Handler_I;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSPolling']/constructor[@name='HSPolling' and count(parameter)=2 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register (".ctor", "(Landroid/os/Handler;I)V", "")]
        public HSPolling (global::Android.OS.Handler p0, int p1)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means the Java object exists already and this instance is being
            // attached to it, so nothing new is created.
            if (Handle != IntPtr.Zero)
                return;

            if (GetType () != typeof (HSPolling)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Landroid/os/Handler;I)V", new JValue (p0), new JValue (p1)),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Landroid/os/Handler;I)V", new JValue (p0), new JValue (p1));
                return;
            }

            if (id_ctor_Landroid_os_Handler_I == IntPtr.Zero)
                id_ctor_Landroid_os_Handler_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/os/Handler;I)V");
            // Allocation and binding come before FinishCreateInstance runs the Java constructor,
            // so the wrapper already owns the handle when that constructor executes. p0 is passed
            // as its Java reference and p1 as a JNI int.
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_os_Handler_I, new JValue (p0), new JValue (p1)),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_os_Handler_I, new JValue (p0), new JValue (p1));
        }

        /// <summary>
        /// Four-argument form. p2 is a boxed Java Boolean, not a C# bool, so it is passed as an
        /// object reference and may be null.
        /// </summary>
        static IntPtr id_ctor_Landroid_os_Handler_ILjava_lang_Boolean_Landroid_content_Context_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSPolling']/constructor[@name='HSPolling' and count(parameter)=4 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.Boolean'] and parameter[4][@type='android.content.Context']]"
        [global::Android.Runtime.Register (".ctor", "(Landroid/os/Handler;ILjava/lang/Boolean;Landroid/content/Context;)V", "")]
        public HSPolling (global::Android.OS.Handler p0, int p1, global::Java.Lang.Boolean p2, global::Android.Content.Context p3)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            if (GetType () != typeof (HSPolling)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Landroid/os/Handler;ILjava/lang/Boolean;Landroid/content/Context;)V", new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3)),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Landroid/os/Handler;ILjava/lang/Boolean;Landroid/content/Context;)V", new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
                return;
            }

            if (id_ctor_Landroid_os_Handler_ILjava_lang_Boolean_Landroid_content_Context_ == IntPtr.Zero)
                id_ctor_Landroid_os_Handler_ILjava_lang_Boolean_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/os/Handler;ILjava/lang/Boolean;Landroid/content/Context;)V");
            // Same two-step creation, with all four arguments handed to both the allocation step
            // and the constructor step.
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_os_Handler_ILjava_lang_Boolean_Landroid_content_Context_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3)),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_os_Handler_ILjava_lang_Boolean_Landroid_content_Context_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
        }

        /// <summary>
        /// This is an instance method ID, found with GetMethodID rather than GetStaticMethodID
        /// because resetInterval is called on an object.
        /// </summary>
        static IntPtr id_resetInterval;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSPolling']/method[@name='resetInterval' and count(parameter)=0]"
        [global::Android.Runtime.Register ("resetInterval", "()V", "")]
        public void ResetInterval ()
        {
            if (id_resetInterval == IntPtr.Zero)
                id_resetInterval = JNIEnv.GetMethodID (class_ref, "resetInterval", "()V");
            // The call goes through this wrapper's Handle, so only the Java object it refers to is
            // affected.
            JNIEnv.CallVoidMethod  (Handle, id_resetInterval);
        }

        /// <summary>
        /// Start and stop act on the same Java object through Handle. The wrapper keeps no state of
        /// its own about whether a task is running.
        /// </summary>
        static IntPtr id_startRepeatingTask;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSPolling']/method[@name='startRepeatingTask' and count(parameter)=0]"
        [global::Android.Runtime.Register ("startRepeatingTask", "()V", "")]
        public void StartRepeatingTask ()
        {
            if (id_startRepeatingTask == IntPtr.Zero)
                id_startRepeatingTask = JNIEnv.GetMethodID (class_ref, "startRepeatingTask", "()V");
            JNIEnv.CallVoidMethod  (Handle, id_startRepeatingTask);
        }

        static IntPtr id_stopRepeatingTask;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSPolling']/method[@name='stopRepeatingTask' and count(parameter)=0]"
        [global::Android.Runtime.Register ("stopRepeatingTask", "()V", "")]
        public void StopRepeatingTask ()
        {
            if (id_stopRepeatingTask == IntPtr.Zero)
                id_stopRepeatingTask = JNIEnv.GetMethodID (class_ref, "stopRepeatingTask", "()V");
            JNIEnv.CallVoidMethod  (Handle, id_stopRepeatingTask);
        }

        /// <summary>
        /// JValue(float) keeps p0 a JNI float, which matches the (F)V signature.
        /// </summary>
        static IntPtr id_updateInterval_F;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSPolling']/method[@name='updateInterval' and count(parameter)=1 and parameter[1][@type='float']]"
        [global::Android.Runtime.Register ("updateInterval", "(F)V", "")]
        public void UpdateInterval (float p0)
        {
            if (id_updateInterval_F == IntPtr.Zero)
                id_updateInterval_F = JNIEnv.GetMethodID (class_ref, "updateInterval", "(F)V");
            JNIEnv.CallVoidMethod (Handle, id_updateInterval_F, new JValue (p0));
        }

    }
}
