/*
 * Binds the Java WebView subclass com.helpshift.util.HSHTML5WebView to C#, so callers can create
 * one from a Context and an HSQuestionFragment, read its FrameLayout, and query or close its
 * custom view. Each member gets the Java class through class_ref, looks up a JNI method ID on
 * first use and keeps it in a static field, then calls across JNI on the object's Handle.
 * Construction must finish before any instance member is used, because every call passes Handle.
 * The two nested client classes only wrap Java objects that already exist.
 */
using System;
using Android.Runtime;
using Android.Widget;
using Android.Content;
using Android.Webkit;

namespace TelraTec.Helpshift.Util
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSHTML5WebView']"
    [global::Android.Runtime.Register("com/helpshift/util/HSHTML5WebView", DoNotGenerateAcw=true)]
    public sealed class HSHTML5WebView : global::Android.Webkit.WebView {
        /// <summary>
        /// Holds the JNI class reference once FindClass has resolved it. class_ref passes this
        /// field by ref, so the lookup happens on first access and later reads reuse the stored
        /// reference.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal new static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/helpshift/util/HSHTML5WebView", ref java_class_handle);
            }
        }

        /// <summary>
        /// Together with ThresholdType, this tells the Xamarin runtime which Java class stands
        /// behind this managed type when it dispatches calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (HSHTML5WebView); }
        }
        /// <summary>
        /// Wraps a Java object that already exists. transfer states whether this wrapper takes over
        /// the given JNI reference or leaves it with the caller.
        /// </summary>
        internal HSHTML5WebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSHTML5WebView']/constructor[@name='HSHTML5WebView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.helpshift.HSQuestionFragment']]"
        [Register (".ctor", "(Landroid/content/Context;Lcom/helpshift/HSQuestionFragment;)V", "")]
        public unsafe HSHTML5WebView (global::Android.Content.Context p0, global::TelraTec.Helpshift.HSQuestionFragment p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means the managed peer is already bound to a Java object, so a
            // second Java instance must not be created.
            if (base.Handle != IntPtr.Zero)
                return;

            if (GetType () != typeof (HSHTML5WebView)) {
                SetHandle (
                    JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Lcom/helpshift/HSQuestionFragment;)V", new JValue (p0), new JValue (p1)),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lcom/helpshift/HSQuestionFragment;)V", new JValue (p0), new JValue (p1));
                return;
            }

            // The descriptor reads as a constructor taking a Context and an HSQuestionFragment and
            // returning void. Its method ID is fetched once and kept in the static field below.
            if (id_ctor_Landroid_content_Context_Lcom_helpshift_HSQuestionFragment_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_Lcom_helpshift_HSQuestionFragment_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lcom/helpshift/HSQuestionFragment;)V");
            // Creation happens in two steps. SetHandle registers this peer before
            // FinishCreateInstance runs the Java constructor with p0 and p1, so callbacks made
            // during construction can find the managed object.
            SetHandle (
                JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lcom_helpshift_HSQuestionFragment_, new JValue (p0), new JValue (p1)),
                JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lcom_helpshift_HSQuestionFragment_, new JValue (p0), new JValue (p1));
        }

        static IntPtr id_ctor_Landroid_content_Context_Lcom_helpshift_HSQuestionFragment_;
        public unsafe global::Android.Widget.FrameLayout Layout {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSHTML5WebView']/method[@name='getLayout' and count(parameter)=0]"
            [Register ("getLayout", "()Landroid/widget/FrameLayout;", "GetGetLayoutHandler")]
            get {
                if (id_getLayout == IntPtr.Zero)
                    id_getLayout = JNIEnv.GetMethodID (class_ref, "getLayout", "()Landroid/widget/FrameLayout;");
                // CallObjectMethod returns a JNI local reference. TransferLocalRef hands that
                // reference to the FrameLayout wrapper, so the local reference does not linger
                // after the call.
                return global::Java.Lang.Object.GetObject<global::Android.Widget.FrameLayout> (JNIEnv.CallObjectMethod (Handle, id_getLayout), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getLayout;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSHTML5WebView']/method[@name='hideCustomView' and count(parameter)=0]"
        [Register ("hideCustomView", "()V", "")]
        public unsafe void HideCustomView ()
        {
            // Follows the same cache-then-call pattern as the getter. The descriptor ()V means no
            // arguments and no result.
            if (id_hideCustomView == IntPtr.Zero)
                id_hideCustomView = JNIEnv.GetMethodID (class_ref, "hideCustomView", "()V");
            JNIEnv.CallVoidMethod (Handle, id_hideCustomView);
        }

        static IntPtr id_hideCustomView;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSHTML5WebView']/method[@name='inCustomView' and count(parameter)=0]"
        [Register ("inCustomView", "()Z", "")]
        public unsafe bool InCustomView ()
        {
            if (id_inCustomView == IntPtr.Zero)
                id_inCustomView = JNIEnv.GetMethodID (class_ref, "inCustomView", "()Z");
            // The descriptor ()Z marks a Java boolean result, which CallBooleanMethod hands back
            // as a C# bool.
            return JNIEnv.CallBooleanMethod (Handle, id_inCustomView);
        }

        static IntPtr id_inCustomView;

        // Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSHTML5WebView.HSWebChromeClient']"
        [global::Android.Runtime.Register ("com/helpshift/util/HSHTML5WebView$HSWebChromeClient", DoNotGenerateAcw=true)]
        public class HSWebChromeClient : global::Android.Webkit.WebChromeClient {
            /// <summary>
            /// The only constructor takes an existing handle and is protected. Managed code
            /// therefore cannot create a Java HSWebChromeClient here; it can only wrap one, or pass
            /// a handle down from a subclass.
            /// </summary>
            protected HSWebChromeClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSHTML5WebView.MyWebViewClient']"
        [global::Android.Runtime.Register ("com/helpshift/util/HSHTML5WebView$MyWebViewClient", DoNotGenerateAcw=true)]
        public class MyWebViewClient : global::Android.Webkit.WebViewClient {
            /// <summary>
            /// Like HSWebChromeClient, this has only the protected handle constructor, so the Java
            /// object must come from elsewhere.
            /// </summary>
            protected MyWebViewClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        }
    }
}
