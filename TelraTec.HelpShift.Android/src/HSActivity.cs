/*
 * Exposes the Java activity class com/helpshift/HSActivity to C# as a wrapper type. Its cached
 * class reference and threshold members let the method wrappers in the partial class choose how to
 * call into Java.
 */
using System;
using Android.Runtime;

namespace TelraTec.Helpshift
{
	[Register ("com/helpshift/HSActivity", DoNotGenerateAcw=true)]
	public partial class HSActivity : App.ActionBarActivity
	{
		[Register ("CALL_FINISH_REQ_CODE")]
		protected const int CallFinishReqCode = 1;

		[Register ("TAG")]
		protected const string Tag = "HelpShiftDebug";

		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			// FindClass fills java_class_handle on first use and returns that handle on later
			// calls.
			get { return JNIEnv.FindClass ("com/helpshift/HSActivity", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (HSActivity); }
		}

		protected HSActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
