/*
 * Binds a sealed managed type to an existing Java class so Java instances of it can cross into
 * managed code; the class is found once through JNI and kept in java_class_handle.
 */
using System;
using Android.Runtime;

namespace TelraTec.Helpshift.viewstructs {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.viewstructs']/class[@name='HSMsg']"
	[global::Android.Runtime.Register ("com/helpshift/viewstructs/HSMsg", DoNotGenerateAcw=true)]
	public sealed partial class HSMsg : global::Java.Lang.Object {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/helpshift/viewstructs/HSMsg", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HSMsg); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java handle it already holds.
		/// </summary>
		internal HSMsg (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
