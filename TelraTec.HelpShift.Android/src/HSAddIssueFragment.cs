/*
 * Wraps the Java fragment class com/helpshift/HSAddIssueFragment. It exposes the class's two
 * Handler fields as read-write properties and creates the Java object when C# code constructs the
 * fragment. Field IDs and the constructor ID are looked up on first use and cached in static
 * fields.
 */
using System;
using Android.OS;
using Android.Runtime;

namespace TelraTec.Helpshift
{
	[Register ("com/helpshift/HSAddIssueFragment", DoNotGenerateAcw=true)]
	public partial class HSAddIssueFragment : global::Android.Support.V4.App.Fragment
	{
		static IntPtr existsHandler_jfieldId;
		static IntPtr reportHandler_jfieldId;
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor;

		[Register ("existsHandler")]
		public Handler ExistsHandler {
			get {
				if (existsHandler_jfieldId == IntPtr.Zero)
					existsHandler_jfieldId = JNIEnv.GetFieldID (class_ref, "existsHandler", "Landroid/os/Handler;");
				// GetObjectField returns a new local reference, and TransferLocalRef hands it to
				// the wrapper, which releases it, so repeated reads do not pile up references.
				IntPtr fieldValue = JNIEnv.GetObjectField (Handle, existsHandler_jfieldId);
				return Java.Lang.Object.GetObject<Handler> (fieldValue, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (existsHandler_jfieldId == IntPtr.Zero)
					existsHandler_jfieldId = JNIEnv.GetFieldID (class_ref, "existsHandler", "Landroid/os/Handler;");
				// A temporary local reference to the value is written into the field and then
				// deleted; the Java field keeps its own reference to the object.
				IntPtr localRef = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, existsHandler_jfieldId, localRef);
				JNIEnv.DeleteLocalRef (localRef);
			}
		}

		[Register ("reportHandler")]
		public Handler ReportHandler {
			get {
				if (reportHandler_jfieldId == IntPtr.Zero)
					reportHandler_jfieldId = JNIEnv.GetFieldID (class_ref, "reportHandler", "Landroid/os/Handler;");
				IntPtr fieldValue = JNIEnv.GetObjectField (Handle, reportHandler_jfieldId);
				return Java.Lang.Object.GetObject<Handler> (fieldValue, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (reportHandler_jfieldId == IntPtr.Zero)
					reportHandler_jfieldId = JNIEnv.GetFieldID (class_ref, "reportHandler", "Landroid/os/Handler;");
				IntPtr localRef = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, reportHandler_jfieldId, localRef);
				JNIEnv.DeleteLocalRef (localRef);
			}
		}

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/helpshift/HSAddIssueFragment", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (HSAddIssueFragment); }
		}

		protected HSAddIssueFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public HSAddIssueFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means this instance is already bound to a Java object, so no second
			// Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// For a C# subclass, the Java object is created from the subclass's own Java type, so
			// its overrides are reachable from Java.
			if (GetType () != typeof (HSAddIssueFragment)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// The handle is set between allocation and the constructor call, so the managed peer
			// already exists while the Java constructor runs.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}
	}
}
