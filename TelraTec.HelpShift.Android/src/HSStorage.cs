/*
 * Exposes a Java storage object to C# by forwarding each property and method to the Java member of
 * the same name over JNI. The Java class is resolved once through class_ref and shared by all
 * instances. Each member caches its own method ID in a static field on first use, then calls
 * CallObjectMethod, CallIntMethod or CallVoidMethod on Handle. Strings and lists cross as
 * temporary local references that are deleted after the call, while JSONObject, JSONArray and
 * boxed Boolean, Integer and Float values travel as handles they already hold. An instance needs a
 * live Java handle, from either constructor, before any member is used.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Org.Json;
using Android.Content;

namespace TelraTec.Helpshift {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']"
	[global::Android.Runtime.Register ("com/helpshift/HSStorage", DoNotGenerateAcw=true)]
	public sealed class HSStorage : global::Java.Lang.Object {

		/// <summary>
		/// Holds the JNI class reference once FindClass has stored it; IntPtr.Zero means the class
		/// has not been looked up yet. Because the field is static, one value serves every instance
		/// and every method-ID lookup in this class.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Passing java_class_handle by ref lets FindClass do the lookup only while the field is
		/// still zero and hand back the stored reference afterwards. Every GetMethodID call below
		/// resolves against this reference, so the first use of any member, including the
		/// constructor, also triggers the class lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/helpshift/HSStorage", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports to the base Java.Lang.Object the Java class this wrapper binds. It reuses
		/// class_ref, so reading it can itself trigger the one-time class lookup.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Names the managed type that pairs with ThresholdClass; together the two tell the base
		/// class which managed type and which Java class make up this binding.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (HSStorage); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The transfer value
		/// tells the base class what to do with javaReference: take over a local reference, copy
		/// it, or leave ownership with the caller.
		/// </summary>
		internal HSStorage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached JNI ID of the Java constructor that takes a Context. Only the exact-type path
		/// below fills and reads it, and the ID is reused by every later construction.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/constructor[@name='HSStorage' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public HSStorage (global::Android.Content.Context p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle after the base call means a Java instance is already attached to
			// this managed object; going on would create a second, unrelated Java object and
			// replace the handle.
			if (Handle != IntPtr.Zero)
				return;

			// Picks the creation path by runtime type. For new HSStorage(ctx) the type is exactly
			// HSStorage, so this block is skipped and the cached constructor ID on class_ref is
			// used; for any other runtime type the type itself goes to StartCreateInstance, which
			// instantiates the Java class registered for it with the same Context signature.
			if (GetType () != typeof (HSStorage)) {
				// StartCreateInstance allocates the Java object; TransferLocalRef lets SetHandle
				// take over the local reference it returns, which is why no DeleteLocalRef
				// follows.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with p0 on the object just allocated. It must come
				// after SetHandle because it reads Handle, which is still zero before that call.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", new JValue (p0));
				// Returning here keeps control from falling into the exact-type path and
				// allocating a second Java object.
				return;
			}
			// Worked case: the first new HSStorage(ctx) finds this ID at zero and looks up <init>
			// with the Context signature; a second construction finds it set and goes straight to
			// allocation.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			// Allocates through the fixed class_ref with the cached constructor ID; as in the
			// other branch, SetHandle takes ownership of the local reference from
			// StartCreateInstance.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			// Invokes the constructor with the Context wrapped in a JValue that carries the
			// Context's existing handle, so no reference is created or deleted for it; a null
			// Context reaches Java as null.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
		}

		/// <summary>
		/// Each bound Java member has its own static method-ID field like this one, zero until
		/// first use. Getter and setter need separate fields because a JNI method ID belongs to one
		/// name and one signature.
		/// </summary>
		static IntPtr id_getActiveConversation;
		static IntPtr id_setActiveConversation_Ljava_lang_String_;
		/// <summary>
		/// A Java string read and written through getActiveConversation and setActiveConversation.
		/// A null Java string comes back as a null C# string, and a null value given to the setter
		/// reaches Java as null.
		/// </summary>
		protected unsafe string ActiveConversation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getActiveConversation' and count(parameter)=0]"
			[Register ("getActiveConversation", "()Ljava/lang/String;", "GetGetActiveConversationHandler")]
			get {
				// The name and JNI signature here must match the Register attribute above and the
				// Java method; if they drift apart, the lookup fails the first time this getter
				// runs.
				if (id_getActiveConversation == IntPtr.Zero)
					id_getActiveConversation = JNIEnv.GetMethodID (class_ref, "getActiveConversation", "()Ljava/lang/String;");
				// CallObjectMethod yields a local reference; GetString with TransferLocalRef
				// copies the text into a .NET string and releases that reference, so this getter
				// needs no DeleteLocalRef of its own.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getActiveConversation), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setActiveConversation' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setActiveConversation", "(Ljava/lang/String;)V", "GetSetActiveConversation_Ljava_lang_String_Handler")]
			set {
				if (id_setActiveConversation_Ljava_lang_String_ == IntPtr.Zero)
					id_setActiveConversation_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setActiveConversation", "(Ljava/lang/String;)V");
				// NewString builds a Java copy of the managed string, held by a local reference
				// this setter owns until it deletes it two lines below.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.CallVoidMethod (Handle, id_setActiveConversation_Ljava_lang_String_, new JValue (native_value));
				// Deleting the local reference only drops this call's hold on the Java string; if
				// the Java setter kept the string, Java holds its own reference. Moving this above
				// the call would pass Java a deleted reference.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Only a getter is bound for this value, so there is one cached ID and no setter.
		/// </summary>
		static IntPtr id_getActiveNotifCnt;
		/// <summary>
		/// The result is a boxed java.lang.Integer, so it is null whenever Java returns null;
		/// callers must check before reading IntValue.
		/// </summary>
		protected unsafe global::Java.Lang.Integer ActiveNotifCnt {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getActiveNotifCnt' and count(parameter)=0]"
			[Register ("getActiveNotifCnt", "()Ljava/lang/Integer;", "GetGetActiveNotifCntHandler")]
			get {
				if (id_getActiveNotifCnt == IntPtr.Zero)
					id_getActiveNotifCnt = JNIEnv.GetMethodID (class_ref, "getActiveNotifCnt", "()Ljava/lang/Integer;");
				// GetObject with TransferLocalRef takes over the returned local reference and
				// wraps it as a managed Integer, or yields null for a null reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallObjectMethod  (Handle, id_getActiveNotifCnt), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getApiKey;
		static IntPtr id_setApiKey_Ljava_lang_String_;
		/// <summary>
		/// A Java string bound in both directions; the setter uses the same create, call, delete
		/// order as ActiveConversation, so the same null rules hold.
		/// </summary>
		protected unsafe string ApiKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getApiKey' and count(parameter)=0]"
			[Register ("getApiKey", "()Ljava/lang/String;", "GetGetApiKeyHandler")]
			get {
				if (id_getApiKey == IntPtr.Zero)
					id_getApiKey = JNIEnv.GetMethodID (class_ref, "getApiKey", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getApiKey), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setApiKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setApiKey", "(Ljava/lang/String;)V", "GetSetApiKey_Ljava_lang_String_Handler")]
			set {
				if (id_setApiKey_Ljava_lang_String_ == IntPtr.Zero)
					id_setApiKey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setApiKey", "(Ljava/lang/String;)V");
				// The Java string made here lives only for this call; deleting it right after
				// CallVoidMethod keeps repeated writes from piling up local references on the
				// calling thread.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.CallVoidMethod (Handle, id_setApiKey_Ljava_lang_String_, new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_getAppConfig;
		/// <summary>
		/// Public read of a JSONObject. There is no property setter; the Java setAppConfig is
		/// reached only through the separate SetAppConfig method further down.
		/// </summary>
		public unsafe global::Org.Json.JSONObject AppConfig {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getAppConfig' and count(parameter)=0]"
			[Register ("getAppConfig", "()Lorg/json/JSONObject;", "GetGetAppConfigHandler")]
			get {
				if (id_getAppConfig == IntPtr.Zero)
					id_getAppConfig = JNIEnv.GetMethodID (class_ref, "getAppConfig", "()Lorg/json/JSONObject;");
				// GetObject wraps the returned reference as a managed JSONObject, or returns null
				// when Java returns null.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_getAppConfig), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getAppId;
		static IntPtr id_setAppId_Ljava_lang_String_;
		/// <summary>
		/// String property with getter and setter, each resolving its own ID lazily against
		/// class_ref the first time it is used.
		/// </summary>
		protected unsafe string AppId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getAppId' and count(parameter)=0]"
			[Register ("getAppId", "()Ljava/lang/String;", "GetGetAppIdHandler")]
			get {
				if (id_getAppId == IntPtr.Zero)
					id_getAppId = JNIEnv.GetMethodID (class_ref, "getAppId", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAppId), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setAppId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAppId", "(Ljava/lang/String;)V", "GetSetAppId_Ljava_lang_String_Handler")]
			set {
				if (id_setAppId_Ljava_lang_String_ == IntPtr.Zero)
					id_setAppId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppId", "(Ljava/lang/String;)V");
				// As in the other string setters, the value crosses as a temporary local reference
				// that is deleted once CallVoidMethod returns.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.CallVoidMethod (Handle, id_setAppId_Ljava_lang_String_, new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_getApplicationVersion;
		static IntPtr id_setApplicationVersion_Ljava_lang_String_;
		/// <summary>
		/// String value bound both ways through getApplicationVersion and setApplicationVersion,
		/// with one cached ID for each direction.
		/// </summary>
		protected unsafe string ApplicationVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getApplicationVersion' and count(parameter)=0]"
			[Register ("getApplicationVersion", "()Ljava/lang/String;", "GetGetApplicationVersionHandler")]
			get {
				if (id_getApplicationVersion == IntPtr.Zero)
					id_getApplicationVersion = JNIEnv.GetMethodID (class_ref, "getApplicationVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getApplicationVersion), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setApplicationVersion' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setApplicationVersion", "(Ljava/lang/String;)V", "GetSetApplicationVersion_Ljava_lang_String_Handler")]
			set {
				if (id_setApplicationVersion_Ljava_lang_String_ == IntPtr.Zero)
					id_setApplicationVersion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setApplicationVersion", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.CallVoidMethod (Handle, id_setApplicationVersion_Ljava_lang_String_, new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_getArchivedConversation;
		static IntPtr id_setArchivedConversation_Ljava_lang_String_;
		/// <summary>
		/// String value bound both ways through getArchivedConversation and
		/// setArchivedConversation; null passes through unchanged in both directions.
		/// </summary>
		protected unsafe string ArchivedConversation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getArchivedConversation' and count(parameter)=0]"
			[Register ("getArchivedConversation", "()Ljava/lang/String;", "GetGetArchivedConversationHandler")]
			get {
				if (id_getArchivedConversation == IntPtr.Zero)
					id_getArchivedConversation = JNIEnv.GetMethodID (class_ref, "getArchivedConversation", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getArchivedConversation), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setArchivedConversation' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setArchivedConversation", "(Ljava/lang/String;)V", "GetSetArchivedConversation_Ljava_lang_String_Handler")]
			set {
				if (id_setArchivedConversation_Ljava_lang_String_ == IntPtr.Zero)
					id_setArchivedConversation_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setArchivedConversation", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.CallVoidMethod (Handle, id_setArchivedConversation_Ljava_lang_String_, new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_getBreadCrumbs;
		/// <summary>
		/// Public read of a JSONArray. The bound members that send data the other way are
		/// PushBreadCrumb, which passes a single string, and ClearBreadCrumbs, which passes
		/// nothing.
		/// </summary>
		public unsafe global::Org.Json.JSONArray BreadCrumbs {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getBreadCrumbs' and count(parameter)=0]"
			[Register ("getBreadCrumbs", "()Lorg/json/JSONArray;", "GetGetBreadCrumbsHandler")]
			get {
				if (id_getBreadCrumbs == IntPtr.Zero)
					id_getBreadCrumbs = JNIEnv.GetMethodID (class_ref, "getBreadCrumbs", "()Lorg/json/JSONArray;");
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (JNIEnv.CallObjectMethod  (Handle, id_getBreadCrumbs), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getBreadCrumbsLimit;
		/// <summary>
		/// Boxed Integer that may be null. The only bound member that sends a value of this type
		/// back to Java under a matching name is UpdateBreadCrumbsLimit, not a property setter.
		/// </summary>
		protected unsafe global::Java.Lang.Integer BreadCrumbsLimit {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getBreadCrumbsLimit' and count(parameter)=0]"
			[Register ("getBreadCrumbsLimit", "()Ljava/lang/Integer;", "GetGetBreadCrumbsLimitHandler")]
			get {
				if (id_getBreadCrumbsLimit == IntPtr.Zero)
					id_getBreadCrumbsLimit = JNIEnv.GetMethodID (class_ref, "getBreadCrumbsLimit", "()Ljava/lang/Integer;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallObjectMethod  (Handle, id_getBreadCrumbsLimit), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getCSatDraft;
		static IntPtr id_setCSatDraft_Lorg_json_JSONObject_;
		/// <summary>
		/// JSONObject with getter and setter. Unlike the string setters, this setter needs no
		/// conversion because the JSONObject wrapper already owns a Java reference.
		/// </summary>
		protected unsafe global::Org.Json.JSONObject CSatDraft {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getCSatDraft' and count(parameter)=0]"
			[Register ("getCSatDraft", "()Lorg/json/JSONObject;", "GetGetCSatDraftHandler")]
			get {
				if (id_getCSatDraft == IntPtr.Zero)
					id_getCSatDraft = JNIEnv.GetMethodID (class_ref, "getCSatDraft", "()Lorg/json/JSONObject;");
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_getCSatDraft), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setCSatDraft' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
			[Register ("setCSatDraft", "(Lorg/json/JSONObject;)V", "GetSetCSatDraft_Lorg_json_JSONObject_Handler")]
			set {
				if (id_setCSatDraft_Lorg_json_JSONObject_ == IntPtr.Zero)
					id_setCSatDraft_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "setCSatDraft", "(Lorg/json/JSONObject;)V");
				// JValue borrows the handle of value, so nothing is created or deleted here; value
				// must not be disposed before the call returns, and a null value reaches Java as
				// null.
				JNIEnv.CallVoidMethod (Handle, id_setCSatDraft_Lorg_json_JSONObject_, new JValue (value));
			}
		}

		static IntPtr id_getConfig;
		static IntPtr id_setConfig_Lorg_json_JSONObject_;
		/// <summary>
		/// A second JSONObject bound in both directions, with separate cached IDs for getConfig and
		/// setConfig.
		/// </summary>
		protected unsafe global::Org.Json.JSONObject Config {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getConfig' and count(parameter)=0]"
			[Register ("getConfig", "()Lorg/json/JSONObject;", "GetGetConfigHandler")]
			get {
				if (id_getConfig == IntPtr.Zero)
					id_getConfig = JNIEnv.GetMethodID (class_ref, "getConfig", "()Lorg/json/JSONObject;");
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_getConfig), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
			[Register ("setConfig", "(Lorg/json/JSONObject;)V", "GetSetConfig_Lorg_json_JSONObject_Handler")]
			set {
				if (id_setConfig_Lorg_json_JSONObject_ == IntPtr.Zero)
					id_setConfig_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "setConfig", "(Lorg/json/JSONObject;)V");
				// The caller keeps ownership of the JSONObject it assigns; only its existing
				// handle is handed to Java for the length of the call.
				JNIEnv.CallVoidMethod (Handle, id_setConfig_Lorg_json_JSONObject_, new JValue (value));
			}
		}

		static IntPtr id_getContext;
		/// <summary>
		/// Public read of the Android Context returned by Java getContext. GetObject can return a
		/// managed peer already registered for that Java object rather than a new wrapper.
		/// </summary>
		public unsafe global::Android.Content.Context Context {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getContext' and count(parameter)=0]"
			[Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
			get {
				if (id_getContext == IntPtr.Zero)
					id_getContext = JNIEnv.GetMethodID (class_ref, "getContext", "()Landroid/content/Context;");
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallObjectMethod  (Handle, id_getContext), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getConversationDetail;
		/// <summary>
		/// Read-only string. The bound member that passes a string under a matching name is
		/// StoreConversationDetail.
		/// </summary>
		protected unsafe string ConversationDetail {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getConversationDetail' and count(parameter)=0]"
			[Register ("getConversationDetail", "()Ljava/lang/String;", "GetGetConversationDetailHandler")]
			get {
				if (id_getConversationDetail == IntPtr.Zero)
					id_getConversationDetail = JNIEnv.GetMethodID (class_ref, "getConversationDetail", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getConversationDetail), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getConversationPrefillText;
		static IntPtr id_setConversationPrefillText_Ljava_lang_String_;
		/// <summary>
		/// Public string bound both ways; the setter converts value with NewString and deletes that
		/// local reference after the call.
		/// </summary>
		public unsafe string ConversationPrefillText {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getConversationPrefillText' and count(parameter)=0]"
			[Register ("getConversationPrefillText", "()Ljava/lang/String;", "GetGetConversationPrefillTextHandler")]
			get {
				if (id_getConversationPrefillText == IntPtr.Zero)
					id_getConversationPrefillText = JNIEnv.GetMethodID (class_ref, "getConversationPrefillText", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getConversationPrefillText), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setConversationPrefillText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setConversationPrefillText", "(Ljava/lang/String;)V", "GetSetConversationPrefillText_Ljava_lang_String_Handler")]
			set {
				if (id_setConversationPrefillText_Ljava_lang_String_ == IntPtr.Zero)
					id_setConversationPrefillText_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setConversationPrefillText", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.CallVoidMethod (Handle, id_setConversationPrefillText_Ljava_lang_String_, new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_getConversationScreenshot;
		static IntPtr id_setConversationScreenshot_Ljava_lang_String_;
		/// <summary>
		/// Public string bound both ways through getConversationScreenshot and
		/// setConversationScreenshot.
		/// </summary>
		public unsafe string ConversationScreenshot {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getConversationScreenshot' and count(parameter)=0]"
			[Register ("getConversationScreenshot", "()Ljava/lang/String;", "GetGetConversationScreenshotHandler")]
			get {
				if (id_getConversationScreenshot == IntPtr.Zero)
					id_getConversationScreenshot = JNIEnv.GetMethodID (class_ref, "getConversationScreenshot", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getConversationScreenshot), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setConversationScreenshot' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setConversationScreenshot", "(Ljava/lang/String;)V", "GetSetConversationScreenshot_Ljava_lang_String_Handler")]
			set {
				if (id_setConversationScreenshot_Ljava_lang_String_ == IntPtr.Zero)
					id_setConversationScreenshot_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setConversationScreenshot", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.CallVoidMethod (Handle, id_setConversationScreenshot_Ljava_lang_String_, new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_getCustomMetaData;
		static IntPtr id_setCustomMetaData_Lorg_json_JSONObject_;
		/// <summary>
		/// Public JSONObject read and write. The setter borrows the handle of value, so the caller
		/// still owns the JSONObject after the assignment.
		/// </summary>
		public unsafe global::Org.Json.JSONObject CustomMetaData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getCustomMetaData' and count(parameter)=0]"
			[Register ("getCustomMetaData", "()Lorg/json/JSONObject;", "GetGetCustomMetaDataHandler")]
			get {
				if (id_getCustomMetaData == IntPtr.Zero)
					id_getCustomMetaData = JNIEnv.GetMethodID (class_ref, "getCustomMetaData", "()Lorg/json/JSONObject;");
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_getCustomMetaData), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setCustomMetaData' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
			[Register ("setCustomMetaData", "(Lorg/json/JSONObject;)V", "GetSetCustomMetaData_Lorg_json_JSONObject_Handler")]
			set {
				if (id_setCustomMetaData_Lorg_json_JSONObject_ == IntPtr.Zero)
					id_setCustomMetaData_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "setCustomMetaData", "(Lorg/json/JSONObject;)V");
				JNIEnv.CallVoidMethod (Handle, id_setCustomMetaData_Lorg_json_JSONObject_, new JValue (value));
			}
		}

		static IntPtr id_getDBFlag;
		/// <summary>
		/// Boxed Boolean, so the result may be null. No setter is bound; the parameterless
		/// SetDBFlag and UnsetDBFlag are the members with matching names.
		/// </summary>
		protected unsafe global::Java.Lang.Boolean DBFlag {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getDBFlag' and count(parameter)=0]"
			[Register ("getDBFlag", "()Ljava/lang/Boolean;", "GetGetDBFlagHandler")]
			get {
				if (id_getDBFlag == IntPtr.Zero)
					id_getDBFlag = JNIEnv.GetMethodID (class_ref, "getDBFlag", "()Ljava/lang/Boolean;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_getDBFlag), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getDeviceIdentifier;
		static IntPtr id_setDeviceIdentifier_Ljava_lang_String_;
		/// <summary>
		/// String bound both ways through getDeviceIdentifier and setDeviceIdentifier.
		/// </summary>
		protected unsafe string DeviceIdentifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getDeviceIdentifier' and count(parameter)=0]"
			[Register ("getDeviceIdentifier", "()Ljava/lang/String;", "GetGetDeviceIdentifierHandler")]
			get {
				if (id_getDeviceIdentifier == IntPtr.Zero)
					id_getDeviceIdentifier = JNIEnv.GetMethodID (class_ref, "getDeviceIdentifier", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDeviceIdentifier), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setDeviceIdentifier' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDeviceIdentifier", "(Ljava/lang/String;)V", "GetSetDeviceIdentifier_Ljava_lang_String_Handler")]
			set {
				if (id_setDeviceIdentifier_Ljava_lang_String_ == IntPtr.Zero)
					id_setDeviceIdentifier_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDeviceIdentifier", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.CallVoidMethod (Handle, id_setDeviceIdentifier_Ljava_lang_String_, new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_getDeviceToken;
		/// <summary>
		/// Public read of a string. The matching writer, SetDeviceToken, is a separate method
		/// rather than a property setter.
		/// </summary>
		public unsafe string DeviceToken {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getDeviceToken' and count(parameter)=0]"
			[Register ("getDeviceToken", "()Ljava/lang/String;", "GetGetDeviceTokenHandler")]
			get {
				if (id_getDeviceToken == IntPtr.Zero)
					id_getDeviceToken = JNIEnv.GetMethodID (class_ref, "getDeviceToken", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDeviceToken), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getDomain;
		static IntPtr id_setDomain_Ljava_lang_String_;
		/// <summary>
		/// String bound both ways through getDomain and setDomain.
		/// </summary>
		protected unsafe string Domain {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getDomain' and count(parameter)=0]"
			[Register ("getDomain", "()Ljava/lang/String;", "GetGetDomainHandler")]
			get {
				if (id_getDomain == IntPtr.Zero)
					id_getDomain = JNIEnv.GetMethodID (class_ref, "getDomain", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDomain), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setDomain' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDomain", "(Ljava/lang/String;)V", "GetSetDomain_Ljava_lang_String_Handler")]
			set {
				if (id_setDomain_Ljava_lang_String_ == IntPtr.Zero)
					id_setDomain_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDomain", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.CallVoidMethod (Handle, id_setDomain_Ljava_lang_String_, new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_getEmail;
		/// <summary>
		/// Public read of a string; SetEmail is the separate method that passes a string to Java
		/// setEmail.
		/// </summary>
		public unsafe string Email {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getEmail' and count(parameter)=0]"
			[Register ("getEmail", "()Ljava/lang/String;", "GetGetEmailHandler")]
			get {
				if (id_getEmail == IntPtr.Zero)
					id_getEmail = JNIEnv.GetMethodID (class_ref, "getEmail", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getEmail), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getEnableFullPrivacy;
		static IntPtr id_setEnableFullPrivacy_Ljava_lang_Boolean_;
		/// <summary>
		/// Boxed Boolean with a setter. A C# bool has to be wrapped first, for example new
		/// Java.Lang.Boolean(true), because the JNI signature takes java.lang.Boolean, not the
		/// primitive Z.
		/// </summary>
		public unsafe global::Java.Lang.Boolean EnableFullPrivacy {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getEnableFullPrivacy' and count(parameter)=0]"
			[Register ("getEnableFullPrivacy", "()Ljava/lang/Boolean;", "GetGetEnableFullPrivacyHandler")]
			get {
				if (id_getEnableFullPrivacy == IntPtr.Zero)
					id_getEnableFullPrivacy = JNIEnv.GetMethodID (class_ref, "getEnableFullPrivacy", "()Ljava/lang/Boolean;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_getEnableFullPrivacy), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setEnableFullPrivacy' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
			[Register ("setEnableFullPrivacy", "(Ljava/lang/Boolean;)V", "GetSetEnableFullPrivacy_Ljava_lang_Boolean_Handler")]
			set {
				if (id_setEnableFullPrivacy_Ljava_lang_Boolean_ == IntPtr.Zero)
					id_setEnableFullPrivacy_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setEnableFullPrivacy", "(Ljava/lang/Boolean;)V");
				// The Boolean wrapper's handle is passed as an object argument, so assigning null
				// sends Java a null reference, not false.
				JNIEnv.CallVoidMethod (Handle, id_setEnableFullPrivacy_Ljava_lang_Boolean_, new JValue (value));
			}
		}

		static IntPtr id_getEtags;
		/// <summary>
		/// Read-only JSONObject. Single entries are reached through GetEtag and SetEtag, which pass
		/// a string key.
		/// </summary>
		protected unsafe global::Org.Json.JSONObject Etags {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getEtags' and count(parameter)=0]"
			[Register ("getEtags", "()Lorg/json/JSONObject;", "GetGetEtagsHandler")]
			get {
				if (id_getEtags == IntPtr.Zero)
					id_getEtags = JNIEnv.GetMethodID (class_ref, "getEtags", "()Lorg/json/JSONObject;");
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_getEtags), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getFailedApiCalls;
		/// <summary>
		/// Read-only JSONObject; StoreFailedApiCall is the bound method that passes a string and a
		/// JSONObject under a matching name.
		/// </summary>
		protected unsafe global::Org.Json.JSONObject FailedApiCalls {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getFailedApiCalls' and count(parameter)=0]"
			[Register ("getFailedApiCalls", "()Lorg/json/JSONObject;", "GetGetFailedApiCallsHandler")]
			get {
				if (id_getFailedApiCalls == IntPtr.Zero)
					id_getFailedApiCalls = JNIEnv.GetMethodID (class_ref, "getFailedApiCalls", "()Lorg/json/JSONObject;");
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_getFailedApiCalls), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getFailedMessages;
		/// <summary>
		/// No-argument read of a JSONArray. GetFailedMessages(string) calls a different Java
		/// overload, so its JNI signature and cached ID are separate from this one.
		/// </summary>
		protected unsafe global::Org.Json.JSONArray FailedMessages {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getFailedMessages' and count(parameter)=0]"
			[Register ("getFailedMessages", "()Lorg/json/JSONArray;", "GetGetFailedMessagesHandler")]
			get {
				if (id_getFailedMessages == IntPtr.Zero)
					id_getFailedMessages = JNIEnv.GetMethodID (class_ref, "getFailedMessages", "()Lorg/json/JSONArray;");
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (JNIEnv.CallObjectMethod  (Handle, id_getFailedMessages), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getFaqs;
		/// <summary>
		/// Read-only JSONArray; StoreFaqs is the bound method that passes a JSONArray under a
		/// matching name.
		/// </summary>
		protected unsafe global::Org.Json.JSONArray Faqs {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getFaqs' and count(parameter)=0]"
			[Register ("getFaqs", "()Lorg/json/JSONArray;", "GetGetFaqsHandler")]
			get {
				if (id_getFaqs == IntPtr.Zero)
					id_getFaqs = JNIEnv.GetMethodID (class_ref, "getFaqs", "()Lorg/json/JSONArray;");
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (JNIEnv.CallObjectMethod  (Handle, id_getFaqs), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getForeground;
		static IntPtr id_setForeground_Ljava_lang_Boolean_;
		/// <summary>
		/// Boxed Boolean bound both ways; a null from Java comes back as null, and a null
		/// assignment reaches Java as null.
		/// </summary>
		protected unsafe global::Java.Lang.Boolean Foreground {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getForeground' and count(parameter)=0]"
			[Register ("getForeground", "()Ljava/lang/Boolean;", "GetGetForegroundHandler")]
			get {
				if (id_getForeground == IntPtr.Zero)
					id_getForeground = JNIEnv.GetMethodID (class_ref, "getForeground", "()Ljava/lang/Boolean;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_getForeground), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setForeground' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
			[Register ("setForeground", "(Ljava/lang/Boolean;)V", "GetSetForeground_Ljava_lang_Boolean_Handler")]
			set {
				if (id_setForeground_Ljava_lang_Boolean_ == IntPtr.Zero)
					id_setForeground_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setForeground", "(Ljava/lang/Boolean;)V");
				JNIEnv.CallVoidMethod (Handle, id_setForeground_Ljava_lang_Boolean_, new JValue (value));
			}
		}

		static IntPtr id_getForegroundIssue;
		/// <summary>
		/// Public read of a string. SetForegroundIssue is the separate method that passes a string
		/// to Java setForegroundIssue.
		/// </summary>
		public unsafe string ForegroundIssue {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getForegroundIssue' and count(parameter)=0]"
			[Register ("getForegroundIssue", "()Ljava/lang/String;", "GetGetForegroundIssueHandler")]
			get {
				if (id_getForegroundIssue == IntPtr.Zero)
					id_getForegroundIssue = JNIEnv.GetMethodID (class_ref, "getForegroundIssue", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getForegroundIssue), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getHideNameAndEmail;
		/// <summary>
		/// Public read of a boxed Boolean; the writer is the separate SetHideNameAndEmail method,
		/// which also takes java.lang.Boolean.
		/// </summary>
		public unsafe global::Java.Lang.Boolean HideNameAndEmail {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getHideNameAndEmail' and count(parameter)=0]"
			[Register ("getHideNameAndEmail", "()Ljava/lang/Boolean;", "GetGetHideNameAndEmailHandler")]
			get {
				if (id_getHideNameAndEmail == IntPtr.Zero)
					id_getHideNameAndEmail = JNIEnv.GetMethodID (class_ref, "getHideNameAndEmail", "()Ljava/lang/Boolean;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_getHideNameAndEmail), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getIdentity;
		static IntPtr id_setIdentity_Ljava_lang_String_;
		/// <summary>
		/// String bound both ways through getIdentity and setIdentity.
		/// </summary>
		protected unsafe string Identity {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getIdentity' and count(parameter)=0]"
			[Register ("getIdentity", "()Ljava/lang/String;", "GetGetIdentityHandler")]
			get {
				if (id_getIdentity == IntPtr.Zero)
					id_getIdentity = JNIEnv.GetMethodID (class_ref, "getIdentity", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getIdentity), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setIdentity' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setIdentity", "(Ljava/lang/String;)V", "GetSetIdentity_Ljava_lang_String_Handler")]
			set {
				if (id_setIdentity_Ljava_lang_String_ == IntPtr.Zero)
					id_setIdentity_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setIdentity", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.CallVoidMethod (Handle, id_setIdentity_Ljava_lang_String_, new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_getIsConversationShowing;
		static IntPtr id_setIsConversationShowing_Ljava_lang_Boolean_;
		/// <summary>
		/// Public boxed Boolean bound both ways; assigning requires a Java.Lang.Boolean wrapper, as
		/// with EnableFullPrivacy.
		/// </summary>
		public unsafe global::Java.Lang.Boolean IsConversationShowing {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getIsConversationShowing' and count(parameter)=0]"
			[Register ("getIsConversationShowing", "()Ljava/lang/Boolean;", "GetGetIsConversationShowingHandler")]
			get {
				if (id_getIsConversationShowing == IntPtr.Zero)
					id_getIsConversationShowing = JNIEnv.GetMethodID (class_ref, "getIsConversationShowing", "()Ljava/lang/Boolean;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_getIsConversationShowing), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setIsConversationShowing' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
			[Register ("setIsConversationShowing", "(Ljava/lang/Boolean;)V", "GetSetIsConversationShowing_Ljava_lang_Boolean_Handler")]
			set {
				if (id_setIsConversationShowing_Ljava_lang_Boolean_ == IntPtr.Zero)
					id_setIsConversationShowing_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setIsConversationShowing", "(Ljava/lang/Boolean;)V");
				JNIEnv.CallVoidMethod (Handle, id_setIsConversationShowing_Ljava_lang_Boolean_, new JValue (value));
			}
		}

		static IntPtr id_getIssueCSatStates;
		static IntPtr id_setIssueCSatStates_Lorg_json_JSONObject_;
		/// <summary>
		/// JSONObject bound both ways; the setter passes the handle the wrapper already holds.
		/// </summary>
		protected unsafe global::Org.Json.JSONObject IssueCSatStates {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getIssueCSatStates' and count(parameter)=0]"
			[Register ("getIssueCSatStates", "()Lorg/json/JSONObject;", "GetGetIssueCSatStatesHandler")]
			get {
				if (id_getIssueCSatStates == IntPtr.Zero)
					id_getIssueCSatStates = JNIEnv.GetMethodID (class_ref, "getIssueCSatStates", "()Lorg/json/JSONObject;");
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_getIssueCSatStates), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setIssueCSatStates' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
			[Register ("setIssueCSatStates", "(Lorg/json/JSONObject;)V", "GetSetIssueCSatStates_Lorg_json_JSONObject_Handler")]
			set {
				if (id_setIssueCSatStates_Lorg_json_JSONObject_ == IntPtr.Zero)
					id_setIssueCSatStates_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "setIssueCSatStates", "(Lorg/json/JSONObject;)V");
				JNIEnv.CallVoidMethod (Handle, id_setIssueCSatStates_Lorg_json_JSONObject_, new JValue (value));
			}
		}

		static IntPtr id_getIssues;
		/// <summary>
		/// Read-only JSONArray. StoreIssues passes a whole JSONArray and StoreIssue a single
		/// JSONObject.
		/// </summary>
		protected unsafe global::Org.Json.JSONArray Issues {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getIssues' and count(parameter)=0]"
			[Register ("getIssues", "()Lorg/json/JSONArray;", "GetGetIssuesHandler")]
			get {
				if (id_getIssues == IntPtr.Zero)
					id_getIssues = JNIEnv.GetMethodID (class_ref, "getIssues", "()Lorg/json/JSONArray;");
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (JNIEnv.CallObjectMethod  (Handle, id_getIssues), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getIssuesIdList;
		/// <summary>
		/// Read-only JSONArray returned by Java getIssuesIdList, wrapped through GetObject.
		/// </summary>
		protected unsafe global::Org.Json.JSONArray IssuesIdList {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getIssuesIdList' and count(parameter)=0]"
			[Register ("getIssuesIdList", "()Lorg/json/JSONArray;", "GetGetIssuesIdListHandler")]
			get {
				if (id_getIssuesIdList == IntPtr.Zero)
					id_getIssuesIdList = JNIEnv.GetMethodID (class_ref, "getIssuesIdList", "()Lorg/json/JSONArray;");
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (JNIEnv.CallObjectMethod  (Handle, id_getIssuesIdList), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getIssuesTs;
		/// <summary>
		/// The Java getter declares java.util.HashMap, exposed here as the non-generic IDictionary,
		/// so keys and values come back as object and must be cast. SetIssuesTs takes one string
		/// rather than a map, so no setter is bound.
		/// </summary>
		protected unsafe global::System.Collections.IDictionary IssuesTs {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getIssuesTs' and count(parameter)=0]"
			[Register ("getIssuesTs", "()Ljava/util/HashMap;", "GetGetIssuesTsHandler")]
			get {
				if (id_getIssuesTs == IntPtr.Zero)
					id_getIssuesTs = JNIEnv.GetMethodID (class_ref, "getIssuesTs", "()Ljava/util/HashMap;");
				// JavaDictionary.FromJniHandle takes over the returned local reference, as
				// TransferLocalRef says, and presents the Java map through IDictionary.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getIssuesTs), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getLaunchReviewCounter;
		static IntPtr id_setLaunchReviewCounter_I;
		/// <summary>
		/// Primitive int (JNI I), so unlike the boxed properties it can never be null, and
		/// CallIntMethod returns it with no reference to release.
		/// </summary>
		protected unsafe int LaunchReviewCounter {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getLaunchReviewCounter' and count(parameter)=0]"
			[Register ("getLaunchReviewCounter", "()I", "GetGetLaunchReviewCounterHandler")]
			get {
				if (id_getLaunchReviewCounter == IntPtr.Zero)
					id_getLaunchReviewCounter = JNIEnv.GetMethodID (class_ref, "getLaunchReviewCounter", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getLaunchReviewCounter);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setLaunchReviewCounter' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setLaunchReviewCounter", "(I)V", "GetSetLaunchReviewCounter_IHandler")]
			set {
				if (id_setLaunchReviewCounter_I == IntPtr.Zero)
					id_setLaunchReviewCounter_I = JNIEnv.GetMethodID (class_ref, "setLaunchReviewCounter", "(I)V");
				// JValue(int) passes the number by value: assigning 3 sends the jint 3, with
				// nothing to delete afterwards.
				JNIEnv.CallVoidMethod (Handle, id_setLaunchReviewCounter_I, new JValue (value));
			}
		}

		static IntPtr id_getLibraryVersion;
		static IntPtr id_setLibraryVersion_Ljava_lang_String_;
		/// <summary>
		/// String bound both ways through getLibraryVersion and setLibraryVersion.
		/// </summary>
		protected unsafe string LibraryVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getLibraryVersion' and count(parameter)=0]"
			[Register ("getLibraryVersion", "()Ljava/lang/String;", "GetGetLibraryVersionHandler")]
			get {
				if (id_getLibraryVersion == IntPtr.Zero)
					id_getLibraryVersion = JNIEnv.GetMethodID (class_ref, "getLibraryVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLibraryVersion), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setLibraryVersion' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setLibraryVersion", "(Ljava/lang/String;)V", "GetSetLibraryVersion_Ljava_lang_String_Handler")]
			set {
				if (id_setLibraryVersion_Ljava_lang_String_ == IntPtr.Zero)
					id_setLibraryVersion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLibraryVersion", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.CallVoidMethod (Handle, id_setLibraryVersion_Ljava_lang_String_, new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_getOpenConversations;
		static IntPtr id_setOpenConversations_Ljava_util_List_;
		/// <summary>
		/// Non-generic IList bound both ways; list elements come back as object and must be cast by
		/// the caller.
		/// </summary>
		protected unsafe global::System.Collections.IList OpenConversations {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getOpenConversations' and count(parameter)=0]"
			[Register ("getOpenConversations", "()Ljava/util/List;", "GetGetOpenConversationsHandler")]
			get {
				if (id_getOpenConversations == IntPtr.Zero)
					id_getOpenConversations = JNIEnv.GetMethodID (class_ref, "getOpenConversations", "()Ljava/util/List;");
				// JavaList.FromJniHandle takes over the returned local reference and exposes the
				// Java list through IList.
				return global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getOpenConversations), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setOpenConversations' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
			[Register ("setOpenConversations", "(Ljava/util/List;)V", "GetSetOpenConversations_Ljava_util_List_Handler")]
			set {
				if (id_setOpenConversations_Ljava_util_List_ == IntPtr.Zero)
					id_setOpenConversations_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setOpenConversations", "(Ljava/util/List;)V");
				// ToLocalJniHandle produces a local reference to a java.util.List for value; this
				// setter owns it and deletes it once the call returns.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				JNIEnv.CallVoidMethod (Handle, id_setOpenConversations_Ljava_util_List_, new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_getReply;
		/// <summary>
		/// Read-only string. StoreReply is the bound method that passes a string under a matching
		/// name.
		/// </summary>
		protected unsafe string Reply {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getReply' and count(parameter)=0]"
			[Register ("getReply", "()Ljava/lang/String;", "GetGetReplyHandler")]
			get {
				if (id_getReply == IntPtr.Zero)
					id_getReply = JNIEnv.GetMethodID (class_ref, "getReply", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getReply), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getRequireEmail;
		static IntPtr id_setRequireEmail_Ljava_lang_Boolean_;
		/// <summary>
		/// Public boxed Boolean bound both ways; getter results may be null.
		/// </summary>
		public unsafe global::Java.Lang.Boolean RequireEmail {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getRequireEmail' and count(parameter)=0]"
			[Register ("getRequireEmail", "()Ljava/lang/Boolean;", "GetGetRequireEmailHandler")]
			get {
				if (id_getRequireEmail == IntPtr.Zero)
					id_getRequireEmail = JNIEnv.GetMethodID (class_ref, "getRequireEmail", "()Ljava/lang/Boolean;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_getRequireEmail), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setRequireEmail' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
			[Register ("setRequireEmail", "(Ljava/lang/Boolean;)V", "GetSetRequireEmail_Ljava_lang_Boolean_Handler")]
			set {
				if (id_setRequireEmail_Ljava_lang_Boolean_ == IntPtr.Zero)
					id_setRequireEmail_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setRequireEmail", "(Ljava/lang/Boolean;)V");
				JNIEnv.CallVoidMethod (Handle, id_setRequireEmail_Ljava_lang_Boolean_, new JValue (value));
			}
		}

		static IntPtr id_getReviewCounter;
		static IntPtr id_setReviewCounter_I;
		/// <summary>
		/// Primitive int bound both ways; the getter cannot return null and the setter passes the
		/// number by value.
		/// </summary>
		protected unsafe int ReviewCounter {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getReviewCounter' and count(parameter)=0]"
			[Register ("getReviewCounter", "()I", "GetGetReviewCounterHandler")]
			get {
				if (id_getReviewCounter == IntPtr.Zero)
					id_getReviewCounter = JNIEnv.GetMethodID (class_ref, "getReviewCounter", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getReviewCounter);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setReviewCounter' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setReviewCounter", "(I)V", "GetSetReviewCounter_IHandler")]
			set {
				if (id_setReviewCounter_I == IntPtr.Zero)
					id_setReviewCounter_I = JNIEnv.GetMethodID (class_ref, "setReviewCounter", "(I)V");
				JNIEnv.CallVoidMethod (Handle, id_setReviewCounter_I, new JValue (value));
			}
		}

		static IntPtr id_getReviewed;
		/// <summary>
		/// Read-only primitive int. SetReviewed is the parameterless method with a matching name;
		/// it takes no value.
		/// </summary>
		protected unsafe int Reviewed {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getReviewed' and count(parameter)=0]"
			[Register ("getReviewed", "()I", "GetGetReviewedHandler")]
			get {
				if (id_getReviewed == IntPtr.Zero)
					id_getReviewed = JNIEnv.GetMethodID (class_ref, "getReviewed", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getReviewed);
			}
		}

		static IntPtr id_getScreenShotDraft;
		static IntPtr id_setScreenShotDraft_Ljava_lang_Boolean_;
		/// <summary>
		/// Public boxed Boolean bound both ways through getScreenShotDraft and setScreenShotDraft.
		/// </summary>
		public unsafe global::Java.Lang.Boolean ScreenShotDraft {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getScreenShotDraft' and count(parameter)=0]"
			[Register ("getScreenShotDraft", "()Ljava/lang/Boolean;", "GetGetScreenShotDraftHandler")]
			get {
				if (id_getScreenShotDraft == IntPtr.Zero)
					id_getScreenShotDraft = JNIEnv.GetMethodID (class_ref, "getScreenShotDraft", "()Ljava/lang/Boolean;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_getScreenShotDraft), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setScreenShotDraft' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
			[Register ("setScreenShotDraft", "(Ljava/lang/Boolean;)V", "GetSetScreenShotDraft_Ljava_lang_Boolean_Handler")]
			set {
				if (id_setScreenShotDraft_Ljava_lang_Boolean_ == IntPtr.Zero)
					id_setScreenShotDraft_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setScreenShotDraft", "(Ljava/lang/Boolean;)V");
				JNIEnv.CallVoidMethod (Handle, id_setScreenShotDraft_Ljava_lang_Boolean_, new JValue (value));
			}
		}

		static IntPtr id_getSdkType;
		static IntPtr id_setSdkType_Ljava_lang_String_;
		/// <summary>
		/// String bound both ways through getSdkType and setSdkType.
		/// </summary>
		protected unsafe string SdkType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getSdkType' and count(parameter)=0]"
			[Register ("getSdkType", "()Ljava/lang/String;", "GetGetSdkTypeHandler")]
			get {
				if (id_getSdkType == IntPtr.Zero)
					id_getSdkType = JNIEnv.GetMethodID (class_ref, "getSdkType", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSdkType), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setSdkType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setSdkType", "(Ljava/lang/String;)V", "GetSetSdkType_Ljava_lang_String_Handler")]
			set {
				if (id_setSdkType_Ljava_lang_String_ == IntPtr.Zero)
					id_setSdkType_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSdkType", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.CallVoidMethod (Handle, id_setSdkType_Ljava_lang_String_, new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_getServerTimeDelta;
		static IntPtr id_setServerTimeDelta_Ljava_lang_Float_;
		/// <summary>
		/// Boxed java.lang.Float, so the value may be null, and a float has to be wrapped in
		/// Java.Lang.Float before it can be assigned.
		/// </summary>
		protected unsafe global::Java.Lang.Float ServerTimeDelta {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getServerTimeDelta' and count(parameter)=0]"
			[Register ("getServerTimeDelta", "()Ljava/lang/Float;", "GetGetServerTimeDeltaHandler")]
			get {
				if (id_getServerTimeDelta == IntPtr.Zero)
					id_getServerTimeDelta = JNIEnv.GetMethodID (class_ref, "getServerTimeDelta", "()Ljava/lang/Float;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (JNIEnv.CallObjectMethod  (Handle, id_getServerTimeDelta), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setServerTimeDelta' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
			[Register ("setServerTimeDelta", "(Ljava/lang/Float;)V", "GetSetServerTimeDelta_Ljava_lang_Float_Handler")]
			set {
				if (id_setServerTimeDelta_Ljava_lang_Float_ == IntPtr.Zero)
					id_setServerTimeDelta_Ljava_lang_Float_ = JNIEnv.GetMethodID (class_ref, "setServerTimeDelta", "(Ljava/lang/Float;)V");
				JNIEnv.CallVoidMethod (Handle, id_setServerTimeDelta_Ljava_lang_Float_, new JValue (value));
			}
		}

		static IntPtr id_getShowSearchOnNewConversation;
		/// <summary>
		/// Public read of a boxed Boolean. SetShowSearchOnNewConversation is the separate method
		/// that passes a java.lang.Boolean.
		/// </summary>
		public unsafe global::Java.Lang.Boolean ShowSearchOnNewConversation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getShowSearchOnNewConversation' and count(parameter)=0]"
			[Register ("getShowSearchOnNewConversation", "()Ljava/lang/Boolean;", "GetGetShowSearchOnNewConversationHandler")]
			get {
				if (id_getShowSearchOnNewConversation == IntPtr.Zero)
					id_getShowSearchOnNewConversation = JNIEnv.GetMethodID (class_ref, "getShowSearchOnNewConversation", "()Ljava/lang/Boolean;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_getShowSearchOnNewConversation), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getStoredFiles;
		static IntPtr id_setStoredFiles_Lorg_json_JSONArray_;
		/// <summary>
		/// JSONArray bound both ways; the setter borrows the handle of the array it is given.
		/// </summary>
		protected unsafe global::Org.Json.JSONArray StoredFiles {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getStoredFiles' and count(parameter)=0]"
			[Register ("getStoredFiles", "()Lorg/json/JSONArray;", "GetGetStoredFilesHandler")]
			get {
				if (id_getStoredFiles == IntPtr.Zero)
					id_getStoredFiles = JNIEnv.GetMethodID (class_ref, "getStoredFiles", "()Lorg/json/JSONArray;");
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (JNIEnv.CallObjectMethod  (Handle, id_getStoredFiles), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setStoredFiles' and count(parameter)=1 and parameter[1][@type='org.json.JSONArray']]"
			[Register ("setStoredFiles", "(Lorg/json/JSONArray;)V", "GetSetStoredFiles_Lorg_json_JSONArray_Handler")]
			set {
				if (id_setStoredFiles_Lorg_json_JSONArray_ == IntPtr.Zero)
					id_setStoredFiles_Lorg_json_JSONArray_ = JNIEnv.GetMethodID (class_ref, "setStoredFiles", "(Lorg/json/JSONArray;)V");
				JNIEnv.CallVoidMethod (Handle, id_setStoredFiles_Lorg_json_JSONArray_, new JValue (value));
			}
		}

		static IntPtr id_getSwapComplete;
		static IntPtr id_setSwapComplete_Ljava_lang_Boolean_;
		/// <summary>
		/// Boxed Boolean bound both ways through getSwapComplete and setSwapComplete.
		/// </summary>
		protected unsafe global::Java.Lang.Boolean SwapComplete {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getSwapComplete' and count(parameter)=0]"
			[Register ("getSwapComplete", "()Ljava/lang/Boolean;", "GetGetSwapCompleteHandler")]
			get {
				if (id_getSwapComplete == IntPtr.Zero)
					id_getSwapComplete = JNIEnv.GetMethodID (class_ref, "getSwapComplete", "()Ljava/lang/Boolean;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_getSwapComplete), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setSwapComplete' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
			[Register ("setSwapComplete", "(Ljava/lang/Boolean;)V", "GetSetSwapComplete_Ljava_lang_Boolean_Handler")]
			set {
				if (id_setSwapComplete_Ljava_lang_Boolean_ == IntPtr.Zero)
					id_setSwapComplete_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setSwapComplete", "(Ljava/lang/Boolean;)V");
				JNIEnv.CallVoidMethod (Handle, id_setSwapComplete_Ljava_lang_Boolean_, new JValue (value));
			}
		}

		static IntPtr id_getTotalNotifCnt;
		/// <summary>
		/// Read-only boxed Integer, possibly null, like ActiveNotifCnt.
		/// </summary>
		protected unsafe global::Java.Lang.Integer TotalNotifCnt {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getTotalNotifCnt' and count(parameter)=0]"
			[Register ("getTotalNotifCnt", "()Ljava/lang/Integer;", "GetGetTotalNotifCntHandler")]
			get {
				if (id_getTotalNotifCnt == IntPtr.Zero)
					id_getTotalNotifCnt = JNIEnv.GetMethodID (class_ref, "getTotalNotifCnt", "()Ljava/lang/Integer;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallObjectMethod  (Handle, id_getTotalNotifCnt), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getUUID;
		static IntPtr id_setUUID_Ljava_lang_String_;
		/// <summary>
		/// String bound both ways through getUUID and setUUID.
		/// </summary>
		protected unsafe string UUID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getUUID' and count(parameter)=0]"
			[Register ("getUUID", "()Ljava/lang/String;", "GetGetUUIDHandler")]
			get {
				if (id_getUUID == IntPtr.Zero)
					id_getUUID = JNIEnv.GetMethodID (class_ref, "getUUID", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUUID), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setUUID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setUUID", "(Ljava/lang/String;)V", "GetSetUUID_Ljava_lang_String_Handler")]
			set {
				if (id_setUUID_Ljava_lang_String_ == IntPtr.Zero)
					id_setUUID_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setUUID", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.CallVoidMethod (Handle, id_setUUID_Ljava_lang_String_, new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_getUsername;
		/// <summary>
		/// Public read of a string. The matching writer is the separate SetUsername method.
		/// </summary>
		public unsafe string Username {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getUsername' and count(parameter)=0]"
			[Register ("getUsername", "()Ljava/lang/String;", "GetGetUsernameHandler")]
			get {
				if (id_getUsername == IntPtr.Zero)
					id_getUsername = JNIEnv.GetMethodID (class_ref, "getUsername", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUsername), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Calls Java addMessages with a JSONObject and a JSONArray and returns the JSONObject it
		/// yields. Both arguments travel as handles they already hold, so nothing is created or
		/// deleted here.
		/// </summary>
		static IntPtr id_addMessages_Lorg_json_JSONObject_Lorg_json_JSONArray_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='addMessages' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='org.json.JSONArray']]"
		[Register ("addMessages", "(Lorg/json/JSONObject;Lorg/json/JSONArray;)Lorg/json/JSONObject;", "")]
		protected unsafe global::Org.Json.JSONObject AddMessages (global::Org.Json.JSONObject p0, global::Org.Json.JSONArray p1)
		{
			if (id_addMessages_Lorg_json_JSONObject_Lorg_json_JSONArray_ == IntPtr.Zero)
				id_addMessages_Lorg_json_JSONObject_Lorg_json_JSONArray_ = JNIEnv.GetMethodID (class_ref, "addMessages", "(Lorg/json/JSONObject;Lorg/json/JSONArray;)Lorg/json/JSONObject;");
			// The returned reference is wrapped before the method returns; a null Java result
			// becomes null.
			global::Org.Json.JSONObject __ret = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_addMessages_Lorg_json_JSONObject_Lorg_json_JSONArray_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Passes one string to Java clearAndUpdateActiveConversation and returns nothing.
		/// </summary>
		static IntPtr id_clearAndUpdateActiveConversation_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='clearAndUpdateActiveConversation' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("clearAndUpdateActiveConversation", "(Ljava/lang/String;)V", "")]
		protected unsafe void ClearAndUpdateActiveConversation (string p0)
		{
			if (id_clearAndUpdateActiveConversation_Ljava_lang_String_ == IntPtr.Zero)
				id_clearAndUpdateActiveConversation_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "clearAndUpdateActiveConversation", "(Ljava/lang/String;)V");
			// The converted string must stay alive until CallVoidMethod returns, which is why it
			// is deleted only after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod  (Handle, id_clearAndUpdateActiveConversation_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Parameterless void call: once the ID is cached, CallVoidMethod is the only JNI work and
		/// no references are created.
		/// </summary>
		static IntPtr id_clearBreadCrumbs;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='clearBreadCrumbs' and count(parameter)=0]"
		[Register ("clearBreadCrumbs", "()V", "")]
		protected unsafe void ClearBreadCrumbs ()
		{
			if (id_clearBreadCrumbs == IntPtr.Zero)
				id_clearBreadCrumbs = JNIEnv.GetMethodID (class_ref, "clearBreadCrumbs", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_clearBreadCrumbs);
		}

		/// <summary>
		/// Parameterless void call to Java clearDatabase; after the first use, only the call
		/// remains.
		/// </summary>
		static IntPtr id_clearDatabase;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='clearDatabase' and count(parameter)=0]"
		[Register ("clearDatabase", "()V", "")]
		protected unsafe void ClearDatabase ()
		{
			if (id_clearDatabase == IntPtr.Zero)
				id_clearDatabase = JNIEnv.GetMethodID (class_ref, "clearDatabase", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_clearDatabase);
		}

		/// <summary>
		/// Parameterless void call to Java clearUserData, with its own cached ID.
		/// </summary>
		static IntPtr id_clearUserData;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='clearUserData' and count(parameter)=0]"
		[Register ("clearUserData", "()V", "")]
		protected unsafe void ClearUserData ()
		{
			if (id_clearUserData == IntPtr.Zero)
				id_clearUserData = JNIEnv.GetMethodID (class_ref, "clearUserData", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_clearUserData);
		}

		/// <summary>
		/// One of four bound index calls, along with LoadIndex, ReadIndex and StoreIndex; this one
		/// passes and returns nothing.
		/// </summary>
		static IntPtr id_deleteIndex;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='deleteIndex' and count(parameter)=0]"
		[Register ("deleteIndex", "()V", "")]
		protected unsafe void DeleteIndex ()
		{
			if (id_deleteIndex == IntPtr.Zero)
				id_deleteIndex = JNIEnv.GetMethodID (class_ref, "deleteIndex", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_deleteIndex);
		}

		/// <summary>
		/// Both strings are converted before the call and both local references are deleted after
		/// it; a null argument becomes a null Java reference.
		/// </summary>
		static IntPtr id_deleteMessage_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='deleteMessage' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("deleteMessage", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		protected unsafe void DeleteMessage (string p0, string p1)
		{
			if (id_deleteMessage_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_deleteMessage_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "deleteMessage", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallVoidMethod  (Handle, id_deleteMessage_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Parameterless void call to Java enableReview.
		/// </summary>
		static IntPtr id_enableReview;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='enableReview' and count(parameter)=0]"
		[Register ("enableReview", "()V", "")]
		protected unsafe void EnableReview ()
		{
			if (id_enableReview == IntPtr.Zero)
				id_enableReview = JNIEnv.GetMethodID (class_ref, "enableReview", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_enableReview);
		}

		/// <summary>
		/// Converts the key, calls Java getEtag, and turns the returned Java string into a managed
		/// one before the key's local reference is deleted.
		/// </summary>
		static IntPtr id_getEtag_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getEtag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getEtag", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		protected unsafe string GetEtag (string p0)
		{
			if (id_getEtag_Ljava_lang_String_ == IntPtr.Zero)
				id_getEtag_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getEtag", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// __ret is already a .NET string at this point, so deleting native_p0 afterwards
			// cannot affect the returned value.
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getEtag_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Calls the one-string overload of Java getFailedMessages, separate from the no-argument
		/// FailedMessages property, and returns the JSONArray wrapped by GetObject.
		/// </summary>
		static IntPtr id_getFailedMessages_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getFailedMessages' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getFailedMessages", "(Ljava/lang/String;)Lorg/json/JSONArray;", "")]
		protected unsafe global::Org.Json.JSONArray GetFailedMessages (string p0)
		{
			if (id_getFailedMessages_Ljava_lang_String_ == IntPtr.Zero)
				id_getFailedMessages_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getFailedMessages", "(Ljava/lang/String;)Lorg/json/JSONArray;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The result is wrapped before the argument's local reference is deleted, so the
			// returned JSONArray does not depend on native_p0.
			global::Org.Json.JSONArray __ret = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (JNIEnv.CallObjectMethod  (Handle, id_getFailedMessages_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Public lookup that passes one string to Java getIssue and returns the JSONObject it
		/// yields, or null.
		/// </summary>
		static IntPtr id_getIssue_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getIssue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getIssue", "(Ljava/lang/String;)Lorg/json/JSONObject;", "")]
		public unsafe global::Org.Json.JSONObject GetIssue (string p0)
		{
			if (id_getIssue_Ljava_lang_String_ == IntPtr.Zero)
				id_getIssue_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getIssue", "(Ljava/lang/String;)Lorg/json/JSONObject;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::Org.Json.JSONObject __ret = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_getIssue_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Returns a primitive int, so the result cannot be null; only the string argument needs a
		/// local reference.
		/// </summary>
		static IntPtr id_getIssuePushCount_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getIssuePushCount' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getIssuePushCount", "(Ljava/lang/String;)I", "")]
		protected unsafe int GetIssuePushCount (string p0)
		{
			if (id_getIssuePushCount_Ljava_lang_String_ == IntPtr.Zero)
				id_getIssuePushCount_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getIssuePushCount", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The int is stored in __ret before the argument is deleted, so the return value is
			// independent of native_p0.
			int __ret = JNIEnv.CallIntMethod  (Handle, id_getIssuePushCount_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Passes two strings to Java getMessage and returns the JSONObject it yields; both local
		/// references are deleted after the result has been wrapped.
		/// </summary>
		static IntPtr id_getMessage_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='getMessage' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("getMessage", "(Ljava/lang/String;Ljava/lang/String;)Lorg/json/JSONObject;", "")]
		protected unsafe global::Org.Json.JSONObject GetMessage (string p0, string p1)
		{
			if (id_getMessage_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_getMessage_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getMessage", "(Ljava/lang/String;Ljava/lang/String;)Lorg/json/JSONObject;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			global::Org.Json.JSONObject __ret = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_getMessage_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Parameterless void call to Java loadIndex.
		/// </summary>
		static IntPtr id_loadIndex;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='loadIndex' and count(parameter)=0]"
		[Register ("loadIndex", "()V", "")]
		protected unsafe void LoadIndex ()
		{
			if (id_loadIndex == IntPtr.Zero)
				id_loadIndex = JNIEnv.GetMethodID (class_ref, "loadIndex", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_loadIndex);
		}

		/// <summary>
		/// Passes two JSONArray handles to Java mergeMessages and wraps the JSONArray it returns;
		/// neither argument is converted or released here.
		/// </summary>
		static IntPtr id_mergeMessages_Lorg_json_JSONArray_Lorg_json_JSONArray_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='mergeMessages' and count(parameter)=2 and parameter[1][@type='org.json.JSONArray'] and parameter[2][@type='org.json.JSONArray']]"
		[Register ("mergeMessages", "(Lorg/json/JSONArray;Lorg/json/JSONArray;)Lorg/json/JSONArray;", "")]
		protected unsafe global::Org.Json.JSONArray MergeMessages (global::Org.Json.JSONArray p0, global::Org.Json.JSONArray p1)
		{
			if (id_mergeMessages_Lorg_json_JSONArray_Lorg_json_JSONArray_ == IntPtr.Zero)
				id_mergeMessages_Lorg_json_JSONArray_Lorg_json_JSONArray_ = JNIEnv.GetMethodID (class_ref, "mergeMessages", "(Lorg/json/JSONArray;Lorg/json/JSONArray;)Lorg/json/JSONArray;");
			global::Org.Json.JSONArray __ret = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (JNIEnv.CallObjectMethod  (Handle, id_mergeMessages_Lorg_json_JSONArray_Lorg_json_JSONArray_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// No-argument overload of popFailedMessage; its JNI signature differs from the one-string
		/// overload below, so it keeps its own cached ID.
		/// </summary>
		static IntPtr id_popFailedMessage;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='popFailedMessage' and count(parameter)=0]"
		[Register ("popFailedMessage", "()Lorg/json/JSONObject;", "")]
		protected unsafe global::Org.Json.JSONObject PopFailedMessage ()
		{
			if (id_popFailedMessage == IntPtr.Zero)
				id_popFailedMessage = JNIEnv.GetMethodID (class_ref, "popFailedMessage", "()Lorg/json/JSONObject;");
			// The returned reference is wrapped as a JSONObject, or null when Java returns null.
			global::Org.Json.JSONObject __ret = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_popFailedMessage), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// One-string overload of popFailedMessage; the string crosses as a temporary local
		/// reference and the result is wrapped before that reference is deleted.
		/// </summary>
		static IntPtr id_popFailedMessage_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='popFailedMessage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("popFailedMessage", "(Ljava/lang/String;)Lorg/json/JSONObject;", "")]
		protected unsafe global::Org.Json.JSONObject PopFailedMessage (string p0)
		{
			if (id_popFailedMessage_Ljava_lang_String_ == IntPtr.Zero)
				id_popFailedMessage_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "popFailedMessage", "(Ljava/lang/String;)Lorg/json/JSONObject;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::Org.Json.JSONObject __ret = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_popFailedMessage_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Passes one string to Java pushBreadCrumb and returns nothing.
		/// </summary>
		static IntPtr id_pushBreadCrumb_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='pushBreadCrumb' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("pushBreadCrumb", "(Ljava/lang/String;)V", "")]
		protected unsafe void PushBreadCrumb (string p0)
		{
			if (id_pushBreadCrumb_Ljava_lang_String_ == IntPtr.Zero)
				id_pushBreadCrumb_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "pushBreadCrumb", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod  (Handle, id_pushBreadCrumb_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Returns the java.util.HashMap from Java readIndex as a non-generic IDictionary.
		/// </summary>
		static IntPtr id_readIndex;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='readIndex' and count(parameter)=0]"
		[Register ("readIndex", "()Ljava/util/HashMap;", "")]
		protected unsafe global::System.Collections.IDictionary ReadIndex ()
		{
			if (id_readIndex == IntPtr.Zero)
				id_readIndex = JNIEnv.GetMethodID (class_ref, "readIndex", "()Ljava/util/HashMap;");
			// FromJniHandle takes over the local reference from CallObjectMethod, so no
			// DeleteLocalRef is needed here.
			global::System.Collections.IDictionary __ret = global::Android.Runtime.JavaDictionary.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_readIndex), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Passes one string to Java resetIssueCount and returns nothing.
		/// </summary>
		static IntPtr id_resetIssueCount_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='resetIssueCount' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("resetIssueCount", "(Ljava/lang/String;)V", "")]
		protected unsafe void ResetIssueCount (string p0)
		{
			if (id_resetIssueCount_Ljava_lang_String_ == IntPtr.Zero)
				id_resetIssueCount_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "resetIssueCount", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod  (Handle, id_resetIssueCount_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// The method that sends a JSONObject to Java setAppConfig, standing in for the missing
		/// setter of the public AppConfig property.
		/// </summary>
		static IntPtr id_setAppConfig_Lorg_json_JSONObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setAppConfig' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("setAppConfig", "(Lorg/json/JSONObject;)V", "")]
		protected unsafe void SetAppConfig (global::Org.Json.JSONObject p0)
		{
			if (id_setAppConfig_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_setAppConfig_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "setAppConfig", "(Lorg/json/JSONObject;)V");
			// Only the handle of p0 is passed; the caller keeps ownership of the JSONObject.
			JNIEnv.CallVoidMethod  (Handle, id_setAppConfig_Lorg_json_JSONObject_, new JValue (p0));
		}

		/// <summary>
		/// Parameterless call to Java setDBFlag; the field name has no type suffix because the JNI
		/// signature has no parameters.
		/// </summary>
		static IntPtr id_setDBFlag;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setDBFlag' and count(parameter)=0]"
		[Register ("setDBFlag", "()V", "")]
		protected unsafe void SetDBFlag ()
		{
			if (id_setDBFlag == IntPtr.Zero)
				id_setDBFlag = JNIEnv.GetMethodID (class_ref, "setDBFlag", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_setDBFlag);
		}

		/// <summary>
		/// Passes one string to Java setDeviceToken, the value the public DeviceToken getter reads
		/// through getDeviceToken.
		/// </summary>
		static IntPtr id_setDeviceToken_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setDeviceToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDeviceToken", "(Ljava/lang/String;)V", "")]
		protected unsafe void SetDeviceToken (string p0)
		{
			if (id_setDeviceToken_Ljava_lang_String_ == IntPtr.Zero)
				id_setDeviceToken_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDeviceToken", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setDeviceToken_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Passes one string to Java setEmail; the string's local reference is deleted after the
		/// call.
		/// </summary>
		static IntPtr id_setEmail_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setEmail", "(Ljava/lang/String;)V", "")]
		protected unsafe void SetEmail (string p0)
		{
			if (id_setEmail_Ljava_lang_String_ == IntPtr.Zero)
				id_setEmail_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setEmail", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setEmail_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Passes two strings to Java setEtag; both are converted first, held during the call, and
		/// deleted afterwards.
		/// </summary>
		static IntPtr id_setEtag_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setEtag' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("setEtag", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		protected unsafe void SetEtag (string p0, string p1)
		{
			if (id_setEtag_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setEtag_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setEtag", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallVoidMethod  (Handle, id_setEtag_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Passes one string to Java setForegroundIssue.
		/// </summary>
		static IntPtr id_setForegroundIssue_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setForegroundIssue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setForegroundIssue", "(Ljava/lang/String;)V", "")]
		protected unsafe void SetForegroundIssue (string p0)
		{
			if (id_setForegroundIssue_Ljava_lang_String_ == IntPtr.Zero)
				id_setForegroundIssue_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setForegroundIssue", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setForegroundIssue_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Passes a java.lang.Boolean handle to Java setHideNameAndEmail; a null wrapper sends
		/// null, not false.
		/// </summary>
		static IntPtr id_setHideNameAndEmail_Ljava_lang_Boolean_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setHideNameAndEmail' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[Register ("setHideNameAndEmail", "(Ljava/lang/Boolean;)V", "")]
		protected unsafe void SetHideNameAndEmail (global::Java.Lang.Boolean p0)
		{
			if (id_setHideNameAndEmail_Ljava_lang_Boolean_ == IntPtr.Zero)
				id_setHideNameAndEmail_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setHideNameAndEmail", "(Ljava/lang/Boolean;)V");
			JNIEnv.CallVoidMethod  (Handle, id_setHideNameAndEmail_Ljava_lang_Boolean_, new JValue (p0));
		}

		/// <summary>
		/// Passes a single string to Java setIssuesTs, although the IssuesTs getter returns a map.
		/// </summary>
		static IntPtr id_setIssuesTs_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setIssuesTs' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setIssuesTs", "(Ljava/lang/String;)V", "")]
		protected unsafe void SetIssuesTs (string p0)
		{
			if (id_setIssuesTs_Ljava_lang_String_ == IntPtr.Zero)
				id_setIssuesTs_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setIssuesTs", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setIssuesTs_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Parameterless call to Java setReviewed; it takes no value, unlike the int getter
		/// Reviewed.
		/// </summary>
		static IntPtr id_setReviewed;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setReviewed' and count(parameter)=0]"
		[Register ("setReviewed", "()V", "")]
		protected unsafe void SetReviewed ()
		{
			if (id_setReviewed == IntPtr.Zero)
				id_setReviewed = JNIEnv.GetMethodID (class_ref, "setReviewed", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_setReviewed);
		}

		/// <summary>
		/// Passes a java.lang.Boolean handle to Java setShowSearchOnNewConversation.
		/// </summary>
		static IntPtr id_setShowSearchOnNewConversation_Ljava_lang_Boolean_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setShowSearchOnNewConversation' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[Register ("setShowSearchOnNewConversation", "(Ljava/lang/Boolean;)V", "")]
		protected unsafe void SetShowSearchOnNewConversation (global::Java.Lang.Boolean p0)
		{
			if (id_setShowSearchOnNewConversation_Ljava_lang_Boolean_ == IntPtr.Zero)
				id_setShowSearchOnNewConversation_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setShowSearchOnNewConversation", "(Ljava/lang/Boolean;)V");
			JNIEnv.CallVoidMethod  (Handle, id_setShowSearchOnNewConversation_Ljava_lang_Boolean_, new JValue (p0));
		}

		/// <summary>
		/// Passes one string to Java setUsername; the string's local reference is released after
		/// the call.
		/// </summary>
		static IntPtr id_setUsername_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='setUsername' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setUsername", "(Ljava/lang/String;)V", "")]
		protected unsafe void SetUsername (string p0)
		{
			if (id_setUsername_Ljava_lang_String_ == IntPtr.Zero)
				id_setUsername_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setUsername", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setUsername_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Passes one string to Java storeConversationDetail.
		/// </summary>
		static IntPtr id_storeConversationDetail_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='storeConversationDetail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("storeConversationDetail", "(Ljava/lang/String;)V", "")]
		protected unsafe void StoreConversationDetail (string p0)
		{
			if (id_storeConversationDetail_Ljava_lang_String_ == IntPtr.Zero)
				id_storeConversationDetail_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "storeConversationDetail", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod  (Handle, id_storeConversationDetail_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Mixed arguments: the string is converted and later deleted, while the JSONObject goes
		/// over as the handle it already holds.
		/// </summary>
		static IntPtr id_storeFailedApiCall_Ljava_lang_String_Lorg_json_JSONObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='storeFailedApiCall' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONObject']]"
		[Register ("storeFailedApiCall", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "")]
		protected unsafe void StoreFailedApiCall (string p0, global::Org.Json.JSONObject p1)
		{
			if (id_storeFailedApiCall_Ljava_lang_String_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_storeFailedApiCall_Ljava_lang_String_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "storeFailedApiCall", "(Ljava/lang/String;Lorg/json/JSONObject;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod  (Handle, id_storeFailedApiCall_Ljava_lang_String_Lorg_json_JSONObject_, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Five-argument overload: four strings followed by a primitive int, matching the signature
		/// ending in I.
		/// </summary>
		static IntPtr id_storeFailedMessage_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='storeFailedMessage' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='int']]"
		[Register ("storeFailedMessage", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)V", "")]
		protected unsafe void StoreFailedMessage (string p0, string p1, string p2, string p3, int p4)
		{
			if (id_storeFailedMessage_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I == IntPtr.Zero)
				id_storeFailedMessage_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "storeFailedMessage", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// All four string references are alive during the call; p4 goes by value and needs no
			// cleanup.
			JNIEnv.CallVoidMethod  (Handle, id_storeFailedMessage_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (native_p3), new JValue (p4));
			// Each of the four local references is deleted separately after the call.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		/// <summary>
		/// One-JSONObject overload of storeFailedMessage, with its own cached ID because its
		/// signature differs from the five-argument one.
		/// </summary>
		static IntPtr id_storeFailedMessage_Lorg_json_JSONObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='storeFailedMessage' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("storeFailedMessage", "(Lorg/json/JSONObject;)V", "")]
		protected unsafe void StoreFailedMessage (global::Org.Json.JSONObject p0)
		{
			if (id_storeFailedMessage_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_storeFailedMessage_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "storeFailedMessage", "(Lorg/json/JSONObject;)V");
			JNIEnv.CallVoidMethod  (Handle, id_storeFailedMessage_Lorg_json_JSONObject_, new JValue (p0));
		}

		/// <summary>
		/// Passes a JSONArray handle to Java storeFaqs.
		/// </summary>
		static IntPtr id_storeFaqs_Lorg_json_JSONArray_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='storeFaqs' and count(parameter)=1 and parameter[1][@type='org.json.JSONArray']]"
		[Register ("storeFaqs", "(Lorg/json/JSONArray;)V", "")]
		protected unsafe void StoreFaqs (global::Org.Json.JSONArray p0)
		{
			if (id_storeFaqs_Lorg_json_JSONArray_ == IntPtr.Zero)
				id_storeFaqs_Lorg_json_JSONArray_ = JNIEnv.GetMethodID (class_ref, "storeFaqs", "(Lorg/json/JSONArray;)V");
			JNIEnv.CallVoidMethod  (Handle, id_storeFaqs_Lorg_json_JSONArray_, new JValue (p0));
		}

		/// <summary>
		/// Passes a managed dictionary to Java storeIndex, whose JNI signature declares a
		/// java.util.HashMap parameter.
		/// </summary>
		static IntPtr id_storeIndex_Ljava_util_HashMap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='storeIndex' and count(parameter)=1 and parameter[1][@type='java.util.HashMap']]"
		[Register ("storeIndex", "(Ljava/util/HashMap;)V", "")]
		protected unsafe void StoreIndex (global::System.Collections.IDictionary p0)
		{
			if (id_storeIndex_Ljava_util_HashMap_ == IntPtr.Zero)
				id_storeIndex_Ljava_util_HashMap_ = JNIEnv.GetMethodID (class_ref, "storeIndex", "(Ljava/util/HashMap;)V");
			// ToLocalJniHandle produces a local reference for p0; this method owns it and deletes
			// it after the call.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
			JNIEnv.CallVoidMethod  (Handle, id_storeIndex_Ljava_util_HashMap_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Passes a single JSONObject handle to Java storeIssue.
		/// </summary>
		static IntPtr id_storeIssue_Lorg_json_JSONObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='storeIssue' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("storeIssue", "(Lorg/json/JSONObject;)V", "")]
		protected unsafe void StoreIssue (global::Org.Json.JSONObject p0)
		{
			if (id_storeIssue_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_storeIssue_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "storeIssue", "(Lorg/json/JSONObject;)V");
			JNIEnv.CallVoidMethod  (Handle, id_storeIssue_Lorg_json_JSONObject_, new JValue (p0));
		}

		/// <summary>
		/// Passes a JSONArray handle to Java storeIssues.
		/// </summary>
		static IntPtr id_storeIssues_Lorg_json_JSONArray_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='storeIssues' and count(parameter)=1 and parameter[1][@type='org.json.JSONArray']]"
		[Register ("storeIssues", "(Lorg/json/JSONArray;)V", "")]
		protected unsafe void StoreIssues (global::Org.Json.JSONArray p0)
		{
			if (id_storeIssues_Lorg_json_JSONArray_ == IntPtr.Zero)
				id_storeIssues_Lorg_json_JSONArray_ = JNIEnv.GetMethodID (class_ref, "storeIssues", "(Lorg/json/JSONArray;)V");
			JNIEnv.CallVoidMethod  (Handle, id_storeIssues_Lorg_json_JSONArray_, new JValue (p0));
		}

		/// <summary>
		/// Public: passes a string, converted to a temporary local reference, and a JSONArray
		/// handle to Java storeMessages.
		/// </summary>
		static IntPtr id_storeMessages_Ljava_lang_String_Lorg_json_JSONArray_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='storeMessages' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONArray']]"
		[Register ("storeMessages", "(Ljava/lang/String;Lorg/json/JSONArray;)V", "")]
		public unsafe void StoreMessages (string p0, global::Org.Json.JSONArray p1)
		{
			if (id_storeMessages_Ljava_lang_String_Lorg_json_JSONArray_ == IntPtr.Zero)
				id_storeMessages_Ljava_lang_String_Lorg_json_JSONArray_ = JNIEnv.GetMethodID (class_ref, "storeMessages", "(Ljava/lang/String;Lorg/json/JSONArray;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod  (Handle, id_storeMessages_Ljava_lang_String_Lorg_json_JSONArray_, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Passes one string to Java storeReply.
		/// </summary>
		static IntPtr id_storeReply_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='storeReply' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("storeReply", "(Ljava/lang/String;)V", "")]
		protected unsafe void StoreReply (string p0)
		{
			if (id_storeReply_Ljava_lang_String_ == IntPtr.Zero)
				id_storeReply_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "storeReply", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod  (Handle, id_storeReply_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Parameterless call to Java unsetDBFlag, the counterpart by name of SetDBFlag.
		/// </summary>
		static IntPtr id_unsetDBFlag;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='unsetDBFlag' and count(parameter)=0]"
		[Register ("unsetDBFlag", "()V", "")]
		protected unsafe void UnsetDBFlag ()
		{
			if (id_unsetDBFlag == IntPtr.Zero)
				id_unsetDBFlag = JNIEnv.GetMethodID (class_ref, "unsetDBFlag", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_unsetDBFlag);
		}

		/// <summary>
		/// Parameterless call to Java updateActiveConversation.
		/// </summary>
		static IntPtr id_updateActiveConversation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='updateActiveConversation' and count(parameter)=0]"
		[Register ("updateActiveConversation", "()V", "")]
		protected unsafe void UpdateActiveConversation ()
		{
			if (id_updateActiveConversation == IntPtr.Zero)
				id_updateActiveConversation = JNIEnv.GetMethodID (class_ref, "updateActiveConversation", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_updateActiveConversation);
		}

		/// <summary>
		/// Passes a java.lang.Integer handle, so a null wrapper reaches Java as null.
		/// </summary>
		static IntPtr id_updateBreadCrumbsLimit_Ljava_lang_Integer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='updateBreadCrumbsLimit' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
		[Register ("updateBreadCrumbsLimit", "(Ljava/lang/Integer;)V", "")]
		protected unsafe void UpdateBreadCrumbsLimit (global::Java.Lang.Integer p0)
		{
			if (id_updateBreadCrumbsLimit_Ljava_lang_Integer_ == IntPtr.Zero)
				id_updateBreadCrumbsLimit_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "updateBreadCrumbsLimit", "(Ljava/lang/Integer;)V");
			JNIEnv.CallVoidMethod  (Handle, id_updateBreadCrumbsLimit_Ljava_lang_Integer_, new JValue (p0));
		}

		/// <summary>
		/// Passes a JSONObject handle to Java updateMessage and returns nothing.
		/// </summary>
		static IntPtr id_updateMessage_Lorg_json_JSONObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='updateMessage' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("updateMessage", "(Lorg/json/JSONObject;)V", "")]
		protected unsafe void UpdateMessage (global::Org.Json.JSONObject p0)
		{
			if (id_updateMessage_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_updateMessage_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "updateMessage", "(Lorg/json/JSONObject;)V");
			JNIEnv.CallVoidMethod  (Handle, id_updateMessage_Lorg_json_JSONObject_, new JValue (p0));
		}

		/// <summary>
		/// Parameterless call to Java updateOpenConversations, the last bound member; it creates no
		/// references.
		/// </summary>
		static IntPtr id_updateOpenConversations;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSStorage']/method[@name='updateOpenConversations' and count(parameter)=0]"
		[Register ("updateOpenConversations", "()V", "")]
		protected unsafe void UpdateOpenConversations ()
		{
			if (id_updateOpenConversations == IntPtr.Zero)
				id_updateOpenConversations = JNIEnv.GetMethodID (class_ref, "updateOpenConversations", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_updateOpenConversations);
		}
	}
}
