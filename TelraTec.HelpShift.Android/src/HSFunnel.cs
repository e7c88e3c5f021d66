/*
 * Exposes the static members of a Java class to managed code through JNI. PushEvent sends a
 * string, optionally with a JSONObject, PushAppReviewedEvent sends a string, Actions reads back a
 * JSONArray, Flush calls the Java flush method, and LibraryStartedTs reads or writes a static Java
 * string field. Each member resolves its JNI method or field ID once, caches it in a static field,
 * and calls through class_ref, which is itself resolved lazily. The string constants are C#
 * constants, so their values are compiled into every caller and have to match the Java fields they
 * are registered against.
 */
using System;
using Android.Runtime;
using Java.Interop;

using Org.Json;


namespace TelraTec.Helpshift
{
    /// <summary>
    /// DoNotGenerateAcw keeps the build from emitting a Java wrapper for this type, so every call
    /// goes to the existing Java class at the registered path.
    /// </summary>
    [global::Android.Runtime.Register("com/helpshift/HSFunnel", DoNotGenerateAcw = true)]
    public sealed class HSFunnel : Java.Lang.Object {

        /// <summary>
        /// Holds the Java class reference once FindClass has resolved it; class_ref passes it by
        /// ref, so the lookup happens on first use and later reads reuse it.
        /// </summary>
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/helpshift/HSFunnel", ref java_class_handle);
            }
        }

        /// <summary>
        /// Tells the Java.Lang.Object base which Java class backs this wrapper, paired with
        /// ThresholdType below.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get
            {
                return class_ref;
            }
        }

        protected override System.Type ThresholdType
        {
            get
            {
                return typeof(HSFunnel);
            }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer decides whether this wrapper owns the
        /// reference.
        /// </summary>
        internal HSFunnel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/constructor[@name='HSFunnel' and count(parameter)=0]"
        [Register(".ctor", "()V", "")]
        public unsafe HSFunnel() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already set, the Java object exists and the constructor stops here.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // A derived runtime type is created from its own registration with the same
                // no-argument signature.
                if (GetType() != typeof(HSFunnel))
                {
                    SetHandle(
                            global::Android.Runtime.JNIEnv.StartCreateInstance(GetType(), "()V"),
                            JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
                    return;
                }

                // The constructor ID is looked up only on the first direct construction and kept
                // in id_ctor.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                // The new object's local reference is handed to the wrapper with TransferLocalRef,
                // and only then does FinishCreateInstance run the Java constructor on it.
                SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(class_ref, id_ctor),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Field ID shared by the getter and the setter; whichever runs first fills it, using the
        /// field name and signature "Ljava/lang/String;".
        /// </summary>
        static IntPtr libraryStartedTs_jfieldId;
        [global::Android.Runtime.Register("libraryStartedTs")]
        public static string LibraryStartedTs {
            get {
                if (libraryStartedTs_jfieldId == IntPtr.Zero)
                    libraryStartedTs_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "libraryStartedTs", "Ljava/lang/String;");
                // The static field is read as a local reference to a Java string; GetString copies
                // it into a managed string and, given TransferLocalRef, releases that reference
                // afterward.
                IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, libraryStartedTs_jfieldId);
                return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (libraryStartedTs_jfieldId == IntPtr.Zero)
                    libraryStartedTs_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "libraryStartedTs", "Ljava/lang/String;");
                // The managed value becomes a temporary Java string, the static field is set to
                // it, and the local reference is then deleted, since the Java field holds its own
                // reference to the string.
                IntPtr native_value = JNIEnv.NewString(value);
                JNIEnv.SetStaticField(class_ref, libraryStartedTs_jfieldId, native_value);
                JNIEnv.DeleteLocalRef(native_value);
            }
        }

        /// <summary>
        /// Method ID for the static Java getter behind Actions, looked up the first time the
        /// property is read.
        /// </summary>
        static IntPtr id_getActions;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/method[@name='getActions' and count(parameter)=0]"
        public static global::Org.Json.JSONArray Actions {
            [Register("getActions", "()Lorg/json/JSONArray;", "GetGetActionsHandler")]
            get {
                if (id_getActions == IntPtr.Zero)
                    id_getActions = JNIEnv.GetStaticMethodID(class_ref, "getActions", "()Lorg/json/JSONArray;");
                // Each read calls the Java method again and wraps the returned local reference as
                // a JSONArray; TransferLocalRef hands that reference to the wrapper, so nothing is
                // deleted here.
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray>(JNIEnv.CallStaticObjectMethod(class_ref, id_getActions), JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/field[@name='BROWSED_FAQ_LIST']"
        [Register("BROWSED_FAQ_LIST")]
        public const string BrowsedFaqList = "b";


        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/field[@name='CANCEL_CSAT_RATING']"
        [Register("CANCEL_CSAT_RATING")]
        public const string CancelCsatRating = "cr";


        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/field[@name='CONVERSATION_POSTED']"
        [Register("CONVERSATION_POSTED")]
        public const string ConversationPosted = "p";


        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/field[@name='LIBRARY_OPENED_DECOMP']"
        [Register("LIBRARY_OPENED_DECOMP")]
        public const string LibraryOpenedDecomp = "d";


        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/field[@name='LIBRARY_OPENED']"
        [Register("LIBRARY_OPENED")]
        public const string LibraryOpened = "o";


        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/field[@name='LIBRARY_QUIT']"
        [Register("LIBRARY_QUIT")]
        public const string LibraryQuit = "q";


        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/field[@name='LINK_VIA_FAQ']"
        [Register("LINK_VIA_FAQ")]
        public const string LinkViaFaq = "fl";


        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/field[@name='MARKED_HELPFUL']"
        [Register("MARKED_HELPFUL")]
        public const string MarkedHelpful = "h";


        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/field[@name='MARKED_UNHELPFUL']"
        [Register("MARKED_UNHELPFUL")]
        public const string MarkedUnhelpful = "u";


        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/field[@name='MESSAGE_ADDED']"
        [Register("MESSAGE_ADDED")]
        public const string MessageAdded = "m";


        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/field[@name='OPEN_INBOX']"
        [Register("OPEN_INBOX")]
        public const string OpenInbox = "x";


        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/field[@name='OPEN_ISSUE']"
        [Register("OPEN_ISSUE")]
        public const string OpenIssue = "c";


        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/field[@name='PERFORMED_SEARCH']"
        [Register("PERFORMED_SEARCH")]
        public const string PerformedSearch = "s";


        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/field[@name='READ_FAQ']"
        [Register("READ_FAQ")]
        public const string ReadFaq = "f";


        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/field[@name='REPORTED_ISSUE']"
        [Register("REPORTED_ISSUE")]
        public const string ReportedIssue = "i";


        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/field[@name='RESOLUTION_ACCEPTED']"
        [Register("RESOLUTION_ACCEPTED")]
        public const string ResolutionAccepted = "y";


        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/field[@name='RESOLUTION_REJECTED']"
        [Register("RESOLUTION_REJECTED")]
        public const string ResolutionRejected = "n";


        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/field[@name='REVIEWED_APP']"
        [Register("REVIEWED_APP")]
        public const string ReviewedApp = "r";


        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/field[@name='START_CSAT_RATING']"
        [Register("START_CSAT_RATING")]
        public const string StartCsatRating = "sr";


        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/field[@name='SUPPORT_LAUNCH']"
        [Register("SUPPORT_LAUNCH")]
        public const string SupportLaunch = "l";


        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/field[@name='TAG']"
        [Register("TAG")]
        public const string Tag = "HelpShiftDebug";


        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/field[@name='TICKET_AVOIDANCE_FAILED']"
        [Register("TICKET_AVOIDANCE_FAILED")]
        public const string TicketAvoidanceFailed = "taf";


        // Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/field[@name='TICKET_AVOIDED']"
        [Register("TICKET_AVOIDED")]
        public const string TicketAvoided = "ta";

        /// <summary>
        /// Method ID of the static Java flush method, resolved on the first Flush call.
        /// </summary>
        static IntPtr id_flush;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/method[@name='flush' and count(parameter)=0]"
        [Register("flush", "()V", "")]
        public static unsafe void Flush()
        {
            if (id_flush == IntPtr.Zero)
                id_flush = JNIEnv.GetStaticMethodID(class_ref, "flush", "()V");
            // A static call, so it goes through class_ref and needs no instance or Handle.
            JNIEnv.CallStaticVoidMethod(class_ref, id_flush);
        }

        static IntPtr id_pushAppReviewedEvent_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/method[@name='pushAppReviewedEvent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("pushAppReviewedEvent", "(Ljava/lang/String;)V", "")]
        public static unsafe void PushAppReviewedEvent(string p0)
        {
            // Lookup and call both use signature "(Ljava/lang/String;)V": one string in, nothing
            // returned.
            if (id_pushAppReviewedEvent_Ljava_lang_String_ == IntPtr.Zero)
                id_pushAppReviewedEvent_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "pushAppReviewedEvent", "(Ljava/lang/String;)V");
            // p0 is copied into a new Java string for the call, and its local reference is deleted
            // right after, so repeated calls do not fill the local reference table.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            JNIEnv.CallStaticVoidMethod(class_ref, id_pushAppReviewedEvent_Ljava_lang_String_, new JValue(native_p0));
            JNIEnv.DeleteLocalRef(native_p0);
        }

        static IntPtr id_pushEvent_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/method[@name='pushEvent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("pushEvent", "(Ljava/lang/String;)V", "")]
        public static unsafe void PushEvent(string p0)
        {
            // Kept apart from the two-argument overload's cache, since JNI tells overloads with
            // the same name apart only by signature.
            if (id_pushEvent_Ljava_lang_String_ == IntPtr.Zero)
                id_pushEvent_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "pushEvent", "(Ljava/lang/String;)V");
            IntPtr native_p0 = JNIEnv.NewString(p0);
            JNIEnv.CallStaticVoidMethod(class_ref, id_pushEvent_Ljava_lang_String_, new JValue(native_p0));
            // Freed here because this method created the reference; the Java call has already
            // returned by this point.
            JNIEnv.DeleteLocalRef(native_p0);
        }

        static IntPtr id_pushEvent_Ljava_lang_String_Lorg_json_JSONObject_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift']/class[@name='HSFunnel']/method[@name='pushEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONObject']]"
        [Register("pushEvent", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "")]
        public static unsafe void PushEvent(string p0, global::Org.Json.JSONObject p1)
        {
            // The two-argument overload has its own signature
            // "(Ljava/lang/String;Lorg/json/JSONObject;)V" and therefore its own cached ID.
            if (id_pushEvent_Ljava_lang_String_Lorg_json_JSONObject_ == IntPtr.Zero)
                id_pushEvent_Ljava_lang_String_Lorg_json_JSONObject_ = JNIEnv.GetStaticMethodID(class_ref, "pushEvent", "(Ljava/lang/String;Lorg/json/JSONObject;)V");
            IntPtr native_p0 = JNIEnv.NewString(p0);
            // p1 already wraps a Java object, so JValue passes its existing handle and no new
            // reference is created; only the string needs cleanup.
            JNIEnv.CallStaticVoidMethod(class_ref, id_pushEvent_Ljava_lang_String_Lorg_json_JSONObject_, new JValue(native_p0), new JValue(p1));
            // Deletes only the string's local reference; p1 remains owned by its managed wrapper.
            JNIEnv.DeleteLocalRef(native_p0);
        }
    }
}
