/*
 * Binds a sealed managed type to an existing Java fragment class by its JNI name, so Java
 * instances of it can cross into managed code; no Java callable wrapper is generated for it.
 */
using System;
using Android.Runtime;

namespace TelraTec.Helpshift {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift']/class[@name='HSQuestionFragment']"
	[global::Android.Runtime.Register ("com/helpshift/HSQuestionFragment", DoNotGenerateAcw=true)]
	public sealed partial class HSQuestionFragment : global::Android.Support.V4.App.Fragment {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/helpshift/HSQuestionFragment", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HSQuestionFragment); }
		}

		/// <summary>
		/// Internal, so code outside this assembly doesn't construct it; instances wrap Java
		/// handles.
		/// </summary>
		internal HSQuestionFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
