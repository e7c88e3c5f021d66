/*
 * Exposes three static boolean queries of the Java class com/helpshift/util/IdentityFilter to C#,
 * each taking an HSStorage and passing it over JNI. Every query first resolves the Java class
 * through class_ref, looks up its method ID once and keeps it in a static field, then calls the
 * static Java method and returns its boolean unchanged. A public parameterless constructor creates
 * a new Java instance, and an internal constructor wraps an existing Java reference.
 */
using System;
using Android.Runtime;


namespace TelraTec.Helpshift.Util {
	[global::Android.Runtime.RegisterAttribute ("com/helpshift/util/IdentityFilter", DoNotGenerateAcw = true)]
	public sealed class IdentityFilter : global::Java.Lang.Object {
		/// <summary>
		/// Holds the Java class reference that JNIEnv.FindClass fills in on first use; class_ref
		/// passes it by ref so later reads reuse it instead of searching again.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static	IntPtr	class_ref {
			get {
				return JNIEnv.FindClass ("com/helpshift/util/IdentityFilter", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class and managed type this wrapper stands
		/// for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IdentityFilter); }
		}

		/// <summary>
		/// Wraps an already existing Java object; transfer states whether this wrapper takes over
		/// the given JNI reference.
		/// </summary>
		internal IdentityFilter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public IdentityFilter ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so a second one is not
			// created.
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (IdentityFilter)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// The Java object is allocated and bound to this wrapper by SetHandle before
			// FinishCreateInstance runs its constructor, and TransferLocalRef hands the local
			// reference over to the wrapper.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_requireEmailFromUI_Lcom_helpshift_HSStorage_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='IdentityFilter']/method[@name='requireEmailFromUI' and count(parameter)=1 and parameter[1][@type='com.helpshift.HSStorage']]"
		[global::Android.Runtime.RegisterAttribute ("requireEmailFromUI", "(Lcom/helpshift/HSStorage;)Z", "")]
		public unsafe static bool RequireEmailFromUI (global::TelraTec.Helpshift.HSStorage p0)
		{
			// The method ID is looked up on the first call and cached in the static field; the two
			// methods below follow the same pattern.
			if (id_requireEmailFromUI_Lcom_helpshift_HSStorage_ == IntPtr.Zero)
				id_requireEmailFromUI_Lcom_helpshift_HSStorage_ = JNIEnv.GetStaticMethodID (class_ref, "requireEmailFromUI", "(Lcom/helpshift/HSStorage;)Z");
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_requireEmailFromUI_Lcom_helpshift_HSStorage_, new JValue (p0));
			return __ret;
		}

		static IntPtr id_sendNameEmail_Lcom_helpshift_HSStorage_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='IdentityFilter']/method[@name='sendNameEmail' and count(parameter)=1 and parameter[1][@type='com.helpshift.HSStorage']]"
		[global::Android.Runtime.RegisterAttribute ("sendNameEmail", "(Lcom/helpshift/HSStorage;)Z", "")]
		public unsafe static bool SendNameEmail (global::TelraTec.Helpshift.HSStorage p0)
		{
			if (id_sendNameEmail_Lcom_helpshift_HSStorage_ == IntPtr.Zero)
				id_sendNameEmail_Lcom_helpshift_HSStorage_ = JNIEnv.GetStaticMethodID (class_ref, "sendNameEmail", "(Lcom/helpshift/HSStorage;)Z");
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_sendNameEmail_Lcom_helpshift_HSStorage_, new JValue (p0));
			return __ret;
		}

		static IntPtr id_showNameEmailForm_Lcom_helpshift_HSStorage_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='IdentityFilter']/method[@name='showNameEmailForm' and count(parameter)=1 and parameter[1][@type='com.helpshift.HSStorage']]"
		[global::Android.Runtime.RegisterAttribute ("showNameEmailForm", "(Lcom/helpshift/HSStorage;)Z", "")]
		public unsafe static bool ShowNameEmailForm (global::TelraTec.Helpshift.HSStorage p0)
		{
			if (id_showNameEmailForm_Lcom_helpshift_HSStorage_ == IntPtr.Zero)
				id_showNameEmailForm_Lcom_helpshift_HSStorage_ = JNIEnv.GetStaticMethodID (class_ref, "showNameEmailForm", "(Lcom/helpshift/HSStorage;)Z");
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_showNameEmailForm_Lcom_helpshift_HSStorage_, new JValue (p0));
			return __ret;
		}

	}
}
