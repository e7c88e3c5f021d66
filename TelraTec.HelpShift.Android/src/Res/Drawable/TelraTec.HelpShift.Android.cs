/*
 * Exposes four Java classes to C# through JNI, one sealed wrapper per class, and sends calls
 * across by static method and static field access. HSDraw forwards static calls that return
 * bitmap, nine-patch and state-list drawables. HSImages reads or replaces a static map and
 * triggers image setup with a Context. HSConfig does the same for two static maps and passes JSON
 * objects into Java. HSConsts mostly carries constants. Every member follows one order: resolve
 * the class handle, look up and cache the member ID on first use, turn strings into Java local
 * references, make the call, wrap the returned handle, then delete the temporary local references.
 */
using System;
using Android.Runtime;

namespace TelraTec.Helpshift.Res.Drawable {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.res.drawable']/class[@name='HSDraw']"
	[global::Android.Runtime.Register ("com/helpshift/res/drawable/HSDraw", DoNotGenerateAcw=true)]
	public sealed class HSDraw : global::Java.Lang.Object {
		/// <summary>
		/// Holds the cached Java class handle for HSDraw. It stays zero until class_ref is first
		/// read, and FindClass fills it through the ref argument. The new modifier hides the
		/// same-named base member, so each wrapper class keeps its own handle and never shares one
		/// with the base.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass takes the cache slot by reference and only resolves the
				// slash-separated JNI class name while the slot is zero. Each later read returns
				// the stored handle without another lookup.
				return JNIEnv.FindClass ("com/helpshift/res/drawable/HSDraw", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports the Java class this wrapper binds. It must name the same class as ThresholdType
		/// below, or the base object would pair a managed type with the wrong Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Pairs the managed type with the Java class given by ThresholdClass. Both point at
		/// HSDraw.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (HSDraw); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists instead of creating a new Java object. The
		/// transfer argument tells the base class how to treat the incoming reference; the static
		/// methods below pass TransferLocalRef through GetObject for the objects they return.
		/// </summary>
		internal HSDraw (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached JNI method ID of the no-argument Java constructor. It is zero until the first
		/// construction that reaches the direct path below.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.helpshift.res.drawable']/class[@name='HSDraw']/constructor[@name='HSDraw' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public HSDraw () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the base constructor has already bound this wrapper to a Java
			// instance, so returning here avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// If the runtime type is not exactly HSDraw, the instance is created from the actual
			// managed type using the "()V" signature, not the cached constructor ID of the base
			// Java class.
			if (GetType () != typeof (HSDraw)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[0]), 
						JniHandleOwnership.TransferLocalRef);
				// Creation happens in two steps. StartCreateInstance allocates the object, and
				// SetHandle binds it to this wrapper before FinishCreateInstance runs the Java
				// constructor. This way the managed peer is already linked while constructor code
				// runs.
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue[0]);
				return;
			}

			// The constructor ID is looked up only on the first direct construction and reused by
			// every later one.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor), 
					JniHandleOwnership.TransferLocalRef);
			// The finish step uses the same class handle and constructor ID that allocated the
			// object, so allocation and construction agree on the class.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached static method ID for the overload taking a Context and a String. JNI identifies
		/// overloads by their full signature, so each overload needs its own cache field.
		/// </summary>
		static IntPtr id_getBitmapDrawable_Landroid_content_Context_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.res.drawable']/class[@name='HSDraw']/method[@name='getBitmapDrawable' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("getBitmapDrawable", "(Landroid/content/Context;Ljava/lang/String;)Landroid/graphics/drawable/BitmapDrawable;", "")]
		public unsafe static global::Android.Graphics.Drawables.BitmapDrawable GetBitmapDrawable (global::Android.Content.Context p0, string p1)
		{
			// The ID is resolved by name plus the exact JNI signature, only while the cache is
			// still zero. A signature that does not match the Java method would make this lookup
			// fail on the first call.
			if (id_getBitmapDrawable_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_getBitmapDrawable_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getBitmapDrawable", "(Landroid/content/Context;Ljava/lang/String;)Landroid/graphics/drawable/BitmapDrawable;");
			// Turns the managed string into a new Java string local reference. That reference
			// belongs to this method and is freed after the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// GetObject wraps the returned handle as a managed BitmapDrawable. Because of
			// TransferLocalRef, the wrapper takes over the returned local reference, so no
			// separate delete is needed for it; a null Java result comes back as null.
			global::Android.Graphics.Drawables.BitmapDrawable __ret = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.BitmapDrawable> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getBitmapDrawable_Landroid_content_Context_Ljava_lang_String_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			// Deletes only the argument string's local reference. The Context argument is passed
			// by its existing handle, which the caller keeps owning.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Cached method ID for the one-argument overload, which takes only a String and no
		/// Context.
		/// </summary>
		static IntPtr id_getBitmapDrawable_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.res.drawable']/class[@name='HSDraw']/method[@name='getBitmapDrawable' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getBitmapDrawable", "(Ljava/lang/String;)Landroid/graphics/drawable/BitmapDrawable;", "")]
		public unsafe static global::Android.Graphics.Drawables.BitmapDrawable GetBitmapDrawable (string p0)
		{
			// Resolved separately from the two-argument overload because its signature differs,
			// even though the Java method name is the same.
			if (id_getBitmapDrawable_Ljava_lang_String_ == IntPtr.Zero)
				id_getBitmapDrawable_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getBitmapDrawable", "(Ljava/lang/String;)Landroid/graphics/drawable/BitmapDrawable;");
			// The local reference for p0 lives from here until the delete after the call, and it
			// must outlive the call itself.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Same call-and-wrap step as the Context overload, with the string as the only
			// argument.
			global::Android.Graphics.Drawables.BitmapDrawable __ret = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.BitmapDrawable> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getBitmapDrawable_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Freeing the argument reference after wrapping the result keeps this method's local
			// reference count flat for callers that call it in a loop.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Cached method ID for the overload taking a Context and an int.
		/// </summary>
		static IntPtr id_getNinePatchDrawable_Landroid_content_Context_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.res.drawable']/class[@name='HSDraw']/method[@name='getNinePatchDrawable' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("getNinePatchDrawable", "(Landroid/content/Context;I)Landroid/graphics/drawable/NinePatchDrawable;", "")]
		public unsafe static global::Android.Graphics.Drawables.NinePatchDrawable GetNinePatchDrawable (global::Android.Content.Context p0, int p1)
		{
			// Shares the Java method name getNinePatchDrawable with the String overload below;
			// only the "I" in the signature picks this one.
			if (id_getNinePatchDrawable_Landroid_content_Context_I == IntPtr.Zero)
				id_getNinePatchDrawable_Landroid_content_Context_I = JNIEnv.GetStaticMethodID (class_ref, "getNinePatchDrawable", "(Landroid/content/Context;I)Landroid/graphics/drawable/NinePatchDrawable;");
			// The int goes across as a primitive JValue, so no local reference is created and,
			// unlike the string overloads, nothing needs deleting afterwards.
			global::Android.Graphics.Drawables.NinePatchDrawable __ret = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.NinePatchDrawable> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getNinePatchDrawable_Landroid_content_Context_I, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached method ID for the nine-patch overload that takes a Context and a String.
		/// </summary>
		static IntPtr id_getNinePatchDrawable_Landroid_content_Context_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.res.drawable']/class[@name='HSDraw']/method[@name='getNinePatchDrawable' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("getNinePatchDrawable", "(Landroid/content/Context;Ljava/lang/String;)Landroid/graphics/drawable/NinePatchDrawable;", "")]
		public unsafe static global::Android.Graphics.Drawables.NinePatchDrawable GetNinePatchDrawable (global::Android.Content.Context p0, string p1)
		{
			// Its signature differs from the int overload only in the second parameter type, and
			// that is enough to give it a distinct ID.
			if (id_getNinePatchDrawable_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_getNinePatchDrawable_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getNinePatchDrawable", "(Landroid/content/Context;Ljava/lang/String;)Landroid/graphics/drawable/NinePatchDrawable;");
			// Converts the string argument into a Java local reference for the duration of the
			// call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The result is wrapped as a NinePatchDrawable, with ownership of the returned local
			// reference moving to the wrapper.
			global::Android.Graphics.Drawables.NinePatchDrawable __ret = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.NinePatchDrawable> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getNinePatchDrawable_Landroid_content_Context_Ljava_lang_String_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			// Releases the argument string once the call has returned.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Cached method ID for the three-argument state-list overload.
		/// </summary>
		static IntPtr id_getStateDrawable_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.res.drawable']/class[@name='HSDraw']/method[@name='getStateDrawable' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("getStateDrawable", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Landroid/graphics/drawable/StateListDrawable;", "")]
		public unsafe static global::Android.Graphics.Drawables.StateListDrawable GetStateDrawable (global::Android.Content.Context p0, string p1, string p2)
		{
			// Looked up on the first call only. The signature lists Context, String, String in
			// that order, matching the JValue order used in the call.
			if (id_getStateDrawable_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_getStateDrawable_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getStateDrawable", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Landroid/graphics/drawable/StateListDrawable;");
			// Both string arguments become separate local references, and each has to be deleted
			// on its own after the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// The JValues are passed in the same order as the signature's parameters; swapping
			// native_p1 and native_p2 would hand Java the strings in the wrong roles.
			global::Android.Graphics.Drawables.StateListDrawable __ret = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.StateListDrawable> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getStateDrawable_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
			// Both argument references are freed after the result has been wrapped. The order of
			// the two deletes does not matter.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

	}

	/// <summary>
	/// Wraps the Java class HSImages: a static map field exposed as ImagesMap and a static method
	/// that takes a Context.
	/// </summary>
	[global::Android.Runtime.Register ("com/helpshift/res/drawable/HSImages", DoNotGenerateAcw=true)]
	public sealed class HSImages : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI field ID for the static imagesMap field, whose declared Java type is
		/// java.util.Map. Both the getter and the setter use it.
		/// </summary>
		static IntPtr imagesMap_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.res.drawable']/class[@name='HSImages']/field[@name='imagesMap']"
		[Register ("imagesMap")]
		public static global::System.Collections.IDictionary ImagesMap {
			// Each read fetches the field afresh, so it sees whatever map the Java field holds at
			// that moment, rather than a value cached on the C# side.
			get {
				// The field ID is resolved on first use by either accessor. The signature
				// "Ljava/util/Map;" has to match the Java field's declared type.
				if (imagesMap_jfieldId == IntPtr.Zero)
					imagesMap_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "imagesMap", "Ljava/util/Map;");
				IntPtr __ret = JNIEnv.GetStaticObjectField  (class_ref, imagesMap_jfieldId);
				// FromJniHandle wraps the returned map handle as an IDictionary and takes over its
				// local reference; a null field gives null.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Replaces the Java static field with a map built from the given dictionary.
			set {
				if (imagesMap_jfieldId == IntPtr.Zero)
					imagesMap_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "imagesMap", "Ljava/util/Map;");
				// ToLocalJniHandle gives a local reference to a Java map for the value. The field
				// keeps its own reference after the store, so releasing this local one afterwards
				// is allowed.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, imagesMap_jfieldId, native_value);
				// Deleting the local reference does not clear the field: the static field keeps
				// the map reachable on the Java side.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// HSImages' own cached class handle, filled on the first class_ref read, just as in
		/// HSDraw.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Resolves com/helpshift/res/drawable/HSImages once and returns the cached handle
				// after that.
				return JNIEnv.FindClass ("com/helpshift/res/drawable/HSImages", ref java_class_handle);
			}
		}

		/// <summary>
		/// Must name the same class as ThresholdType so the base object pairs them correctly.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HSImages); }
		}

		/// <summary>
		/// Wraps an existing Java HSImages reference under the given ownership rule.
		/// </summary>
		internal HSImages (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached constructor ID, filled on the first direct construction.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.helpshift.res.drawable']/class[@name='HSImages']/constructor[@name='HSImages' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public HSImages () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the base constructor has already bound a handle.
			if (Handle != IntPtr.Zero)
				return;

			// Creates through the runtime type when it differs from HSImages.
			if (GetType () != typeof (HSImages)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[0]), 
						JniHandleOwnership.TransferLocalRef);
				// Runs the constructor only after SetHandle has bound the allocated object to this
				// wrapper.
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue[0]);
				return;
			}

			// Looks up the no-argument constructor once and caches it.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor), 
					JniHandleOwnership.TransferLocalRef);
			// Finishes construction with the class handle and constructor ID used to allocate.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached method ID for the static initImages method.
		/// </summary>
		static IntPtr id_initImages_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.res.drawable']/class[@name='HSImages']/method[@name='initImages' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("initImages", "(Landroid/content/Context;)V", "")]
		public unsafe static void InitImages (global::Android.Content.Context p0)
		{
			// Resolved on the first call by name and the "(Landroid/content/Context;)V" signature.
			if (id_initImages_Landroid_content_Context_ == IntPtr.Zero)
				id_initImages_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "initImages", "(Landroid/content/Context;)V");
			// A void call with only an object argument passed by handle, so there is no result to
			// wrap and no local reference to free.
			JNIEnv.CallStaticVoidMethod (class_ref, id_initImages_Landroid_content_Context_, new JValue (p0));
		}

	}

}
namespace TelraTec.Helpshift.Res.Values {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.res.values']/class[@name='HSConfig']"
	[global::Android.Runtime.Register ("com/helpshift/res/values/HSConfig", DoNotGenerateAcw=true)]
	public sealed class HSConfig : global::Java.Lang.Object {


		/// <summary>
		/// Cached JNI field ID for the static configData map on HSConfig.
		/// </summary>
		static IntPtr configData_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.res.values']/class[@name='HSConfig']/field[@name='configData']"
		[Register ("configData")]
		public static global::System.Collections.IDictionary ConfigData {
			// Reads the Java field on every access and wraps the handle it gets back.
			get {
				if (configData_jfieldId == IntPtr.Zero)
					configData_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "configData", "Ljava/util/Map;");
				IntPtr __ret = JNIEnv.GetStaticObjectField  (class_ref, configData_jfieldId);
				// Takes over the returned local reference; a null field comes back as null.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Stores a Java map built from the given dictionary into configData.
			set {
				if (configData_jfieldId == IntPtr.Zero)
					configData_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "configData", "Ljava/util/Map;");
				// The local map reference exists only until the store is done; after that, the
				// static field keeps the map alive.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, configData_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached JNI field ID for the static themeData map. It is separate from configData because
		/// JNI field IDs are per field.
		/// </summary>
		static IntPtr themeData_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.res.values']/class[@name='HSConfig']/field[@name='themeData']"
		[Register ("themeData")]
		public static global::System.Collections.IDictionary ThemeData {
			// Fetches the current themeData map on every read.
			get {
				if (themeData_jfieldId == IntPtr.Zero)
					themeData_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "themeData", "Ljava/util/Map;");
				IntPtr __ret = JNIEnv.GetStaticObjectField  (class_ref, themeData_jfieldId);
				// Wraps the handle, taking ownership of the local reference.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Replaces the Java themeData field with a map built from the given value.
			set {
				if (themeData_jfieldId == IntPtr.Zero)
					themeData_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "themeData", "Ljava/util/Map;");
				// Produces a local map reference, which is released once the field holds the map.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, themeData_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// HSConfig's own class handle cache.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Resolves com/helpshift/res/values/HSConfig once. Every field ID and method ID in
				// this class is looked up against this handle.
				return JNIEnv.FindClass ("com/helpshift/res/values/HSConfig", ref java_class_handle);
			}
		}

		/// <summary>
		/// Pairs the Java class with ThresholdType below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HSConfig); }
		}

		/// <summary>
		/// Binds to an existing Java HSConfig reference under the given ownership rule.
		/// </summary>
		internal HSConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached no-argument constructor ID.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.helpshift.res.values']/class[@name='HSConfig']/constructor[@name='HSConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public HSConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early if a handle is already bound.
			if (Handle != IntPtr.Zero)
				return;

			// Creates by runtime type when it is not exactly HSConfig.
			if (GetType () != typeof (HSConfig)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[0]), 
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue[0]);
				return;
			}

			// Caches the constructor ID on first direct construction.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor), 
					JniHandleOwnership.TransferLocalRef);
			// Completes construction after the handle has been bound.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached method ID for updateConfig.
		/// </summary>
		static IntPtr id_updateConfig_Lorg_json_JSONObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.res.values']/class[@name='HSConfig']/method[@name='updateConfig' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("updateConfig", "(Lorg/json/JSONObject;)V", "")]
		public unsafe static void UpdateConfig (global::Org.Json.JSONObject p0)
		{
			// Looked up by the exact "(Lorg/json/JSONObject;)V" signature on the first call.
			if (id_updateConfig_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_updateConfig_Lorg_json_JSONObject_ = JNIEnv.GetStaticMethodID (class_ref, "updateConfig", "(Lorg/json/JSONObject;)V");
			// The JSONObject is passed by its existing handle and stays owned by the caller, so
			// nothing is deleted here.
			JNIEnv.CallStaticVoidMethod (class_ref, id_updateConfig_Lorg_json_JSONObject_, new JValue (p0));
		}

		/// <summary>
		/// Cached method ID for updateThemeData, kept apart from updateConfig's ID.
		/// </summary>
		static IntPtr id_updateThemeData_Lorg_json_JSONObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.res.values']/class[@name='HSConfig']/method[@name='updateThemeData' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("updateThemeData", "(Lorg/json/JSONObject;)V", "")]
		public unsafe static void UpdateThemeData (global::Org.Json.JSONObject p0)
		{
			// Resolved on the first call only.
			if (id_updateThemeData_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_updateThemeData_Lorg_json_JSONObject_ = JNIEnv.GetStaticMethodID (class_ref, "updateThemeData", "(Lorg/json/JSONObject;)V");
			// Passes the JSONObject by handle; there is no return value to wrap.
			JNIEnv.CallStaticVoidMethod (class_ref, id_updateThemeData_Lorg_json_JSONObject_, new JValue (p0));
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.res.values']/class[@name='HSConfig']/field[@name='TAG']"
		[Register ("TAG")]
		public const string Tag = (string) "HelpShiftDebug";

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.res.values']/class[@name='HSConsts']"
	[global::Android.Runtime.Register ("com/helpshift/res/values/HSConsts", DoNotGenerateAcw=true)]
	public sealed class HSConsts : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.res.values']/class[@name='HSConsts']/field[@name='QUESTION_FLOW']"
		[Register ("QUESTION_FLOW")]
		public const string QuestionFlow = (string) "questionFlow";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.res.values']/class[@name='HSConsts']/field[@name='SEARCH_QUERY']"
		[Register ("SEARCH_QUERY")]
		public const string SearchQuery = (string) "searchQuery";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.res.values']/class[@name='HSConsts']/field[@name='SHOW_SEARCH_ON_NEW_CONVERSATION']"
		[Register ("SHOW_SEARCH_ON_NEW_CONVERSATION")]
		public const string ShowSearchOnNewConversation = (string) "showSearchOnNewConversation";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.res.values']/class[@name='HSConsts']/field[@name='SHOW_SEARCH_ON_NEW_CONVERSATION_DEFAULT']"
		[Register ("SHOW_SEARCH_ON_NEW_CONVERSATION_DEFAULT")]
		public const bool ShowSearchOnNewConversationDefault = (bool) false;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.res.values']/class[@name='HSConsts']/field[@name='SHOW_SEARCH_ON_NEW_CONVERSATION_FLOW']"
		[Register ("SHOW_SEARCH_ON_NEW_CONVERSATION_FLOW")]
		public const string ShowSearchOnNewConversationFlow = (string) "showSearchOnNewConversationFlow";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.res.values']/class[@name='HSConsts']/field[@name='SHOW_SEARCH_ON_NEW_CONVERSATION_REQUEST_CODE']"
		[Register ("SHOW_SEARCH_ON_NEW_CONVERSATION_REQUEST_CODE")]
		public const int ShowSearchOnNewConversationRequestCode = (int) 32699;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.res.values']/class[@name='HSConsts']/field[@name='SRC_INAPP']"
		[Register ("SRC_INAPP")]
		public const string SrcInapp = (string) "inapp";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.res.values']/class[@name='HSConsts']/field[@name='SRC_INBOX']"
		[Register ("SRC_INBOX")]
		public const string SrcInbox = (string) "inbox";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.res.values']/class[@name='HSConsts']/field[@name='SRC_PUSH']"
		[Register ("SRC_PUSH")]
		public const string SrcPush = (string) "push";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.res.values']/class[@name='HSConsts']/field[@name='SRC_SUPPORT']"
		[Register ("SRC_SUPPORT")]
		public const string SrcSupport = (string) "support";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.res.values']/class[@name='HSConsts']/field[@name='STATUS_INPROGRESS']"
		[Register ("STATUS_INPROGRESS")]
		public const string StatusInprogress = (string) "1";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.res.values']/class[@name='HSConsts']/field[@name='STATUS_NEW']"
		[Register ("STATUS_NEW")]
		public const string StatusNew = (string) "0";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.res.values']/class[@name='HSConsts']/field[@name='STATUS_REJECTED']"
		[Register ("STATUS_REJECTED")]
		public const string StatusRejected = (string) "3";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.res.values']/class[@name='HSConsts']/field[@name='STATUS_RESOLVED']"
		[Register ("STATUS_RESOLVED")]
		public const string StatusResolved = (string) "2";

		/// <summary>
		/// Besides its constants, HSConsts holds only the class handle plumbing and a constructor.
		/// Its constants are C# const fields, so reading them never crosses JNI, and their values
		/// are built into the assemblies that use them.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Resolves com/helpshift/res/values/HSConsts on the first read and caches it.
				return JNIEnv.FindClass ("com/helpshift/res/values/HSConsts", ref java_class_handle);
			}
		}

		/// <summary>
		/// Pairs the Java class with the managed type below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HSConsts); }
		}

		/// <summary>
		/// Wraps an existing Java HSConsts reference.
		/// </summary>
		internal HSConsts (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached no-argument constructor ID.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.helpshift.res.values']/class[@name='HSConsts']/constructor[@name='HSConsts' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public HSConsts () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Avoids a second Java object when a handle is already bound.
			if (Handle != IntPtr.Zero)
				return;

			// Creates by runtime type when it is not exactly HSConsts.
			if (GetType () != typeof (HSConsts)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[0]), 
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue[0]);
				return;
			}

			// Looks up the constructor ID once.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor), 
					JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same class and constructor ID that allocated the
			// object.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

	}

}
