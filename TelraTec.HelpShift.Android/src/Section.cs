/*
 * Binds a sealed managed type to an existing Java class by its JNI name through one cached class
 * reference; no Java wrapper class is generated for it.
 */
using System;
using Android.Runtime;

namespace TelraTec.Helpshift {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift']/class[@name='Section']"
	[global::Android.Runtime.Register ("com/helpshift/Section", DoNotGenerateAcw=true)]
	public sealed partial class Section : global::Java.Lang.Object {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/helpshift/Section", ref java_class_handle);
			}
		}

		/// <summary>
		/// Paired with ThresholdType for the runtime's choice between virtual and non-virtual Java
		/// calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Section); }
		}

		internal Section (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
