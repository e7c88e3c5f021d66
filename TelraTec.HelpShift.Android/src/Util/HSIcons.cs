/*
 * Exposes the static helpers of the Java class com.helpshift.util.HSIcons to C#. Each helper takes
 * a Context and a Drawable, one of them also takes an int, and none returns anything. Every static
 * method follows the same path: get the class through class_ref, fetch the static method ID on
 * first call into its own static field, then invoke it with CallStaticVoidMethod, wrapping each
 * argument in a JValue. No managed state is kept apart from the class reference and these cached
 * IDs, so the helpers work without creating an HSIcons instance.
 */
using System;
using Android.Runtime;
using Android.Graphics.Drawables;
using Android.Content;

namespace TelraTec.Helpshift.Util
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSIcons']"
    [global::Android.Runtime.Register("com/helpshift/util/HSIcons", DoNotGenerateAcw=true)]
    public sealed class HSIcons : global::Java.Lang.Object {
        /// <summary>
        /// Caches the JNI reference to com/helpshift/util/HSIcons. class_ref fills it on first
        /// access, and every static call below depends on it.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal new static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/helpshift/util/HSIcons", ref java_class_handle);
            }
        }

        /// <summary>
        /// Points the runtime at the HSIcons Java class for this managed type. Since the class is
        /// sealed, ThresholdType below always matches the actual type.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (HSIcons); }
        }
        /// <summary>
        /// Wraps an existing Java HSIcons object. The constructor is internal and the class sealed,
        /// so only code in this assembly or the runtime can use it.
        /// </summary>
        internal HSIcons (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSIcons']/constructor[@name='HSIcons' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe HSIcons () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java object is already attached, which avoids creating a second
            // Java instance for the same peer.
            if (base.Handle != IntPtr.Zero)
                return;

            if (GetType () != typeof (HSIcons)) {
                SetHandle (
                    JNIEnv.StartCreateInstance (GetType (), "()V"),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            // "<init>" with descriptor ()V is the Java no-argument constructor. Its ID is looked
            // up once and stored in id_ctor.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            // SetHandle takes ownership of the local reference from StartCreateInstance. This
            // happens before FinishCreateInstance runs the Java constructor, so the peer is
            // registered by the time that constructor executes.
            SetHandle (
                JNIEnv.StartCreateInstance (class_ref, id_ctor),
                JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// Method ID for the no-argument Java constructor. It stays zero until the first HSIcons
        /// instance is created.
        /// </summary>
        static IntPtr id_ctor;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSIcons']/method[@name='applyAttachFilter' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.graphics.drawable.Drawable']]"
        [Register ("applyAttachFilter", "(Landroid/content/Context;Landroid/graphics/drawable/Drawable;)V", "")]
        public static unsafe void ApplyAttachFilter (global::Android.Content.Context p0, global::Android.Graphics.Drawables.Drawable p1)
        {
            // GetStaticMethodID is used here, not GetMethodID, because applyAttachFilter is static
            // in Java. The lookup needs both the name and the full descriptor to match.
            if (id_applyAttachFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_ == IntPtr.Zero)
                id_applyAttachFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_ = JNIEnv.GetStaticMethodID (class_ref, "applyAttachFilter", "(Landroid/content/Context;Landroid/graphics/drawable/Drawable;)V");
            // Static calls go to class_ref instead of an instance Handle. p0 and p1 travel as JNI
            // object references inside JValue, and nothing comes back because the descriptor ends
            // in V.
            JNIEnv.CallStaticVoidMethod (class_ref, id_applyAttachFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_, new JValue (p0), new JValue (p1));
        }

        /// <summary>
        /// Zero until the first ApplyAttachFilter call. After that it holds the method ID for as
        /// long as the class stays loaded, which is how JNI method IDs behave.
        /// </summary>
        static IntPtr id_applyAttachFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSIcons']/method[@name='applyColorFilter' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.graphics.drawable.Drawable'] and parameter[3][@type='int']]"
        [Register ("applyColorFilter", "(Landroid/content/Context;Landroid/graphics/drawable/Drawable;I)V", "")]
        public static unsafe void ApplyColorFilter (global::Android.Content.Context p0, global::Android.Graphics.Drawables.Drawable p1, int p2)
        {
            // The descriptor (Landroid/content/Context;Landroid/graphics/drawable/Drawable;I)V
            // reads as Context, Drawable and Java int, returning void. If it did not match the
            // Java method, the lookup would fail at runtime.
            if (id_applyColorFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_I == IntPtr.Zero)
                id_applyColorFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_I = JNIEnv.GetStaticMethodID (class_ref, "applyColorFilter", "(Landroid/content/Context;Landroid/graphics/drawable/Drawable;I)V");
            JNIEnv.CallStaticVoidMethod (class_ref, id_applyColorFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_I, new JValue (p0), new JValue (p1), new JValue (p2));
        }

        /// <summary>
        /// Caches the only method ID in this class whose descriptor includes an int parameter.
        /// </summary>
        static IntPtr id_applyColorFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_I;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSIcons']/method[@name='applyConfirmAcceptFilter' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.graphics.drawable.Drawable']]"
        [Register ("applyConfirmAcceptFilter", "(Landroid/content/Context;Landroid/graphics/drawable/Drawable;)V", "")]
        public static unsafe void ApplyConfirmAcceptFilter (global::Android.Content.Context p0, global::Android.Graphics.Drawables.Drawable p1)
        {
            // The descriptor is the same as ApplyAttachFilter's, but the name differs, so this
            // needs its own lookup and its own cached ID. A JNI method ID belongs to one name and
            // descriptor pair.
            if (id_applyConfirmAcceptFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_ == IntPtr.Zero)
                id_applyConfirmAcceptFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_ = JNIEnv.GetStaticMethodID (class_ref, "applyConfirmAcceptFilter", "(Landroid/content/Context;Landroid/graphics/drawable/Drawable;)V");
            // The method returns void, so the caller gets no value back and goes on using its own
            // p0 and p1 references.
            JNIEnv.CallStaticVoidMethod (class_ref, id_applyConfirmAcceptFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_, new JValue (p0), new JValue (p1));
        }

        /// <summary>
        /// Filled on the first ApplyConfirmAcceptFilter call and reused by every later one.
        /// </summary>
        static IntPtr id_applyConfirmAcceptFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSIcons']/method[@name='applyConfirmRejectFilter' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.graphics.drawable.Drawable']]"
        [Register ("applyConfirmRejectFilter", "(Landroid/content/Context;Landroid/graphics/drawable/Drawable;)V", "")]
        public static unsafe void ApplyConfirmRejectFilter (global::Android.Content.Context p0, global::Android.Graphics.Drawables.Drawable p1)
        {
            // Looked up by the name applyConfirmRejectFilter. The Context, Drawable and void
            // descriptor is shared with most helpers in this class.
            if (id_applyConfirmRejectFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_ == IntPtr.Zero)
                id_applyConfirmRejectFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_ = JNIEnv.GetStaticMethodID (class_ref, "applyConfirmRejectFilter", "(Landroid/content/Context;Landroid/graphics/drawable/Drawable;)V");
            // The call is made on the class, not an instance, so no HSIcons object has to exist
            // first.
            JNIEnv.CallStaticVoidMethod (class_ref, id_applyConfirmRejectFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_, new JValue (p0), new JValue (p1));
        }

        /// <summary>
        /// Stays zero until ApplyConfirmRejectFilter first runs, after which the zero check above
        /// skips the lookup.
        /// </summary>
        static IntPtr id_applyConfirmRejectFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSIcons']/method[@name='applyMenuItemSelectedFilter' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.graphics.drawable.Drawable']]"
        [Register ("applyMenuItemSelectedFilter", "(Landroid/content/Context;Landroid/graphics/drawable/Drawable;)V", "")]
        public static unsafe void ApplyMenuItemSelectedFilter (global::Android.Content.Context p0, global::Android.Graphics.Drawables.Drawable p1)
        {
            // Uses the same zero check as the other helpers. Only the first call pays for
            // GetStaticMethodID.
            if (id_applyMenuItemSelectedFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_ == IntPtr.Zero)
                id_applyMenuItemSelectedFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_ = JNIEnv.GetStaticMethodID (class_ref, "applyMenuItemSelectedFilter", "(Landroid/content/Context;Landroid/graphics/drawable/Drawable;)V");
            // Passes p0 and p1 unchanged as JNI references and waits for the Java method to return
            // before continuing.
            JNIEnv.CallStaticVoidMethod (class_ref, id_applyMenuItemSelectedFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_, new JValue (p0), new JValue (p1));
        }

        /// <summary>
        /// Method ID for applyMenuItemSelectedFilter, shared by all calls through the static field.
        /// </summary>
        static IntPtr id_applyMenuItemSelectedFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSIcons']/method[@name='applyNotificationFilter' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.graphics.drawable.Drawable']]"
        [Register ("applyNotificationFilter", "(Landroid/content/Context;Landroid/graphics/drawable/Drawable;)V", "")]
        public static unsafe void ApplyNotificationFilter (global::Android.Content.Context p0, global::Android.Graphics.Drawables.Drawable p1)
        {
            // The name and descriptor must match the Java method exactly, or GetStaticMethodID
            // fails and the call cannot be made.
            if (id_applyNotificationFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_ == IntPtr.Zero)
                id_applyNotificationFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_ = JNIEnv.GetStaticMethodID (class_ref, "applyNotificationFilter", "(Landroid/content/Context;Landroid/graphics/drawable/Drawable;)V");
            // The void result means any outcome of applyNotificationFilter is not handed back to
            // C#.
            JNIEnv.CallStaticVoidMethod (class_ref, id_applyNotificationFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_, new JValue (p0), new JValue (p1));
        }

        /// <summary>
        /// Cached method ID for applyNotificationFilter, set on first use.
        /// </summary>
        static IntPtr id_applyNotificationFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSIcons']/method[@name='applyReviewFilter' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.graphics.drawable.Drawable']]"
        [Register ("applyReviewFilter", "(Landroid/content/Context;Landroid/graphics/drawable/Drawable;)V", "")]
        public static unsafe void ApplyReviewFilter (global::Android.Content.Context p0, global::Android.Graphics.Drawables.Drawable p1)
        {
            // Looks up applyReviewFilter on the cached class reference the first time
            // ApplyReviewFilter is called.
            if (id_applyReviewFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_ == IntPtr.Zero)
                id_applyReviewFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_ = JNIEnv.GetStaticMethodID (class_ref, "applyReviewFilter", "(Landroid/content/Context;Landroid/graphics/drawable/Drawable;)V");
            // The arguments are wrapped in JValue in the order of the descriptor: Context first,
            // then Drawable.
            JNIEnv.CallStaticVoidMethod (class_ref, id_applyReviewFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_, new JValue (p0), new JValue (p1));
        }

        /// <summary>
        /// Zero means not looked up yet, which is the test at the start of ApplyReviewFilter.
        /// </summary>
        static IntPtr id_applyReviewFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSIcons']/method[@name='applyTextColorPrimaryFilter' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.graphics.drawable.Drawable']]"
        [Register ("applyTextColorPrimaryFilter", "(Landroid/content/Context;Landroid/graphics/drawable/Drawable;)V", "")]
        public static unsafe void ApplyTextColorPrimaryFilter (global::Android.Content.Context p0, global::Android.Graphics.Drawables.Drawable p1)
        {
            // Same two-parameter descriptor as the other filter helpers, looked up under the name
            // applyTextColorPrimaryFilter.
            if (id_applyTextColorPrimaryFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_ == IntPtr.Zero)
                id_applyTextColorPrimaryFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_ = JNIEnv.GetStaticMethodID (class_ref, "applyTextColorPrimaryFilter", "(Landroid/content/Context;Landroid/graphics/drawable/Drawable;)V");
            // A static void call on the HSIcons Java class with p0 and p1.
            JNIEnv.CallStaticVoidMethod (class_ref, id_applyTextColorPrimaryFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_, new JValue (p0), new JValue (p1));
        }

        /// <summary>
        /// Method ID reused by every ApplyTextColorPrimaryFilter call after the first.
        /// </summary>
        static IntPtr id_applyTextColorPrimaryFilter_Landroid_content_Context_Landroid_graphics_drawable_Drawable_;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSIcons']/method[@name='highlightIcon' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.graphics.drawable.Drawable']]"
        [Register ("highlightIcon", "(Landroid/content/Context;Landroid/graphics/drawable/Drawable;)V", "")]
        public static unsafe void HighlightIcon (global::Android.Content.Context p0, global::Android.Graphics.Drawables.Drawable p1)
        {
            // highlightIcon has the same Context and Drawable parameters as the filter helpers, so
            // only the name distinguishes its lookup.
            if (id_highlightIcon_Landroid_content_Context_Landroid_graphics_drawable_Drawable_ == IntPtr.Zero)
                id_highlightIcon_Landroid_content_Context_Landroid_graphics_drawable_Drawable_ = JNIEnv.GetStaticMethodID (class_ref, "highlightIcon", "(Landroid/content/Context;Landroid/graphics/drawable/Drawable;)V");
            // The call is made on class_ref with p0 and p1 and returns nothing.
            JNIEnv.CallStaticVoidMethod (class_ref, id_highlightIcon_Landroid_content_Context_Landroid_graphics_drawable_Drawable_, new JValue (p0), new JValue (p1));
        }

        /// <summary>
        /// Cached method ID for highlightIcon, zero until HighlightIcon first runs.
        /// </summary>
        static IntPtr id_highlightIcon_Landroid_content_Context_Landroid_graphics_drawable_Drawable_;
    }
}
