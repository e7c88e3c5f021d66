/*
 * Connects five Java methods of HSActivity (onCreate, onStart, onStop, showConversationMenu,
 * startPoller) to C# virtual methods in both directions. Java reaches C# through a connector that
 * builds a delegate once to an n_ method. That method looks up the managed peer and calls the
 * virtual method, so C# overrides run. C# reaches Java through the virtual method itself, which
 * caches the Java method ID on first call and then invokes the Java method.
 */
using System;
using Android.OS;
using Android.Runtime;

namespace TelraTec.Helpshift
{
	public partial class HSActivity
	{
		/// <summary>
		/// Each cb_ field holds the delegate handed to JNI for one method, and each id_ field holds
		/// its cached Java method ID; both start unset and are filled on first use.
		/// </summary>
		static Delegate cb_onCreate_Landroid_os_Bundle_;
		static IntPtr id_onCreate_Landroid_os_Bundle_;
		static Delegate cb_onStart;
		static IntPtr id_onStart;
		static Delegate cb_onStop;
		static IntPtr id_onStop;
		static Delegate cb_showConversationMenu_Z;
		static IntPtr id_showConversationMenu_Z;
		static Delegate cb_startPoller;
		static IntPtr id_startPoller;

		static Delegate GetOnCreate_Landroid_os_Bundle_Handler ()
		{
			// The delegate is built only once and kept in a static field, so it stays alive for as
			// long as Java may call through it.
			if (cb_onCreate_Landroid_os_Bundle_ == null)
				cb_onCreate_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_OnCreate_Landroid_os_Bundle_));
			return cb_onCreate_Landroid_os_Bundle_;
		}

		static void n_OnCreate_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer leaves the JNI references passed in by Java owned by the caller, so
			// the wrappers do not release them.
			var self = Java.Lang.Object.GetObject<HSActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var bundle = Java.Lang.Object.GetObject<Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the virtual method, so a C# subclass override of OnCreate handles
			// the call coming from Java.
			self.OnCreate (bundle);
		}

		[Register ("onCreate", "(Landroid/os/Bundle;)V", "GetOnCreate_Landroid_os_Bundle_Handler")]
		public virtual void OnCreate (Bundle p0)
		{
			if (id_onCreate_Landroid_os_Bundle_ == IntPtr.Zero)
				id_onCreate_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "onCreate", "(Landroid/os/Bundle;)V");

			var args = new JValue [] { new JValue (p0) };
			// When the object is exactly HSActivity, a normal virtual Java call is made. For a C#
			// subclass, a nonvirtual call goes to HSActivity's own Java onCreate instead. A
			// virtual call would land in the subclass's Java override and come back into the C#
			// override, looping whenever it calls base.OnCreate.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onCreate_Landroid_os_Bundle_, args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onCreate", "(Landroid/os/Bundle;)V"), args);
		}

		static Delegate GetOnStartHandler ()
		{
			if (cb_onStart == null)
				cb_onStart = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_OnStart));
			return cb_onStart;
		}

		static void n_OnStart (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<HSActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.OnStart ();
		}

		[Register ("onStart", "()V", "GetOnStartHandler")]
		public virtual void OnStart ()
		{
			if (id_onStart == IntPtr.Zero)
				id_onStart = JNIEnv.GetMethodID (class_ref, "onStart", "()V");

			// Same split as OnCreate: only an object whose type is exactly HSActivity gets virtual
			// dispatch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onStart);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onStart", "()V"));
		}

		static Delegate GetOnStopHandler ()
		{
			if (cb_onStop == null)
				cb_onStop = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_OnStop));
			return cb_onStop;
		}

		static void n_OnStop (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<HSActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.OnStop ();
		}

		[Register ("onStop", "()V", "GetOnStopHandler")]
		public virtual void OnStop ()
		{
			if (id_onStop == IntPtr.Zero)
				id_onStop = JNIEnv.GetMethodID (class_ref, "onStop", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onStop);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onStop", "()V"));
		}

		static Delegate GetShowConversationMenu_ZHandler ()
		{
			if (cb_showConversationMenu_Z == null)
				cb_showConversationMenu_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, bool> (n_ShowConversationMenu_Z));
			return cb_showConversationMenu_Z;
		}

		/// <summary>
		/// The Java boolean arrives already converted to bool, so only the activity itself needs an
		/// object lookup.
		/// </summary>
		static void n_ShowConversationMenu_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var self = Java.Lang.Object.GetObject<HSActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.ShowConversationMenu (p0);
		}

		[Register ("showConversationMenu", "(Z)V", "GetShowConversationMenu_ZHandler")]
		protected virtual void ShowConversationMenu (bool p0)
		{
			if (id_showConversationMenu_Z == IntPtr.Zero)
				id_showConversationMenu_Z = JNIEnv.GetMethodID (class_ref, "showConversationMenu", "(Z)V");

			// The flag is wrapped in a one-element JValue array to match the (Z)V signature.
			var args = new JValue [] { new JValue (p0) };
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_showConversationMenu_Z, args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showConversationMenu", "(Z)V"), args);
		}

		static Delegate GetStartPollerHandler ()
		{
			if (cb_startPoller == null)
				cb_startPoller = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_StartPoller));
			return cb_startPoller;
		}

		static void n_StartPoller (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<HSActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.StartPoller ();
		}

		[Register ("startPoller", "()V", "GetStartPollerHandler")]
		protected virtual void StartPoller ()
		{
			if (id_startPoller == IntPtr.Zero)
				id_startPoller = JNIEnv.GetMethodID (class_ref, "startPoller", "()V");

			// startPoller takes no arguments, so no JValue array is built before either call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_startPoller);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startPoller", "()V"));
		}
	}
}
