/*
 * Exposes a Java class to C# through JNI, so managed code can read its fields and call its
 * methods. Each property or method resolves its Java field or method ID on first use, keeps it in
 * a static IntPtr, and then acts on this object's Handle or, for static members, on class_ref.
 * Strings, lists and maps become JNI local references before each call and are deleted in a
 * finally block. Returned references go to a wrapper or converter with TransferLocalRef, which
 * takes ownership of them. The nested HS_ISSUE_CSAT_STATE class binds a Java enum the same way,
 * and several methods here take or return its values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;

namespace TelraTec.Helpshift {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']"
	[global::Android.Runtime.Register ("com/helpshift/HSApiData", DoNotGenerateAcw=true)]
	public sealed class HSApiData : global::Java.Lang.Object {


		// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/field[@name='ACTION_EVENTS']"
		[Register ("ACTION_EVENTS")]
		public const int ActionEvents = (int) 2;

		// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/field[@name='CSAT_REQUEST']"
		[Register ("CSAT_REQUEST")]
		public const int CsatRequest = (int) 4;

		// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/field[@name='HIGHEST_RATING']"
		[Register ("HIGHEST_RATING")]
		public const int HighestRating = (int) 5;

		// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/field[@name='MESSAGE_SEEN']"
		[Register ("MESSAGE_SEEN")]
		public const int MessageSeen = (int) 3;

		// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/field[@name='PUSH_TOKEN']"
		[Register ("PUSH_TOKEN")]
		public const int PushToken = (int) 1;

		// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/field[@name='TAG']"
		[Register ("TAG")]
		public const string Tag = "HelpShiftDebug";

		/// <summary>
		/// Field ID for the Java instance field client, shared by every HSApiData wrapper because
		/// it is static; it stays IntPtr.Zero until the getter or setter first runs, and both
		/// resolve it with the same name and type signature, so either may run first.
		/// </summary>
		static IntPtr client_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/field[@name='client']"
		[Register ("client")]
		public HSApiClient Client {
			// Reads the field from the Java object behind this wrapper, so Handle must refer to a
			// live instance before Client is used.
			get {
				// The lookup happens only on the first access; later reads skip GetFieldID and
				// reuse the cached ID.
				if (client_jfieldId == IntPtr.Zero)
					client_jfieldId = JNIEnv.GetFieldID (class_ref, "client", "Lcom/helpshift/HSApiClient;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, client_jfieldId);
				// With TransferLocalRef the wrapper returned by GetObject takes over the local
				// reference from GetObjectField, so this getter deletes nothing itself.
				return global::Java.Lang.Object.GetObject<HSApiClient> (__ret, JniHandleOwnership.TransferLocalRef);
			} set {
				if (client_jfieldId == IntPtr.Zero)
					client_jfieldId = JNIEnv.GetFieldID (class_ref, "client", "Lcom/helpshift/HSApiClient;");
				// The value is turned into a local reference only for the length of SetField; the
				// Java field keeps its own reference after the store, so deleting the local one
				// below leaves the stored object in place and keeps repeated sets from filling the
				// local reference table.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, client_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Field ID for the static Java field faqsSyncing; the signature "Z" marks it as a
		/// primitive boolean, which is why the accessors below use the Boolean field calls and not
		/// the object ones.
		/// </summary>
		static IntPtr faqsSyncing_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/field[@name='faqsSyncing']"
		[Register ("faqsSyncing")]
		protected static bool FaqsSyncing {
			// Static field, so it is read through class_ref with no instance and no Handle; the
			// primitive comes back directly as a bool, with no reference to release.
			get {
				if (faqsSyncing_jfieldId == IntPtr.Zero)
					faqsSyncing_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "faqsSyncing", "Z");
				try {
					return JNIEnv.GetStaticBooleanField (class_ref, faqsSyncing_jfieldId);
				} finally {
				}
			} set {
				// Writing a primitive passes the bool by value, so unlike the object setters there
				// is no local reference to create or delete here.
				if (faqsSyncing_jfieldId == IntPtr.Zero)
					faqsSyncing_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "faqsSyncing", "Z");
				try {
					JNIEnv.SetStaticField (class_ref, faqsSyncing_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Field ID for the static field observers, whose signature names the concrete
		/// java.util.ArrayList type; the getter and setter share it and resolve it lazily in the
		/// same way as the other fields.
		/// </summary>
		static IntPtr observers_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/field[@name='observers']"
		[Register ("observers")]
		public static global::System.Collections.IList Observers {
			get {
				if (observers_jfieldId == IntPtr.Zero)
					observers_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "observers", "Ljava/util/ArrayList;");
				try {
					// GetStaticObjectField returns a local reference to the Java list, or to
					// nothing if the field is unset; the next line hands it on for wrapping.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, observers_jfieldId);
					// FromJniHandle gives the Java list back as a non-generic IList and takes
					// ownership of the local reference through TransferLocalRef, so no
					// DeleteLocalRef follows.
					return global::Android.Runtime.JavaList.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			} set {
				if (observers_jfieldId == IntPtr.Zero)
					observers_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "observers", "Ljava/util/ArrayList;");
				try {
					// JavaList.ToLocalJniHandle yields a local reference to a Java list for the
					// given IList; it lives only until the store completes.
					IntPtr local_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, observers_jfieldId, local_value);
					// Deleted straight after the store, because the static field now holds its own
					// reference to the list.
					JNIEnv.DeleteLocalRef (local_value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Field ID for the Java instance field storage, typed by its signature as
		/// com/helpshift/HSStorage; like the client ID it is shared across instances and filled on
		/// first get or set.
		/// </summary>
		static IntPtr storage_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/field[@name='storage']"
		[Register ("storage")]
		public HSStorage Storage {
			// Same pattern as Client: the field is read from this wrapper's Java object, so a
			// constructed instance is required.
			get {
				if (storage_jfieldId == IntPtr.Zero)
					storage_jfieldId = JNIEnv.GetFieldID (class_ref, "storage", "Lcom/helpshift/HSStorage;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, storage_jfieldId);
				// TransferLocalRef gives the local reference from GetObjectField to the returned
				// HSStorage wrapper, so it is not deleted here.
				return global::Java.Lang.Object.GetObject<HSStorage> (__ret, JniHandleOwnership.TransferLocalRef);
			} set {
				if (storage_jfieldId == IntPtr.Zero)
					storage_jfieldId = JNIEnv.GetFieldID (class_ref, "storage", "Lcom/helpshift/HSStorage;");
				// The managed HSStorage is passed as a temporary local reference, stored in the
				// field and then released; the field keeps its own reference.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, storage_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Cached Java class handle for the outer class, filled by JNIEnv.FindClass on the first
		/// read of class_ref; every field and method ID lookup in HSApiData goes through it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every access goes through FindClass with java_class_handle by reference, so the class is
		/// looked up once and later reads reuse the stored handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/helpshift/HSApiData", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports the Java class this wrapper binds, so the runtime can compare it with the class
		/// of the object behind Handle.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; the pair tells the runtime which managed type
		/// maps to com/helpshift/HSApiData.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (HSApiData); }
		}

		/// <summary>
		/// Wraps an existing Java instance instead of creating one; the runtime uses it when a JNI
		/// call hands back an HSApiData reference, and transfer states whether the new wrapper owns
		/// that reference.
		/// </summary>
		internal HSApiData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the Java constructor that takes an android.content.Context. The public
		/// constructor below passes IntPtr.Zero to the base, so no Java object exists until this
		/// body creates one.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/constructor[@name='HSApiData' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public HSApiData (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object was already attached before this body ran;
			// creating another would leave the first one orphaned, so the constructor stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// When the runtime type is not exactly HSApiData, the Java object is created from
				// that runtime type and the signature string, not from the cached constructor ID.
				if (GetType () != typeof (HSApiData)) {
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
					// Creation is split in two steps: StartCreateInstance allocates the object and
					// SetHandle attaches it before FinishCreateInstance runs the Java constructor,
					// so the wrapper is already bound while that constructor executes.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", new JValue (p0));
					return;
				}

				// Path for an exact HSApiData: the constructor ID is resolved once and reused on
				// every later construction.
				if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
				// SetHandle takes over the local reference from StartCreateInstance through
				// TransferLocalRef, so the constructor never deletes it.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the Context as its only argument, passed as a
				// JValue by its own handle with no local reference made for it.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Method ID for getAllFaqs, used by the AllFaqs getter. Nothing is cached on the C# side,
		/// so every read of AllFaqs makes a new Java call; read it once into a local when it is
		/// needed several times.
		/// </summary>
		static IntPtr id_getAllFaqs;
		protected global::System.Collections.IList AllFaqs {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getAllFaqs' and count(parameter)=0]"
			[Register ("getAllFaqs", "()Ljava/util/ArrayList;", "GetGetAllFaqsHandler")]
			get {
				if (id_getAllFaqs == IntPtr.Zero)
					id_getAllFaqs = JNIEnv.GetMethodID (class_ref, "getAllFaqs", "()Ljava/util/ArrayList;");
				try {
					// CallObjectMethod returns a local reference to the Java list, which
					// FromJniHandle wraps as a non-generic IList and takes over through
					// TransferLocalRef.
					return global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getAllFaqs), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Method ID for getCSatDraft, behind the CSatDraft getter; each read calls Java again and
		/// wraps the result as an Org.Json.JSONObject.
		/// </summary>
		static IntPtr id_getCSatDraft;
		protected global::Org.Json.JSONObject CSatDraft {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getCSatDraft' and count(parameter)=0]"
			[Register ("getCSatDraft", "()Lorg/json/JSONObject;", "GetGetCSatDraftHandler")]
			get {
				if (id_getCSatDraft == IntPtr.Zero)
					id_getCSatDraft = JNIEnv.GetMethodID (class_ref, "getCSatDraft", "()Lorg/json/JSONObject;");
				try {
					// The JSONObject wrapper takes ownership of the returned local reference, so
					// there is nothing to release in the finally block.
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_getCSatDraft), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Method ID for getDeviceIdentifier, behind the DeviceIdentifier getter.
		/// </summary>
		static IntPtr id_getDeviceIdentifier;
		protected string DeviceIdentifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getDeviceIdentifier' and count(parameter)=0]"
			[Register ("getDeviceIdentifier", "()Ljava/lang/String;", "GetGetDeviceIdentifierHandler")]
			get {
				if (id_getDeviceIdentifier == IntPtr.Zero)
					id_getDeviceIdentifier = JNIEnv.GetMethodID (class_ref, "getDeviceIdentifier", "()Ljava/lang/String;");
				try {
					// JNIEnv.GetString converts the returned Java string into a .NET string, and
					// TransferLocalRef makes it release the local reference once the conversion is
					// done.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDeviceIdentifier), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Method ID for getHSId; the HSId getter turns the Java string into a .NET string the same
		/// way DeviceIdentifier does, with a new Java call on every read.
		/// </summary>
		static IntPtr id_getHSId;
		protected string HSId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getHSId' and count(parameter)=0]"
			[Register ("getHSId", "()Ljava/lang/String;", "GetGetHSIdHandler")]
			get {
				if (id_getHSId == IntPtr.Zero)
					id_getHSId = JNIEnv.GetMethodID (class_ref, "getHSId", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHSId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Method ID for the no-argument getPopulatedSections. A one-argument overload binds
		/// further down with its own cached ID, because its JNI signature differs.
		/// </summary>
		static IntPtr id_getPopulatedSections;
		protected global::System.Collections.Generic.IList<Section> PopulatedSections {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getPopulatedSections' and count(parameter)=0]"
			[Register ("getPopulatedSections", "()Ljava/util/ArrayList;", "GetGetPopulatedSectionsHandler")]
			get {
				if (id_getPopulatedSections == IntPtr.Zero)
					id_getPopulatedSections = JNIEnv.GetMethodID (class_ref, "getPopulatedSections", "()Ljava/util/ArrayList;");
				try {
					// The generic JavaList<Section> is used so the elements come back typed as
					// Section wrappers, not as plain objects.
					return global::Android.Runtime.JavaList<Section>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getPopulatedSections), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Method ID for the no-argument getSections that returns a list. A void getSections taking
		/// two Handlers binds further down; same Java name, different signature, separate cached
		/// ID.
		/// </summary>
		static IntPtr id_getSections;
		protected global::System.Collections.Generic.IList<Section> Sections {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getSections' and count(parameter)=0]"
			[Register ("getSections", "()Ljava/util/ArrayList;", "GetGetSectionsHandler")]
			get {
				if (id_getSections == IntPtr.Zero)
					id_getSections = JNIEnv.GetMethodID (class_ref, "getSections", "()Ljava/util/ArrayList;");
				try {
					// Wraps the returned list as IList<Section> and owns its local reference.
					return global::Android.Runtime.JavaList<Section>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSections), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Method ID for getUUID, read through the UUID getter; the result is converted to a .NET
		/// string on every access.
		/// </summary>
		static IntPtr id_getUUID;
		protected string UUID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getUUID' and count(parameter)=0]"
			[Register ("getUUID", "()Ljava/lang/String;", "GetGetUUIDHandler")]
			get {
				if (id_getUUID == IntPtr.Zero)
					id_getUUID = JNIEnv.GetMethodID (class_ref, "getUUID", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUUID), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached static method ID; static methods are resolved with GetStaticMethodID and called
		/// on class_ref, so no HSApiData instance is needed. p0 crosses as its Java handle through
		/// JValue, so the observer has to be an object with a Java peer.
		/// </summary>
		static IntPtr id_addFaqSyncStatusObserver_Lcom_helpshift_HSFaqSyncStatusEvents_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='addFaqSyncStatusObserver' and count(parameter)=1 and parameter[1][@type='com.helpshift.HSFaqSyncStatusEvents']]"
		[Register ("addFaqSyncStatusObserver", "(Lcom/helpshift/HSFaqSyncStatusEvents;)V", "")]
		protected static void AddFaqSyncStatusObserver (global::TelraTec.Helpshift.IHSFaqSyncStatusEvents p0)
		{
			if (id_addFaqSyncStatusObserver_Lcom_helpshift_HSFaqSyncStatusEvents_ == IntPtr.Zero)
				id_addFaqSyncStatusObserver_Lcom_helpshift_HSFaqSyncStatusEvents_ = JNIEnv.GetStaticMethodID (class_ref, "addFaqSyncStatusObserver", "(Lcom/helpshift/HSFaqSyncStatusEvents;)V");
			try {
				// The observer is passed directly as a JValue; it is a Java object, so no local
				// reference is created and none is deleted afterwards.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_addFaqSyncStatusObserver_Lcom_helpshift_HSFaqSyncStatusEvents_, new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Method ID for the six-argument addMessage: two Handlers followed by four strings, in the
		/// order given by the JNI signature.
		/// </summary>
		static IntPtr id_addMessage_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='addMessage' and count(parameter)=6 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String']]"
		[Register ("addMessage", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		protected void AddMessage (global::Android.OS.Handler p0, global::Android.OS.Handler p1, string p2, string p3, string p4, string p5)
		{
			if (id_addMessage_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_addMessage_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addMessage", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// Each of the four strings, p2 to p5, becomes its own local reference. The two
			// Handlers cross as their own handles and are not converted.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			IntPtr native_p5 = JNIEnv.NewString (p5);
			try {
				// The JValue order must match the signature exactly: p0 and p1 are Handlers, then
				// the four converted strings; swapping any two would pass the wrong type to Java.
				JNIEnv.CallVoidMethod  (Handle, id_addMessage_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3), new JValue (native_p4), new JValue (native_p5));
			} finally {
				// All four local references are released in finally, so they are freed even when
				// the Java call throws; a caller looping over this method would otherwise fill the
				// local reference table.
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
				JNIEnv.DeleteLocalRef (native_p5);
			}
		}

		/// <summary>
		/// Method ID for the seven-argument addMessage. It is separate from the six-argument ID
		/// because its JNI signature ends in I, the extra int p6.
		/// </summary>
		static IntPtr id_addMessage_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='addMessage' and count(parameter)=7 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='int']]"
		[Register ("addMessage", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)V", "")]
		protected void AddMessage (global::Android.OS.Handler p0, global::Android.OS.Handler p1, string p2, string p3, string p4, string p5, int p6)
		{
			if (id_addMessage_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I == IntPtr.Zero)
				id_addMessage_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "addMessage", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)V");
			// Same four string conversions as the shorter overload; p6 needs none, since an int
			// crosses by value in its JValue.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			IntPtr native_p5 = JNIEnv.NewString (p5);
			try {
				JNIEnv.CallVoidMethod  (Handle, id_addMessage_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I, new JValue (p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3), new JValue (native_p4), new JValue (native_p5), new JValue (p6));
			} finally {
				// Four DeleteLocalRef calls, one for each NewString above; keep the counts equal
				// when arguments are added or removed.
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
				JNIEnv.DeleteLocalRef (native_p5);
			}
		}

		/// <summary>
		/// Method ID for clearUserData. This call and the other no-argument void calls below create
		/// no local references, so their finally blocks have nothing to release.
		/// </summary>
		static IntPtr id_clearUserData;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='clearUserData' and count(parameter)=0]"
		[Register ("clearUserData", "()V", "")]
		protected void ClearUserData ()
		{
			if (id_clearUserData == IntPtr.Zero)
				id_clearUserData = JNIEnv.GetMethodID (class_ref, "clearUserData", "()V");
			try {
				// Called on this instance's Handle, so the Java object must have been created by a
				// constructor first.
				JNIEnv.CallVoidMethod  (Handle, id_clearUserData);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for createIssue, whose Java signature takes a java.util.HashMap as the fourth
		/// argument while the C# side accepts any IDictionary.
		/// </summary>
		static IntPtr id_createIssue_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_util_HashMap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='createIssue' and count(parameter)=4 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.HashMap']]"
		[Register ("createIssue", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/util/HashMap;)V", "")]
		protected void CreateIssue (global::Android.OS.Handler p0, global::Android.OS.Handler p1, string p2, global::System.Collections.IDictionary p3)
		{
			if (id_createIssue_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_util_HashMap_ == IntPtr.Zero)
				id_createIssue_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_util_HashMap_ = JNIEnv.GetMethodID (class_ref, "createIssue", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/util/HashMap;)V");
			// The string and the dictionary are converted before the try, so both handles exist by
			// the time the finally block deletes them.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// JavaDictionary.ToLocalJniHandle gives a local reference to a Java map for p3; the
			// map is released together with the string reference after the call.
			IntPtr native_p3 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p3);
			try {
				JNIEnv.CallVoidMethod  (Handle, id_createIssue_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_util_HashMap_, new JValue (p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Method ID for deleteFiles, taking a java.util.List; the C# side takes
		/// IList&lt;string&gt;.
		/// </summary>
		static IntPtr id_deleteFiles_Ljava_util_List_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='deleteFiles' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("deleteFiles", "(Ljava/util/List;)V", "")]
		protected void DeleteFiles (global::System.Collections.Generic.IList<string> p0)
		{
			if (id_deleteFiles_Ljava_util_List_ == IntPtr.Zero)
				id_deleteFiles_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "deleteFiles", "(Ljava/util/List;)V");
			// JavaList<string>.ToLocalJniHandle turns the managed list into a local reference to a
			// Java list of strings, which lives only for the call.
			IntPtr native_p0 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p0);
			try {
				JNIEnv.CallVoidMethod  (Handle, id_deleteFiles_Ljava_util_List_, new JValue (native_p0));
			} finally {
				// Released in finally whether or not the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID for disableReview, a void call with no arguments on this instance.
		/// </summary>
		static IntPtr id_disableReview;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='disableReview' and count(parameter)=0]"
		[Register ("disableReview", "()V", "")]
		protected void DisableReview ()
		{
			if (id_disableReview == IntPtr.Zero)
				id_disableReview = JNIEnv.GetMethodID (class_ref, "disableReview", "()V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_disableReview);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for enableReview; same shape as DisableReview, differing only in the Java
		/// method it calls.
		/// </summary>
		static IntPtr id_enableReview;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='enableReview' and count(parameter)=0]"
		[Register ("enableReview", "()V", "")]
		protected void EnableReview ()
		{
			if (id_enableReview == IntPtr.Zero)
				id_enableReview = JNIEnv.GetMethodID (class_ref, "enableReview", "()V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_enableReview);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for getAllIssues. The Java method returns void, so this call gives C# no
		/// value; anything it produces arrives only through the two Handler objects or other side
		/// effects.
		/// </summary>
		static IntPtr id_getAllIssues_Landroid_os_Handler_Landroid_os_Handler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getAllIssues' and count(parameter)=2 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler']]"
		[Register ("getAllIssues", "(Landroid/os/Handler;Landroid/os/Handler;)V", "")]
		protected void GetAllIssues (global::Android.OS.Handler p0, global::Android.OS.Handler p1)
		{
			if (id_getAllIssues_Landroid_os_Handler_Landroid_os_Handler_ == IntPtr.Zero)
				id_getAllIssues_Landroid_os_Handler_Landroid_os_Handler_ = JNIEnv.GetMethodID (class_ref, "getAllIssues", "(Landroid/os/Handler;Landroid/os/Handler;)V");
			try {
				// Both Handlers cross as JValues holding their own handles, so no references are
				// created and the finally block is empty.
				JNIEnv.CallVoidMethod  (Handle, id_getAllIssues_Landroid_os_Handler_Landroid_os_Handler_, new JValue (p0), new JValue (p1));
			} finally {
			}
		}

		/// <summary>
		/// Method ID for getAndStoreMessages, whose signature puts strings first and last, with the
		/// two Handlers between them.
		/// </summary>
		static IntPtr id_getAndStoreMessages_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getAndStoreMessages' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='android.os.Handler'] and parameter[4][@type='java.lang.String']]"
		[Register ("getAndStoreMessages", "(Ljava/lang/String;Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;)V", "")]
		protected void GetAndStoreMessages (string p0, global::Android.OS.Handler p1, global::Android.OS.Handler p2, string p3)
		{
			if (id_getAndStoreMessages_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_ == IntPtr.Zero)
				id_getAndStoreMessages_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getAndStoreMessages", "(Ljava/lang/String;Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;)V");
			// Only p0 and p3 are strings, so only these two need local references; p1 and p2 are
			// passed as they are.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				// The JValue order follows the signature String, Handler, Handler, String; the
				// converted strings go to positions one and four.
				JNIEnv.CallVoidMethod  (Handle, id_getAndStoreMessages_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (native_p3));
			} finally {
				// Both string references are deleted in finally after the void call returns or
				// throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Method ID for getApiFailHandler, which takes a Handler, a string, an int and a
		/// JSONObject, and returns a Handler.
		/// </summary>
		static IntPtr id_getApiFailHandler_Landroid_os_Handler_Ljava_lang_String_ILorg_json_JSONObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getApiFailHandler' and count(parameter)=4 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='org.json.JSONObject']]"
		[Register ("getApiFailHandler", "(Landroid/os/Handler;Ljava/lang/String;ILorg/json/JSONObject;)Landroid/os/Handler;", "")]
		protected global::Android.OS.Handler GetApiFailHandler (global::Android.OS.Handler p0, string p1, int p2, global::Org.Json.JSONObject p3)
		{
			if (id_getApiFailHandler_Landroid_os_Handler_Ljava_lang_String_ILorg_json_JSONObject_ == IntPtr.Zero)
				id_getApiFailHandler_Landroid_os_Handler_Ljava_lang_String_ILorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "getApiFailHandler", "(Landroid/os/Handler;Ljava/lang/String;ILorg/json/JSONObject;)Landroid/os/Handler;");
			// Only p1 needs conversion; the Handler and the JSONObject cross as their own handles,
			// and p2 crosses by value.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// The result is wrapped inside the try, before finally runs, so the string
				// argument is still valid for the whole Java call; the Handler wrapper owns the
				// returned reference.
				global::Android.OS.Handler __ret = global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (JNIEnv.CallObjectMethod  (Handle, id_getApiFailHandler_Landroid_os_Handler_Ljava_lang_String_ILorg_json_JSONObject_, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Releases only the string reference; the returned Handler's reference now belongs
				// to its wrapper.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Method ID for getApiSuccessHandler, which has exactly the same argument and return
		/// signature as getApiFailHandler and the same handling of references.
		/// </summary>
		static IntPtr id_getApiSuccessHandler_Landroid_os_Handler_Ljava_lang_String_ILorg_json_JSONObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getApiSuccessHandler' and count(parameter)=4 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='org.json.JSONObject']]"
		[Register ("getApiSuccessHandler", "(Landroid/os/Handler;Ljava/lang/String;ILorg/json/JSONObject;)Landroid/os/Handler;", "")]
		protected global::Android.OS.Handler GetApiSuccessHandler (global::Android.OS.Handler p0, string p1, int p2, global::Org.Json.JSONObject p3)
		{
			if (id_getApiSuccessHandler_Landroid_os_Handler_Ljava_lang_String_ILorg_json_JSONObject_ == IntPtr.Zero)
				id_getApiSuccessHandler_Landroid_os_Handler_Ljava_lang_String_ILorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "getApiSuccessHandler", "(Landroid/os/Handler;Ljava/lang/String;ILorg/json/JSONObject;)Landroid/os/Handler;");
			// Same conversion as in GetApiFailHandler: only the string p1 gets a local reference.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Wraps the returned Handler with TransferLocalRef, so the caller receives a
				// managed object that owns the reference.
				global::Android.OS.Handler __ret = global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (JNIEnv.CallObjectMethod  (Handle, id_getApiSuccessHandler_Landroid_os_Handler_Ljava_lang_String_ILorg_json_JSONObject_, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Method ID for getCSatState, which maps a string to one of the nested HS_ISSUE_CSAT_STATE
		/// values.
		/// </summary>
		static IntPtr id_getCSatState_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getCSatState' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getCSatState", "(Ljava/lang/String;)Lcom/helpshift/HSApiData$HS_ISSUE_CSAT_STATE;", "")]
		protected global::TelraTec.Helpshift.HSApiData.HS_ISSUE_CSAT_STATE GetCSatState (string p0)
		{
			if (id_getCSatState_Ljava_lang_String_ == IntPtr.Zero)
				id_getCSatState_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getCSatState", "(Ljava/lang/String;)Lcom/helpshift/HSApiData$HS_ISSUE_CSAT_STATE;");
			// The string argument is the only converted value and is released after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The result is wrapped as the nested HS_ISSUE_CSAT_STATE type; compare it with
				// the static values on that class, such as CsatDone, and not with numbers.
				global::TelraTec.Helpshift.HSApiData.HS_ISSUE_CSAT_STATE __ret = global::Java.Lang.Object.GetObject<global::TelraTec.Helpshift.HSApiData.HS_ISSUE_CSAT_STATE> (JNIEnv.CallObjectMethod  (Handle, id_getCSatState_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID for getConfig; a void call with two Handlers, so results can only come back
		/// through those objects or side effects.
		/// </summary>
		static IntPtr id_getConfig_Landroid_os_Handler_Landroid_os_Handler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getConfig' and count(parameter)=2 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler']]"
		[Register ("getConfig", "(Landroid/os/Handler;Landroid/os/Handler;)V", "")]
		protected void GetConfig (global::Android.OS.Handler p0, global::Android.OS.Handler p1)
		{
			if (id_getConfig_Landroid_os_Handler_Landroid_os_Handler_ == IntPtr.Zero)
				id_getConfig_Landroid_os_Handler_Landroid_os_Handler_ = JNIEnv.GetMethodID (class_ref, "getConfig", "(Landroid/os/Handler;Landroid/os/Handler;)V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_getConfig_Landroid_os_Handler_Landroid_os_Handler_, new JValue (p0), new JValue (p1));
			} finally {
			}
		}

		/// <summary>
		/// Method ID for getFaqsDataForSection, which takes one string and returns a Java
		/// ArrayList.
		/// </summary>
		static IntPtr id_getFaqsDataForSection_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getFaqsDataForSection' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getFaqsDataForSection", "(Ljava/lang/String;)Ljava/util/ArrayList;", "")]
		protected global::System.Collections.IList GetFaqsDataForSection (string p0)
		{
			if (id_getFaqsDataForSection_Ljava_lang_String_ == IntPtr.Zero)
				id_getFaqsDataForSection_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getFaqsDataForSection", "(Ljava/lang/String;)Ljava/util/ArrayList;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// FromJniHandle wraps the returned list as a non-generic IList before the finally
				// block deletes the string argument.
				global::System.Collections.IList __ret = global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getFaqsDataForSection_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID for getFaqsForSection; same signature as getFaqsDataForSection but a different
		/// Java method, hence a separate cached ID.
		/// </summary>
		static IntPtr id_getFaqsForSection_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getFaqsForSection' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getFaqsForSection", "(Ljava/lang/String;)Ljava/util/ArrayList;", "")]
		protected global::System.Collections.IList GetFaqsForSection (string p0)
		{
			if (id_getFaqsForSection_Ljava_lang_String_ == IntPtr.Zero)
				id_getFaqsForSection_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getFaqsForSection", "(Ljava/lang/String;)Ljava/util/ArrayList;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The returned list is wrapped and owned through TransferLocalRef; the string
				// reference is released in finally.
				global::System.Collections.IList __ret = global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getFaqsForSection_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID for getFilteredMetaData, which takes a java.lang.Boolean object and a
		/// java.util.HashMap and returns a JSONObject.
		/// </summary>
		static IntPtr id_getFilteredMetaData_Ljava_lang_Boolean_Ljava_util_HashMap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getFilteredMetaData' and count(parameter)=2 and parameter[1][@type='java.lang.Boolean'] and parameter[2][@type='java.util.HashMap']]"
		[Register ("getFilteredMetaData", "(Ljava/lang/Boolean;Ljava/util/HashMap;)Lorg/json/JSONObject;", "")]
		protected global::Org.Json.JSONObject GetFilteredMetaData (global::Java.Lang.Boolean p0, global::System.Collections.IDictionary p1)
		{
			if (id_getFilteredMetaData_Ljava_lang_Boolean_Ljava_util_HashMap_ == IntPtr.Zero)
				id_getFilteredMetaData_Ljava_lang_Boolean_Ljava_util_HashMap_ = JNIEnv.GetMethodID (class_ref, "getFilteredMetaData", "(Ljava/lang/Boolean;Ljava/util/HashMap;)Lorg/json/JSONObject;");
			// Only the dictionary is converted; p0 is already a Java.Lang.Boolean wrapper and
			// crosses by its own handle.
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p1);
			try {
				// The JSONObject result is wrapped inside the try, so the map reference stays
				// valid through the whole call and is deleted only afterwards.
				global::Org.Json.JSONObject __ret = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_getFilteredMetaData_Ljava_lang_Boolean_Ljava_util_HashMap_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Method ID for getIssue, whose only argument is a primitive int.
		/// </summary>
		static IntPtr id_getIssue_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getIssue' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getIssue", "(I)Lorg/json/JSONObject;", "")]
		protected global::Org.Json.JSONObject GetIssue (int p0)
		{
			if (id_getIssue_I == IntPtr.Zero)
				id_getIssue_I = JNIEnv.GetMethodID (class_ref, "getIssue", "(I)Lorg/json/JSONObject;");
			try {
				// The int crosses by value, so nothing needs releasing; the returned JSONObject
				// wrapper owns its local reference.
				global::Org.Json.JSONObject __ret = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_getIssue_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Method ID for getIssues, a void call taking two Handlers, with no conversions and
		/// nothing to release.
		/// </summary>
		static IntPtr id_getIssues_Landroid_os_Handler_Landroid_os_Handler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getIssues' and count(parameter)=2 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler']]"
		[Register ("getIssues", "(Landroid/os/Handler;Landroid/os/Handler;)V", "")]
		protected void GetIssues (global::Android.OS.Handler p0, global::Android.OS.Handler p1)
		{
			if (id_getIssues_Landroid_os_Handler_Landroid_os_Handler_ == IntPtr.Zero)
				id_getIssues_Landroid_os_Handler_Landroid_os_Handler_ = JNIEnv.GetMethodID (class_ref, "getIssues", "(Landroid/os/Handler;Landroid/os/Handler;)V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_getIssues_Landroid_os_Handler_Landroid_os_Handler_, new JValue (p0), new JValue (p1));
			} finally {
			}
		}

		/// <summary>
		/// Method ID for the two-Handler getLatestIssues. It is public, unlike the three-argument
		/// overload below, so code outside the class can call only this form.
		/// </summary>
		static IntPtr id_getLatestIssues_Landroid_os_Handler_Landroid_os_Handler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getLatestIssues' and count(parameter)=2 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler']]"
		[Register ("getLatestIssues", "(Landroid/os/Handler;Landroid/os/Handler;)V", "")]
		public void GetLatestIssues (global::Android.OS.Handler p0, global::Android.OS.Handler p1)
		{
			if (id_getLatestIssues_Landroid_os_Handler_Landroid_os_Handler_ == IntPtr.Zero)
				id_getLatestIssues_Landroid_os_Handler_Landroid_os_Handler_ = JNIEnv.GetMethodID (class_ref, "getLatestIssues", "(Landroid/os/Handler;Landroid/os/Handler;)V");
			try {
				// Handlers cross by handle, and the void result leaves nothing to wrap or release.
				JNIEnv.CallVoidMethod  (Handle, id_getLatestIssues_Landroid_os_Handler_Landroid_os_Handler_, new JValue (p0), new JValue (p1));
			} finally {
			}
		}

		/// <summary>
		/// Method ID for the three-argument getLatestIssues; the trailing string makes its
		/// signature, and so its cached ID, different from the public overload's.
		/// </summary>
		static IntPtr id_getLatestIssues_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getLatestIssues' and count(parameter)=3 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='java.lang.String']]"
		[Register ("getLatestIssues", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;)V", "")]
		protected void GetLatestIssues (global::Android.OS.Handler p0, global::Android.OS.Handler p1, string p2)
		{
			if (id_getLatestIssues_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_ == IntPtr.Zero)
				id_getLatestIssues_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getLatestIssues", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;)V");
			// The single string argument is the only local reference; it is deleted in finally.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JNIEnv.CallVoidMethod  (Handle, id_getLatestIssues_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_, new JValue (p0), new JValue (p1), new JValue (native_p2));
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Method ID for getMessagesWithFails, which returns an org.json.JSONArray for a string
		/// argument.
		/// </summary>
		static IntPtr id_getMessagesWithFails_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getMessagesWithFails' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getMessagesWithFails", "(Ljava/lang/String;)Lorg/json/JSONArray;", "")]
		protected global::Org.Json.JSONArray GetMessagesWithFails (string p0)
		{
			if (id_getMessagesWithFails_Ljava_lang_String_ == IntPtr.Zero)
				id_getMessagesWithFails_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getMessagesWithFails", "(Ljava/lang/String;)Lorg/json/JSONArray;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The JSONArray wrapper takes ownership of the returned reference before the
				// string reference is deleted in finally.
				global::Org.Json.JSONArray __ret = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (JNIEnv.CallObjectMethod  (Handle, id_getMessagesWithFails_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID for getMetaInfo, whose argument is a boxed java.lang.Boolean object and not a
		/// primitive.
		/// </summary>
		static IntPtr id_getMetaInfo_Ljava_lang_Boolean_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getMetaInfo' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[Register ("getMetaInfo", "(Ljava/lang/Boolean;)Lorg/json/JSONObject;", "")]
		protected global::Org.Json.JSONObject GetMetaInfo (global::Java.Lang.Boolean p0)
		{
			if (id_getMetaInfo_Ljava_lang_Boolean_ == IntPtr.Zero)
				id_getMetaInfo_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "getMetaInfo", "(Ljava/lang/Boolean;)Lorg/json/JSONObject;");
			try {
				// p0 is passed by its own handle; the JSONObject wrapper owns the returned
				// reference.
				global::Org.Json.JSONObject __ret = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_getMetaInfo_Ljava_lang_Boolean_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Method ID for getNotificationCount. Despite the name it returns void, so no count comes
		/// back from this call itself, only through the Handlers or side effects.
		/// </summary>
		static IntPtr id_getNotificationCount_Landroid_os_Handler_Landroid_os_Handler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getNotificationCount' and count(parameter)=2 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler']]"
		[Register ("getNotificationCount", "(Landroid/os/Handler;Landroid/os/Handler;)V", "")]
		protected void GetNotificationCount (global::Android.OS.Handler p0, global::Android.OS.Handler p1)
		{
			if (id_getNotificationCount_Landroid_os_Handler_Landroid_os_Handler_ == IntPtr.Zero)
				id_getNotificationCount_Landroid_os_Handler_Landroid_os_Handler_ = JNIEnv.GetMethodID (class_ref, "getNotificationCount", "(Landroid/os/Handler;Landroid/os/Handler;)V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_getNotificationCount_Landroid_os_Handler_Landroid_os_Handler_, new JValue (p0), new JValue (p1));
			} finally {
			}
		}

		/// <summary>
		/// Method ID for getNotificationData; a void call with two Handlers, like
		/// GetNotificationCount.
		/// </summary>
		static IntPtr id_getNotificationData_Landroid_os_Handler_Landroid_os_Handler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getNotificationData' and count(parameter)=2 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler']]"
		[Register ("getNotificationData", "(Landroid/os/Handler;Landroid/os/Handler;)V", "")]
		protected void GetNotificationData (global::Android.OS.Handler p0, global::Android.OS.Handler p1)
		{
			if (id_getNotificationData_Landroid_os_Handler_Landroid_os_Handler_ == IntPtr.Zero)
				id_getNotificationData_Landroid_os_Handler_Landroid_os_Handler_ = JNIEnv.GetMethodID (class_ref, "getNotificationData", "(Landroid/os/Handler;Landroid/os/Handler;)V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_getNotificationData_Landroid_os_Handler_Landroid_os_Handler_, new JValue (p0), new JValue (p1));
			} finally {
			}
		}

		/// <summary>
		/// Method ID for the one-argument getPopulatedSections, which takes a list of sections and
		/// returns another; its signature differs from the PopulatedSections getter's, so it has
		/// its own ID.
		/// </summary>
		static IntPtr id_getPopulatedSections_Ljava_util_ArrayList_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getPopulatedSections' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList']]"
		[Register ("getPopulatedSections", "(Ljava/util/ArrayList;)Ljava/util/ArrayList;", "")]
		protected global::System.Collections.Generic.IList<Section> GetPopulatedSections (global::System.Collections.Generic.IList<Section> p0)
		{
			if (id_getPopulatedSections_Ljava_util_ArrayList_ == IntPtr.Zero)
				id_getPopulatedSections_Ljava_util_ArrayList_ = JNIEnv.GetMethodID (class_ref, "getPopulatedSections", "(Ljava/util/ArrayList;)Ljava/util/ArrayList;");
			// The input IList<Section> becomes a local reference to a Java list for the call's
			// duration.
			IntPtr native_p0 = global::Android.Runtime.JavaList<Section>.ToLocalJniHandle (p0);
			try {
				// The returned list is wrapped before the finally block runs, so the input list
				// reference is still alive throughout the Java call.
				global::System.Collections.Generic.IList<Section> __ret = global::Android.Runtime.JavaList<Section>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getPopulatedSections_Ljava_util_ArrayList_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Releases the input list reference; the result belongs to its wrapper.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID for getQuestion, taking a string and two Handlers and returning void.
		/// </summary>
		static IntPtr id_getQuestion_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getQuestion' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='android.os.Handler']]"
		[Register ("getQuestion", "(Ljava/lang/String;Landroid/os/Handler;Landroid/os/Handler;)V", "")]
		protected void GetQuestion (string p0, global::Android.OS.Handler p1, global::Android.OS.Handler p2)
		{
			if (id_getQuestion_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_ == IntPtr.Zero)
				id_getQuestion_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_ = JNIEnv.GetMethodID (class_ref, "getQuestion", "(Ljava/lang/String;Landroid/os/Handler;Landroid/os/Handler;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The converted string goes first, matching the signature String, Handler,
				// Handler.
				JNIEnv.CallVoidMethod  (Handle, id_getQuestion_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_, new JValue (native_p0), new JValue (p1), new JValue (p2));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID for the one-argument getSection that returns a Section directly. A void
		/// overload with two Handlers follows with its own ID.
		/// </summary>
		static IntPtr id_getSection_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getSection' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getSection", "(Ljava/lang/String;)Lcom/helpshift/Section;", "")]
		protected global::TelraTec.Helpshift.Section GetSection (string p0)
		{
			if (id_getSection_Ljava_lang_String_ == IntPtr.Zero)
				id_getSection_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getSection", "(Ljava/lang/String;)Lcom/helpshift/Section;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The Section wrapper takes over the returned local reference before the string
				// argument is released.
				global::TelraTec.Helpshift.Section __ret = global::Java.Lang.Object.GetObject<global::TelraTec.Helpshift.Section> (JNIEnv.CallObjectMethod  (Handle, id_getSection_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID for the void getSection overload; it shares the Java method name with the one
		/// above but gives C# no return value.
		/// </summary>
		static IntPtr id_getSection_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getSection' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='android.os.Handler']]"
		[Register ("getSection", "(Ljava/lang/String;Landroid/os/Handler;Landroid/os/Handler;)V", "")]
		protected void GetSection (string p0, global::Android.OS.Handler p1, global::Android.OS.Handler p2)
		{
			if (id_getSection_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_ == IntPtr.Zero)
				id_getSection_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_ = JNIEnv.GetMethodID (class_ref, "getSection", "(Ljava/lang/String;Landroid/os/Handler;Landroid/os/Handler;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JNIEnv.CallVoidMethod  (Handle, id_getSection_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_, new JValue (native_p0), new JValue (p1), new JValue (p2));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID for getSectionSync; same arguments as the void getSection overload, but it
		/// calls a different Java method.
		/// </summary>
		static IntPtr id_getSectionSync_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getSectionSync' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='android.os.Handler']]"
		[Register ("getSectionSync", "(Ljava/lang/String;Landroid/os/Handler;Landroid/os/Handler;)V", "")]
		protected void GetSectionSync (string p0, global::Android.OS.Handler p1, global::Android.OS.Handler p2)
		{
			if (id_getSectionSync_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_ == IntPtr.Zero)
				id_getSectionSync_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_ = JNIEnv.GetMethodID (class_ref, "getSectionSync", "(Ljava/lang/String;Landroid/os/Handler;Landroid/os/Handler;)V");
			// The string is converted before the try so that the finally block always has a handle
			// to delete.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JNIEnv.CallVoidMethod  (Handle, id_getSectionSync_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_, new JValue (native_p0), new JValue (p1), new JValue (p2));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID for the void getSections that takes two Handlers, distinct from the
		/// list-returning Sections getter.
		/// </summary>
		static IntPtr id_getSections_Landroid_os_Handler_Landroid_os_Handler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='getSections' and count(parameter)=2 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler']]"
		[Register ("getSections", "(Landroid/os/Handler;Landroid/os/Handler;)V", "")]
		protected void GetSections (global::Android.OS.Handler p0, global::Android.OS.Handler p1)
		{
			if (id_getSections_Landroid_os_Handler_Landroid_os_Handler_ == IntPtr.Zero)
				id_getSections_Landroid_os_Handler_Landroid_os_Handler_ = JNIEnv.GetMethodID (class_ref, "getSections", "(Landroid/os/Handler;Landroid/os/Handler;)V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_getSections_Landroid_os_Handler_Landroid_os_Handler_, new JValue (p0), new JValue (p1));
			} finally {
			}
		}

		/// <summary>
		/// Method ID for install, taking three strings.
		/// </summary>
		static IntPtr id_install_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='install' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("install", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		protected void Install (string p0, string p1, string p2)
		{
			if (id_install_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_install_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "install", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// Three strings, three local references, all created before the try so the finally
			// block can release each one.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JNIEnv.CallVoidMethod  (Handle, id_install_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
			} finally {
				// One DeleteLocalRef per NewString; all three run even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Method ID for isCSatEnabled. Its Java return type is the boxed java.lang.Boolean, so C#
		/// receives a Java.Lang.Boolean wrapper and not a bool.
		/// </summary>
		static IntPtr id_isCSatEnabled;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='isCSatEnabled' and count(parameter)=0]"
		[Register ("isCSatEnabled", "()Ljava/lang/Boolean;", "")]
		protected global::Java.Lang.Boolean IsCSatEnabled ()
		{
			if (id_isCSatEnabled == IntPtr.Zero)
				id_isCSatEnabled = JNIEnv.GetMethodID (class_ref, "isCSatEnabled", "()Ljava/lang/Boolean;");
			try {
				// The wrapper owns the returned reference; read its value through the wrapper and
				// do not treat the object itself as true or false.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_isCSatEnabled), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for isCustomIdentifier, which also returns a boxed java.lang.Boolean wrapped
		/// the same way as IsCSatEnabled.
		/// </summary>
		static IntPtr id_isCustomIdentifier;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='isCustomIdentifier' and count(parameter)=0]"
		[Register ("isCustomIdentifier", "()Ljava/lang/Boolean;", "")]
		protected global::Java.Lang.Boolean IsCustomIdentifier ()
		{
			if (id_isCustomIdentifier == IntPtr.Zero)
				id_isCustomIdentifier = JNIEnv.GetMethodID (class_ref, "isCustomIdentifier", "()Ljava/lang/Boolean;");
			try {
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_isCustomIdentifier), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for isSectionEmpty. Unlike the other is methods, its signature ends in Z, a
		/// primitive boolean, so the result comes back as a plain bool.
		/// </summary>
		static IntPtr id_isSectionEmpty_Lcom_helpshift_Section_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='isSectionEmpty' and count(parameter)=1 and parameter[1][@type='com.helpshift.Section']]"
		[Register ("isSectionEmpty", "(Lcom/helpshift/Section;)Z", "")]
		protected bool IsSectionEmpty (global::TelraTec.Helpshift.Section p0)
		{
			if (id_isSectionEmpty_Lcom_helpshift_Section_ == IntPtr.Zero)
				id_isSectionEmpty_Lcom_helpshift_Section_ = JNIEnv.GetMethodID (class_ref, "isSectionEmpty", "(Lcom/helpshift/Section;)Z");
			try {
				// CallBooleanMethod returns a value and not a reference, so nothing is wrapped or
				// released; the Section argument crosses by its own handle.
				bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_isSectionEmpty_Lcom_helpshift_Section_, new JValue (p0));
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Method ID for loadConfig, a no-argument void call on this instance.
		/// </summary>
		static IntPtr id_loadConfig;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='loadConfig' and count(parameter)=0]"
		[Register ("loadConfig", "()V", "")]
		protected void LoadConfig ()
		{
			if (id_loadConfig == IntPtr.Zero)
				id_loadConfig = JNIEnv.GetMethodID (class_ref, "loadConfig", "()V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_loadConfig);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for loadIndex, with the same shape as LoadConfig.
		/// </summary>
		static IntPtr id_loadIndex;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='loadIndex' and count(parameter)=0]"
		[Register ("loadIndex", "()V", "")]
		protected void LoadIndex ()
		{
			if (id_loadIndex == IntPtr.Zero)
				id_loadIndex = JNIEnv.GetMethodID (class_ref, "loadIndex", "()V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_loadIndex);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for localFaqSearch, taking a string and a value of the
		/// HSSearch.HS_SEARCH_OPTIONS Java enum, and returning a list.
		/// </summary>
		static IntPtr id_localFaqSearch_Ljava_lang_String_Lcom_helpshift_HSSearch_HS_SEARCH_OPTIONS_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='localFaqSearch' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.helpshift.HSSearch.HS_SEARCH_OPTIONS']]"
		[Register ("localFaqSearch", "(Ljava/lang/String;Lcom/helpshift/HSSearch$HS_SEARCH_OPTIONS;)Ljava/util/ArrayList;", "")]
		protected global::System.Collections.IList LocalFaqSearch (string p0, global::TelraTec.Helpshift.HSSearch.HS_SEARCH_OPTIONS p1)
		{
			if (id_localFaqSearch_Ljava_lang_String_Lcom_helpshift_HSSearch_HS_SEARCH_OPTIONS_ == IntPtr.Zero)
				id_localFaqSearch_Ljava_lang_String_Lcom_helpshift_HSSearch_HS_SEARCH_OPTIONS_ = JNIEnv.GetMethodID (class_ref, "localFaqSearch", "(Ljava/lang/String;Lcom/helpshift/HSSearch$HS_SEARCH_OPTIONS;)Ljava/util/ArrayList;");
			// Only the query string is converted; the options value is a Java object and crosses
			// by its own handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The result list is wrapped as a non-generic IList, whose elements come back as
				// Java object wrappers.
				global::System.Collections.IList __ret = global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_localFaqSearch_Ljava_lang_String_Lcom_helpshift_HSSearch_HS_SEARCH_OPTIONS_, new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID for markQuestion: two Handlers, a string and a boxed java.lang.Boolean.
		/// </summary>
		static IntPtr id_markQuestion_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_Boolean_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='markQuestion' and count(parameter)=4 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Boolean']]"
		[Register ("markQuestion", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/lang/Boolean;)V", "")]
		protected void MarkQuestion (global::Android.OS.Handler p0, global::Android.OS.Handler p1, string p2, global::Java.Lang.Boolean p3)
		{
			if (id_markQuestion_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_Boolean_ == IntPtr.Zero)
				id_markQuestion_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "markQuestion", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/lang/Boolean;)V");
			// The string p2 is the only conversion; p3 is already a Java.Lang.Boolean and needs no
			// local reference.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JNIEnv.CallVoidMethod  (Handle, id_markQuestion_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_Boolean_, new JValue (p0), new JValue (p1), new JValue (native_p2), new JValue (p3));
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Method ID for registerProfile: two Handlers followed by three strings.
		/// </summary>
		static IntPtr id_registerProfile_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='registerProfile' and count(parameter)=5 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
		[Register ("registerProfile", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		protected void RegisterProfile (global::Android.OS.Handler p0, global::Android.OS.Handler p1, string p2, string p3, string p4)
		{
			if (id_registerProfile_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_registerProfile_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "registerProfile", "(Landroid/os/Handler;Landroid/os/Handler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// p2, p3 and p4 each get a local reference, created in argument order and all released
			// in finally.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			try {
				JNIEnv.CallVoidMethod  (Handle, id_registerProfile_Landroid_os_Handler_Landroid_os_Handler_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3), new JValue (native_p4));
			} finally {
				// Three deletes matching the three NewString calls above.
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
			}
		}

		/// <summary>
		/// Static counterpart of AddFaqSyncStatusObserver, resolved with GetStaticMethodID and
		/// called on class_ref with no instance.
		/// </summary>
		static IntPtr id_removeFaqSyncStatusObserver_Lcom_helpshift_HSFaqSyncStatusEvents_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='removeFaqSyncStatusObserver' and count(parameter)=1 and parameter[1][@type='com.helpshift.HSFaqSyncStatusEvents']]"
		[Register ("removeFaqSyncStatusObserver", "(Lcom/helpshift/HSFaqSyncStatusEvents;)V", "")]
		protected static void RemoveFaqSyncStatusObserver (global::TelraTec.Helpshift.IHSFaqSyncStatusEvents p0)
		{
			if (id_removeFaqSyncStatusObserver_Lcom_helpshift_HSFaqSyncStatusEvents_ == IntPtr.Zero)
				id_removeFaqSyncStatusObserver_Lcom_helpshift_HSFaqSyncStatusEvents_ = JNIEnv.GetStaticMethodID (class_ref, "removeFaqSyncStatusObserver", "(Lcom/helpshift/HSFaqSyncStatusEvents;)V");
			try {
				// The observer crosses as its Java handle, just as when it was added.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_removeFaqSyncStatusObserver_Lcom_helpshift_HSFaqSyncStatusEvents_, new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Method ID for reportActionEvents, a no-argument void call.
		/// </summary>
		static IntPtr id_reportActionEvents;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='reportActionEvents' and count(parameter)=0]"
		[Register ("reportActionEvents", "()V", "")]
		protected void ReportActionEvents ()
		{
			if (id_reportActionEvents == IntPtr.Zero)
				id_reportActionEvents = JNIEnv.GetMethodID (class_ref, "reportActionEvents", "()V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_reportActionEvents);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for reportAppStartEvent, a no-argument void call with the same handling as
		/// ReportActionEvents.
		/// </summary>
		static IntPtr id_reportAppStartEvent;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='reportAppStartEvent' and count(parameter)=0]"
		[Register ("reportAppStartEvent", "()V", "")]
		protected void ReportAppStartEvent ()
		{
			if (id_reportAppStartEvent == IntPtr.Zero)
				id_reportAppStartEvent = JNIEnv.GetMethodID (class_ref, "reportAppStartEvent", "()V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_reportAppStartEvent);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for resetReviewCounter. It pairs by name with UpdateReviewCounter further
		/// down; both are plain void calls with no arguments.
		/// </summary>
		static IntPtr id_resetReviewCounter;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='resetReviewCounter' and count(parameter)=0]"
		[Register ("resetReviewCounter", "()V", "")]
		protected void ResetReviewCounter ()
		{
			if (id_resetReviewCounter == IntPtr.Zero)
				id_resetReviewCounter = JNIEnv.GetMethodID (class_ref, "resetReviewCounter", "()V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_resetReviewCounter);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for resetServiceInterval, a no-argument void call on this instance.
		/// </summary>
		static IntPtr id_resetServiceInterval;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='resetServiceInterval' and count(parameter)=0]"
		[Register ("resetServiceInterval", "()V", "")]
		protected void ResetServiceInterval ()
		{
			if (id_resetServiceInterval == IntPtr.Zero)
				id_resetServiceInterval = JNIEnv.GetMethodID (class_ref, "resetServiceInterval", "()V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_resetServiceInterval);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for sendCustomerSatisfactionSurvey: a boxed java.lang.Integer, two strings and
		/// two Handlers.
		/// </summary>
		static IntPtr id_sendCustomerSatisfactionSurvey_Ljava_lang_Integer_Ljava_lang_String_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='sendCustomerSatisfactionSurvey' and count(parameter)=5 and parameter[1][@type='java.lang.Integer'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='android.os.Handler'] and parameter[5][@type='android.os.Handler']]"
		[Register ("sendCustomerSatisfactionSurvey", "(Ljava/lang/Integer;Ljava/lang/String;Ljava/lang/String;Landroid/os/Handler;Landroid/os/Handler;)V", "")]
		protected void SendCustomerSatisfactionSurvey (global::Java.Lang.Integer p0, string p1, string p2, global::Android.OS.Handler p3, global::Android.OS.Handler p4)
		{
			if (id_sendCustomerSatisfactionSurvey_Ljava_lang_Integer_Ljava_lang_String_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_ == IntPtr.Zero)
				id_sendCustomerSatisfactionSurvey_Ljava_lang_Integer_Ljava_lang_String_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_ = JNIEnv.GetMethodID (class_ref, "sendCustomerSatisfactionSurvey", "(Ljava/lang/Integer;Ljava/lang/String;Ljava/lang/String;Landroid/os/Handler;Landroid/os/Handler;)V");
			// Only the two strings are converted; the Integer and both Handlers are Java objects
			// passed by handle.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// The JValue order must follow the signature Integer, String, String, Handler,
				// Handler.
				JNIEnv.CallVoidMethod  (Handle, id_sendCustomerSatisfactionSurvey_Ljava_lang_Integer_Ljava_lang_String_Ljava_lang_String_Landroid_os_Handler_Landroid_os_Handler_, new JValue (p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3), new JValue (p4));
			} finally {
				// Both string references are released in finally.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Method ID for sendFailedApiCalls, a no-argument void call.
		/// </summary>
		static IntPtr id_sendFailedApiCalls;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='sendFailedApiCalls' and count(parameter)=0]"
		[Register ("sendFailedApiCalls", "()V", "")]
		protected void SendFailedApiCalls ()
		{
			if (id_sendFailedApiCalls == IntPtr.Zero)
				id_sendFailedApiCalls = JNIEnv.GetMethodID (class_ref, "sendFailedApiCalls", "()V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_sendFailedApiCalls);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for sendFailedMessages, a no-argument void call with the same shape as
		/// SendFailedApiCalls.
		/// </summary>
		static IntPtr id_sendFailedMessages;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='sendFailedMessages' and count(parameter)=0]"
		[Register ("sendFailedMessages", "()V", "")]
		protected void SendFailedMessages ()
		{
			if (id_sendFailedMessages == IntPtr.Zero)
				id_sendFailedMessages = JNIEnv.GetMethodID (class_ref, "sendFailedMessages", "()V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_sendFailedMessages);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for setCSatState, which takes a string and a nested HS_ISSUE_CSAT_STATE value
		/// and returns a boxed java.lang.Boolean.
		/// </summary>
		static IntPtr id_setCSatState_Ljava_lang_String_Lcom_helpshift_HSApiData_HS_ISSUE_CSAT_STATE_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='setCSatState' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.helpshift.HSApiData.HS_ISSUE_CSAT_STATE']]"
		[Register ("setCSatState", "(Ljava/lang/String;Lcom/helpshift/HSApiData$HS_ISSUE_CSAT_STATE;)Ljava/lang/Boolean;", "")]
		protected global::Java.Lang.Boolean SetCSatState (string p0, global::TelraTec.Helpshift.HSApiData.HS_ISSUE_CSAT_STATE p1)
		{
			if (id_setCSatState_Ljava_lang_String_Lcom_helpshift_HSApiData_HS_ISSUE_CSAT_STATE_ == IntPtr.Zero)
				id_setCSatState_Ljava_lang_String_Lcom_helpshift_HSApiData_HS_ISSUE_CSAT_STATE_ = JNIEnv.GetMethodID (class_ref, "setCSatState", "(Ljava/lang/String;Lcom/helpshift/HSApiData$HS_ISSUE_CSAT_STATE;)Ljava/lang/Boolean;");
			// The state argument is a Java enum object and crosses by its own handle; only the
			// string is converted.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The result is a Java.Lang.Boolean wrapper that owns the returned reference, not
				// a bool.
				global::Java.Lang.Boolean __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_setCSatState_Ljava_lang_String_Lcom_helpshift_HSApiData_HS_ISSUE_CSAT_STATE_, new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID for setInProgress: two strings and a boxed java.lang.Boolean.
		/// </summary>
		static IntPtr id_setInProgress_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Boolean_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='setInProgress' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Boolean']]"
		[Register ("setInProgress", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Boolean;)V", "")]
		protected void SetInProgress (string p0, string p1, global::Java.Lang.Boolean p2)
		{
			if (id_setInProgress_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Boolean_ == IntPtr.Zero)
				id_setInProgress_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setInProgress", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Boolean;)V");
			// p0 and p1 become local references; p2 is a Java object and is passed directly.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JNIEnv.CallVoidMethod  (Handle, id_setInProgress_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Boolean_, new JValue (native_p0), new JValue (native_p1), new JValue (p2));
			} finally {
				// Both string references are freed after the call, whether or not it throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Method ID for setInvisible, which takes two strings.
		/// </summary>
		static IntPtr id_setInvisible_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='setInvisible' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("setInvisible", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		protected void SetInvisible (string p0, string p1)
		{
			if (id_setInvisible_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setInvisible_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setInvisible", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Two strings, two local references, each deleted in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JNIEnv.CallVoidMethod  (Handle, id_setInvisible_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Method ID for setScreenshot, which takes three strings.
		/// </summary>
		static IntPtr id_setScreenshot_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='setScreenshot' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("setScreenshot", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		protected void SetScreenshot (string p0, string p1, string p2)
		{
			if (id_setScreenshot_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setScreenshot_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setScreenshot", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// All three arguments are strings and each one needs its own local reference.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JNIEnv.CallVoidMethod  (Handle, id_setScreenshot_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
			} finally {
				// Three deletes, one per converted argument.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Method ID for showReviewP, which returns a boxed java.lang.Boolean.
		/// </summary>
		static IntPtr id_showReviewP;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='showReviewP' and count(parameter)=0]"
		[Register ("showReviewP", "()Ljava/lang/Boolean;", "")]
		protected global::Java.Lang.Boolean ShowReviewP ()
		{
			if (id_showReviewP == IntPtr.Zero)
				id_showReviewP = JNIEnv.GetMethodID (class_ref, "showReviewP", "()Ljava/lang/Boolean;");
			try {
				// Wrapped as Java.Lang.Boolean with TransferLocalRef; no argument references
				// exist, so nothing is released.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_showReviewP), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Static method ID for signalFaqsUpdated, called on class_ref so that no instance is
		/// needed.
		/// </summary>
		static IntPtr id_signalFaqsUpdated;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='signalFaqsUpdated' and count(parameter)=0]"
		[Register ("signalFaqsUpdated", "()V", "")]
		protected static void SignalFaqsUpdated ()
		{
			if (id_signalFaqsUpdated == IntPtr.Zero)
				id_signalFaqsUpdated = JNIEnv.GetStaticMethodID (class_ref, "signalFaqsUpdated", "()V");
			try {
				// CallStaticVoidMethod on the class reference, with no arguments and nothing to
				// release.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_signalFaqsUpdated);
			} finally {
			}
		}

		/// <summary>
		/// Static method ID for signalSearchIndexesUpdated; the same static pattern as
		/// SignalFaqsUpdated.
		/// </summary>
		static IntPtr id_signalSearchIndexesUpdated;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='signalSearchIndexesUpdated' and count(parameter)=0]"
		[Register ("signalSearchIndexesUpdated", "()V", "")]
		protected static void SignalSearchIndexesUpdated ()
		{
			if (id_signalSearchIndexesUpdated == IntPtr.Zero)
				id_signalSearchIndexesUpdated = JNIEnv.GetStaticMethodID (class_ref, "signalSearchIndexesUpdated", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_signalSearchIndexesUpdated);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for startInAppService, a no-argument void call on this instance.
		/// </summary>
		static IntPtr id_startInAppService;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='startInAppService' and count(parameter)=0]"
		[Register ("startInAppService", "()V", "")]
		protected void StartInAppService ()
		{
			if (id_startInAppService == IntPtr.Zero)
				id_startInAppService = JNIEnv.GetMethodID (class_ref, "startInAppService", "()V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_startInAppService);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for stopInAppService, with the same shape as StartInAppService.
		/// </summary>
		static IntPtr id_stopInAppService;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='stopInAppService' and count(parameter)=0]"
		[Register ("stopInAppService", "()V", "")]
		protected void StopInAppService ()
		{
			if (id_stopInAppService == IntPtr.Zero)
				id_stopInAppService = JNIEnv.GetMethodID (class_ref, "stopInAppService", "()V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_stopInAppService);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for storeCSatDraft: a string, a boxed java.lang.Integer and another string,
		/// returning a boxed java.lang.Boolean.
		/// </summary>
		static IntPtr id_storeCSatDraft_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='storeCSatDraft' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Integer'] and parameter[3][@type='java.lang.String']]"
		[Register ("storeCSatDraft", "(Ljava/lang/String;Ljava/lang/Integer;Ljava/lang/String;)Ljava/lang/Boolean;", "")]
		protected global::Java.Lang.Boolean StoreCSatDraft (string p0, global::Java.Lang.Integer p1, string p2)
		{
			if (id_storeCSatDraft_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_String_ == IntPtr.Zero)
				id_storeCSatDraft_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "storeCSatDraft", "(Ljava/lang/String;Ljava/lang/Integer;Ljava/lang/String;)Ljava/lang/Boolean;");
			// The strings at positions one and three are converted; the Integer in the middle
			// crosses by its own handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// The JValue order follows the signature String, Integer, String; the Boolean
				// result is wrapped before the string references are deleted.
				global::Java.Lang.Boolean __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_storeCSatDraft_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Releases both string references created above.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Method ID for storeFile. This method is public, unlike most of the calls around it, and
		/// takes one string.
		/// </summary>
		static IntPtr id_storeFile_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='storeFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("storeFile", "(Ljava/lang/String;)V", "")]
		public void StoreFile (string p0)
		{
			if (id_storeFile_Ljava_lang_String_ == IntPtr.Zero)
				id_storeFile_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "storeFile", "(Ljava/lang/String;)V");
			// The string becomes a local reference that lives only for the call and is deleted in
			// finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JNIEnv.CallVoidMethod  (Handle, id_storeFile_Ljava_lang_String_, new JValue (native_p0));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID for updateMessageSeenState, which takes two strings.
		/// </summary>
		static IntPtr id_updateMessageSeenState_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='updateMessageSeenState' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("updateMessageSeenState", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		protected void UpdateMessageSeenState (string p0, string p1)
		{
			if (id_updateMessageSeenState_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_updateMessageSeenState_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "updateMessageSeenState", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Each string argument becomes its own local reference; both are released in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JNIEnv.CallVoidMethod  (Handle, id_updateMessageSeenState_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Method ID for updateReviewCounter, a no-argument void call.
		/// </summary>
		static IntPtr id_updateReviewCounter;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='updateReviewCounter' and count(parameter)=0]"
		[Register ("updateReviewCounter", "()V", "")]
		protected void UpdateReviewCounter ()
		{
			if (id_updateReviewCounter == IntPtr.Zero)
				id_updateReviewCounter = JNIEnv.GetMethodID (class_ref, "updateReviewCounter", "()V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_updateReviewCounter);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for updateUAToken, a no-argument void call on this instance.
		/// </summary>
		static IntPtr id_updateUAToken;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData']/method[@name='updateUAToken' and count(parameter)=0]"
		[Register ("updateUAToken", "()V", "")]
		protected void UpdateUAToken ()
		{
			if (id_updateUAToken == IntPtr.Zero)
				id_updateUAToken = JNIEnv.GetMethodID (class_ref, "updateUAToken", "()V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_updateUAToken);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData.HS_ISSUE_CSAT_STATE']"
		[global::Android.Runtime.Register ("com/helpshift/HSApiData$HS_ISSUE_CSAT_STATE", DoNotGenerateAcw=true)]
		public sealed class HS_ISSUE_CSAT_STATE : global::Java.Lang.Enum {

			/// <summary>
			/// Field ID for the enum constant CSAT_APPLICABLE. Inside this nested class, class_ref
			/// means the nested class's own reference, so the lookup targets the enum class and not
			/// the outer class.
			/// </summary>
			static IntPtr CSAT_APPLICABLE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData.HS_ISSUE_CSAT_STATE']/field[@name='CSAT_APPLICABLE']"
			[Register ("CSAT_APPLICABLE")]
			public static global::TelraTec.Helpshift.HSApiData.HS_ISSUE_CSAT_STATE CsatApplicable {
				// Each read fetches the static field and wraps it as HS_ISSUE_CSAT_STATE; the
				// wrapper owns the returned local reference.
				get {
					if (CSAT_APPLICABLE_jfieldId == IntPtr.Zero)
						CSAT_APPLICABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CSAT_APPLICABLE", "Lcom/helpshift/HSApiData$HS_ISSUE_CSAT_STATE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CSAT_APPLICABLE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TelraTec.Helpshift.HSApiData.HS_ISSUE_CSAT_STATE> (__ret, JniHandleOwnership.TransferLocalRef);
				} set {
					if (CSAT_APPLICABLE_jfieldId == IntPtr.Zero)
						CSAT_APPLICABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CSAT_APPLICABLE", "Lcom/helpshift/HSApiData$HS_ISSUE_CSAT_STATE;");
					// The setter stores through a temporary local reference, which is deleted once
					// the static field holds its own.
					IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, CSAT_APPLICABLE_jfieldId, local_value);
					JNIEnv.DeleteLocalRef (local_value);
				}
			}

			/// <summary>
			/// Field ID for CSAT_DONE, resolved against the enum class the same way as
			/// CSAT_APPLICABLE.
			/// </summary>
			static IntPtr CSAT_DONE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData.HS_ISSUE_CSAT_STATE']/field[@name='CSAT_DONE']"
			[Register ("CSAT_DONE")]
			public static global::TelraTec.Helpshift.HSApiData.HS_ISSUE_CSAT_STATE CsatDone {
				// Reads the static enum constant and wraps it with TransferLocalRef.
				get {
					if (CSAT_DONE_jfieldId == IntPtr.Zero)
						CSAT_DONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CSAT_DONE", "Lcom/helpshift/HSApiData$HS_ISSUE_CSAT_STATE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CSAT_DONE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TelraTec.Helpshift.HSApiData.HS_ISSUE_CSAT_STATE> (__ret, JniHandleOwnership.TransferLocalRef);
				} set {
					if (CSAT_DONE_jfieldId == IntPtr.Zero)
						CSAT_DONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CSAT_DONE", "Lcom/helpshift/HSApiData$HS_ISSUE_CSAT_STATE;");
					// A temporary local reference carries the value into the static field and is
					// released afterwards.
					IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, CSAT_DONE_jfieldId, local_value);
					JNIEnv.DeleteLocalRef (local_value);
				}
			}

			/// <summary>
			/// Field ID for CSAT_INPROGRESS, another static field of the enum class.
			/// </summary>
			static IntPtr CSAT_INPROGRESS_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData.HS_ISSUE_CSAT_STATE']/field[@name='CSAT_INPROGRESS']"
			[Register ("CSAT_INPROGRESS")]
			public static global::TelraTec.Helpshift.HSApiData.HS_ISSUE_CSAT_STATE CsatInprogress {
				// Same read path as the other constants: lazy ID lookup, GetStaticObjectField,
				// then wrapping.
				get {
					if (CSAT_INPROGRESS_jfieldId == IntPtr.Zero)
						CSAT_INPROGRESS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CSAT_INPROGRESS", "Lcom/helpshift/HSApiData$HS_ISSUE_CSAT_STATE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CSAT_INPROGRESS_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TelraTec.Helpshift.HSApiData.HS_ISSUE_CSAT_STATE> (__ret, JniHandleOwnership.TransferLocalRef);
				} set {
					if (CSAT_INPROGRESS_jfieldId == IntPtr.Zero)
						CSAT_INPROGRESS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CSAT_INPROGRESS", "Lcom/helpshift/HSApiData$HS_ISSUE_CSAT_STATE;");
					// Stores through a local reference that is deleted right after SetStaticField.
					IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, CSAT_INPROGRESS_jfieldId, local_value);
					JNIEnv.DeleteLocalRef (local_value);
				}
			}

			/// <summary>
			/// Field ID for CSAT_NOT_APPLICABLE, kept separate from CSAT_APPLICABLE's ID because it
			/// names a different field.
			/// </summary>
			static IntPtr CSAT_NOT_APPLICABLE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData.HS_ISSUE_CSAT_STATE']/field[@name='CSAT_NOT_APPLICABLE']"
			[Register ("CSAT_NOT_APPLICABLE")]
			public static global::TelraTec.Helpshift.HSApiData.HS_ISSUE_CSAT_STATE CsatNotApplicable {
				// Wraps the current value of the static field on every read; nothing is cached
				// except the field ID.
				get {
					if (CSAT_NOT_APPLICABLE_jfieldId == IntPtr.Zero)
						CSAT_NOT_APPLICABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CSAT_NOT_APPLICABLE", "Lcom/helpshift/HSApiData$HS_ISSUE_CSAT_STATE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CSAT_NOT_APPLICABLE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TelraTec.Helpshift.HSApiData.HS_ISSUE_CSAT_STATE> (__ret, JniHandleOwnership.TransferLocalRef);
				} set {
					if (CSAT_NOT_APPLICABLE_jfieldId == IntPtr.Zero)
						CSAT_NOT_APPLICABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CSAT_NOT_APPLICABLE", "Lcom/helpshift/HSApiData$HS_ISSUE_CSAT_STATE;");
					// The local reference is only needed during the store.
					IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, CSAT_NOT_APPLICABLE_jfieldId, local_value);
					JNIEnv.DeleteLocalRef (local_value);
				}
			}

			/// <summary>
			/// Field ID for CSAT_REQUESTED, looked up on first access.
			/// </summary>
			static IntPtr CSAT_REQUESTED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData.HS_ISSUE_CSAT_STATE']/field[@name='CSAT_REQUESTED']"
			[Register ("CSAT_REQUESTED")]
			public static global::TelraTec.Helpshift.HSApiData.HS_ISSUE_CSAT_STATE CsatRequested {
				// Reads and wraps the constant the same way as its siblings.
				get {
					if (CSAT_REQUESTED_jfieldId == IntPtr.Zero)
						CSAT_REQUESTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CSAT_REQUESTED", "Lcom/helpshift/HSApiData$HS_ISSUE_CSAT_STATE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CSAT_REQUESTED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TelraTec.Helpshift.HSApiData.HS_ISSUE_CSAT_STATE> (__ret, JniHandleOwnership.TransferLocalRef);
				} set {
					if (CSAT_REQUESTED_jfieldId == IntPtr.Zero)
						CSAT_REQUESTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CSAT_REQUESTED", "Lcom/helpshift/HSApiData$HS_ISSUE_CSAT_STATE;");
					// A temporary local reference, deleted right after the store.
					IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, CSAT_REQUESTED_jfieldId, local_value);
					JNIEnv.DeleteLocalRef (local_value);
				}
			}

			/// <summary>
			/// Field ID for CSAT_RETRYING, the last enum constant bound here.
			/// </summary>
			static IntPtr CSAT_RETRYING_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData.HS_ISSUE_CSAT_STATE']/field[@name='CSAT_RETRYING']"
			[Register ("CSAT_RETRYING")]
			public static global::TelraTec.Helpshift.HSApiData.HS_ISSUE_CSAT_STATE CsatRetrying {
				// Same lazy lookup and wrapping as the other enum properties.
				get {
					if (CSAT_RETRYING_jfieldId == IntPtr.Zero)
						CSAT_RETRYING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CSAT_RETRYING", "Lcom/helpshift/HSApiData$HS_ISSUE_CSAT_STATE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CSAT_RETRYING_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TelraTec.Helpshift.HSApiData.HS_ISSUE_CSAT_STATE> (__ret, JniHandleOwnership.TransferLocalRef);
				} set {
					if (CSAT_RETRYING_jfieldId == IntPtr.Zero)
						CSAT_RETRYING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CSAT_RETRYING", "Lcom/helpshift/HSApiData$HS_ISSUE_CSAT_STATE;");
					// The value passes through a local reference that is freed once the static
					// field holds it.
					IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, CSAT_RETRYING_jfieldId, local_value);
					JNIEnv.DeleteLocalRef (local_value);
				}
			}

			/// <summary>
			/// Class handle for the enum class. It shadows the outer java_class_handle, so the
			/// nested members cache and look up their own Java class.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// Resolves com/helpshift/HSApiData$HS_ISSUE_CSAT_STATE once through FindClass and
			/// reuses the handle afterwards; every field and method lookup in this nested class
			/// uses it.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/helpshift/HSApiData$HS_ISSUE_CSAT_STATE", ref java_class_handle);
				}
			}

			/// <summary>
			/// Reports the enum's Java class as the threshold class for this wrapper.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Managed type that pairs with the enum's Java class.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (HS_ISSUE_CSAT_STATE); }
			}

			/// <summary>
			/// Wraps an existing Java enum value; used when a JNI call such as GetCSatState or the
			/// constant getters returns an HS_ISSUE_CSAT_STATE reference.
			/// </summary>
			internal HS_ISSUE_CSAT_STATE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Static method ID for the enum's valueOf, which maps a constant name to its value.
			/// Under the Java enum contract, a name that matches no constant makes valueOf throw
			/// and not return null.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData.HS_ISSUE_CSAT_STATE']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/helpshift/HSApiData$HS_ISSUE_CSAT_STATE;", "")]
			public static global::TelraTec.Helpshift.HSApiData.HS_ISSUE_CSAT_STATE ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/helpshift/HSApiData$HS_ISSUE_CSAT_STATE;");
				// The name is converted to a local reference, deleted in finally after the result
				// has been wrapped.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// CallStaticObjectMethod on the enum's class_ref, since valueOf is static; the
					// returned value is wrapped with TransferLocalRef.
					global::TelraTec.Helpshift.HSApiData.HS_ISSUE_CSAT_STATE __ret = global::Java.Lang.Object.GetObject<global::TelraTec.Helpshift.HSApiData.HS_ISSUE_CSAT_STATE> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Static method ID for the enum's values, which returns every constant as a Java
			/// array.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSApiData.HS_ISSUE_CSAT_STATE']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/helpshift/HSApiData$HS_ISSUE_CSAT_STATE;", "")]
			public static global::TelraTec.Helpshift.HSApiData.HS_ISSUE_CSAT_STATE[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/helpshift/HSApiData$HS_ISSUE_CSAT_STATE;");
				try {
					// JNIEnv.GetArray turns the Java array into a .NET HS_ISSUE_CSAT_STATE array,
					// owns the array reference through TransferLocalRef, and wraps each element as
					// the nested type; each call does this again.
					return (HSApiData.HS_ISSUE_CSAT_STATE[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (HSApiData.HS_ISSUE_CSAT_STATE));
				} finally {
				}
			}

		}
	}
}
