/*
 * Wraps a Java fragment class so managed code can create it and call its methods through JNI.
 * Every method follows one pattern: look up the Java method ID once by name and JNI signature,
 * cache it in a static field, then call it on this object's Handle. String arguments become
 * temporary Java strings that are freed right after the call, and boolean results come straight
 * back from Java. The Java class reference is resolved lazily through class_ref and shared by all
 * members.
 */
using System;


using Android.Runtime;
using Java.Interop;

using TelraTec.Helpshift.View;


namespace TelraTec.Helpshift {
	/// <summary>
	/// The Register attribute ties this type to the Java class at that path, and DoNotGenerateAcw
	/// means no Java wrapper class is emitted for it, so calls reach the existing Java class.
	/// </summary>
	[global::Android.Runtime.Register ("com/helpshift/HSFaqsFragment", DoNotGenerateAcw = true)]
	public sealed class HSFaqsFragment : global::Android.Support.V4.App.ListFragment, global::TelraTec.Helpshift.View.SimpleMenuItemCompat.IMenuItemActions, SimpleMenuItemCompat.IQueryTextActions {
		/// <summary>
		/// Cache for the Java class reference, filled by FindClass on the first read of class_ref
		/// and reused afterward; zero means it is not resolved yet.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/helpshift/HSFaqsFragment", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java.Lang.Object base uses this override and ThresholdType below to know which Java
		/// class and managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return typeof (HSFaqsFragment);
			}
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the passed reference or leaves it with the caller.
		/// </summary>
		internal HSFaqsFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java no-argument constructor, cached after the first direct
		/// construction.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.helpshift']/class[@name='HSFaqsFragment']/constructor[@name='HSFaqsFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe HSFaqsFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so a second instance is
			// not created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// When the runtime type is not exactly this class, the Java object is created from
				// the managed type's own registration instead of from class_ref.
				if (GetType () != typeof (HSFaqsFragment)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// StartCreateInstance allocates the Java object and SetHandle takes ownership of
				// the returned local reference; FinishCreateInstance then runs the Java
				// constructor on it, so these calls must stay in this order.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_initSearchList;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSFaqsFragment']/method[@name='initSearchList' and count(parameter)=0]"
		[Register ("initSearchList", "()V", "")]
		protected unsafe void InitSearchList ()
		{
			// Resolved once by name and the JNI signature "()V"; if the signature does not match
			// the Java method, the failure shows up here at lookup rather than at the call.
			if (id_initSearchList == IntPtr.Zero)
				id_initSearchList = JNIEnv.GetMethodID (class_ref, "initSearchList", "()V");
			JNIEnv.CallVoidMethod (Handle, id_initSearchList);
		}

		static IntPtr id_initSearchList_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSFaqsFragment']/method[@name='initSearchList' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("initSearchList", "(Ljava/lang/String;)V", "")]
		protected unsafe void InitSearchList (string p0)
		{
			if (id_initSearchList_Ljava_lang_String_ == IntPtr.Zero)
				id_initSearchList_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "initSearchList", "(Ljava/lang/String;)V");
			// The managed string is copied into a new Java string held by a local reference, which
			// is deleted after the call so local references do not pile up.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_initSearchList_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static IntPtr id_menuItemCollapsed;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSFaqsFragment']/method[@name='menuItemCollapsed' and count(parameter)=0]"
		[Register ("menuItemCollapsed", "()Z", "")]
		public unsafe bool MenuItemCollapsed ()
		{
			// Same lazy lookup as the other methods, here with signature "()Z": no arguments and a
			// boolean result.
			if (id_menuItemCollapsed == IntPtr.Zero)
				id_menuItemCollapsed = JNIEnv.GetMethodID (class_ref, "menuItemCollapsed", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_menuItemCollapsed);
		}

		static IntPtr id_menuItemExpanded;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSFaqsFragment']/method[@name='menuItemExpanded' and count(parameter)=0]"
		[Register ("menuItemExpanded", "()Z", "")]
		public unsafe bool MenuItemExpanded ()
		{
			if (id_menuItemExpanded == IntPtr.Zero)
				id_menuItemExpanded = JNIEnv.GetMethodID (class_ref, "menuItemExpanded", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_menuItemExpanded);
		}

		static IntPtr id_queryTextChanged_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSFaqsFragment']/method[@name='queryTextChanged' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("queryTextChanged", "(Ljava/lang/String;)Z", "")]
		public unsafe bool QueryTextChanged (string p0)
		{
			if (id_queryTextChanged_Ljava_lang_String_ == IntPtr.Zero)
				id_queryTextChanged_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "queryTextChanged", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The Java result is stored first so the temporary string can be freed before
			// returning it.
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_queryTextChanged_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_queryTextSubmitted_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSFaqsFragment']/method[@name='queryTextSubmitted' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("queryTextSubmitted", "(Ljava/lang/String;)Z", "")]
		public unsafe bool QueryTextSubmitted (string p0)
		{
			if (id_queryTextSubmitted_Ljava_lang_String_ == IntPtr.Zero)
				id_queryTextSubmitted_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "queryTextSubmitted", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Mirrors QueryTextChanged for the submit method: the boolean is captured, the
			// temporary string freed, then the value returned.
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_queryTextSubmitted_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_searchCompleted;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSFaqsFragment']/method[@name='searchCompleted' and count(parameter)=0]"
		[Register ("searchCompleted", "()V", "")]
		protected unsafe void SearchCompleted ()
		{
			if (id_searchCompleted == IntPtr.Zero)
				id_searchCompleted = JNIEnv.GetMethodID (class_ref, "searchCompleted", "()V");
			JNIEnv.CallVoidMethod (Handle, id_searchCompleted);
		}

		static IntPtr id_searchIndexesUpdated;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSFaqsFragment']/method[@name='searchIndexesUpdated' and count(parameter)=0]"
		[Register ("searchIndexesUpdated", "()V", "")]
		public unsafe void SearchIndexesUpdated ()
		{
			if (id_searchIndexesUpdated == IntPtr.Zero)
				id_searchIndexesUpdated = JNIEnv.GetMethodID (class_ref, "searchIndexesUpdated", "()V");
			// Unlike SearchStarted and SearchCompleted, this call is public, so code outside the
			// class can trigger it directly.
			JNIEnv.CallVoidMethod (Handle, id_searchIndexesUpdated);
		}

		static IntPtr id_searchStarted;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSFaqsFragment']/method[@name='searchStarted' and count(parameter)=0]"
		[Register ("searchStarted", "()V", "")]
		protected unsafe void SearchStarted ()
		{
			if (id_searchStarted == IntPtr.Zero)
				id_searchStarted = JNIEnv.GetMethodID (class_ref, "searchStarted", "()V");
			JNIEnv.CallVoidMethod (Handle, id_searchStarted);
		}
	}
}
