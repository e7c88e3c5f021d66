/*
 * Lets managed code call into an existing Java instance of the abstract class registered as
 * com/helpshift/app/ActionBarHelper by overriding each abstract member with a direct JNI call.
 * Every member follows the same path: on first use it looks up the Java method ID against
 * class_ref and caches it in a static field. It then invokes that ID on this object's Handle,
 * wrapping arguments in JValue and converting any returned reference back to a managed object or
 * string. The cached IDs are shared by all instances and filled lazily, so the only setup needed
 * is a valid handle from the constructor.
 */
using System;
using Android.Runtime;

namespace TelraTec.Helpshift.App
{
    /// <summary>
    /// DoNotGenerateAcw=true stops a Java callable wrapper from being generated, so this type only
    /// binds to the existing Java class and never defines a new one.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/helpshift/app/ActionBarHelper", DoNotGenerateAcw=true)]
    internal class ActionBarHelperInvoker : global::TelraTec.Helpshift.App.ActionBarHelper {
        /// <summary>
        /// Stays IntPtr.Zero until the getter first runs; after that the same ID is reused for
        /// every instance.
        /// </summary>
        static IntPtr id_getThemedContext;
        public override unsafe global::Android.Content.Context ThemedContext {
            [Register ("getThemedContext", "()Landroid/content/Context;", "GetGetThemedContextHandler")]
            get {
                // The lookup needs the exact JNI signature; if the name or descriptor does not
                // match the Java method, GetMethodID fails here rather than at the call.
                if (id_getThemedContext == IntPtr.Zero)
                    id_getThemedContext = JNIEnv.GetMethodID (class_ref, "getThemedContext", "()Landroid/content/Context;");
                // TransferLocalRef hands the returned local reference to the wrapper that
                // GetObject produces, so the code does not delete it separately.
                return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getThemedContext), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_clearFocus_Landroid_view_MenuItem_;
        [Register ("clearFocus", "(Landroid/view/MenuItem;)V", "GetClearFocus_Landroid_view_MenuItem_Handler")]
        public override unsafe void ClearFocus (global::Android.Views.IMenuItem p0)
        {
            // This is the same lazy-lookup pattern as the getter; the descriptor
            // (Landroid/view/MenuItem;)V must match the Java parameter list exactly.
            if (id_clearFocus_Landroid_view_MenuItem_ == IntPtr.Zero)
                id_clearFocus_Landroid_view_MenuItem_ = JNIEnv.GetMethodID (class_ref, "clearFocus", "(Landroid/view/MenuItem;)V");
            // The menu item is passed as a Java object reference through JValue, and the void call
            // returns nothing to convert.
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_clearFocus_Landroid_view_MenuItem_, new JValue (p0));
        }

        static IntPtr id_collapseActionView_Landroid_view_MenuItem_;
        [Register ("collapseActionView", "(Landroid/view/MenuItem;)V", "GetCollapseActionView_Landroid_view_MenuItem_Handler")]
        public override unsafe void CollapseActionView (global::Android.Views.IMenuItem p0)
        {
            if (id_collapseActionView_Landroid_view_MenuItem_ == IntPtr.Zero)
                id_collapseActionView_Landroid_view_MenuItem_ = JNIEnv.GetMethodID (class_ref, "collapseActionView", "(Landroid/view/MenuItem;)V");
            // This uses the same marshalling as ClearFocus; only the cached method ID differs.
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_collapseActionView_Landroid_view_MenuItem_, new JValue (p0));
        }

        static IntPtr id_getQuery_Landroid_view_MenuItem_;
        [Register ("getQuery", "(Landroid/view/MenuItem;)Ljava/lang/String;", "GetGetQuery_Landroid_view_MenuItem_Handler")]
        public override unsafe string GetQuery (global::Android.Views.IMenuItem p0)
        {
            if (id_getQuery_Landroid_view_MenuItem_ == IntPtr.Zero)
                id_getQuery_Landroid_view_MenuItem_ = JNIEnv.GetMethodID (class_ref, "getQuery", "(Landroid/view/MenuItem;)Ljava/lang/String;");
            // GetString turns the returned Java string into a .NET string, and TransferLocalRef
            // lets it release the local reference once the conversion is done.
            string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getQuery_Landroid_view_MenuItem_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }

        static IntPtr id_setDisplayHomeAsUpEnabled_Z;
        [Register ("setDisplayHomeAsUpEnabled", "(Z)V", "GetSetDisplayHomeAsUpEnabled_ZHandler")]
        public override unsafe void SetDisplayHomeAsUpEnabled (bool p0)
        {
            if (id_setDisplayHomeAsUpEnabled_Z == IntPtr.Zero)
                id_setDisplayHomeAsUpEnabled_Z = JNIEnv.GetMethodID (class_ref, "setDisplayHomeAsUpEnabled", "(Z)V");
            // A managed bool maps to JNI type Z, matching the (Z)V descriptor used in the lookup.
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setDisplayHomeAsUpEnabled_Z, new JValue (p0));
        }

        static IntPtr id_setNavigationMode_I;
        [Register ("setNavigationMode", "(I)V", "GetSetNavigationMode_IHandler")]
        public override unsafe void SetNavigationMode (int p0)
        {
            if (id_setNavigationMode_I == IntPtr.Zero)
                id_setNavigationMode_I = JNIEnv.GetMethodID (class_ref, "setNavigationMode", "(I)V");
            // The int is passed through unchanged as JNI type I, and the code does not check its
            // range.
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setNavigationMode_I, new JValue (p0));
        }

        static IntPtr id_setOnActionExpandListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_MenuItemActions_;
        [Register ("setOnActionExpandListener", "(Landroid/view/MenuItem;Lcom/helpshift/view/SimpleMenuItemCompat$MenuItemActions;)V", "GetSetOnActionExpandListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_MenuItemActions_Handler")]
        public override unsafe void SetOnActionExpandListener (global::Android.Views.IMenuItem p0, global::TelraTec.Helpshift.View.SimpleMenuItemCompat.IMenuItemActions p1)
        {
            if (id_setOnActionExpandListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_MenuItemActions_ == IntPtr.Zero)
                id_setOnActionExpandListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_MenuItemActions_ = JNIEnv.GetMethodID (class_ref, "setOnActionExpandListener", "(Landroid/view/MenuItem;Lcom/helpshift/view/SimpleMenuItemCompat$MenuItemActions;)V");
            // The JValues are given in the same order as the descriptor: the menu item first, then
            // the listener interface.
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnActionExpandListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_MenuItemActions_, new JValue (p0), new JValue (p1));
        }

        static IntPtr id_setOnQueryTextListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_QueryTextActions_;
        [Register ("setOnQueryTextListener", "(Landroid/view/MenuItem;Lcom/helpshift/view/SimpleMenuItemCompat$QueryTextActions;)V", "GetSetOnQueryTextListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_QueryTextActions_Handler")]
        public override unsafe void SetOnQueryTextListener (global::Android.Views.IMenuItem p0, global::TelraTec.Helpshift.View.SimpleMenuItemCompat.IQueryTextActions p1)
        {
            if (id_setOnQueryTextListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_QueryTextActions_ == IntPtr.Zero)
                id_setOnQueryTextListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_QueryTextActions_ = JNIEnv.GetMethodID (class_ref, "setOnQueryTextListener", "(Landroid/view/MenuItem;Lcom/helpshift/view/SimpleMenuItemCompat$QueryTextActions;)V");
            // This works like SetOnActionExpandListener, but the second argument must implement
            // the QueryTextActions interface named in the descriptor.
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnQueryTextListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_QueryTextActions_, new JValue (p0), new JValue (p1));
        }

        static IntPtr id_setSupportProgressBarIndeterminateVisibility_Z;
        [Register ("setSupportProgressBarIndeterminateVisibility", "(Z)V", "GetSetSupportProgressBarIndeterminateVisibility_ZHandler")]
        public override unsafe void SetSupportProgressBarIndeterminateVisibility (bool p0)
        {
            if (id_setSupportProgressBarIndeterminateVisibility_Z == IntPtr.Zero)
                id_setSupportProgressBarIndeterminateVisibility_Z = JNIEnv.GetMethodID (class_ref, "setSupportProgressBarIndeterminateVisibility", "(Z)V");
            // The flag is passed as Z with the same bool mapping as SetDisplayHomeAsUpEnabled.
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setSupportProgressBarIndeterminateVisibility_Z, new JValue (p0));
        }

        static IntPtr id_setTitle_Ljava_lang_String_;
        [Register ("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler")]
        public override unsafe void SetTitle (string p0)
        {
            if (id_setTitle_Ljava_lang_String_ == IntPtr.Zero)
                id_setTitle_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTitle", "(Ljava/lang/String;)V");
            // A managed string has to become a Java string before JNI can pass it, and NewString
            // creates a new local reference for it.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setTitle_Ljava_lang_String_, new JValue (native_p0));
            // The local reference is deleted straight after the call so that repeated calls do not
            // pile up references in the JNI local reference table.
            JNIEnv.DeleteLocalRef (native_p0);
        }

        static IntPtr id_supportRequestWindowFeature_I;
        [Register ("supportRequestWindowFeature", "(I)V", "GetSupportRequestWindowFeature_IHandler")]
        public override unsafe void SupportRequestWindowFeature (int p0)
        {
            if (id_supportRequestWindowFeature_I == IntPtr.Zero)
                id_supportRequestWindowFeature_I = JNIEnv.GetMethodID (class_ref, "supportRequestWindowFeature", "(I)V");
            // The feature number goes across as a plain int with the (I)V descriptor.
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_supportRequestWindowFeature_I, new JValue (p0));
        }

        /// <summary>
        /// The runtime uses this constructor to wrap a Java object it already has; transfer tells
        /// the base class how to take ownership of the handle.
        /// </summary>
        public ActionBarHelperInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// Reports this invoker as the threshold type that the Java.Lang.Object base machinery
        /// compares against when it works out how to dispatch calls.
        /// </summary>
        protected override Type ThresholdType => typeof(ActionBarHelperInvoker);
    }
}
