/*
 * Exposes the Java class com.helpshift.Helpshift and two of its nested enums to managed code
 * through direct JNI calls made with Xamarin.Android's JNIEnv. Each static wrapper follows the
 * same path. It resolves the Java class through class_ref, then resolves the JNI method or field
 * ID on first use and caches it in a static field owned by that overload. It turns any string or
 * dictionary arguments into local JNI references, invokes the static Java member, and then deletes
 * those references. Arguments that are already Java peers, such as Context, Activity, Application
 * and Handler, pass their existing handles through JValue and are not released here. Return values
 * arrive as local references that GetObject or GetArray take over through TransferLocalRef. Each
 * nested enum declares its own class_ref, which hides the outer one, so its lookups target the
 * enum class and not Helpshift.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.Util;
using Java.Interop;


namespace TelraTec.Helpshift {

	/// <summary>
	/// Ties this managed type to the Java class named in the attribute. DoNotGenerateAcw tells the
	/// build not to generate an Android callable wrapper for it, because the Java class already
	/// exists and is only being wrapped.
	/// </summary>
	[global::Android.Runtime.Register ("com/helpshift/Helpshift", DoNotGenerateAcw=true)]
	public sealed class HS : Java.Lang.Object {

		/// <summary>
		/// These constants are C# consts, so their values are compiled into every caller and
		/// reading them never crosses JNI. The Register attribute only records the Java field name
		/// that each one mirrors.
		/// </summary>
		[Register ("HSCustomMetadataKey")]
		public const string HSCustomMetadataKey = (string) "hs-custom-metadata";

		/// <summary>
		/// Holds the same string as HSTagsKey below, so a Java HashMap built with either key writes
		/// to one and the same entry.
		/// </summary>
		[Register ("HSIssueTagsKey")]
		public const string HSIssueTagsKey = (string) "hs-tags";

		/// <summary>
		/// Equal to HSIssueTagsKey; putting a value under both keys in one dictionary leaves a
		/// single entry, whichever was written last.
		/// </summary>
		[Register ("HSTagsKey")]
		public const string HSTagsKey = (string) "hs-tags";

		[Register ("JSON_PREFS")]
		public const string JsonPrefs = (string) "HSJsonData";

		[Register ("TAG")]
		public const string Tag = (string) "HelpShiftDebug";

		[Register ("libraryVersion")]
		public const string LibraryVersion = (string) "3.6.0";
		/// <summary>
		/// Global JNI reference to com/helpshift/Helpshift; it stays IntPtr.Zero until class_ref
		/// first runs. The new modifier hides the base member of the same name, so this class
		/// caches its own handle.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass looks the class up only while java_class_handle is zero, stores a
				// global reference in it, and returns the stored handle on later reads. Every
				// method and field lookup in HS goes through this property.
				return JNIEnv.FindClass ("com/helpshift/Helpshift", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object runtime which Java class this binding stands for; together
		/// with ThresholdType it lets the runtime tell an exact instance of this binding from a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type paired with ThresholdClass; it must name this class, or the runtime's
		/// exact-type check compares against the wrong type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (HS); }
		}

		/// <summary>
		/// Called by the runtime to wrap an existing Java object; transfer states whether the
		/// wrapper takes over, copies or leaves the given reference. It is internal and every other
		/// member is static, so application code does not create instances.
		/// </summary>
		internal HS (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached JNI method ID for the no-argument getNotificationCount; it is zero until the
		/// first property read.
		/// </summary>
		static IntPtr id_getNotificationCount;
		/// <summary>
		/// Makes a fresh JNI call on every read and caches no result, so two reads can return
		/// different counts.
		/// </summary>
		public static Java.Lang.Integer NotificationCount {
			[Register ("getNotificationCount", "()Ljava/lang/Integer;", "GetGetNotificationCountHandler")]
			get {
				// The method ID is resolved by name and JNI signature only once; later reads reuse
				// it, and a JNI method ID stays valid while the class remains loaded.
				if (id_getNotificationCount == IntPtr.Zero)
					id_getNotificationCount = JNIEnv.GetStaticMethodID (class_ref, "getNotificationCount", "()Ljava/lang/Integer;");
				// The Java call returns a local reference to a java.lang.Integer. TransferLocalRef
				// hands that reference to the returned wrapper, which is why no DeleteLocalRef
				// follows here.
				return global::Java.Lang.Object.GetObject<Java.Lang.Integer> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getNotificationCount), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_clearBreadCrumbs;

		[Register ("clearBreadCrumbs", "()V", "")]
		public static void ClearBreadCrumbs ()
		{
			// Same lazy ID lookup as above: the first call pays for GetStaticMethodID, and later
			// calls go straight to the invocation.
			if (id_clearBreadCrumbs == IntPtr.Zero)
				id_clearBreadCrumbs = JNIEnv.GetStaticMethodID (class_ref, "clearBreadCrumbs", "()V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_clearBreadCrumbs);
		}

		/// <summary>
		/// A separate cache field is needed because this overload has a different JNI signature
		/// from the property above, and so a different method ID.
		/// </summary>
		static IntPtr id_getNotificationCount_Landroid_os_Handler_Landroid_os_Handler_;

		[Register ("getNotificationCount", "(Landroid/os/Handler;Landroid/os/Handler;)V", "")]
		public static void GetNotificationCount (global::Android.OS.Handler p0, global::Android.OS.Handler p1)
		{
			if (id_getNotificationCount_Landroid_os_Handler_Landroid_os_Handler_ == IntPtr.Zero)
				id_getNotificationCount_Landroid_os_Handler_Landroid_os_Handler_ = JNIEnv.GetStaticMethodID (class_ref, "getNotificationCount", "(Landroid/os/Handler;Landroid/os/Handler;)V");
			// Both Handlers are Java peers, so JValue passes their existing handles and no local
			// reference is created or freed for them.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_getNotificationCount_Landroid_os_Handler_Landroid_os_Handler_, new JValue (p0), new JValue (p1));
		}

		static IntPtr id_handlePush_Landroid_content_Context_Landroid_content_Intent_;

		[Register ("handlePush", "(Landroid/content/Context;Landroid/content/Intent;)V", "")]
		public static void HandlePush (global::Android.Content.Context p0, global::Android.Content.Intent p1)
		{
			if (id_handlePush_Landroid_content_Context_Landroid_content_Intent_ == IntPtr.Zero)
				id_handlePush_Landroid_content_Context_Landroid_content_Intent_ = JNIEnv.GetStaticMethodID (class_ref, "handlePush", "(Landroid/content/Context;Landroid/content/Intent;)V");
			// Context and Intent are passed by handle. The overload is chosen from the signature
			// string, so the arguments must stay in the order Context then Intent.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_handlePush_Landroid_content_Context_Landroid_content_Intent_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cache for the four-argument install overload; the overload that also takes a HashMap
		/// keeps its own ID below.
		/// </summary>
		static IntPtr id_install_Landroid_app_Application_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;

		[Register ("install", "(Landroid/app/Application;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static void Install (global::Android.App.Application p0, string p1, string p2, string p3)
		{
			if (id_install_Landroid_app_Application_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_install_Landroid_app_Application_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "install", "(Landroid/app/Application;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// NewString allocates a new local reference for each string. All three are created
			// before the call because every argument has to be live while the Java method runs.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// The JValue arguments must line up with the signature (Application, String, String,
			// String); passing them in another order would hand Java the wrong objects.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_install_Landroid_app_Application_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (native_p2), new JValue (native_p3));
			// Local references are freed right after the call. The calling thread may not return
			// to Java soon, so unreleased references would accumulate in the JNI local reference
			// table. The order of the deletions does not matter.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		static IntPtr id_install_Landroid_app_Application_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_HashMap_;

		[Register ("install", "(Landroid/app/Application;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/HashMap;)V", "")]
		public static void Install (global::Android.App.Application p0, string p1, string p2, string p3, System.Collections.IDictionary p4)
		{
			if (id_install_Landroid_app_Application_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_HashMap_ == IntPtr.Zero)
				id_install_Landroid_app_Application_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_HashMap_ = JNIEnv.GetStaticMethodID (class_ref, "install", "(Landroid/app/Application;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/HashMap;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// JavaDictionary.ToLocalJniHandle yields a local reference to a Java map built for the
			// dictionary, matching the java.util.HashMap parameter. It must be released like the
			// strings.
			IntPtr native_p4 = JavaDictionary.ToLocalJniHandle (p4);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_install_Landroid_app_Application_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_HashMap_, new JValue (p0), new JValue (native_p1), new JValue (native_p2), new JValue (native_p3), new JValue (native_p4));
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
			// The map reference is released together with the string references, so this call
			// leaves no local references behind on the thread.
			JNIEnv.DeleteLocalRef (native_p4);
		}

		static IntPtr id_leaveBreadCrumb_Ljava_lang_String_;

		[Register ("leaveBreadCrumb", "(Ljava/lang/String;)V", "")]
		public static void LeaveBreadCrumb (string p0)
		{
			if (id_leaveBreadCrumb_Ljava_lang_String_ == IntPtr.Zero)
				id_leaveBreadCrumb_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "leaveBreadCrumb", "(Ljava/lang/String;)V");
			// The string argument goes through the same create, call and delete cycle that every
			// single-string wrapper in this class uses.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_leaveBreadCrumb_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static IntPtr id_registerDeviceToken_Landroid_content_Context_Ljava_lang_String_;

		[Register ("registerDeviceToken", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static void RegisterDeviceToken (global::Android.Content.Context p0, string p1)
		{
			if (id_registerDeviceToken_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_registerDeviceToken_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "registerDeviceToken", "(Landroid/content/Context;Ljava/lang/String;)V");
			// Only the string needs converting; the Context already carries a Java handle.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_registerDeviceToken_Landroid_content_Context_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static IntPtr id_setMetadataCallback_Lcom_helpshift_HSCallable_;

		[Register ("setMetadataCallback", "(Lcom/helpshift/HSCallable;)V", "")]
		public static void SetMetadataCallback (TelraTec.Helpshift.IHSCallable p0)
		{
			if (id_setMetadataCallback_Lcom_helpshift_HSCallable_ == IntPtr.Zero)
				id_setMetadataCallback_Lcom_helpshift_HSCallable_ = JNIEnv.GetStaticMethodID (class_ref, "setMetadataCallback", "(Lcom/helpshift/HSCallable;)V");
			// The callback is passed through JValue without creating a local reference here, so
			// nothing is deleted after the call.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setMetadataCallback_Lcom_helpshift_HSCallable_, new JValue (p0));
		}

		static IntPtr id_setNameAndEmail_Ljava_lang_String_Ljava_lang_String_;

		[Register ("setNameAndEmail", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static void SetNameAndEmail (string p0, string p1)
		{
			if (id_setNameAndEmail_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setNameAndEmail_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setNameAndEmail", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Both strings are converted before the call and both are deleted afterwards, keeping
			// the local reference count unchanged once the method returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setNameAndEmail_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static IntPtr id_setUserIdentifier_Ljava_lang_String_;

		[Register ("setUserIdentifier", "(Ljava/lang/String;)V", "")]
		public static void SetUserIdentifier (string p0)
		{
			if (id_setUserIdentifier_Ljava_lang_String_ == IntPtr.Zero)
				id_setUserIdentifier_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setUserIdentifier", "(Ljava/lang/String;)V");
			// Same single-string pattern as LeaveBreadCrumb, aimed at the setUserIdentifier method
			// ID.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setUserIdentifier_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static IntPtr id_showAlertToRateApp_Ljava_lang_String_Lcom_helpshift_HSAlertToRateAppListener_;

		[Register ("showAlertToRateApp", "(Ljava/lang/String;Lcom/helpshift/HSAlertToRateAppListener;)V", "")]
		public static void ShowAlertToRateApp (string p0, TelraTec.Helpshift.IHSAlertToRateAppListener p1)
		{
			if (id_showAlertToRateApp_Ljava_lang_String_Lcom_helpshift_HSAlertToRateAppListener_ == IntPtr.Zero)
				id_showAlertToRateApp_Ljava_lang_String_Lcom_helpshift_HSAlertToRateAppListener_ = JNIEnv.GetStaticMethodID (class_ref, "showAlertToRateApp", "(Ljava/lang/String;Lcom/helpshift/HSAlertToRateAppListener;)V");
			// Only the string is converted; the listener is passed by its existing handle, so only
			// native_p0 is released.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_showAlertToRateApp_Ljava_lang_String_Lcom_helpshift_HSAlertToRateAppListener_, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static IntPtr id_showConversation_Landroid_app_Activity_;

		[Register ("showConversation", "(Landroid/app/Activity;)V", "")]
		public static void ShowConversation (global::Android.App.Activity p0)
		{
			if (id_showConversation_Landroid_app_Activity_ == IntPtr.Zero)
				id_showConversation_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "showConversation", "(Landroid/app/Activity;)V");
			// The single-argument overload passes only the Activity handle, so it creates and
			// frees no references of its own.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_showConversation_Landroid_app_Activity_, new JValue (p0));
		}

		static IntPtr id_showConversation_Landroid_app_Activity_Ljava_util_HashMap_;

		[Register ("showConversation", "(Landroid/app/Activity;Ljava/util/HashMap;)V", "")]
		public static void ShowConversation (global::Android.App.Activity p0, System.Collections.IDictionary p1)
		{
			if (id_showConversation_Landroid_app_Activity_Ljava_util_HashMap_ == IntPtr.Zero)
				id_showConversation_Landroid_app_Activity_Ljava_util_HashMap_ = JNIEnv.GetStaticMethodID (class_ref, "showConversation", "(Landroid/app/Activity;Ljava/util/HashMap;)V");
			// The dictionary is converted for this call only and then released, so a later change
			// to the managed dictionary does not reach this call.
			IntPtr native_p1 = JavaDictionary.ToLocalJniHandle (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_showConversation_Landroid_app_Activity_Ljava_util_HashMap_, new JValue (p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static IntPtr id_showFAQSection_Landroid_app_Activity_Ljava_lang_String_;

		[Register ("showFAQSection", "(Landroid/app/Activity;Ljava/lang/String;)V", "")]
		public static void ShowFAQSection (global::Android.App.Activity p0, string p1)
		{
			if (id_showFAQSection_Landroid_app_Activity_Ljava_lang_String_ == IntPtr.Zero)
				id_showFAQSection_Landroid_app_Activity_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "showFAQSection", "(Landroid/app/Activity;Ljava/lang/String;)V");
			// The Activity is passed by handle and only the string needs a local reference.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_showFAQSection_Landroid_app_Activity_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static IntPtr id_showFAQSection_Landroid_app_Activity_Ljava_lang_String_Ljava_util_HashMap_;

		[Register ("showFAQSection", "(Landroid/app/Activity;Ljava/lang/String;Ljava/util/HashMap;)V", "")]
		public static void ShowFAQSection (global::Android.App.Activity p0, string p1, System.Collections.IDictionary p2)
		{
			if (id_showFAQSection_Landroid_app_Activity_Ljava_lang_String_Ljava_util_HashMap_ == IntPtr.Zero)
				id_showFAQSection_Landroid_app_Activity_Ljava_lang_String_Ljava_util_HashMap_ = JNIEnv.GetStaticMethodID (class_ref, "showFAQSection", "(Landroid/app/Activity;Ljava/lang/String;Ljava/util/HashMap;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The map is converted after the string, and both are deleted once Java returns.
			IntPtr native_p2 = JavaDictionary.ToLocalJniHandle (p2);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_showFAQSection_Landroid_app_Activity_Ljava_lang_String_Ljava_util_HashMap_, new JValue (p0), new JValue (native_p1), new JValue (native_p2));
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		static IntPtr id_showFAQs_Landroid_app_Activity_;

		[Register ("showFAQs", "(Landroid/app/Activity;)V", "")]
		public static void ShowFAQs (global::Android.App.Activity p0)
		{
			if (id_showFAQs_Landroid_app_Activity_ == IntPtr.Zero)
				id_showFAQs_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "showFAQs", "(Landroid/app/Activity;)V");
			// Same shape as the single-argument ShowConversation, resolved against showFAQs.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_showFAQs_Landroid_app_Activity_, new JValue (p0));
		}

		static IntPtr id_showFAQs_Landroid_app_Activity_Ljava_util_HashMap_;

		[Register ("showFAQs", "(Landroid/app/Activity;Ljava/util/HashMap;)V", "")]
		public static void ShowFAQs (global::Android.App.Activity p0, System.Collections.IDictionary p1)
		{
			if (id_showFAQs_Landroid_app_Activity_Ljava_util_HashMap_ == IntPtr.Zero)
				id_showFAQs_Landroid_app_Activity_Ljava_util_HashMap_ = JNIEnv.GetStaticMethodID (class_ref, "showFAQs", "(Landroid/app/Activity;Ljava/util/HashMap;)V");
			// Converts the dictionary to a local Java map reference, passes it with the Activity,
			// and frees it afterwards.
			IntPtr native_p1 = JavaDictionary.ToLocalJniHandle (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_showFAQs_Landroid_app_Activity_Ljava_util_HashMap_, new JValue (p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static IntPtr id_showSingleFAQ_Landroid_app_Activity_Ljava_lang_String_;

		[Register ("showSingleFAQ", "(Landroid/app/Activity;Ljava/lang/String;)V", "")]
		public static void ShowSingleFAQ (global::Android.App.Activity p0, string p1)
		{
			if (id_showSingleFAQ_Landroid_app_Activity_Ljava_lang_String_ == IntPtr.Zero)
				id_showSingleFAQ_Landroid_app_Activity_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "showSingleFAQ", "(Landroid/app/Activity;Ljava/lang/String;)V");
			// Converts the string, calls showSingleFAQ with the Activity, and then deletes that
			// reference.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_showSingleFAQ_Landroid_app_Activity_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static IntPtr id_showSingleFAQ_Landroid_app_Activity_Ljava_lang_String_Ljava_util_HashMap_;

		[Register ("showSingleFAQ", "(Landroid/app/Activity;Ljava/lang/String;Ljava/util/HashMap;)V", "")]
		public static void ShowSingleFAQ (global::Android.App.Activity p0, string p1, System.Collections.IDictionary p2)
		{
			if (id_showSingleFAQ_Landroid_app_Activity_Ljava_lang_String_Ljava_util_HashMap_ == IntPtr.Zero)
				id_showSingleFAQ_Landroid_app_Activity_Ljava_lang_String_Ljava_util_HashMap_ = JNIEnv.GetStaticMethodID (class_ref, "showSingleFAQ", "(Landroid/app/Activity;Ljava/lang/String;Ljava/util/HashMap;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Two local references are live during this call, the string and the map, and both are
			// freed afterwards.
			IntPtr native_p2 = JavaDictionary.ToLocalJniHandle (p2);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_showSingleFAQ_Landroid_app_Activity_Ljava_lang_String_Ljava_util_HashMap_, new JValue (p0), new JValue (native_p1), new JValue (native_p2));
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}
		/// <summary>
		/// Binds the Java enum nested in Helpshift. Each constant is read as a static field of the
		/// enum class, and ValueOf and Values call the enum's standard static methods.
		/// </summary>
		[global::Android.Runtime.Register ("com/helpshift/Helpshift$HS_RATE_ALERT", DoNotGenerateAcw=true)]
		public sealed class HS_RATE_ALERT : Java.Lang.Enum {
			/// <summary>
			/// Cached JNI field ID for CLOSE; the getter and setter below share it, so whichever
			/// runs first resolves it.
			/// </summary>
			static IntPtr CLOSE_jfieldId;

			[Register ("CLOSE")]
			public static TelraTec.Helpshift.HS.HS_RATE_ALERT Close {
				get {
					// The class_ref used here is the enum's own, which hides HS.class_ref, so the
					// field is looked up on the enum class.
					if (CLOSE_jfieldId == IntPtr.Zero)
						CLOSE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CLOSE", "Lcom/helpshift/Helpshift$HS_RATE_ALERT;");
					// GetStaticObjectField returns a new local reference to the constant on each
					// read.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CLOSE_jfieldId);
					// TransferLocalRef lets the wrapper take over that local reference, so the
					// getter leaves nothing to delete.
					return global::Java.Lang.Object.GetObject<TelraTec.Helpshift.HS.HS_RATE_ALERT> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// Writes a new object into the Java static field through the same cached field ID.
				set {
					if (CLOSE_jfieldId == IntPtr.Zero)
						CLOSE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CLOSE", "Lcom/helpshift/Helpshift$HS_RATE_ALERT;");
					// ToLocalJniHandle creates a local reference for the value's Java object,
					// which is used only for the SetStaticField call.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, CLOSE_jfieldId, native_value);
					// Frees that temporary reference; the Java field keeps its own hold on the
					// object once it has been set.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// FAIL follows the same get and set pattern as CLOSE, with its own cached field ID.
			/// </summary>
			static IntPtr FAIL_jfieldId;

			[Register ("FAIL")]
			public static TelraTec.Helpshift.HS.HS_RATE_ALERT Fail {
				get {
					if (FAIL_jfieldId == IntPtr.Zero)
						FAIL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FAIL", "Lcom/helpshift/Helpshift$HS_RATE_ALERT;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FAIL_jfieldId);
					return global::Java.Lang.Object.GetObject<TelraTec.Helpshift.HS.HS_RATE_ALERT> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (FAIL_jfieldId == IntPtr.Zero)
						FAIL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FAIL", "Lcom/helpshift/Helpshift$HS_RATE_ALERT;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, FAIL_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// FEEDBACK follows the same pattern, again with a separate field ID.
			/// </summary>
			static IntPtr FEEDBACK_jfieldId;

			[Register ("FEEDBACK")]
			public static TelraTec.Helpshift.HS.HS_RATE_ALERT Feedback {
				get {
					if (FEEDBACK_jfieldId == IntPtr.Zero)
						FEEDBACK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FEEDBACK", "Lcom/helpshift/Helpshift$HS_RATE_ALERT;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FEEDBACK_jfieldId);
					return global::Java.Lang.Object.GetObject<TelraTec.Helpshift.HS.HS_RATE_ALERT> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (FEEDBACK_jfieldId == IntPtr.Zero)
						FEEDBACK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FEEDBACK", "Lcom/helpshift/Helpshift$HS_RATE_ALERT;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, FEEDBACK_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// SUCCESS follows the same pattern as the other three constants.
			/// </summary>
			static IntPtr SUCCESS_jfieldId;

			[Register ("SUCCESS")]
			public static TelraTec.Helpshift.HS.HS_RATE_ALERT Success {
				get {
					if (SUCCESS_jfieldId == IntPtr.Zero)
						SUCCESS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SUCCESS", "Lcom/helpshift/Helpshift$HS_RATE_ALERT;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SUCCESS_jfieldId);
					return global::Java.Lang.Object.GetObject<TelraTec.Helpshift.HS.HS_RATE_ALERT> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (SUCCESS_jfieldId == IntPtr.Zero)
						SUCCESS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SUCCESS", "Lcom/helpshift/Helpshift$HS_RATE_ALERT;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, SUCCESS_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Global reference to the enum class. The new modifier hides HS.java_class_handle, so
			/// the enum and the outer class cache separate handles.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Every lookup inside this nested class resolves against this property and not against
			/// the outer Helpshift class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/helpshift/Helpshift$HS_RATE_ALERT", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (HS.HS_RATE_ALERT); }
			}

			/// <summary>
			/// Runtime wrapping constructor. Instances are obtained through the static properties,
			/// ValueOf or Values, not by constructing them here.
			/// </summary>
			internal HS_RATE_ALERT (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_valueOf_Ljava_lang_String_;

			[Register ("valueOf", "(Ljava/lang/String;)Lcom/helpshift/Helpshift$HS_RATE_ALERT;", "")]
			public static TelraTec.Helpshift.HS.HS_RATE_ALERT ValueOf (string p0)
			{
				// Resolves the enum's standard static valueOf by signature on first use.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/helpshift/Helpshift$HS_RATE_ALERT;");
				// Java's valueOf matches the exact constant name, so the string must match case
				// and spelling. A name that matches no constant makes Java throw
				// IllegalArgumentException, which comes back to the caller as a Java exception.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				TelraTec.Helpshift.HS.HS_RATE_ALERT __ret = global::Java.Lang.Object.GetObject<TelraTec.Helpshift.HS.HS_RATE_ALERT> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				// The result wrapper owns its own reference through TransferLocalRef, so deleting
				// native_p0 beforehand does not affect the returned value.
				return __ret;
			}

			static IntPtr id_values;

			[Register ("values", "()[Lcom/helpshift/Helpshift$HS_RATE_ALERT;", "")]
			public static TelraTec.Helpshift.HS.HS_RATE_ALERT[] Values ()
			{
				// values() on a Java enum returns a new array of all constants in declaration
				// order.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/helpshift/Helpshift$HS_RATE_ALERT;");
				// GetArray converts the returned Java array into a managed array of wrappers, and
				// TransferLocalRef releases the array reference afterwards.
				return (TelraTec.Helpshift.HS.HS_RATE_ALERT[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (TelraTec.Helpshift.HS.HS_RATE_ALERT));
			}

		}

		/// <summary>
		/// A second nested enum binding, built exactly like HS_RATE_ALERT but resolving against its
		/// own Java class.
		/// </summary>
		[global::Android.Runtime.Register ("com/helpshift/Helpshift$ENABLE_CONTACT_US", DoNotGenerateAcw=true)]
		public sealed class ENABLE_CONTACT_US : Java.Lang.Enum {
			/// <summary>
			/// Field ID cache for AFTER_VIEWING_FAQS, shared by its getter and setter.
			/// </summary>
			static IntPtr AFTER_VIEWING_FAQS_jfieldId;

			[Register ("AFTER_VIEWING_FAQS")]
			public static TelraTec.Helpshift.HS.ENABLE_CONTACT_US AfterViewingFaqs {
				get {
					if (AFTER_VIEWING_FAQS_jfieldId == IntPtr.Zero)
						AFTER_VIEWING_FAQS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AFTER_VIEWING_FAQS", "Lcom/helpshift/Helpshift$ENABLE_CONTACT_US;");
					// Returns a local reference that the wrapper below takes over.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AFTER_VIEWING_FAQS_jfieldId);
					return global::Java.Lang.Object.GetObject<TelraTec.Helpshift.HS.ENABLE_CONTACT_US> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (AFTER_VIEWING_FAQS_jfieldId == IntPtr.Zero)
						AFTER_VIEWING_FAQS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AFTER_VIEWING_FAQS", "Lcom/helpshift/Helpshift$ENABLE_CONTACT_US;");
					// A temporary local reference for the new value, deleted as soon as the field
					// is written.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, AFTER_VIEWING_FAQS_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// ALWAYS uses the same field-access pattern with its own ID.
			/// </summary>
			static IntPtr ALWAYS_jfieldId;

			[Register ("ALWAYS")]
			public static TelraTec.Helpshift.HS.ENABLE_CONTACT_US Always {
				get {
					if (ALWAYS_jfieldId == IntPtr.Zero)
						ALWAYS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALWAYS", "Lcom/helpshift/Helpshift$ENABLE_CONTACT_US;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ALWAYS_jfieldId);
					return global::Java.Lang.Object.GetObject<TelraTec.Helpshift.HS.ENABLE_CONTACT_US> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (ALWAYS_jfieldId == IntPtr.Zero)
						ALWAYS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALWAYS", "Lcom/helpshift/Helpshift$ENABLE_CONTACT_US;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, ALWAYS_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// NEVER uses the same field-access pattern with its own ID.
			/// </summary>
			static IntPtr NEVER_jfieldId;

			[Register ("NEVER")]
			public static TelraTec.Helpshift.HS.ENABLE_CONTACT_US Never {
				get {
					if (NEVER_jfieldId == IntPtr.Zero)
						NEVER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NEVER", "Lcom/helpshift/Helpshift$ENABLE_CONTACT_US;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NEVER_jfieldId);
					return global::Java.Lang.Object.GetObject<TelraTec.Helpshift.HS.ENABLE_CONTACT_US> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (NEVER_jfieldId == IntPtr.Zero)
						NEVER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NEVER", "Lcom/helpshift/Helpshift$ENABLE_CONTACT_US;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, NEVER_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Hides the outer handle so this enum keeps its own global class reference.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// The string names the nested class with Java's $ separator; a lookup by the
					// outer class name alone would not find these constants.
					return JNIEnv.FindClass ("com/helpshift/Helpshift$ENABLE_CONTACT_US", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (HS.ENABLE_CONTACT_US); }
			}

			internal ENABLE_CONTACT_US (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// This ID cache is separate from the field of the same name in HS_RATE_ALERT, because
			/// each nested class declares its own static fields.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;

			[Register ("valueOf", "(Ljava/lang/String;)Lcom/helpshift/Helpshift$ENABLE_CONTACT_US;", "")]
			public static TelraTec.Helpshift.HS.ENABLE_CONTACT_US ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/helpshift/Helpshift$ENABLE_CONTACT_US;");
				// The name string is converted and freed around the call, exactly as in
				// HS_RATE_ALERT.ValueOf.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				TelraTec.Helpshift.HS.ENABLE_CONTACT_US __ret = global::Java.Lang.Object.GetObject<TelraTec.Helpshift.HS.ENABLE_CONTACT_US> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			static IntPtr id_values;

			[Register ("values", "()[Lcom/helpshift/Helpshift$ENABLE_CONTACT_US;", "")]
			public static TelraTec.Helpshift.HS.ENABLE_CONTACT_US[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/helpshift/Helpshift$ENABLE_CONTACT_US;");
				// Returns a managed array holding every ENABLE_CONTACT_US constant, in the order
				// Java declares them.
				return (TelraTec.Helpshift.HS.ENABLE_CONTACT_US[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (TelraTec.Helpshift.HS.ENABLE_CONTACT_US));
			}

		}
	}
}
