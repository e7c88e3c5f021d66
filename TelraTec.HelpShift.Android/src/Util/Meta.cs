/*
 * Binds the Java class com/helpshift/util/Meta, giving C# static access to its custom metadata,
 * the application version string, an assembled metadata JSON object and a metadata callback
 * setter. Each member resolves the class through class_ref, caches its JNI method ID in a static
 * field on first use and then makes a static call. Returned Java references are converted before
 * use: JSON objects are wrapped as Org.Json.JSONObject and strings become .NET strings, with
 * TransferLocalRef letting the conversion take over the local reference.
 */
using System;
using Android.Runtime;


namespace TelraTec.Helpshift.Util {
	[global::Android.Runtime.RegisterAttribute ("com/helpshift/util/Meta", DoNotGenerateAcw = true)]
	public sealed class Meta : global::Java.Lang.Object {
		/// <summary>
		/// Mirrors the Java field TAG; because it is a C# const, its value is copied into calling
		/// code at build time rather than read from Java.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("TAG")]
		public const string Tag = (string) "HelpShiftDebug";
		/// <summary>
		/// Cached Java class reference that JNIEnv.FindClass fills in the first time class_ref is
		/// read.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static	IntPtr	class_ref {
			get {
				return JNIEnv.FindClass ("com/helpshift/util/Meta", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (Meta); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the wrapper takes over the JNI
		/// reference.
		/// </summary>
		internal Meta (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public Meta ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (Meta)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// Allocation and SetHandle come before FinishCreateInstance runs the Java constructor,
			// so the wrapper is bound to its Java object first.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_getCustomMeta;
		public static unsafe global::Org.Json.JSONObject CustomMeta {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='Meta']/method[@name='getCustomMeta' and count(parameter)=0]"
			[global::Android.Runtime.RegisterAttribute ("getCustomMeta", "()Lorg/json/JSONObject;", "GetGetCustomMetaHandler")]
			get {
				if (id_getCustomMeta == IntPtr.Zero)
					id_getCustomMeta = JNIEnv.GetStaticMethodID (class_ref, "getCustomMeta", "()Lorg/json/JSONObject;");
				// GetObject wraps the returned local reference and, with TransferLocalRef, takes
				// ownership of it, so no separate DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getCustomMeta), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getApplicationVersion_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='Meta']/method[@name='getApplicationVersion' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.RegisterAttribute ("getApplicationVersion", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public unsafe static string GetApplicationVersion (global::Android.Content.Context p0)
		{
			if (id_getApplicationVersion_Landroid_content_Context_ == IntPtr.Zero)
				id_getApplicationVersion_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getApplicationVersion", "(Landroid/content/Context;)Ljava/lang/String;");
			// JNIEnv.GetString copies the Java string into a .NET string and, under
			// TransferLocalRef, releases the local reference.
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getApplicationVersion_Landroid_content_Context_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_getMetaInfo_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='Meta']/method[@name='getMetaInfo' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.Boolean'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("getMetaInfo", "(Landroid/content/Context;Ljava/lang/Boolean;Ljava/lang/String;)Lorg/json/JSONObject;", "")]
		public unsafe static global::Org.Json.JSONObject GetMetaInfo (global::Android.Content.Context p0, global::Java.Lang.Boolean p1, string p2)
		{
			if (id_getMetaInfo_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_ == IntPtr.Zero)
				id_getMetaInfo_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getMetaInfo", "(Landroid/content/Context;Ljava/lang/Boolean;Ljava/lang/String;)Lorg/json/JSONObject;");
			// A Java string is created for p2 because JNI accepts strings only as Java references;
			// unlike p0 and p1, it has no wrapper object that owns it.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			global::Org.Json.JSONObject __ret = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getMetaInfo_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_, new JValue (p0), new JValue (p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
			// No other object owns the local reference for p2, so it is deleted here, after the
			// result has been wrapped.
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		static IntPtr id_setMetadataCallback_Lcom_helpshift_HSCallable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='Meta']/method[@name='setMetadataCallback' and count(parameter)=1 and parameter[1][@type='com.helpshift.HSCallable']]"
		[global::Android.Runtime.RegisterAttribute ("setMetadataCallback", "(Lcom/helpshift/HSCallable;)V", "")]
		public unsafe static void SetMetadataCallback (global::TelraTec.Helpshift.IHSCallable p0)
		{
			if (id_setMetadataCallback_Lcom_helpshift_HSCallable_ == IntPtr.Zero)
				id_setMetadataCallback_Lcom_helpshift_HSCallable_ = JNIEnv.GetStaticMethodID (class_ref, "setMetadataCallback", "(Lcom/helpshift/HSCallable;)V");
			// p0 is passed as a Java object through its interface, so the Java side receives the
			// object that backs the given IHSCallable.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setMetadataCallback_Lcom_helpshift_HSCallable_, new JValue (p0));
		}

	}
}
