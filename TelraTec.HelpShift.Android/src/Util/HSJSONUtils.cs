/*
 * Lets C# call the static JSON helpers of the Java class com.helpshift.util.HSJSONUtils and get
 * managed-typed results. Each helper takes an org.json object or array, calls the Java method
 * through a method ID cached on first use, and converts the returned reference. A String[] becomes
 * a string array, a List becomes an IList, and a Map or HashMap becomes an IDictionary. The class
 * is not sealed and its handle constructor is protected, so managed subclasses are possible.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Lang;
using Java.Interop;
using Org.Json;

namespace TelraTec.Helpshift.Util {
    // Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSJSONUtils']"
    [global::Android.Runtime.Register ("com/helpshift/util/HSJSONUtils", DoNotGenerateAcw=true)]
    public class HSJSONUtils : global::Java.Lang.Object {
        /// <summary>
        /// Holds the class reference resolved by FindClass. The constructor and all four helpers go
        /// through class_ref, which reads it.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal new static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/helpshift/util/HSJSONUtils", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Because the class can be subclassed, GetType() may differ from this type, and the
        /// constructor branch below depends on that.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (HSJSONUtils); }
        }
        /// <summary>
        /// Wraps an existing Java object, and subclasses can call it too. transfer says whether the
        /// wrapper owns the reference it receives.
        /// </summary>
        protected HSJSONUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSJSONUtils']/constructor[@name='HSJSONUtils' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe HSJSONUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java object is already attached, for example when a managed
            // subclass is being bound to an existing Java instance.
            if (base.Handle != IntPtr.Zero)
                return;

            // Only a managed subclass reaches this branch. Creating by GetType() makes the Java
            // object the subclass's own Java type rather than plain HSJSONUtils.
            if (GetType () != typeof (HSJSONUtils)) {
                // SetHandle runs before FinishCreateInstance calls the Java constructor, so the
                // peer is registered if that constructor calls back into managed code.
                SetHandle (
                    JNIEnv.StartCreateInstance (GetType (), "()V"),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            // For an exact HSJSONUtils, the no-argument constructor ID is fetched once and then
            // used for both creation steps.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (
                JNIEnv.StartCreateInstance (class_ref, id_ctor),
                JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        static IntPtr id_ctor;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSJSONUtils']/method[@name='getJSONObjectKeys' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
        [Register ("getJSONObjectKeys", "(Lorg/json/JSONObject;)[Ljava/lang/String;", "")]
        public static unsafe string[] GetJSONObjectKeys (global::Org.Json.JSONObject p0)
        {
            if (id_getJSONObjectKeys_Lorg_json_JSONObject_ == IntPtr.Zero)
                id_getJSONObjectKeys_Lorg_json_JSONObject_ = JNIEnv.GetStaticMethodID (class_ref, "getJSONObjectKeys", "(Lorg/json/JSONObject;)[Ljava/lang/String;");
            // The return descriptor [Ljava/lang/String; means a Java String array. GetArray with
            // typeof(string) turns it into a managed string[], and TransferLocalRef releases the
            // JNI local reference.
            string[] __ret = (string[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_getJSONObjectKeys_Lorg_json_JSONObject_, new JValue (p0)), JniHandleOwnership.TransferLocalRef, typeof (string));
            return __ret;
        }

        /// <summary>
        /// Cached method ID for getJSONObjectKeys, zero until the first call.
        /// </summary>
        static IntPtr id_getJSONObjectKeys_Lorg_json_JSONObject_;


        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSJSONUtils']/method[@name='toList' and count(parameter)=1 and parameter[1][@type='org.json.JSONArray']]"
        [Register ("toList", "(Lorg/json/JSONArray;)Ljava/util/List;", "")]
        public static unsafe global::System.Collections.IList ToList (global::Org.Json.JSONArray p0)
        {
            if (id_toList_Lorg_json_JSONArray_ == IntPtr.Zero)
                id_toList_Lorg_json_JSONArray_ = JNIEnv.GetStaticMethodID (class_ref, "toList", "(Lorg/json/JSONArray;)Ljava/util/List;");
            // JavaList.FromJniHandle returns an IList backed by the returned java.util.List, so
            // element access goes through JNI.
            global::System.Collections.IList __ret = global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_toList_Lorg_json_JSONArray_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }

        /// <summary>
        /// Cached method ID for toList, set on the first ToList call.
        /// </summary>
        static IntPtr id_toList_Lorg_json_JSONArray_;


        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSJSONUtils']/method[@name='toMap' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
        [Register ("toMap", "(Lorg/json/JSONObject;)Ljava/util/Map;", "")]
        public static unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> ToMap (global::Org.Json.JSONObject p0)
        {
            if (id_toMap_Lorg_json_JSONObject_ == IntPtr.Zero)
                id_toMap_Lorg_json_JSONObject_ = JNIEnv.GetStaticMethodID (class_ref, "toMap", "(Lorg/json/JSONObject;)Ljava/util/Map;");
            // Keys come out as strings while values stay Java.Lang.Object. A caller that needs a
            // number or a nested object must convert each value itself.
            global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> __ret = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_toMap_Lorg_json_JSONObject_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }

        /// <summary>
        /// Cached method ID for toMap, shared by all ToMap calls.
        /// </summary>
        static IntPtr id_toMap_Lorg_json_JSONObject_;


        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.util']/class[@name='HSJSONUtils']/method[@name='toStringHashMap' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
        [Register ("toStringHashMap", "(Lorg/json/JSONObject;)Ljava/util/HashMap;", "")]
        public static unsafe global::System.Collections.Generic.IDictionary<string, string> ToStringHashMap (global::Org.Json.JSONObject p0)
        {
            if (id_toStringHashMap_Lorg_json_JSONObject_ == IntPtr.Zero)
                id_toStringHashMap_Lorg_json_JSONObject_ = JNIEnv.GetStaticMethodID (class_ref, "toStringHashMap", "(Lorg/json/JSONObject;)Ljava/util/HashMap;");
            // The Java method returns a HashMap, but it is exposed here as IDictionary<string,
            // string>, with both keys and values read as strings.
            global::System.Collections.Generic.IDictionary<string, string> __ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_toStringHashMap_Lorg_json_JSONObject_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }

        /// <summary>
        /// Cached method ID for toStringHashMap. The lookup descriptor names HashMap, so it must
        /// stay in step with the Java return type.
        /// </summary>
        static IntPtr id_toStringHashMap_Lorg_json_JSONObject_;
    }
}
