/*
 * Wraps an existing Java class through JNI so that managed code can read and write one of its
 * static String fields and call its instance methods, each of which returns void. The property and
 * every method look up their JNI field or method ID on first use, cache it in a static IntPtr, and
 * reuse it afterwards. The class reference itself is found once through class_ref. Each method
 * call follows the same sequence: turn managed strings or a dictionary into JNI local references,
 * pass them together with the arguments that already wrap Java objects (Handler, Integer,
 * JSONArray) in the exact order of the Java signature, then delete those local references.
 * Instances only wrap Java objects handed in through the handle constructor, and every call is
 * made on that wrapped Handle.
 */
using System;
using Android.Runtime;

namespace TelraTec.Helpshift {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiClient']"
	[global::Android.Runtime.Register ("com/helpshift/HSApiClient", DoNotGenerateAcw=true)]
	public sealed class HSApiClient : global::Java.Lang.Object {
		/// <summary>
		/// Reads and writes a static field on the Java class, so the value is shared by all
		/// instances and by any Java code that uses the same field. Only the field ID is cached on
		/// the managed side, so each get performs a new JNI read and never returns a stale managed
		/// copy.
		/// </summary>
		[Register ("acceptLangHead")]
		public static global::System.String AcceptLangHead {
			get {
				// The getter and setter share one lazily resolved field ID. The
				// "Ljava/lang/String;" descriptor must match the Java field's declared type, or
				// the lookup fails instead of returning an ID.
				if (acceptLangHead_jfieldId == IntPtr.Zero)
					acceptLangHead_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "acceptLangHead", "Ljava/lang/String;");
				// The static field read yields a local reference. Passing TransferLocalRef lets
				// GetString build the managed string and release that reference, so the getter
				// leaves no local reference behind.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, acceptLangHead_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (acceptLangHead_jfieldId == IntPtr.Zero)
					acceptLangHead_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "acceptLangHead", "Ljava/lang/String;");
				// NewString creates a temporary Java string as a local reference. Once
				// SetStaticField stores it, the Java field keeps the string reachable, so deleting
				// the local reference in finally only drops this method's handle. The finally
				// block also runs if setting the field throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try { JNIEnv.SetStaticField (class_ref, acceptLangHead_jfieldId, native_value); }
				finally { JNIEnv.DeleteLocalRef (native_value); }
				
			}
		}
		/// <summary>
		/// A C# const is copied into every caller at build time, so this value is not read from the
		/// Java class at run time. It stays the same whatever the Java field holds.
		/// </summary>
		[Register ("apiVersion")]
		public const global::System.String ApiVersion = (global::System.String)"1";
		/// <summary>
		/// Also a compile-time constant. Callers see this literal rather than a value fetched
		/// through JNI.
		/// </summary>
		[Register ("libraryVersion")]
		public const global::System.String LibraryVersion = (global::System.String)"3.6.0";
		/// <summary>
		/// Cached JNI field ID for acceptLangHead. IntPtr.Zero means it has not been looked up yet,
		/// and the getter and setter both test for that before using it.
		/// </summary>
		static IntPtr acceptLangHead_jfieldId;
		/// <summary>
		/// Storage that FindClass fills through its ref argument. Once it holds a class reference,
		/// class_ref returns it without searching for the class again.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every field and method lookup in this file goes through this property, so the Java class
		/// is located on first use rather than when the managed type is loaded.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/helpshift/HSApiClient", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports to the Java.Lang.Object base which Java class this wrapper represents. It must
		/// name the same class as the Register attribute so the base and the lookups below agree.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass. It pairs HSApiClient with the Java class
		/// returned above.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (HSApiClient); }
		}

		/// <summary>
		/// Wraps a Java object handle that already exists. transfer tells the base how to treat
		/// that incoming reference, for example taking over a local reference. This internal
		/// constructor is the class's only constructor, so code outside the assembly cannot create
		/// instances with new.
		/// </summary>
		internal HSApiClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID cache for addMessage. The field name spells out the full JNI signature, so
		/// methods with the same name but different parameters would each get their own slot.
		/// </summary>
		static IntPtr id_addMessage_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiClient']/method[@name='addMessage' and count(parameter)=7 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String']]"
		[Register ("addMessage", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		protected void AddMessage (global::Android.OS.Handler p0, global::Android.OS.Handler p1, global::System.String p2, global::System.String p3, global::System.String p4, global::System.String p5, global::System.String p6)
		{
			// The first call resolves the instance method ID against class_ref and stores it, and
			// later calls skip the lookup. The descriptor lists two Handlers and then five
			// Strings, and the JValue arguments below must follow that same order.
			if (id_addMessage_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_addMessage_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addMessage", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// Each managed string becomes a JNI local reference. The Handler arguments need no
			// conversion because they already wrap Java objects and are passed by their handles.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			IntPtr native_p5 = JNIEnv.NewString (p5);
			IntPtr native_p6 = JNIEnv.NewString (p6);
			// The JValue order mirrors the descriptor: both Handlers first, then native_p2 through
			// native_p6. Putting a string where a Handler is expected would hand the Java method a
			// value of the wrong type.
			JNIEnv.CallVoidMethod (Handle, id_addMessage_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (p1),new JValue (native_p2), new JValue (native_p3), new JValue (native_p4), new JValue (native_p5), new JValue (native_p6));
			// Releases all five string local references once the call returns, so repeated calls
			// do not keep adding local references to the current JNI frame.
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
			JNIEnv.DeleteLocalRef (native_p4);
			JNIEnv.DeleteLocalRef (native_p5);
			JNIEnv.DeleteLocalRef (native_p6);
		}

		/// <summary>
		/// Method ID cache for addScMessage. Its signature has the same two leading Handlers as
		/// addMessage but six Strings instead of five, so the two methods need separate IDs.
		/// </summary>
		static IntPtr id_addScMessage_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiClient']/method[@name='addScMessage' and count(parameter)=8 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='java.lang.String']]"
		[Register ("addScMessage", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		protected void AddScMessage (global::Android.OS.Handler p0, global::Android.OS.Handler p1, global::System.String p2, global::System.String p3, global::System.String p4, global::System.String p5, global::System.String p6, global::System.String p7)
		{
			// Resolved lazily against an eight-parameter descriptor. A mismatch between this
			// descriptor and the Java method would make the lookup fail on first call rather than
			// at load.
			if (id_addScMessage_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_addScMessage_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addScMessage", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// Six strings are converted here, one more than AddMessage. native_p7 is created last,
			// passed last and deleted last.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			IntPtr native_p5 = JNIEnv.NewString (p5);
			IntPtr native_p6 = JNIEnv.NewString (p6);
			IntPtr native_p7 = JNIEnv.NewString (p7);
			// Eight JValues in total: two Handler handles followed by six string references,
			// matching the descriptor position for position.
			JNIEnv.CallVoidMethod (Handle, id_addScMessage_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (p1),new JValue (native_p2), new JValue (native_p3), new JValue (native_p4), new JValue (native_p5), new JValue (native_p6), new JValue (native_p7));
			// Each of the six local references created above is deleted exactly once after the
			// call.
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
			JNIEnv.DeleteLocalRef (native_p4);
			JNIEnv.DeleteLocalRef (native_p5);
			JNIEnv.DeleteLocalRef (native_p6);
			JNIEnv.DeleteLocalRef (native_p7);
		}

		/// <summary>
		/// Method ID cache for createIssue, a five-parameter method with two Handlers followed by
		/// three Strings.
		/// </summary>
		static IntPtr id_createIssue_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiClient']/method[@name='createIssue' and count(parameter)=5 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
		[Register ("createIssue", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		protected void CreateIssue (global::Android.OS.Handler p0, global::Android.OS.Handler p1, global::System.String p2, global::System.String p3, global::System.String p4)
		{
			// Worked through once: the first call stores the ID, then p2, p3 and p4 become three
			// local references, five JValues go to CallVoidMethod, and the three references are
			// deleted.
			if (id_createIssue_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_createIssue_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "createIssue", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// Only the String parameters need converting. The Handlers pass straight through.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			JNIEnv.CallVoidMethod (Handle, id_createIssue_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (p1),new JValue (native_p2), new JValue (native_p3), new JValue (native_p4));
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
			JNIEnv.DeleteLocalRef (native_p4);
		}

		/// <summary>
		/// Method ID cache for fetchFaq: two Handlers and one String.
		/// </summary>
		static IntPtr id_fetchFaq_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiClient']/method[@name='fetchFaq' and count(parameter)=3 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='java.lang.String']]"
		[Register ("fetchFaq", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;)V", "")]
		protected void FetchFaq (global::Android.OS.Handler p0, global::Android.OS.Handler p1, global::System.String p2)
		{
			// The cached ID is shared by all instances because the field is static, while the call
			// itself always targets this instance's Handle.
			if (id_fetchFaq_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_ == IntPtr.Zero)
				id_fetchFaq_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "fetchFaq", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;)V");
			// The single string argument is the only thing that needs a local reference, and it is
			// released right after the call.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JNIEnv.CallVoidMethod (Handle, id_fetchFaq_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_, new JValue (p0), new JValue (p1),new JValue (native_p2));
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Method ID cache for fetchFaqs, whose Java signature takes only the two Handlers.
		/// </summary>
		static IntPtr id_fetchFaqs_Landroid_os_Handler_Landroid_os_Handler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiClient']/method[@name='fetchFaqs' and count(parameter)=2 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler']]"
		[Register ("fetchFaqs", "(Landroid/os/Handler;Landroid/os/Handler;)V", "")]
		protected void FetchFaqs (global::Android.OS.Handler p0, global::Android.OS.Handler p1)
		{
			// With only Handler arguments there is nothing to convert or release, so resolving the
			// ID and making the call is the whole body.
			if (id_fetchFaqs_Landroid_os_Handler_Landroid_os_Handler_ == IntPtr.Zero)
				id_fetchFaqs_Landroid_os_Handler_Landroid_os_Handler_ = JNIEnv.GetMethodID (class_ref, "fetchFaqs", "(Landroid/os/Handler;Landroid/os/Handler;)V");
			JNIEnv.CallVoidMethod (Handle, id_fetchFaqs_Landroid_os_Handler_Landroid_os_Handler_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Method ID cache for fetchMessages: two Handlers followed by four Strings.
		/// </summary>
		static IntPtr id_fetchMessages_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiClient']/method[@name='fetchMessages' and count(parameter)=6 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String']]"
		[Register ("fetchMessages", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		protected void FetchMessages (global::Android.OS.Handler p0, global::Android.OS.Handler p1, global::System.String p2, global::System.String p3, global::System.String p4, global::System.String p5)
		{
			// Resolves fetchMessages by name and descriptor on first use. Another Java method with
			// the same parameter list still gets its own ID because the name is part of the
			// lookup.
			if (id_fetchMessages_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_fetchMessages_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "fetchMessages", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// Four local string references are created before the call so they can all be passed
			// in one CallVoidMethod.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			IntPtr native_p5 = JNIEnv.NewString (p5);
			JNIEnv.CallVoidMethod (Handle, id_fetchMessages_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (p1),new JValue (native_p2), new JValue (native_p3), new JValue (native_p4), new JValue (native_p5));
			// The four references are deleted in creation order after the call, leaving no local
			// references from this method.
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
			JNIEnv.DeleteLocalRef (native_p4);
			JNIEnv.DeleteLocalRef (native_p5);
		}

		/// <summary>
		/// Method ID cache for fetchMyIssues. It has the same parameter shape as fetchMessages and
		/// registerProfile but a separate cache because the Java method name differs.
		/// </summary>
		static IntPtr id_fetchMyIssues_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiClient']/method[@name='fetchMyIssues' and count(parameter)=6 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String']]"
		[Register ("fetchMyIssues", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		protected void FetchMyIssues (global::Android.OS.Handler p0, global::Android.OS.Handler p1, global::System.String p2, global::System.String p3, global::System.String p4, global::System.String p5)
		{
			// The first call stores the ID, and later calls reuse it with no further lookup.
			if (id_fetchMyIssues_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_fetchMyIssues_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "fetchMyIssues", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// Strings p2 through p5 are converted to Java strings in parameter order so that
			// native_p2 through native_p5 line up with descriptor positions three to six.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			IntPtr native_p5 = JNIEnv.NewString (p5);
			JNIEnv.CallVoidMethod (Handle, id_fetchMyIssues_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (p1),new JValue (native_p2), new JValue (native_p3), new JValue (native_p4), new JValue (native_p5));
			// Each local string reference is released once CallVoidMethod returns.
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
			JNIEnv.DeleteLocalRef (native_p4);
			JNIEnv.DeleteLocalRef (native_p5);
		}

		/// <summary>
		/// Method ID cache for getConfig, which like fetchFaqs takes only the two Handlers.
		/// </summary>
		static IntPtr id_getConfig_Landroid_os_Handler_Landroid_os_Handler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiClient']/method[@name='getConfig' and count(parameter)=2 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler']]"
		[Register ("getConfig", "(Landroid/os/Handler;Landroid/os/Handler;)V", "")]
		protected void GetConfig (global::Android.OS.Handler p0, global::Android.OS.Handler p1)
		{
			// Lazily resolves the getConfig ID. No argument needs converting, so nothing has to be
			// freed afterwards.
			if (id_getConfig_Landroid_os_Handler_Landroid_os_Handler_ == IntPtr.Zero)
				id_getConfig_Landroid_os_Handler_Landroid_os_Handler_ = JNIEnv.GetMethodID (class_ref, "getConfig", "(Landroid/os/Handler;Landroid/os/Handler;)V");
			JNIEnv.CallVoidMethod (Handle, id_getConfig_Landroid_os_Handler_Landroid_os_Handler_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Method ID cache for getQuestion. Its descriptor puts the String before the two Handlers,
		/// unlike most methods here.
		/// </summary>
		static IntPtr id_getQuestion_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiClient']/method[@name='getQuestion' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='android.os.Handler']]"
		[Register ("getQuestion", "(Ljava/lang/String;Landroid/os/Handler;Landroid/os/Handler;)V", "")]
		protected void GetQuestion (global::System.String p0, global::Android.OS.Handler p1, global::Android.OS.Handler p2)
		{
			// The descriptor begins with Ljava/lang/String;, so the first JValue must be the
			// converted string and not a Handler.
			if (id_getQuestion_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_ == IntPtr.Zero)
				id_getQuestion_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_ = JNIEnv.GetMethodID (class_ref, "getQuestion", "(Ljava/lang/String;Landroid/os/Handler;Landroid/os/Handler;)V");
			// Because the string is p0 here, its local reference is native_p0, and it goes first
			// in the argument list.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Arguments follow the String, Handler, Handler order of the descriptor.
			JNIEnv.CallVoidMethod (Handle, id_getQuestion_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_, new JValue (native_p0), new JValue (p1), new JValue (p2));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Method ID cache for markHelpful: two Handlers and one String.
		/// </summary>
		static IntPtr id_markHelpful_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiClient']/method[@name='markHelpful' and count(parameter)=3 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='java.lang.String']]"
		[Register ("markHelpful", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;)V", "")]
		protected void MarkHelpful (global::Android.OS.Handler p0, global::Android.OS.Handler p1, global::System.String p2)
		{
			// Resolved on first call and reused for all instances afterwards.
			if (id_markHelpful_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_ == IntPtr.Zero)
				id_markHelpful_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "markHelpful", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;)V");
			// The one string argument becomes a local reference that lives only for the duration
			// of the call.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JNIEnv.CallVoidMethod (Handle, id_markHelpful_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_, new JValue (p0), new JValue (p1),new JValue (native_p2));
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Method ID cache for markUnhelpful. Its parameters match markHelpful, but it is a
		/// distinct Java method, so it has a separate cache field.
		/// </summary>
		static IntPtr id_markUnhelpful_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiClient']/method[@name='markUnhelpful' and count(parameter)=3 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='java.lang.String']]"
		[Register ("markUnhelpful", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;)V", "")]
		protected void MarkUnhelpful (global::Android.OS.Handler p0, global::Android.OS.Handler p1, global::System.String p2)
		{
			// Same lazy lookup pattern. Only the method name in the lookup differs from
			// MarkHelpful.
			if (id_markUnhelpful_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_ == IntPtr.Zero)
				id_markUnhelpful_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "markUnhelpful", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;)V");
			// Converted, passed as the third JValue and deleted right after, exactly as in
			// MarkHelpful.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JNIEnv.CallVoidMethod (Handle, id_markUnhelpful_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_, new JValue (p0), new JValue (p1),new JValue (native_p2));
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Method ID cache for registerProfile: two Handlers followed by four Strings.
		/// </summary>
		static IntPtr id_registerProfile_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiClient']/method[@name='registerProfile' and count(parameter)=6 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String']]"
		[Register ("registerProfile", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		protected void RegisterProfile (global::Android.OS.Handler p0, global::Android.OS.Handler p1, global::System.String p2, global::System.String p3, global::System.String p4, global::System.String p5)
		{
			// The ID is looked up once using this descriptor and then stored for later calls.
			if (id_registerProfile_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_registerProfile_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "registerProfile", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// Four strings become four local references, created in parameter order.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			IntPtr native_p5 = JNIEnv.NewString (p5);
			// Two Handler handles and four string references are passed in descriptor order.
			JNIEnv.CallVoidMethod (Handle, id_registerProfile_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (p1),new JValue (native_p2), new JValue (native_p3), new JValue (native_p4), new JValue (native_p5));
			// All four local references are released after the call.
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
			JNIEnv.DeleteLocalRef (native_p4);
			JNIEnv.DeleteLocalRef (native_p5);
		}

		/// <summary>
		/// Method ID cache for reportActionEvents, whose third parameter is a java.util.HashMap
		/// rather than a String.
		/// </summary>
		static IntPtr id_reportActionEvents_Landroid_os_Handler_Landroid_os_Handler_Ljava_util_HashMap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiClient']/method[@name='reportActionEvents' and count(parameter)=3 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='java.util.HashMap&lt;java.lang.String, java.lang.Object&gt;']]"
		[Register ("reportActionEvents", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/util/HashMap;)V", "")]
		protected void ReportActionEvents (global::Android.OS.Handler p0, global::Android.OS.Handler p1, global::System.Collections.IDictionary p2)
		{
			// The descriptor names Ljava/util/HashMap;, so the object passed in third position
			// must be accepted by the Java method as that type.
			if (id_reportActionEvents_Landroid_os_Handler_Landroid_os_Handler_Ljava_util_HashMap_ == IntPtr.Zero)
				id_reportActionEvents_Landroid_os_Handler_Landroid_os_Handler_Ljava_util_HashMap_ = JNIEnv.GetMethodID (class_ref, "reportActionEvents", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/util/HashMap;)V");
			// JavaDictionary.ToLocalJniHandle produces a local JNI reference for the managed
			// dictionary. That reference is treated like the string ones and deleted right after
			// the call.
			IntPtr native_p2 = JavaDictionary.ToLocalJniHandle (p2);
			// The dictionary reference takes the third slot after the two Handlers.
			JNIEnv.CallVoidMethod (Handle, id_reportActionEvents_Landroid_os_Handler_Landroid_os_Handler_Ljava_util_HashMap_, new JValue (p0), new JValue (p1),new JValue (native_p2));
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Method ID cache for search: two Handlers and one String.
		/// </summary>
		static IntPtr id_search_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiClient']/method[@name='search' and count(parameter)=3 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='java.lang.String']]"
		[Register ("search", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;)V", "")]
		protected void Search (global::Android.OS.Handler p0, global::Android.OS.Handler p1, global::System.String p2)
		{
			// Lazily resolved, following the same pattern as FetchFaq and the markHelpful pair.
			if (id_search_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_ == IntPtr.Zero)
				id_search_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "search", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;)V");
			// The string argument is turned into a local reference, passed last, and then
			// released.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JNIEnv.CallVoidMethod (Handle, id_search_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_, new JValue (p0), new JValue (p1),new JValue (native_p2));
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Method ID cache for sendCustomerSatisfactionRating. Its descriptor starts with a
		/// java.lang.Integer, then two Strings, then the two Handlers.
		/// </summary>
		static IntPtr id_sendCustomerSatisfactionRating_Ljava_lang_Integer_Ljava_lang_String_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiClient']/method[@name='sendCustomerSatisfactionRating' and count(parameter)=5 and parameter[1][@type='java.lang.Integer'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='android.os.Handler'] and parameter[5][@type='android.os.Handler']]"
		[Register ("sendCustomerSatisfactionRating", "(Ljava/lang/Integer;Ljava/lang/String;Ljava/lang/String;Landroid/os/Handler;Landroid/os/Handler;)V", "")]
		protected void SendCustomerSatisfactionRating (global::Java.Lang.Integer p0, global::System.String p1, global::System.String p2, global::Android.OS.Handler p3, global::Android.OS.Handler p4)
		{
			// The ID is found once with the Integer, String, String, Handler, Handler descriptor
			// and cached for later calls.
			if (id_sendCustomerSatisfactionRating_Ljava_lang_Integer_Ljava_lang_String_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_ == IntPtr.Zero)
				id_sendCustomerSatisfactionRating_Ljava_lang_Integer_Ljava_lang_String_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_ = JNIEnv.GetMethodID (class_ref, "sendCustomerSatisfactionRating", "(Ljava/lang/Integer;Ljava/lang/String;Ljava/lang/String;Landroid/os/Handler;Landroid/os/Handler;)V");
			// Only p1 and p2 are managed strings needing conversion. The Integer p0 already wraps
			// a Java object and is passed by its handle.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// The argument order differs from the Handler-first methods: Integer, the two strings,
			// then the two Handlers, matching the descriptor exactly.
			JNIEnv.CallVoidMethod (Handle, id_sendCustomerSatisfactionRating_Ljava_lang_Integer_Ljava_lang_String_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_, new JValue (p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3), new JValue (p4));
			// Only the two string references created here are deleted. The Integer and Handler
			// handles belong to their own wrappers and are left alone.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Method ID cache for updateMessageSeenState, which takes an org.json.JSONArray, two
		/// Strings and then two Handlers.
		/// </summary>
		static IntPtr id_updateMessageSeenState_Lorg_json_JSONArray_Ljava_lang_String_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiClient']/method[@name='updateMessageSeenState' and count(parameter)=5 and parameter[1][@type='org.json.JSONArray'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='android.os.Handler'] and parameter[5][@type='android.os.Handler']]"
		[Register ("updateMessageSeenState", "(Lorg/json/JSONArray;Ljava/lang/String;Ljava/lang/String;Landroid/os/Handler;Landroid/os/Handler;)V", "")]
		protected void UpdateMessageSeenState (global::Org.Json.JSONArray p0, global::System.String p1, global::System.String p2, global::Android.OS.Handler p3, global::Android.OS.Handler p4)
		{
			// Resolved once against the JSONArray-first descriptor and stored for later calls.
			if (id_updateMessageSeenState_Lorg_json_JSONArray_Ljava_lang_String_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_ == IntPtr.Zero)
				id_updateMessageSeenState_Lorg_json_JSONArray_Ljava_lang_String_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_ = JNIEnv.GetMethodID (class_ref, "updateMessageSeenState", "(Lorg/json/JSONArray;Ljava/lang/String;Ljava/lang/String;Landroid/os/Handler;Landroid/os/Handler;)V");
			// The JSONArray is already a Java object, so only the two strings are converted to
			// local references.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// p0 passes through by handle, followed by the two new string references and the two
			// Handlers, in descriptor order.
			JNIEnv.CallVoidMethod (Handle, id_updateMessageSeenState_Lorg_json_JSONArray_Ljava_lang_String_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_, new JValue (p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3), new JValue (p4));
			// Both string local references are released after the call, and the JSONArray
			// reference is not touched.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Method ID cache for updateUAToken: two Handlers followed by two Strings.
		/// </summary>
		static IntPtr id_updateUAToken_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiClient']/method[@name='updateUAToken' and count(parameter)=4 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("updateUAToken", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/lang/String;)V", "")]
		protected void UpdateUAToken (global::Android.OS.Handler p0, global::Android.OS.Handler p1, global::System.String p2, global::System.String p3)
		{
			// Looked up on first call, then reused for every later call on any instance.
			if (id_updateUAToken_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_updateUAToken_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "updateUAToken", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/lang/String;)V");
			// Two strings become two local references before the call, one for each String slot in
			// the descriptor.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// The two Handlers come first, then native_p2 and native_p3, matching the descriptor.
			JNIEnv.CallVoidMethod (Handle, id_updateUAToken_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (p1),new JValue (native_p2), new JValue (native_p3));
			// Both local references are deleted once the Java method returns.
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}

	}
}
