/*
 * Wraps a Java class and its nested enum, and each keeps its own cached JNI class lookup. The
 * nested type is found under the Java binary name, with a dollar sign between the outer and the
 * inner class. Because of that the two class_ref properties resolve different classes and never
 * share a handle.
 */
using System;
using Android.Runtime;

namespace TelraTec.Helpshift {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift']/class[@name='HSSearch']"
	[global::Android.Runtime.Register ("com/helpshift/HSSearch", DoNotGenerateAcw=true)]
	public sealed partial class HSSearch : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift']/class[@name='HSSearch.HS_SEARCH_OPTIONS']"
		[global::Android.Runtime.Register ("com/helpshift/HSSearch$HS_SEARCH_OPTIONS", DoNotGenerateAcw=true)]
		public sealed class HS_SEARCH_OPTIONS : Java.Lang.Enum {

			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// FindClass looks the class up only while java_class_handle is still zero,
					// then keeps the reference there for later reads.
					return JNIEnv.FindClass ("com/helpshift/HSSearch$HS_SEARCH_OPTIONS", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (HSSearch.HS_SEARCH_OPTIONS); }
			}

			/// <summary>
			/// Enum constants exist only on the Java side; this wraps one the runtime already
			/// holds.
			/// </summary>
			internal HS_SEARCH_OPTIONS (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/helpshift/HSSearch", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HSSearch); }
		}

		internal HSSearch (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
