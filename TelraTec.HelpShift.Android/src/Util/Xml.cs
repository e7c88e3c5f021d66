/*
 * Binds the Java class com/helpshift/util/Xml, whose one static method returns an int logo
 * resource value for a given Context through JNI.
 */
using System;
using Android.Runtime;


namespace TelraTec.Helpshift.Util {
	[global::Android.Runtime.RegisterAttribute ("com/helpshift/util/Xml", DoNotGenerateAcw = true)]
	public class Xml : global::Java.Lang.Object {
		internal new static IntPtr java_class_handle;
		internal static	IntPtr	class_ref {
			get {
				return JNIEnv.FindClass ("com/helpshift/util/Xml", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (Xml); }
		}

		/// <summary>
		/// Protected so that subclasses can wrap an existing Java reference; transfer says who owns
		/// it.
		/// </summary>
		protected Xml (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public Xml ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// When the object is constructed as a managed subclass, the instance is created from
			// the Java type registered for that subclass, found through GetType, instead of from
			// com/helpshift/util/Xml.
			if (GetType () != typeof (Xml)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// Allocation and binding with SetHandle come before the constructor call in
			// FinishCreateInstance.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_getLogoResourceValue_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='Xml']/method[@name='getLogoResourceValue' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.RegisterAttribute ("getLogoResourceValue", "(Landroid/content/Context;)I", "")]
		public unsafe static int GetLogoResourceValue (global::Android.Content.Context p0)
		{
			// The method ID is resolved once and cached, and the call returns the Java int
			// unchanged.
			if (id_getLogoResourceValue_Landroid_content_Context_ == IntPtr.Zero)
				id_getLogoResourceValue_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getLogoResourceValue", "(Landroid/content/Context;)I");
			int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_getLogoResourceValue_Landroid_content_Context_, new JValue (p0));
			return __ret;
		}

	}
}
