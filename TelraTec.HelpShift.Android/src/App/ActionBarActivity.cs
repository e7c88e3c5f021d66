/*
 * Gives managed code a typed, subclassable wrapper for an existing Java activity class, bound by
 * its JNI name; DoNotGenerateAcw keeps the build from making a Java callable wrapper for it.
 */
using System;
using Android.Runtime;

namespace TelraTec.Helpshift.App {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.app']/class[@name='ActionBarActivity']"
	[global::Android.Runtime.Register ("com/helpshift/app/ActionBarActivity", DoNotGenerateAcw=true)]
	public partial class ActionBarActivity : global::Android.Support.V4.App.FragmentActivity {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/helpshift/app/ActionBarActivity", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ActionBarActivity); }
		}

		/// <summary>
		/// Lets subclasses wrap a Java instance the runtime already holds; transfer says whether
		/// the wrapper takes over the JNI reference.
		/// </summary>
		protected ActionBarActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
