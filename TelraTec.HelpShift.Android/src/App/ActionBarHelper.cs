/*
 * Binds an abstract Java action-bar helper class to C# through JNI, so managed code can call its
 * Java methods and managed subclasses can supply the abstract ones that Java calls back. A call
 * from C# looks up and caches a JNI method ID, packs the arguments into a stack-allocated JValue
 * array, then invokes Java either virtually or non-virtually depending on whether the runtime type
 * is this class or a subclass. A call from Java enters through a static n_ method, reached through
 * the handler getter named in the member's Register attribute, which wraps the native handles as
 * managed objects and forwards to the C# member. Every cached ID and delegate is static, filled
 * lazily on first use and shared by all instances. Warning 1591 is suppressed for the file, so
 * public members need no XML documentation.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace TelraTec.Helpshift.App {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.app']/class[@name='ActionBarHelper']"
	[global::Android.Runtime.Register ("com/helpshift/app/ActionBarHelper", DoNotGenerateAcw=true)]
	public abstract class ActionBarHelper : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI field ID for the Java field mActivity; it stays IntPtr.Zero until the getter
		/// or setter of MActivity first runs.
		/// </summary>
		static IntPtr id_mActivity;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.app']/class[@name='ActionBarHelper']/field[@name='mActivity']"
		[Register ("mActivity")]
		protected global::Android.App.Activity MActivity {
			get {
				// The lookup runs once; the descriptor must match the Java field's declared type
				// android.app.Activity exactly, or GetFieldID will not find it.
				if (id_mActivity == IntPtr.Zero)
					id_mActivity = JNIEnv.GetFieldID (class_ref, "mActivity", "Landroid/app/Activity;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, id_mActivity);
				// GetObjectField returns a local reference; TransferLocalRef hands it to the
				// wrapper lookup, so this getter does not delete it itself.
				return global::Java.Lang.Object.GetObject<global::Android.App.Activity> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_mActivity == IntPtr.Zero)
					id_mActivity = JNIEnv.GetFieldID (class_ref, "mActivity", "Landroid/app/Activity;");
				// The managed Activity is turned into a fresh local reference for the duration of
				// the SetField call.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, id_mActivity, native_value);
				// Once the Java field holds the value, the temporary local reference is no longer
				// needed and is released so local references do not pile up across calls.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		/// <summary>
		/// Holds the class reference that FindClass fills in through the ref parameter, so the
		/// class is resolved once and reused by every member.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// Every field and method ID lookup in this class goes through class_ref, so the
				// Java class name here must match the one in the Register attribute on the class.
				return JNIEnv.FindClass ("com/helpshift/app/ActionBarHelper", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together mark the boundary for dispatch: the virtual
		/// wrappers below compare GetType() with ThresholdType to choose between a virtual and a
		/// non-virtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ActionBarHelper); }
		}

		/// <summary>
		/// Used by the runtime when it wraps a Java object that already exists; the handle and its
		/// ownership are passed straight to the base class.
		/// </summary>
		protected ActionBarHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached method ID of the Java constructor that takes an Activity.
		/// </summary>
		static IntPtr id_ctor_Landroid_app_Activity_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.helpshift.app']/class[@name='ActionBarHelper']/constructor[@name='ActionBarHelper' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/app/Activity;)V", "")]
		public unsafe ActionBarHelper (global::Android.App.Activity p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a Java peer is already attached, this instance is being built for an existing
			// Java object, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One JValue slot for the single Activity argument, allocated on the stack for
				// this call only.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// For a managed subclass, the Java object is created from the subclass's own type
				// and signature, so Java calls on it can reach the subclass's overrides through
				// the registered callbacks.
				if (GetType () != typeof (ActionBarHelper)) {
					// StartCreateInstance returns a local reference to the new Java object, and
					// SetHandle takes ownership of it with TransferLocalRef.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/app/Activity;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// The second step runs the Java constructor on the object Start created, using
					// the same signature and argument array.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/app/Activity;)V", __args);
					return;
				}

				// On this path the constructor is resolved against class_ref, and its method ID is
				// cached for later instances.
				if (id_ctor_Landroid_app_Activity_ == IntPtr.Zero)
					id_ctor_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/app/Activity;)V");
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_app_Activity_, __args), JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_app_Activity_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getThemedContext callback, shared by every
		/// instance.
		/// </summary>
		static Delegate cb_getThemedContext;
#pragma warning disable 0169
		/// <summary>
		/// Named as the handler in the Register attribute on ThemedContext; it builds the native
		/// callback delegate the first time it is asked for one and returns the same delegate after
		/// that.
		/// </summary>
		static Delegate GetGetThemedContextHandler ()
		{
			if (cb_getThemedContext == null)
				cb_getThemedContext = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetThemedContext);
			return cb_getThemedContext;
		}

		/// <summary>
		/// Entry point from Java: the receiver handle belongs to the Java caller, so it is wrapped
		/// with DoNotTransfer and never released here.
		/// </summary>
		static IntPtr n_GetThemedContext (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<TelraTec.Helpshift.App.ActionBarHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Context is returned to Java as a new local reference, which the Java
			// side then owns.
			return JNIEnv.ToLocalJniHandle (__this.ThemedContext);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed subclasses must supply this; Java reaches it only through n_GetThemedContext.
		/// </summary>
		public abstract global::Android.Content.Context ThemedContext {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.app']/class[@name='ActionBarHelper']/method[@name='getThemedContext' and count(parameter)=0]"
			[Register ("getThemedContext", "()Landroid/content/Context;", "GetGetThemedContextHandler")]
			get;
		}

		/// <summary>
		/// Cached delegate for the clearFocus callback from Java.
		/// </summary>
		static Delegate cb_clearFocus_Landroid_view_MenuItem_;
#pragma warning disable 0169
		static Delegate GetClearFocus_Landroid_view_MenuItem_Handler ()
		{
			if (cb_clearFocus_Landroid_view_MenuItem_ == null)
				cb_clearFocus_Landroid_view_MenuItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ClearFocus_Landroid_view_MenuItem_);
			return cb_clearFocus_Landroid_view_MenuItem_;
		}

		/// <summary>
		/// Both the receiver and the MenuItem argument are references owned by the Java caller, so
		/// both are wrapped with DoNotTransfer.
		/// </summary>
		static void n_ClearFocus_Landroid_view_MenuItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<TelraTec.Helpshift.App.ActionBarHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards to the abstract ClearFocus, so the subclass's implementation does the work.
			__this.ClearFocus (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.app']/class[@name='ActionBarHelper']/method[@name='clearFocus' and count(parameter)=1 and parameter[1][@type='android.view.MenuItem']]"
		[Register ("clearFocus", "(Landroid/view/MenuItem;)V", "GetClearFocus_Landroid_view_MenuItem_Handler")]
		public abstract void ClearFocus (global::Android.Views.IMenuItem p0);

		/// <summary>
		/// Cached delegate for the collapseActionView callback from Java.
		/// </summary>
		static Delegate cb_collapseActionView_Landroid_view_MenuItem_;
#pragma warning disable 0169
		static Delegate GetCollapseActionView_Landroid_view_MenuItem_Handler ()
		{
			if (cb_collapseActionView_Landroid_view_MenuItem_ == null)
				cb_collapseActionView_Landroid_view_MenuItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CollapseActionView_Landroid_view_MenuItem_);
			return cb_collapseActionView_Landroid_view_MenuItem_;
		}

		/// <summary>
		/// Same pattern as the clearFocus callback: the handles are wrapped without taking
		/// ownership, then the call is forwarded to the abstract CollapseActionView.
		/// </summary>
		static void n_CollapseActionView_Landroid_view_MenuItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<TelraTec.Helpshift.App.ActionBarHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CollapseActionView (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.app']/class[@name='ActionBarHelper']/method[@name='collapseActionView' and count(parameter)=1 and parameter[1][@type='android.view.MenuItem']]"
		[Register ("collapseActionView", "(Landroid/view/MenuItem;)V", "GetCollapseActionView_Landroid_view_MenuItem_Handler")]
		public abstract void CollapseActionView (global::Android.Views.IMenuItem p0);

		/// <summary>
		/// Cached method ID for the static Java factory createInstance.
		/// </summary>
		static IntPtr id_createInstance_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.app']/class[@name='ActionBarHelper']/method[@name='createInstance' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("createInstance", "(Landroid/app/Activity;)Lcom/helpshift/app/ActionBarHelper;", "")]
		public static unsafe TelraTec.Helpshift.App.ActionBarHelper CreateInstance (global::Android.App.Activity p0)
		{
			// Resolved with GetStaticMethodID; static calls have no receiver to dispatch on, so
			// this method does no ThresholdType check.
			if (id_createInstance_Landroid_app_Activity_ == IntPtr.Zero)
				id_createInstance_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "createInstance", "(Landroid/app/Activity;)Lcom/helpshift/app/ActionBarHelper;");
			try {
				JValue* __jargs = stackalloc JValue [1];
				__jargs [0] = new JValue (p0);
				// The factory's result arrives as a local reference; TransferLocalRef gives it to
				// the wrapper lookup, which returns the managed object for that Java instance.
				var __ret = global::Java.Lang.Object.GetObject<TelraTec.Helpshift.App.ActionBarHelper> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createInstance_Landroid_app_Activity_, __jargs), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getMenuInflater callback from Java.
		/// </summary>
		static Delegate cb_getMenuInflater_Landroid_view_MenuInflater_;
#pragma warning disable 0169
		static Delegate GetGetMenuInflater_Landroid_view_MenuInflater_Handler ()
		{
			if (cb_getMenuInflater_Landroid_view_MenuInflater_ == null)
				cb_getMenuInflater_Landroid_view_MenuInflater_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetMenuInflater_Landroid_view_MenuInflater_);
			return cb_getMenuInflater_Landroid_view_MenuInflater_;
		}

		/// <summary>
		/// Called by Java when it invokes getMenuInflater on an object with a managed peer; it
		/// forwards to the C# virtual, which a subclass may override.
		/// </summary>
		static IntPtr n_GetMenuInflater_Landroid_view_MenuInflater_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<TelraTec.Helpshift.App.ActionBarHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MenuInflater> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The MenuInflater returned by the managed method goes back to Java as a new local
			// reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetMenuInflater (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the Java getMenuInflater, used only on the virtual-call path.
		/// </summary>
		static IntPtr id_getMenuInflater_Landroid_view_MenuInflater_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.app']/class[@name='ActionBarHelper']/method[@name='getMenuInflater' and count(parameter)=1 and parameter[1][@type='android.view.MenuInflater']]"
		[Register ("getMenuInflater", "(Landroid/view/MenuInflater;)Landroid/view/MenuInflater;", "GetGetMenuInflater_Landroid_view_MenuInflater_Handler")]
		public virtual unsafe global::Android.Views.MenuInflater GetMenuInflater (global::Android.Views.MenuInflater p0)
		{
			if (id_getMenuInflater_Landroid_view_MenuInflater_ == IntPtr.Zero)
				id_getMenuInflater_Landroid_view_MenuInflater_ = JNIEnv.GetMethodID (class_ref, "getMenuInflater", "(Landroid/view/MenuInflater;)Landroid/view/MenuInflater;");
			try {
				JValue* __jargs = stackalloc JValue [1];
				__jargs [0] = new JValue (p0);

				global::Android.Views.MenuInflater __ret;
				// When the runtime type is exactly this class, a normal virtual call reaches the
				// Java implementation. For a subclass, a virtual call would be routed back through
				// the registered callback into the managed override, so a base call from that
				// override would loop; the non-virtual call instead runs this Java class's own
				// implementation.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Android.Views.MenuInflater> (JNIEnv.CallObjectMethod  (Handle, id_getMenuInflater_Landroid_view_MenuInflater_, __jargs), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Android.Views.MenuInflater> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMenuInflater", "(Landroid/view/MenuInflater;)Landroid/view/MenuInflater;"), __jargs), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getQuery callback from Java.
		/// </summary>
		static Delegate cb_getQuery_Landroid_view_MenuItem_;
#pragma warning disable 0169
		static Delegate GetGetQuery_Landroid_view_MenuItem_Handler ()
		{
			if (cb_getQuery_Landroid_view_MenuItem_ == null)
				cb_getQuery_Landroid_view_MenuItem_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetQuery_Landroid_view_MenuItem_);
			return cb_getQuery_Landroid_view_MenuItem_;
		}

		static IntPtr n_GetQuery_Landroid_view_MenuItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<TelraTec.Helpshift.App.ActionBarHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			// NewString turns the managed query string into a new Java string local reference,
			// which is returned to the Java caller.
			IntPtr __ret = JNIEnv.NewString (__this.GetQuery (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.app']/class[@name='ActionBarHelper']/method[@name='getQuery' and count(parameter)=1 and parameter[1][@type='android.view.MenuItem']]"
		[Register ("getQuery", "(Landroid/view/MenuItem;)Ljava/lang/String;", "GetGetQuery_Landroid_view_MenuItem_Handler")]
		public abstract string GetQuery (global::Android.Views.IMenuItem p0);

		/// <summary>
		/// Cached delegate for the onCreate callback from Java.
		/// </summary>
		static Delegate cb_onCreate_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetOnCreate_Landroid_os_Bundle_Handler ()
		{
			if (cb_onCreate_Landroid_os_Bundle_ == null)
				cb_onCreate_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCreate_Landroid_os_Bundle_);
			return cb_onCreate_Landroid_os_Bundle_;
		}

		static void n_OnCreate_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The Bundle argument is wrapped with DoNotTransfer, since the Java caller keeps
			// ownership of it.
			var __this = global::Java.Lang.Object.GetObject<TelraTec.Helpshift.App.ActionBarHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCreate (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the onPostCreate callback from Java.
		/// </summary>
		static Delegate cb_onPostCreate_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetOnPostCreate_Landroid_os_Bundle_Handler ()
		{
			if (cb_onPostCreate_Landroid_os_Bundle_ == null)
				cb_onPostCreate_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPostCreate_Landroid_os_Bundle_);
			return cb_onPostCreate_Landroid_os_Bundle_;
		}

		static void n_OnPostCreate_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<TelraTec.Helpshift.App.ActionBarHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPostCreate (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID caches for the two lifecycle wrappers below; OnCreate fills this one and
		/// OnPostCreate fills the next.
		/// </summary>
		static IntPtr id_onCreate_Landroid_os_Bundle_;
		static IntPtr id_onPostCreate_Landroid_os_Bundle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.app']/class[@name='ActionBarHelper']/method[@name='onCreate' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("onCreate", "(Landroid/os/Bundle;)V", "GetOnCreate_Landroid_os_Bundle_Handler")]
		public virtual unsafe void OnCreate (global::Android.OS.Bundle p0)
		{
			// Resolved against class_ref once and reused for every instance that takes the virtual
			// path.
			if (id_onCreate_Landroid_os_Bundle_ == IntPtr.Zero)
				id_onCreate_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "onCreate", "(Landroid/os/Bundle;)V");
			try {
				JValue* __jargs = stackalloc JValue [1];
				__jargs [0] = new JValue (p0);

				// Same choice between virtual and non-virtual dispatch as in GetMenuInflater, so
				// an override in a subclass can call base.OnCreate without re-entering itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onCreate_Landroid_os_Bundle_, __jargs);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onCreate", "(Landroid/os/Bundle;)V"), __jargs);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.app']/class[@name='ActionBarHelper']/method[@name='onPostCreate' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("onPostCreate", "(Landroid/os/Bundle;)V", "GetOnPostCreate_Landroid_os_Bundle_Handler")]
		public virtual unsafe void OnPostCreate (global::Android.OS.Bundle p0)
		{
			// Cached on first use; OnPostCreate otherwise mirrors OnCreate step for step.
			if (id_onPostCreate_Landroid_os_Bundle_ == IntPtr.Zero)
				id_onPostCreate_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "onPostCreate", "(Landroid/os/Bundle;)V");
			try {
				JValue* __jargs = stackalloc JValue [1];
				__jargs [0] = new JValue (p0);

				// A subclass override that calls base.OnPostCreate ends up here and takes the
				// non-virtual branch into the Java implementation.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onPostCreate_Landroid_os_Bundle_, __jargs);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPostCreate", "(Landroid/os/Bundle;)V"), __jargs);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the setDisplayHomeAsUpEnabled callback from Java.
		/// </summary>
		static Delegate cb_setDisplayHomeAsUpEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetDisplayHomeAsUpEnabled_ZHandler ()
		{
			if (cb_setDisplayHomeAsUpEnabled_Z == null)
				cb_setDisplayHomeAsUpEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDisplayHomeAsUpEnabled_Z);
			return cb_setDisplayHomeAsUpEnabled_Z;
		}

		/// <summary>
		/// The boolean argument is passed through as a plain value, so no handle wrapping is
		/// needed.
		/// </summary>
		static void n_SetDisplayHomeAsUpEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<TelraTec.Helpshift.App.ActionBarHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDisplayHomeAsUpEnabled (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.app']/class[@name='ActionBarHelper']/method[@name='setDisplayHomeAsUpEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDisplayHomeAsUpEnabled", "(Z)V", "GetSetDisplayHomeAsUpEnabled_ZHandler")]
		public abstract void SetDisplayHomeAsUpEnabled (bool p0);

		/// <summary>
		/// Cached delegate for the setIcon callback from Java.
		/// </summary>
		static Delegate cb_setIcon_I;
#pragma warning disable 0169
		static Delegate GetSetIcon_IHandler ()
		{
			if (cb_setIcon_I == null)
				cb_setIcon_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetIcon_I);
			return cb_setIcon_I;
		}

		/// <summary>
		/// The int argument from Java is passed unchanged to the C# virtual SetIcon.
		/// </summary>
		static void n_SetIcon_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<TelraTec.Helpshift.App.ActionBarHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetIcon (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the Java setIcon, used when the runtime type is this class.
		/// </summary>
		static IntPtr id_setIcon_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.app']/class[@name='ActionBarHelper']/method[@name='setIcon' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setIcon", "(I)V", "GetSetIcon_IHandler")]
		public virtual unsafe void SetIcon (int p0)
		{
			if (id_setIcon_I == IntPtr.Zero)
				id_setIcon_I = JNIEnv.GetMethodID (class_ref, "setIcon", "(I)V");
			try {
				JValue* __jargs = stackalloc JValue [1];
				__jargs [0] = new JValue (p0);

				// An int fits directly in the JValue slot, so no local reference is created or
				// released in this method.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setIcon_I, __jargs);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIcon", "(I)V"), __jargs);
			} finally {
			}
		}

		/// <summary>
		/// Mirrors the Java constant NAVIGATION_MODE_STANDARD; as a C# const its value 0 is copied
		/// into callers at compile time, for example as an argument to SetNavigationMode.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("NAVIGATION_MODE_STANDARD")]
		public  const int NavigationModeStandard = (int) 0;
		/// <summary>
		/// Cached delegate for the setNavigationMode callback from Java.
		/// </summary>
		static Delegate cb_setNavigationMode_I;
#pragma warning disable 0169
		static Delegate GetSetNavigationMode_IHandler ()
		{
			if (cb_setNavigationMode_I == null)
				cb_setNavigationMode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetNavigationMode_I);
			return cb_setNavigationMode_I;
		}

		static void n_SetNavigationMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<TelraTec.Helpshift.App.ActionBarHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetNavigationMode (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.app']/class[@name='ActionBarHelper']/method[@name='setNavigationMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setNavigationMode", "(I)V", "GetSetNavigationMode_IHandler")]
		public abstract void SetNavigationMode (int p0);

		/// <summary>
		/// Cached delegate for the setOnActionExpandListener callback, whose second parameter is
		/// the nested Java interface SimpleMenuItemCompat$MenuItemActions.
		/// </summary>
		static Delegate cb_setOnActionExpandListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_MenuItemActions_;
#pragma warning disable 0169
		static Delegate GetSetOnActionExpandListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_MenuItemActions_Handler ()
		{
			if (cb_setOnActionExpandListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_MenuItemActions_ == null)
				cb_setOnActionExpandListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_MenuItemActions_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetOnActionExpandListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_MenuItemActions_);
			return cb_setOnActionExpandListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_MenuItemActions_;
		}

		/// <summary>
		/// Both object arguments are wrapped without taking ownership before the call goes to the
		/// abstract SetOnActionExpandListener.
		/// </summary>
		static void n_SetOnActionExpandListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_MenuItemActions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<TelraTec.Helpshift.App.ActionBarHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The nested Java interface appears in C# as IMenuItemActions, and the Java handle is
			// wrapped as that interface type.
			var p1 = global::Java.Lang.Object.GetObject<global::TelraTec.Helpshift.View.SimpleMenuItemCompat.IMenuItemActions> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetOnActionExpandListener (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.app']/class[@name='ActionBarHelper']/method[@name='setOnActionExpandListener' and count(parameter)=2 and parameter[1][@type='android.view.MenuItem'] and parameter[2][@type='com.helpshift.view.SimpleMenuItemCompat.MenuItemActions']]"
		[Register ("setOnActionExpandListener", "(Landroid/view/MenuItem;Lcom/helpshift/view/SimpleMenuItemCompat$MenuItemActions;)V", "GetSetOnActionExpandListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_MenuItemActions_Handler")]
		public abstract void SetOnActionExpandListener (global::Android.Views.IMenuItem p0, global::TelraTec.Helpshift.View.SimpleMenuItemCompat.IMenuItemActions p1);

		/// <summary>
		/// Cached delegate for the setOnQueryTextListener callback, whose second parameter is the
		/// nested Java interface QueryTextActions.
		/// </summary>
		static Delegate cb_setOnQueryTextListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_QueryTextActions_;
#pragma warning disable 0169
		static Delegate GetSetOnQueryTextListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_QueryTextActions_Handler ()
		{
			if (cb_setOnQueryTextListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_QueryTextActions_ == null)
				cb_setOnQueryTextListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_QueryTextActions_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetOnQueryTextListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_QueryTextActions_);
			return cb_setOnQueryTextListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_QueryTextActions_;
		}

		static void n_SetOnQueryTextListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_QueryTextActions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<TelraTec.Helpshift.App.ActionBarHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The listener handle is wrapped as IQueryTextActions, so the subclass receives a
			// managed interface rather than a raw handle.
			var p1 = global::Java.Lang.Object.GetObject<global::TelraTec.Helpshift.View.SimpleMenuItemCompat.IQueryTextActions> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetOnQueryTextListener (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.app']/class[@name='ActionBarHelper']/method[@name='setOnQueryTextListener' and count(parameter)=2 and parameter[1][@type='android.view.MenuItem'] and parameter[2][@type='com.helpshift.view.SimpleMenuItemCompat.QueryTextActions']]"
		[Register ("setOnQueryTextListener", "(Landroid/view/MenuItem;Lcom/helpshift/view/SimpleMenuItemCompat$QueryTextActions;)V", "GetSetOnQueryTextListener_Landroid_view_MenuItem_Lcom_helpshift_view_SimpleMenuItemCompat_QueryTextActions_Handler")]
		public abstract void SetOnQueryTextListener (global::Android.Views.IMenuItem p0, global::TelraTec.Helpshift.View.SimpleMenuItemCompat.IQueryTextActions p1);

		/// <summary>
		/// Cached delegate for the setQueryHint callback from Java.
		/// </summary>
		static Delegate cb_setQueryHint_Landroid_view_MenuItem_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetQueryHint_Landroid_view_MenuItem_Ljava_lang_String_Handler ()
		{
			if (cb_setQueryHint_Landroid_view_MenuItem_Ljava_lang_String_ == null)
				cb_setQueryHint_Landroid_view_MenuItem_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetQueryHint_Landroid_view_MenuItem_Ljava_lang_String_);
			return cb_setQueryHint_Landroid_view_MenuItem_Ljava_lang_String_;
		}

		static void n_SetQueryHint_Landroid_view_MenuItem_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<TelraTec.Helpshift.App.ActionBarHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string; DoNotTransfer leaves the
			// caller's reference untouched.
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetQueryHint (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the Java setQueryHint, used on the virtual-call path.
		/// </summary>
		static IntPtr id_setQueryHint_Landroid_view_MenuItem_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.app']/class[@name='ActionBarHelper']/method[@name='setQueryHint' and count(parameter)=2 and parameter[1][@type='android.view.MenuItem'] and parameter[2][@type='java.lang.String']]"
		[Register ("setQueryHint", "(Landroid/view/MenuItem;Ljava/lang/String;)V", "GetSetQueryHint_Landroid_view_MenuItem_Ljava_lang_String_Handler")]
		public virtual unsafe void SetQueryHint (global::Android.Views.IMenuItem p0, string p1)
		{
			if (id_setQueryHint_Landroid_view_MenuItem_Ljava_lang_String_ == IntPtr.Zero)
				id_setQueryHint_Landroid_view_MenuItem_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setQueryHint", "(Landroid/view/MenuItem;Ljava/lang/String;)V");
			// The managed hint becomes a Java string local reference before the try block, so the
			// finally clause can always release it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Two slots: the MenuItem and the Java string made just above.
				JValue* __jargs = stackalloc JValue [2];
				__jargs [0] = new JValue (p0);
				__jargs [1] = new JValue (native_p1);


				// Same dispatch rule as the other virtual wrappers; both branches pass the same
				// argument array.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setQueryHint_Landroid_view_MenuItem_Ljava_lang_String_, __jargs);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setQueryHint", "(Landroid/view/MenuItem;Ljava/lang/String;)V"), __jargs);
			} finally {
				// Runs even if the Java call throws, so the string's local reference is released
				// on every path.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Cached delegate for the setSupportProgressBarIndeterminateVisibility callback from Java.
		/// </summary>
		static Delegate cb_setSupportProgressBarIndeterminateVisibility_Z;
#pragma warning disable 0169
		static Delegate GetSetSupportProgressBarIndeterminateVisibility_ZHandler ()
		{
			if (cb_setSupportProgressBarIndeterminateVisibility_Z == null)
				cb_setSupportProgressBarIndeterminateVisibility_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSupportProgressBarIndeterminateVisibility_Z);
			return cb_setSupportProgressBarIndeterminateVisibility_Z;
		}

		/// <summary>
		/// The boolean from Java goes straight to the abstract method that subclasses implement.
		/// </summary>
		static void n_SetSupportProgressBarIndeterminateVisibility_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<TelraTec.Helpshift.App.ActionBarHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSupportProgressBarIndeterminateVisibility (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.app']/class[@name='ActionBarHelper']/method[@name='setSupportProgressBarIndeterminateVisibility' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setSupportProgressBarIndeterminateVisibility", "(Z)V", "GetSetSupportProgressBarIndeterminateVisibility_ZHandler")]
		public abstract void SetSupportProgressBarIndeterminateVisibility (bool p0);

		/// <summary>
		/// Cached delegate for the setTitle callback from Java.
		/// </summary>
		static Delegate cb_setTitle_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTitle_Ljava_lang_String_Handler ()
		{
			if (cb_setTitle_Ljava_lang_String_ == null)
				cb_setTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTitle_Ljava_lang_String_);
			return cb_setTitle_Ljava_lang_String_;
		}

		static void n_SetTitle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<TelraTec.Helpshift.App.ActionBarHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java title string is copied into a managed string before the call, and the
			// caller keeps ownership of the Java reference.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetTitle (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.app']/class[@name='ActionBarHelper']/method[@name='setTitle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler")]
		public abstract void SetTitle (string p0);

		/// <summary>
		/// Cached delegate for the supportRequestWindowFeature callback from Java.
		/// </summary>
		static Delegate cb_supportRequestWindowFeature_I;
#pragma warning disable 0169
		static Delegate GetSupportRequestWindowFeature_IHandler ()
		{
			if (cb_supportRequestWindowFeature_I == null)
				cb_supportRequestWindowFeature_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SupportRequestWindowFeature_I);
			return cb_supportRequestWindowFeature_I;
		}

		/// <summary>
		/// The int feature value from Java is forwarded as is to the abstract
		/// SupportRequestWindowFeature.
		/// </summary>
		static void n_SupportRequestWindowFeature_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<TelraTec.Helpshift.App.ActionBarHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SupportRequestWindowFeature (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.app']/class[@name='ActionBarHelper']/method[@name='supportRequestWindowFeature' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("supportRequestWindowFeature", "(I)V", "GetSupportRequestWindowFeature_IHandler")]
		public abstract void SupportRequestWindowFeature (int p0);
	}
}
#pragma warning restore 1591
