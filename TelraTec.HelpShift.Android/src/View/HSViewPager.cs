/*
 * Wraps the Java view com/helpshift/view/HSViewPager, a subclass of the support library ViewPager,
 * for use from C#. It is built from a Context and an AttributeSet, and its only bound method turns
 * paging on or off on the underlying Java view through a cached instance method ID.
 */
using System;
using Android.Runtime;


namespace TelraTec.Helpshift.View {
	[global::Android.Runtime.RegisterAttribute ("com/helpshift/view/HSViewPager", DoNotGenerateAcw = true)]
	public sealed class HSViewPager : global::Android.Support.V4.View.ViewPager {
		internal new static IntPtr java_class_handle;
		internal static	IntPtr	class_ref {
			get {
				return JNIEnv.FindClass ("com/helpshift/view/HSViewPager", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (HSViewPager); }
		}

		/// <summary>
		/// Wraps an existing Java view; transfer states who owns the passed reference.
		/// </summary>
		internal HSViewPager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public HSViewPager (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (HSViewPager)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", new JValue (p0), new JValue (p1));
				return;
			}

			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			// Both constructor arguments are passed to the allocation and again to
			// FinishCreateInstance, which runs the Java constructor with them.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue (p0), new JValue (p1));
		}

		static IntPtr id_setPagingEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.view']/class[@name='HSViewPager']/method[@name='setPagingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.RegisterAttribute ("setPagingEnabled", "(Z)V", "")]
		public unsafe void SetPagingEnabled (bool p0)
		{
			// Resolved with GetMethodID, not GetStaticMethodID, because setPagingEnabled is an
			// instance method; it is then called on this wrapper's Handle, so the Java view must
			// already exist.
			if (id_setPagingEnabled_Z == IntPtr.Zero)
				id_setPagingEnabled_Z = JNIEnv.GetMethodID (class_ref, "setPagingEnabled", "(Z)V");
			// p0 is sent as a JNI boolean, matching the (Z)V signature.
			JNIEnv.CallVoidMethod (Handle, id_setPagingEnabled_Z, new JValue (p0));
		}

	}
}
