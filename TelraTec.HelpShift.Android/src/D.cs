/*
 * Exposes the int static fields of the Java class com/helpshift/D's nested classes to C# as static
 * properties, with one sealed wrapper per Java nested class, such as D$id or D$string. Each
 * property getter finds the field's JNI ID by name the first time it is used and keeps it in a
 * private static IntPtr. After that, it reads the live value through its class's class_ref. The
 * setter resolves the ID the same way and writes the Java field instead. class_ref in turn finds
 * the Java class once and keeps the handle in java_class_handle, so the first use of any property
 * in a nested class triggers both lookups. Only handles and IDs are cached on the managed side, so
 * a get returns the value Java holds at that moment. The instance constructors either wrap an
 * existing Java object or create a new one through its no-argument Java constructor.
 */
using System;
using Android.Runtime;

namespace TelraTec.Helpshift
{
	/// <summary>
	/// RegisterAttribute ties this managed type to the Java class com/helpshift/D. DoNotGenerateAcw
	/// = true means no Java callable wrapper is produced for it, so that Java class must already be
	/// present in the app at run time; every member here only reaches into it.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/helpshift/D", DoNotGenerateAcw = true)]
	public sealed class D : global::Java.Lang.Object {
		/// <summary>
		/// JNI reference to the Java class, zero until class_ref is first read. The new modifier
		/// hides the Java.Lang.Object member of the same name, so D keeps a cache of its own and
		/// does not share one with its nested classes.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every JNI call in D goes through this property. FindClass takes the cache by ref: while
		/// the cache is zero it looks the class up by its JNI name and stores the result, and once
		/// it is set the stored handle comes back, so the lookup is paid once per process.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// The string is the JNI form of the class name, with slashes between package
				// parts. It must match the Java class exactly, because it is the only way this
				// binding reaches the class.
				return JNIEnv.FindClass ("com/helpshift/D", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives Java.Lang.Object the Java class it treats as the bound class for this wrapper. The
		/// base compares it with an instance's actual Java class when deciding how to route calls,
		/// so it must name the same class as the RegisterAttribute above.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass. The base compares an instance's GetType() with
		/// this type to tell an exact D from a managed subtype.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (D); }
		}

		

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; the runtime uses this
		/// form when it hands a Java reference to managed code. transfer tells the base whether the
		/// wrapper takes over the incoming reference or leaves it with the caller. No JNI call is
		/// made here.
		/// </summary>
		internal D (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// JNI method ID of D's no-argument Java constructor. It is filled on the first
		/// construction that reaches the lookup below and is reused by every later one. It is
		/// static, so all D instances share it.
		/// </summary>
		static IntPtr id_ctor;
		// This constructor safely handles cases where BoundType is a derived class
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public D () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound. This happens when the Java
			// side created the object first and the runtime is building the managed peer for it.
			// Returning here keeps a second Java object from being created for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;
			if (GetType () != typeof (D)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}
			// Resolves the constructor ID once. "<init>" is the JNI name for a constructor, and
			// "()V" is the signature of one that takes no arguments and returns void.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// Creation is split in two. StartCreateInstance allocates the Java object without
			// running its constructor, and SetHandle binds the returned local reference to this
			// wrapper, taking ownership of it. Only then does the next step run the constructor,
			// so the wrapper is already attached if the Java constructor calls back into managed
			// code.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object bound above. It reads Handle, so it must
			// come after SetHandle; reversing the two would pass a zero handle.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Wraps the Java nested class D$attr; JNI writes nested classes with a dollar sign between
		/// the outer and inner names. Like every sibling class below, its members are static
		/// properties backed by live reads and writes of the Java class's int fields. The instance
		/// members serve only to create or wrap Java objects.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/helpshift/D$attr", DoNotGenerateAcw = true)]
		public sealed class Attr : global::Java.Lang.Object {
			/// <summary>
			/// One cache per property holds the JNI field ID, zero until it is looked up. A
			/// property's getter and setter share the same cache, so whichever runs first pays for
			/// the lookup and the other reuses the result.
			/// </summary>
			static IntPtr hs__actionbarCompatItemBaseStyle_jfieldId;
			static IntPtr hs__actionbarCompatProgressIndicatorStyle_jfieldId;
			static IntPtr hs__actionbarCompatTitleStyle_jfieldId;
			/// <summary>
			/// Attr's own class handle. Nesting is not inheritance, so this does not touch
			/// D.java_class_handle; new hides only the member inherited from Java.Lang.Object.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Inside Attr, an unqualified class_ref finds this member before the outer D's, so
			/// every field access in this class resolves against D$attr and not against D.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					// Resolved and cached the same way as D.class_ref, but against the nested
					// class name. A mistyped name here breaks all three properties below at once.
					return JNIEnv.FindClass ("com/helpshift/D$attr", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Attr); }
			}
	
			/// <summary>
			/// The attribute string is the Java field name. The property name is only a managed
			/// rendering of it, with the hs__ prefix turned into Hs and the rest in Pascal case.
			/// Renaming the property is harmless, but the field name appears here and in both
			/// accessors, and all three must stay identical.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__actionbarCompatItemBaseStyle")]
			public static int HsActionbarCompatItemBaseStyle {
				get {
					// On the first get the cache is zero, so the field ID is found by name with
					// signature "I", which JNI uses for a field of type int. A second get skips
					// straight to the read. Two threads racing here may both do the lookup, and
					// each stores an ID for the same field.
					if (hs__actionbarCompatItemBaseStyle_jfieldId == IntPtr.Zero)
						hs__actionbarCompatItemBaseStyle_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionbarCompatItemBaseStyle", "I");
					// Reads the field's current value through JNI on every call. Nothing is cached
					// on the managed side, so a change made by Java code or by the setter shows up
					// on the next get.
					return JNIEnv.GetStaticIntField (class_ref, hs__actionbarCompatItemBaseStyle_jfieldId);
				}
				set {
					// The setter repeats the lookup because it can run before any get, when the
					// cache is still zero.
					if (hs__actionbarCompatItemBaseStyle_jfieldId == IntPtr.Zero)
						hs__actionbarCompatItemBaseStyle_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionbarCompatItemBaseStyle", "I");
					// Writes the Java static field directly. The change is process-wide: any Java
					// code reading this field of D$attr afterwards sees the new value, not only
					// code that goes through this property.
					JNIEnv.SetStaticField (class_ref, hs__actionbarCompatItemBaseStyle_jfieldId, value);
				}
			}

			/// <summary>
			/// Same pattern as the property above, against
			/// hs__actionbarCompatProgressIndicatorStyle with its own cache, so resolving one field
			/// never resolves another.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__actionbarCompatProgressIndicatorStyle")]
			public static int HsActionbarCompatProgressIndicatorStyle {
				get {
					if (hs__actionbarCompatProgressIndicatorStyle_jfieldId == IntPtr.Zero)
						hs__actionbarCompatProgressIndicatorStyle_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionbarCompatProgressIndicatorStyle", "I");
					// If D$attr has no int field of this name, the lookup above fails with an
					// exception and this read is never reached. The cache stays zero, so every
					// later access repeats the failing lookup.
					return JNIEnv.GetStaticIntField (class_ref, hs__actionbarCompatProgressIndicatorStyle_jfieldId);
				}
				set {
					if (hs__actionbarCompatProgressIndicatorStyle_jfieldId == IntPtr.Zero)
						hs__actionbarCompatProgressIndicatorStyle_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionbarCompatProgressIndicatorStyle", "I");
					JNIEnv.SetStaticField (class_ref, hs__actionbarCompatProgressIndicatorStyle_jfieldId, value);
				}
			}

			/// <summary>
			/// Third and last Attr property. It reads hs__actionbarCompatTitleStyle with the same
			/// lazy ID and live read.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__actionbarCompatTitleStyle")]
			public static int HsActionbarCompatTitleStyle {
				get {
					if (hs__actionbarCompatTitleStyle_jfieldId == IntPtr.Zero)
						hs__actionbarCompatTitleStyle_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionbarCompatTitleStyle", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__actionbarCompatTitleStyle_jfieldId);
				}
				set {
					if (hs__actionbarCompatTitleStyle_jfieldId == IntPtr.Zero)
						hs__actionbarCompatTitleStyle_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionbarCompatTitleStyle", "I");
					// Whatever int is passed is stored unchanged; no range or validity check is
					// made on the managed side.
					JNIEnv.SetStaticField (class_ref, hs__actionbarCompatTitleStyle_jfieldId, value);
				}
			}

			

			
			/// <summary>
			/// Same role as D's wrapping constructor: it adopts an existing Java reference to a
			/// D$attr object according to transfer.
			/// </summary>
			internal Attr (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			
			/// <summary>
			/// Attr's own constructor ID. Static fields belong to each class, so this is separate
			/// from D.id_ctor and from the caches of the other nested classes.
			/// </summary>
			static IntPtr id_ctor;
			// This constructor safely handles cases where BoundType is a derived class
			[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
			public Attr () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when the runtime has already bound a Java object while activating
				// this peer.
				if (Handle != IntPtr.Zero)
					return;
				if (GetType () != typeof (Attr)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Looks up D$attr's no-argument constructor, through Attr's class_ref, the first
				// time an exact Attr is created.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocates, binds with ownership transfer, then constructs, in the same order and
				// for the same reason as D's constructor.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

		}
		
		/// <summary>
		/// Wraps D$color with three properties that use the same get and set pattern as Attr's. The
		/// Java side stores them as int fields and GetStaticIntField reads them, so each comes back
		/// as a plain int whose meaning is set by the Java code that uses it.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/helpshift/D$color", DoNotGenerateAcw = true)]
		public sealed class Color : global::Java.Lang.Object {
			/// <summary>
			/// Field-ID caches for the three Color properties, each zero until its property is
			/// first touched.
			/// </summary>
			static IntPtr hs__actionBarTabIndicatorColor_jfieldId;
			static IntPtr hs__notificationIconColor_jfieldId;
			static IntPtr hs__send_reply_icon_color_jfieldId;
			/// <summary>
			/// Color's class handle, filled by the first class_ref read in this class and
			/// independent of every other class's cache.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// Resolves D$color. Each Color property passes this handle both to the
					// field-ID lookup and to the read or write, and the two must name the same
					// class because a field ID is found within one class.
					return JNIEnv.FindClass ("com/helpshift/D$color", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Color); }
			}

			/// <summary>
			/// Maps hs__actionBarTabIndicatorColor. The camel case inside the Java name is kept
			/// exactly in the strings; only the property name is reshaped.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__actionBarTabIndicatorColor")]
			public static int HsActionBarTabIndicatorColor {
				get {
					// The first access from either accessor fills the cache; after that this test
					// is a single comparison against zero.
					if (hs__actionBarTabIndicatorColor_jfieldId == IntPtr.Zero)
						hs__actionBarTabIndicatorColor_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionBarTabIndicatorColor", "I");
					// Returns the int as Java holds it at this moment.
					return JNIEnv.GetStaticIntField (class_ref, hs__actionBarTabIndicatorColor_jfieldId);
				}
				set {
					if (hs__actionBarTabIndicatorColor_jfieldId == IntPtr.Zero)
						hs__actionBarTabIndicatorColor_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionBarTabIndicatorColor", "I");
					// Overwrites the Java field for every reader in the process.
					JNIEnv.SetStaticField (class_ref, hs__actionBarTabIndicatorColor_jfieldId, value);
				}
			}

			/// <summary>
			/// Same pattern for hs__notificationIconColor, with its own cache.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__notificationIconColor")]
			public static int HsNotificationIconColor {
				get {
					if (hs__notificationIconColor_jfieldId == IntPtr.Zero)
						hs__notificationIconColor_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__notificationIconColor", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__notificationIconColor_jfieldId);
				}
				set {
					if (hs__notificationIconColor_jfieldId == IntPtr.Zero)
						hs__notificationIconColor_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__notificationIconColor", "I");
					JNIEnv.SetStaticField (class_ref, hs__notificationIconColor_jfieldId, value);
				}
			}

			/// <summary>
			/// Same pattern for hs__send_reply_icon_color. Underscores in the Java name become word
			/// breaks in the property name, which gives HsSendReplyIconColor.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__send_reply_icon_color")]
			public static int HsSendReplyIconColor {
				get {
					if (hs__send_reply_icon_color_jfieldId == IntPtr.Zero)
						hs__send_reply_icon_color_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__send_reply_icon_color", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__send_reply_icon_color_jfieldId);
				}
				set {
					if (hs__send_reply_icon_color_jfieldId == IntPtr.Zero)
						hs__send_reply_icon_color_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__send_reply_icon_color", "I");
					JNIEnv.SetStaticField (class_ref, hs__send_reply_icon_color_jfieldId, value);
				}
			}

			
			/// <summary>
			/// Wraps an existing D$color reference. The properties are static and need no instance,
			/// so this constructor plays no part in reading or writing them.
			/// </summary>
			internal Color (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			
			/// <summary>
			/// Constructor ID cache for D$color.
			/// </summary>
			static IntPtr id_ctor;
			// This constructor safely handles cases where BoundType is a derived class
			[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
			public Color () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when activation has already supplied the Java object.
				if (Handle != IntPtr.Zero)
					return;
				if (GetType () != typeof (Color)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Found once through Color's class_ref.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Binds the new object before the constructor runs, so the Java constructor acts
				// on an object this wrapper already owns.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

		}
		
		/// <summary>
		/// Wraps D$dimen with two int properties, again as live reads and writes of the Java
		/// class's static fields.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/helpshift/D$dimen", DoNotGenerateAcw = true)]
		public sealed class Dimen : global::Java.Lang.Object {
			/// <summary>
			/// Caches for the two Dimen field IDs.
			/// </summary>
			static IntPtr hs__actionbar_compat_button_width_jfieldId;
			static IntPtr hs__actionbar_compat_height_jfieldId;
			/// <summary>
			/// Dimen's class handle, zero until class_ref first runs.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// Looks up D$dimen once; both properties and the constructor reuse the result.
					return JNIEnv.FindClass ("com/helpshift/D$dimen", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Dimen); }
			}

			/// <summary>
			/// hs__actionbar_compat_button_width maps to HsActionbarCompatButtonWidth. The value is
			/// whatever int the Java field holds, with no conversion on either side.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__actionbar_compat_button_width")]
			public static int HsActionbarCompatButtonWidth {
				get {
					// Looks up the ID only while the cache is zero.
					if (hs__actionbar_compat_button_width_jfieldId == IntPtr.Zero)
						hs__actionbar_compat_button_width_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionbar_compat_button_width", "I");
					// Returns the field's value at the time of the call.
					return JNIEnv.GetStaticIntField (class_ref, hs__actionbar_compat_button_width_jfieldId);
				}
				set {
					if (hs__actionbar_compat_button_width_jfieldId == IntPtr.Zero)
						hs__actionbar_compat_button_width_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionbar_compat_button_width", "I");
					// Writes the field. No check is applied, so any int, negative or zero
					// included, passes straight through to Java.
					JNIEnv.SetStaticField (class_ref, hs__actionbar_compat_button_width_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__actionbar_compat_height uses the same get and set scheme with its own cache.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__actionbar_compat_height")]
			public static int HsActionbarCompatHeight {
				get {
					if (hs__actionbar_compat_height_jfieldId == IntPtr.Zero)
						hs__actionbar_compat_height_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionbar_compat_height", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__actionbar_compat_height_jfieldId);
				}
				set {
					if (hs__actionbar_compat_height_jfieldId == IntPtr.Zero)
						hs__actionbar_compat_height_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionbar_compat_height", "I");
					JNIEnv.SetStaticField (class_ref, hs__actionbar_compat_height_jfieldId, value);
				}
			}

			
			/// <summary>
			/// Wrapping constructor for an existing D$dimen reference.
			/// </summary>
			internal Dimen (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			
			/// <summary>
			/// Dimen's constructor ID cache.
			/// </summary>
			static IntPtr id_ctor;
			// This constructor safely handles cases where BoundType is a derived class
			[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
			public Dimen () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// On the activation path the handle is already set, so nothing is created.
				if (Handle != IntPtr.Zero)
					return;
				if (GetType () != typeof (Dimen)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The first exact Dimen construction resolves the constructor.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocates, binds, then constructs, in that order.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

		}
		
		/// <summary>
		/// Wraps D$id, the largest of the nested classes. Each property does the same lazy field-ID
		/// lookup followed by a live JNI read or write, with one ID cache per property. Adding a
		/// property therefore means adding its cache field, its attribute string and both lookup
		/// strings together.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/helpshift/D$id", DoNotGenerateAcw = true)]
		public sealed class Id : global::Java.Lang.Object {
			/// <summary>
			/// Field-ID caches, one per Id property and named after its Java field. Each starts at
			/// zero and is written by the first get or set of its property.
			/// </summary>
			static IntPtr additional_feedback_jfieldId;
			static IntPtr admin_message_jfieldId;
			static IntPtr button_separator_jfieldId;
			static IntPtr change_jfieldId;
			static IntPtr csat_dislike_msg_jfieldId;
			static IntPtr csat_like_msg_jfieldId;
			static IntPtr csat_view_stub_jfieldId;
			static IntPtr divider_jfieldId;
			static IntPtr hs__action_add_conversation_jfieldId;
			static IntPtr hs__action_done_jfieldId;
			static IntPtr hs__action_faq_helpful_jfieldId;
			static IntPtr hs__action_faq_unhelpful_jfieldId;
			static IntPtr hs__action_report_issue_jfieldId;
			static IntPtr hs__action_search_jfieldId;
			static IntPtr hs__actionbar_compat_jfieldId;
			static IntPtr hs__actionbar_compat_home_jfieldId;
			static IntPtr hs__actionbar_compat_item_refresh_progress_jfieldId;
			static IntPtr hs__actionbar_compat_up_jfieldId;
			static IntPtr hs__attach_screenshot_jfieldId;
			static IntPtr hs__confirmation_jfieldId;
			static IntPtr hs__contactUsContainer_jfieldId;
			static IntPtr hs__contact_us_btn_jfieldId;
			static IntPtr hs__conversationDetail_jfieldId;
			static IntPtr hs__conversation_icon_jfieldId;
			static IntPtr hs__customViewContainer_jfieldId;
			static IntPtr hs__email_jfieldId;
			static IntPtr hs__fragment_holder_jfieldId;
			static IntPtr hs__helpful_text_jfieldId;
			static IntPtr hs__helpshiftActivityFooter_jfieldId;
			static IntPtr hs__messageText_jfieldId;
			static IntPtr hs__messagesList_jfieldId;
			static IntPtr hs__newConversationFooter_jfieldId;
			static IntPtr hs__new_conversation_jfieldId;
			static IntPtr hs__new_conversation_btn_jfieldId;
			static IntPtr hs__notification_badge_jfieldId;
			static IntPtr hs__pager_tab_strip_jfieldId;
			static IntPtr hs__question_jfieldId;
			static IntPtr hs__screenshot_jfieldId;
			static IntPtr hs__search_button_jfieldId;
			static IntPtr hs__search_query_jfieldId;
			static IntPtr hs__search_query_clear_jfieldId;
			static IntPtr hs__sectionContainer_jfieldId;
			static IntPtr hs__sectionFooter_jfieldId;
			static IntPtr hs__sections_pager_jfieldId;
			static IntPtr hs__sendMessageBtn_jfieldId;
			static IntPtr hs__unhelpful_text_jfieldId;
			static IntPtr hs__username_jfieldId;
			static IntPtr hs__webViewParent_jfieldId;
			static IntPtr hs__webview_main_content_jfieldId;
			static IntPtr like_status_jfieldId;
			static IntPtr option_text_jfieldId;
			static IntPtr ratingBar_jfieldId;
			static IntPtr relativeLayout1_jfieldId;
			static IntPtr report_issue_jfieldId;
			static IntPtr screenshotPreview_jfieldId;
			static IntPtr search_result_message_jfieldId;
			static IntPtr send_jfieldId;
			static IntPtr send_anyway_button_jfieldId;
			static IntPtr submit_jfieldId;
			/// <summary>
			/// D$id's class handle. Every Id property's lookup and access goes through it, so the
			/// first use of any one of them resolves the class for all.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// Resolves D$id by its JNI name.
					return JNIEnv.FindClass ("com/helpshift/D$id", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Id); }
			}
	
			/// <summary>
			/// First Id property: additional_feedback becomes AdditionalFeedback. Java names
			/// without the hs__ prefix are simply recased.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("additional_feedback")]
			public static int AdditionalFeedback {
				get {
					// A cache miss on first use triggers the lookup by name with the int
					// signature.
					if (additional_feedback_jfieldId == IntPtr.Zero)
						additional_feedback_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "additional_feedback", "I");
					// Live read, with no managed copy of the value kept.
					return JNIEnv.GetStaticIntField (class_ref, additional_feedback_jfieldId);
				}
				set {
					if (additional_feedback_jfieldId == IntPtr.Zero)
						additional_feedback_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "additional_feedback", "I");
					// Live write to D$id's field.
					JNIEnv.SetStaticField (class_ref, additional_feedback_jfieldId, value);
				}
			}

			/// <summary>
			/// admin_message, with its own cache and the same accessors.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("admin_message")]
			public static int AdminMessage {
				get {
					if (admin_message_jfieldId == IntPtr.Zero)
						admin_message_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "admin_message", "I");
					return JNIEnv.GetStaticIntField (class_ref, admin_message_jfieldId);
				}
				set {
					if (admin_message_jfieldId == IntPtr.Zero)
						admin_message_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "admin_message", "I");
					JNIEnv.SetStaticField (class_ref, admin_message_jfieldId, value);
				}
			}

			/// <summary>
			/// button_separator follows the same lookup-then-access scheme.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("button_separator")]
			public static int ButtonSeparator {
				get {
					if (button_separator_jfieldId == IntPtr.Zero)
						button_separator_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "button_separator", "I");
					return JNIEnv.GetStaticIntField (class_ref, button_separator_jfieldId);
				}
				set {
					if (button_separator_jfieldId == IntPtr.Zero)
						button_separator_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "button_separator", "I");
					JNIEnv.SetStaticField (class_ref, button_separator_jfieldId, value);
				}
			}

			/// <summary>
			/// The Java field is named change, and the property Change reads and writes that field
			/// and nothing else.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("change")]
			public static int Change {
				get {
					if (change_jfieldId == IntPtr.Zero)
						change_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "change", "I");
					// Reads the current value; two gets with no write in between can still differ
					// if Java code changes the field.
					return JNIEnv.GetStaticIntField (class_ref, change_jfieldId);
				}
				set {
					if (change_jfieldId == IntPtr.Zero)
						change_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "change", "I");
					JNIEnv.SetStaticField (class_ref, change_jfieldId, value);
				}
			}

			/// <summary>
			/// csat_dislike_msg. Its counterpart csat_like_msg follows, each with its own cache, so
			/// resolving one leaves the other at zero.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("csat_dislike_msg")]
			public static int CsatDislikeMsg {
				get {
					if (csat_dislike_msg_jfieldId == IntPtr.Zero)
						csat_dislike_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "csat_dislike_msg", "I");
					return JNIEnv.GetStaticIntField (class_ref, csat_dislike_msg_jfieldId);
				}
				set {
					if (csat_dislike_msg_jfieldId == IntPtr.Zero)
						csat_dislike_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "csat_dislike_msg", "I");
					JNIEnv.SetStaticField (class_ref, csat_dislike_msg_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("csat_like_msg")]
			public static int CsatLikeMsg {
				get {
					if (csat_like_msg_jfieldId == IntPtr.Zero)
						csat_like_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "csat_like_msg", "I");
					return JNIEnv.GetStaticIntField (class_ref, csat_like_msg_jfieldId);
				}
				set {
					if (csat_like_msg_jfieldId == IntPtr.Zero)
						csat_like_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "csat_like_msg", "I");
					JNIEnv.SetStaticField (class_ref, csat_like_msg_jfieldId, value);
				}
			}

			/// <summary>
			/// csat_view_stub, same accessor pattern.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("csat_view_stub")]
			public static int CsatViewStub {
				get {
					if (csat_view_stub_jfieldId == IntPtr.Zero)
						csat_view_stub_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "csat_view_stub", "I");
					return JNIEnv.GetStaticIntField (class_ref, csat_view_stub_jfieldId);
				}
				set {
					if (csat_view_stub_jfieldId == IntPtr.Zero)
						csat_view_stub_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "csat_view_stub", "I");
					JNIEnv.SetStaticField (class_ref, csat_view_stub_jfieldId, value);
				}
			}

			/// <summary>
			/// divider, same accessor pattern.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("divider")]
			public static int Divider {
				get {
					if (divider_jfieldId == IntPtr.Zero)
						divider_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "divider", "I");
					return JNIEnv.GetStaticIntField (class_ref, divider_jfieldId);
				}
				set {
					if (divider_jfieldId == IntPtr.Zero)
						divider_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "divider", "I");
					JNIEnv.SetStaticField (class_ref, divider_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__action_add_conversation; the hs__ prefix becomes Hs in the property name.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__action_add_conversation")]
			public static int HsActionAddConversation {
				get {
					if (hs__action_add_conversation_jfieldId == IntPtr.Zero)
						hs__action_add_conversation_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__action_add_conversation", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__action_add_conversation_jfieldId);
				}
				set {
					if (hs__action_add_conversation_jfieldId == IntPtr.Zero)
						hs__action_add_conversation_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__action_add_conversation", "I");
					JNIEnv.SetStaticField (class_ref, hs__action_add_conversation_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__action_done")]
			public static int HsActionDone {
				get {
					if (hs__action_done_jfieldId == IntPtr.Zero)
						hs__action_done_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__action_done", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__action_done_jfieldId);
				}
				set {
					if (hs__action_done_jfieldId == IntPtr.Zero)
						hs__action_done_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__action_done", "I");
					JNIEnv.SetStaticField (class_ref, hs__action_done_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__action_faq_helpful and hs__action_faq_unhelpful below are separate Java fields
			/// with separate caches.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__action_faq_helpful")]
			public static int HsActionFaqHelpful {
				get {
					if (hs__action_faq_helpful_jfieldId == IntPtr.Zero)
						hs__action_faq_helpful_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__action_faq_helpful", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__action_faq_helpful_jfieldId);
				}
				set {
					if (hs__action_faq_helpful_jfieldId == IntPtr.Zero)
						hs__action_faq_helpful_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__action_faq_helpful", "I");
					JNIEnv.SetStaticField (class_ref, hs__action_faq_helpful_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__action_faq_unhelpful")]
			public static int HsActionFaqUnhelpful {
				get {
					if (hs__action_faq_unhelpful_jfieldId == IntPtr.Zero)
						hs__action_faq_unhelpful_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__action_faq_unhelpful", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__action_faq_unhelpful_jfieldId);
				}
				set {
					if (hs__action_faq_unhelpful_jfieldId == IntPtr.Zero)
						hs__action_faq_unhelpful_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__action_faq_unhelpful", "I");
					JNIEnv.SetStaticField (class_ref, hs__action_faq_unhelpful_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__action_report_issue. A similar name, report_issue, appears further down as a
			/// different field.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__action_report_issue")]
			public static int HsActionReportIssue {
				get {
					if (hs__action_report_issue_jfieldId == IntPtr.Zero)
						hs__action_report_issue_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__action_report_issue", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__action_report_issue_jfieldId);
				}
				set {
					if (hs__action_report_issue_jfieldId == IntPtr.Zero)
						hs__action_report_issue_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__action_report_issue", "I");
					JNIEnv.SetStaticField (class_ref, hs__action_report_issue_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__action_search")]
			public static int HsActionSearch {
				get {
					if (hs__action_search_jfieldId == IntPtr.Zero)
						hs__action_search_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__action_search", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__action_search_jfieldId);
				}
				set {
					if (hs__action_search_jfieldId == IntPtr.Zero)
						hs__action_search_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__action_search", "I");
					JNIEnv.SetStaticField (class_ref, hs__action_search_jfieldId, value);
				}
			}

			/// <summary>
			/// Layout declares a property with this same name. That one reads D$layout's field
			/// through Layout's class_ref and cache, so the two never share an ID or a value.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__actionbar_compat")]
			public static int HsActionbarCompat {
				get {
					if (hs__actionbar_compat_jfieldId == IntPtr.Zero)
						hs__actionbar_compat_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionbar_compat", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__actionbar_compat_jfieldId);
				}
				set {
					if (hs__actionbar_compat_jfieldId == IntPtr.Zero)
						hs__actionbar_compat_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionbar_compat", "I");
					JNIEnv.SetStaticField (class_ref, hs__actionbar_compat_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__actionbar_compat_home is also mirrored in Layout, with independent state.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__actionbar_compat_home")]
			public static int HsActionbarCompatHome {
				get {
					if (hs__actionbar_compat_home_jfieldId == IntPtr.Zero)
						hs__actionbar_compat_home_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionbar_compat_home", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__actionbar_compat_home_jfieldId);
				}
				set {
					if (hs__actionbar_compat_home_jfieldId == IntPtr.Zero)
						hs__actionbar_compat_home_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionbar_compat_home", "I");
					JNIEnv.SetStaticField (class_ref, hs__actionbar_compat_home_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__actionbar_compat_item_refresh_progress is the longest name here. The string must
			/// match character for character in the attribute and in both lookups.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__actionbar_compat_item_refresh_progress")]
			public static int HsActionbarCompatItemRefreshProgress {
				get {
					if (hs__actionbar_compat_item_refresh_progress_jfieldId == IntPtr.Zero)
						hs__actionbar_compat_item_refresh_progress_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionbar_compat_item_refresh_progress", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__actionbar_compat_item_refresh_progress_jfieldId);
				}
				set {
					if (hs__actionbar_compat_item_refresh_progress_jfieldId == IntPtr.Zero)
						hs__actionbar_compat_item_refresh_progress_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionbar_compat_item_refresh_progress", "I");
					JNIEnv.SetStaticField (class_ref, hs__actionbar_compat_item_refresh_progress_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__actionbar_compat_up")]
			public static int HsActionbarCompatUp {
				get {
					if (hs__actionbar_compat_up_jfieldId == IntPtr.Zero)
						hs__actionbar_compat_up_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionbar_compat_up", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__actionbar_compat_up_jfieldId);
				}
				set {
					if (hs__actionbar_compat_up_jfieldId == IntPtr.Zero)
						hs__actionbar_compat_up_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionbar_compat_up", "I");
					JNIEnv.SetStaticField (class_ref, hs__actionbar_compat_up_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__attach_screenshot, same accessor pattern.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__attach_screenshot")]
			public static int HsAttachScreenshot {
				get {
					if (hs__attach_screenshot_jfieldId == IntPtr.Zero)
						hs__attach_screenshot_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__attach_screenshot", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__attach_screenshot_jfieldId);
				}
				set {
					if (hs__attach_screenshot_jfieldId == IntPtr.Zero)
						hs__attach_screenshot_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__attach_screenshot", "I");
					JNIEnv.SetStaticField (class_ref, hs__attach_screenshot_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__confirmation")]
			public static int HsConfirmation {
				get {
					if (hs__confirmation_jfieldId == IntPtr.Zero)
						hs__confirmation_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__confirmation", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__confirmation_jfieldId);
				}
				set {
					if (hs__confirmation_jfieldId == IntPtr.Zero)
						hs__confirmation_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__confirmation", "I");
					JNIEnv.SetStaticField (class_ref, hs__confirmation_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__contactUsContainer keeps its mixed case in the Java name; only the property name
			/// is recased.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__contactUsContainer")]
			public static int HsContactUsContainer {
				get {
					if (hs__contactUsContainer_jfieldId == IntPtr.Zero)
						hs__contactUsContainer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__contactUsContainer", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__contactUsContainer_jfieldId);
				}
				set {
					if (hs__contactUsContainer_jfieldId == IntPtr.Zero)
						hs__contactUsContainer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__contactUsContainer", "I");
					JNIEnv.SetStaticField (class_ref, hs__contactUsContainer_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__contact_us_btn is a different field from hs__contactUsContainer above, despite
			/// the similar managed names.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__contact_us_btn")]
			public static int HsContactUsBtn {
				get {
					if (hs__contact_us_btn_jfieldId == IntPtr.Zero)
						hs__contact_us_btn_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__contact_us_btn", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__contact_us_btn_jfieldId);
				}
				set {
					if (hs__contact_us_btn_jfieldId == IntPtr.Zero)
						hs__contact_us_btn_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__contact_us_btn", "I");
					JNIEnv.SetStaticField (class_ref, hs__contact_us_btn_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__conversationDetail")]
			public static int HsConversationDetail {
				get {
					if (hs__conversationDetail_jfieldId == IntPtr.Zero)
						hs__conversationDetail_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__conversationDetail", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__conversationDetail_jfieldId);
				}
				set {
					if (hs__conversationDetail_jfieldId == IntPtr.Zero)
						hs__conversationDetail_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__conversationDetail", "I");
					JNIEnv.SetStaticField (class_ref, hs__conversationDetail_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__conversation_icon")]
			public static int HsConversationIcon {
				get {
					if (hs__conversation_icon_jfieldId == IntPtr.Zero)
						hs__conversation_icon_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__conversation_icon", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__conversation_icon_jfieldId);
				}
				set {
					if (hs__conversation_icon_jfieldId == IntPtr.Zero)
						hs__conversation_icon_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__conversation_icon", "I");
					JNIEnv.SetStaticField (class_ref, hs__conversation_icon_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__customViewContainer")]
			public static int HsCustomViewContainer {
				get {
					if (hs__customViewContainer_jfieldId == IntPtr.Zero)
						hs__customViewContainer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__customViewContainer", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__customViewContainer_jfieldId);
				}
				set {
					if (hs__customViewContainer_jfieldId == IntPtr.Zero)
						hs__customViewContainer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__customViewContainer", "I");
					JNIEnv.SetStaticField (class_ref, hs__customViewContainer_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__email, same accessor pattern.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__email")]
			public static int HsEmail {
				get {
					if (hs__email_jfieldId == IntPtr.Zero)
						hs__email_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__email", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__email_jfieldId);
				}
				set {
					if (hs__email_jfieldId == IntPtr.Zero)
						hs__email_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__email", "I");
					JNIEnv.SetStaticField (class_ref, hs__email_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__fragment_holder")]
			public static int HsFragmentHolder {
				get {
					if (hs__fragment_holder_jfieldId == IntPtr.Zero)
						hs__fragment_holder_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__fragment_holder", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__fragment_holder_jfieldId);
				}
				set {
					if (hs__fragment_holder_jfieldId == IntPtr.Zero)
						hs__fragment_holder_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__fragment_holder", "I");
					JNIEnv.SetStaticField (class_ref, hs__fragment_holder_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__helpful_text, paired with hs__unhelpful_text later in the class.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__helpful_text")]
			public static int HsHelpfulText {
				get {
					if (hs__helpful_text_jfieldId == IntPtr.Zero)
						hs__helpful_text_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__helpful_text", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__helpful_text_jfieldId);
				}
				set {
					if (hs__helpful_text_jfieldId == IntPtr.Zero)
						hs__helpful_text_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__helpful_text", "I");
					JNIEnv.SetStaticField (class_ref, hs__helpful_text_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__helpshiftActivityFooter")]
			public static int HsHelpshiftActivityFooter {
				get {
					if (hs__helpshiftActivityFooter_jfieldId == IntPtr.Zero)
						hs__helpshiftActivityFooter_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__helpshiftActivityFooter", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__helpshiftActivityFooter_jfieldId);
				}
				set {
					if (hs__helpshiftActivityFooter_jfieldId == IntPtr.Zero)
						hs__helpshiftActivityFooter_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__helpshiftActivityFooter", "I");
					JNIEnv.SetStaticField (class_ref, hs__helpshiftActivityFooter_jfieldId, value);
				}
			}

			/// <summary>
			/// A Java name that starts with hs__ and continues in camel case, like hs__messageText,
			/// yields a property such as HsMessageText.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__messageText")]
			public static int HsMessageText {
				get {
					if (hs__messageText_jfieldId == IntPtr.Zero)
						hs__messageText_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__messageText", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__messageText_jfieldId);
				}
				set {
					if (hs__messageText_jfieldId == IntPtr.Zero)
						hs__messageText_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__messageText", "I");
					JNIEnv.SetStaticField (class_ref, hs__messageText_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__messagesList")]
			public static int HsMessagesList {
				get {
					if (hs__messagesList_jfieldId == IntPtr.Zero)
						hs__messagesList_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__messagesList", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__messagesList_jfieldId);
				}
				set {
					if (hs__messagesList_jfieldId == IntPtr.Zero)
						hs__messagesList_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__messagesList", "I");
					JNIEnv.SetStaticField (class_ref, hs__messagesList_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__newConversationFooter")]
			public static int HsNewConversationFooter {
				get {
					if (hs__newConversationFooter_jfieldId == IntPtr.Zero)
						hs__newConversationFooter_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__newConversationFooter", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__newConversationFooter_jfieldId);
				}
				set {
					if (hs__newConversationFooter_jfieldId == IntPtr.Zero)
						hs__newConversationFooter_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__newConversationFooter", "I");
					JNIEnv.SetStaticField (class_ref, hs__newConversationFooter_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__new_conversation. hs__new_conversation_btn follows as a separate field with its
			/// own cache.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__new_conversation")]
			public static int HsNewConversation {
				get {
					if (hs__new_conversation_jfieldId == IntPtr.Zero)
						hs__new_conversation_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__new_conversation", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__new_conversation_jfieldId);
				}
				set {
					if (hs__new_conversation_jfieldId == IntPtr.Zero)
						hs__new_conversation_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__new_conversation", "I");
					JNIEnv.SetStaticField (class_ref, hs__new_conversation_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__new_conversation_btn")]
			public static int HsNewConversationBtn {
				get {
					if (hs__new_conversation_btn_jfieldId == IntPtr.Zero)
						hs__new_conversation_btn_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__new_conversation_btn", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__new_conversation_btn_jfieldId);
				}
				set {
					if (hs__new_conversation_btn_jfieldId == IntPtr.Zero)
						hs__new_conversation_btn_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__new_conversation_btn", "I");
					JNIEnv.SetStaticField (class_ref, hs__new_conversation_btn_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__notification_badge, same accessor pattern.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__notification_badge")]
			public static int HsNotificationBadge {
				get {
					if (hs__notification_badge_jfieldId == IntPtr.Zero)
						hs__notification_badge_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__notification_badge", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__notification_badge_jfieldId);
				}
				set {
					if (hs__notification_badge_jfieldId == IntPtr.Zero)
						hs__notification_badge_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__notification_badge", "I");
					JNIEnv.SetStaticField (class_ref, hs__notification_badge_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__pager_tab_strip")]
			public static int HsPagerTabStrip {
				get {
					if (hs__pager_tab_strip_jfieldId == IntPtr.Zero)
						hs__pager_tab_strip_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__pager_tab_strip", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__pager_tab_strip_jfieldId);
				}
				set {
					if (hs__pager_tab_strip_jfieldId == IntPtr.Zero)
						hs__pager_tab_strip_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__pager_tab_strip", "I");
					JNIEnv.SetStaticField (class_ref, hs__pager_tab_strip_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__question also exists in Layout as a field of D$layout; the two properties are
			/// unrelated at run time.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__question")]
			public static int HsQuestion {
				get {
					if (hs__question_jfieldId == IntPtr.Zero)
						hs__question_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__question", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__question_jfieldId);
				}
				set {
					if (hs__question_jfieldId == IntPtr.Zero)
						hs__question_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__question", "I");
					JNIEnv.SetStaticField (class_ref, hs__question_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__screenshot")]
			public static int HsScreenshot {
				get {
					if (hs__screenshot_jfieldId == IntPtr.Zero)
						hs__screenshot_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__screenshot", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__screenshot_jfieldId);
				}
				set {
					if (hs__screenshot_jfieldId == IntPtr.Zero)
						hs__screenshot_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__screenshot", "I");
					JNIEnv.SetStaticField (class_ref, hs__screenshot_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__search_button, hs__search_query and hs__search_query_clear are three separate
			/// fields with three caches.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__search_button")]
			public static int HsSearchButton {
				get {
					if (hs__search_button_jfieldId == IntPtr.Zero)
						hs__search_button_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__search_button", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__search_button_jfieldId);
				}
				set {
					if (hs__search_button_jfieldId == IntPtr.Zero)
						hs__search_button_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__search_button", "I");
					JNIEnv.SetStaticField (class_ref, hs__search_button_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__search_query")]
			public static int HsSearchQuery {
				get {
					if (hs__search_query_jfieldId == IntPtr.Zero)
						hs__search_query_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__search_query", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__search_query_jfieldId);
				}
				set {
					if (hs__search_query_jfieldId == IntPtr.Zero)
						hs__search_query_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__search_query", "I");
					JNIEnv.SetStaticField (class_ref, hs__search_query_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__search_query_clear")]
			public static int HsSearchQueryClear {
				get {
					if (hs__search_query_clear_jfieldId == IntPtr.Zero)
						hs__search_query_clear_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__search_query_clear", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__search_query_clear_jfieldId);
				}
				set {
					if (hs__search_query_clear_jfieldId == IntPtr.Zero)
						hs__search_query_clear_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__search_query_clear", "I");
					JNIEnv.SetStaticField (class_ref, hs__search_query_clear_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__sectionContainer")]
			public static int HsSectionContainer {
				get {
					if (hs__sectionContainer_jfieldId == IntPtr.Zero)
						hs__sectionContainer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__sectionContainer", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__sectionContainer_jfieldId);
				}
				set {
					if (hs__sectionContainer_jfieldId == IntPtr.Zero)
						hs__sectionContainer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__sectionContainer", "I");
					JNIEnv.SetStaticField (class_ref, hs__sectionContainer_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__sectionFooter")]
			public static int HsSectionFooter {
				get {
					if (hs__sectionFooter_jfieldId == IntPtr.Zero)
						hs__sectionFooter_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__sectionFooter", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__sectionFooter_jfieldId);
				}
				set {
					if (hs__sectionFooter_jfieldId == IntPtr.Zero)
						hs__sectionFooter_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__sectionFooter", "I");
					JNIEnv.SetStaticField (class_ref, hs__sectionFooter_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__sections_pager, same accessor pattern.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__sections_pager")]
			public static int HsSectionsPager {
				get {
					if (hs__sections_pager_jfieldId == IntPtr.Zero)
						hs__sections_pager_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__sections_pager", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__sections_pager_jfieldId);
				}
				set {
					if (hs__sections_pager_jfieldId == IntPtr.Zero)
						hs__sections_pager_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__sections_pager", "I");
					JNIEnv.SetStaticField (class_ref, hs__sections_pager_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__sendMessageBtn")]
			public static int HsSendMessageBtn {
				get {
					if (hs__sendMessageBtn_jfieldId == IntPtr.Zero)
						hs__sendMessageBtn_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__sendMessageBtn", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__sendMessageBtn_jfieldId);
				}
				set {
					if (hs__sendMessageBtn_jfieldId == IntPtr.Zero)
						hs__sendMessageBtn_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__sendMessageBtn", "I");
					JNIEnv.SetStaticField (class_ref, hs__sendMessageBtn_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__unhelpful_text, counterpart of hs__helpful_text.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__unhelpful_text")]
			public static int HsUnhelpfulText {
				get {
					if (hs__unhelpful_text_jfieldId == IntPtr.Zero)
						hs__unhelpful_text_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__unhelpful_text", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__unhelpful_text_jfieldId);
				}
				set {
					if (hs__unhelpful_text_jfieldId == IntPtr.Zero)
						hs__unhelpful_text_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__unhelpful_text", "I");
					JNIEnv.SetStaticField (class_ref, hs__unhelpful_text_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__username")]
			public static int HsUsername {
				get {
					if (hs__username_jfieldId == IntPtr.Zero)
						hs__username_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__username", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__username_jfieldId);
				}
				set {
					if (hs__username_jfieldId == IntPtr.Zero)
						hs__username_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__username", "I");
					JNIEnv.SetStaticField (class_ref, hs__username_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__webViewParent keeps its inner capitals in the Java name string.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__webViewParent")]
			public static int HsWebViewParent {
				get {
					if (hs__webViewParent_jfieldId == IntPtr.Zero)
						hs__webViewParent_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__webViewParent", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__webViewParent_jfieldId);
				}
				set {
					if (hs__webViewParent_jfieldId == IntPtr.Zero)
						hs__webViewParent_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__webViewParent", "I");
					JNIEnv.SetStaticField (class_ref, hs__webViewParent_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__webview_main_content")]
			public static int HsWebviewMainContent {
				get {
					if (hs__webview_main_content_jfieldId == IntPtr.Zero)
						hs__webview_main_content_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__webview_main_content", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__webview_main_content_jfieldId);
				}
				set {
					if (hs__webview_main_content_jfieldId == IntPtr.Zero)
						hs__webview_main_content_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__webview_main_content", "I");
					JNIEnv.SetStaticField (class_ref, hs__webview_main_content_jfieldId, value);
				}
			}

			/// <summary>
			/// like_status has no hs__ prefix, so its property name is just LikeStatus.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("like_status")]
			public static int LikeStatus {
				get {
					if (like_status_jfieldId == IntPtr.Zero)
						like_status_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "like_status", "I");
					return JNIEnv.GetStaticIntField (class_ref, like_status_jfieldId);
				}
				set {
					if (like_status_jfieldId == IntPtr.Zero)
						like_status_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "like_status", "I");
					JNIEnv.SetStaticField (class_ref, like_status_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("option_text")]
			public static int OptionText {
				get {
					if (option_text_jfieldId == IntPtr.Zero)
						option_text_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "option_text", "I");
					return JNIEnv.GetStaticIntField (class_ref, option_text_jfieldId);
				}
				set {
					if (option_text_jfieldId == IntPtr.Zero)
						option_text_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "option_text", "I");
					JNIEnv.SetStaticField (class_ref, option_text_jfieldId, value);
				}
			}

			/// <summary>
			/// ratingBar keeps its Java camel case; the property is RatingBar.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("ratingBar")]
			public static int RatingBar {
				get {
					if (ratingBar_jfieldId == IntPtr.Zero)
						ratingBar_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ratingBar", "I");
					return JNIEnv.GetStaticIntField (class_ref, ratingBar_jfieldId);
				}
				set {
					if (ratingBar_jfieldId == IntPtr.Zero)
						ratingBar_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ratingBar", "I");
					JNIEnv.SetStaticField (class_ref, ratingBar_jfieldId, value);
				}
			}

			/// <summary>
			/// relativeLayout1 ends in a digit, which stays in the property name RelativeLayout1.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("relativeLayout1")]
			public static int RelativeLayout1 {
				get {
					if (relativeLayout1_jfieldId == IntPtr.Zero)
						relativeLayout1_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "relativeLayout1", "I");
					return JNIEnv.GetStaticIntField (class_ref, relativeLayout1_jfieldId);
				}
				set {
					if (relativeLayout1_jfieldId == IntPtr.Zero)
						relativeLayout1_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "relativeLayout1", "I");
					JNIEnv.SetStaticField (class_ref, relativeLayout1_jfieldId, value);
				}
			}

			/// <summary>
			/// report_issue, distinct from hs__action_report_issue earlier.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("report_issue")]
			public static int ReportIssue {
				get {
					if (report_issue_jfieldId == IntPtr.Zero)
						report_issue_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "report_issue", "I");
					return JNIEnv.GetStaticIntField (class_ref, report_issue_jfieldId);
				}
				set {
					if (report_issue_jfieldId == IntPtr.Zero)
						report_issue_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "report_issue", "I");
					JNIEnv.SetStaticField (class_ref, report_issue_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("screenshotPreview")]
			public static int ScreenshotPreview {
				get {
					if (screenshotPreview_jfieldId == IntPtr.Zero)
						screenshotPreview_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "screenshotPreview", "I");
					return JNIEnv.GetStaticIntField (class_ref, screenshotPreview_jfieldId);
				}
				set {
					if (screenshotPreview_jfieldId == IntPtr.Zero)
						screenshotPreview_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "screenshotPreview", "I");
					JNIEnv.SetStaticField (class_ref, screenshotPreview_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("search_result_message")]
			public static int SearchResultMessage {
				get {
					if (search_result_message_jfieldId == IntPtr.Zero)
						search_result_message_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "search_result_message", "I");
					return JNIEnv.GetStaticIntField (class_ref, search_result_message_jfieldId);
				}
				set {
					if (search_result_message_jfieldId == IntPtr.Zero)
						search_result_message_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "search_result_message", "I");
					JNIEnv.SetStaticField (class_ref, search_result_message_jfieldId, value);
				}
			}

			/// <summary>
			/// send is a separate field from send_anyway_button below, each with its own cache.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("send")]
			public static int Send {
				get {
					if (send_jfieldId == IntPtr.Zero)
						send_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "send", "I");
					return JNIEnv.GetStaticIntField (class_ref, send_jfieldId);
				}
				set {
					if (send_jfieldId == IntPtr.Zero)
						send_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "send", "I");
					JNIEnv.SetStaticField (class_ref, send_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("send_anyway_button")]
			public static int SendAnywayButton {
				get {
					if (send_anyway_button_jfieldId == IntPtr.Zero)
						send_anyway_button_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "send_anyway_button", "I");
					return JNIEnv.GetStaticIntField (class_ref, send_anyway_button_jfieldId);
				}
				set {
					if (send_anyway_button_jfieldId == IntPtr.Zero)
						send_anyway_button_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "send_anyway_button", "I");
					JNIEnv.SetStaticField (class_ref, send_anyway_button_jfieldId, value);
				}
			}

			/// <summary>
			/// submit is the last Id property.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("submit")]
			public static int Submit {
				get {
					if (submit_jfieldId == IntPtr.Zero)
						submit_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "submit", "I");
					// Live read, as with every property in this class.
					return JNIEnv.GetStaticIntField (class_ref, submit_jfieldId);
				}
				set {
					if (submit_jfieldId == IntPtr.Zero)
						submit_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "submit", "I");
					JNIEnv.SetStaticField (class_ref, submit_jfieldId, value);
				}
			}

			
			/// <summary>
			/// Wrapping constructor for an existing D$id object.
			/// </summary>
			internal Id (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			
			/// <summary>
			/// D$id's constructor ID cache.
			/// </summary>
			static IntPtr id_ctor;
			// This constructor safely handles cases where BoundType is a derived class
			[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
			public Id () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Activation has already bound a Java object, so no other is created.
				if (Handle != IntPtr.Zero)
					return;
				if (GetType () != typeof (Id)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Constructor lookup through Id's class_ref, done once.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocates, binds ownership, then constructs; FinishCreateInstance depends on
				// Handle being set first.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

		}
		
		/// <summary>
		/// Wraps D$layout with the same static property pattern.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/helpshift/D$layout", DoNotGenerateAcw = true)]
		public sealed class Layout : global::Java.Lang.Object {
			/// <summary>
			/// Caches for the Layout properties. Three of them, for hs__actionbar_compat,
			/// hs__actionbar_compat_home and hs__question, have the same names as caches in Id.
			/// They are separate statics of a separate class and hold IDs for D$layout's fields.
			/// </summary>
			static IntPtr hs__actionbar_compat_jfieldId;
			static IntPtr hs__actionbar_compat_home_jfieldId;
			static IntPtr hs__conversation_jfieldId;
			static IntPtr hs__csat_dialog_jfieldId;
			static IntPtr hs__csat_view_jfieldId;
			static IntPtr hs__faqs_jfieldId;
			static IntPtr hs__local_msg_request_screenshot_jfieldId;
			static IntPtr hs__messages_fragment_jfieldId;
			static IntPtr hs__messages_list_footer_jfieldId;
			static IntPtr hs__msg_confirmation_box_jfieldId;
			static IntPtr hs__msg_confirmation_status_jfieldId;
			static IntPtr hs__msg_request_screenshot_jfieldId;
			static IntPtr hs__msg_review_accepted_jfieldId;
			static IntPtr hs__msg_review_request_jfieldId;
			static IntPtr hs__msg_screenshot_status_jfieldId;
			static IntPtr hs__msg_txt_admin_jfieldId;
			static IntPtr hs__msg_txt_user_jfieldId;
			static IntPtr hs__new_conversation_fragment_jfieldId;
			static IntPtr hs__no_faqs_jfieldId;
			static IntPtr hs__question_jfieldId;
			static IntPtr hs__question_fragment_jfieldId;
			static IntPtr hs__questions_list_jfieldId;
			static IntPtr hs__screenshot_preview_jfieldId;
			static IntPtr hs__search_list_footer_jfieldId;
			static IntPtr hs__search_result_activity_jfieldId;
			static IntPtr hs__search_result_footer_jfieldId;
			static IntPtr hs__search_result_header_jfieldId;
			static IntPtr hs__section_jfieldId;
			static IntPtr hs__simple_list_item_1_jfieldId;
			static IntPtr hs__simple_list_item_3_jfieldId;
			static IntPtr hs__simple_search_view_jfieldId;
			static IntPtr hs__video_loading_progress_jfieldId;
			static IntPtr hs__webview_custom_content_jfieldId;
			/// <summary>
			/// Layout's class handle.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// Resolves D$layout.
					return JNIEnv.FindClass ("com/helpshift/D$layout", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Layout); }
			}
	
			/// <summary>
			/// hs__actionbar_compat of D$layout. Because class_ref here is Layout's, this reads a
			/// different Java field from Id.HsActionbarCompat.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__actionbar_compat")]
			public static int HsActionbarCompat {
				get {
					if (hs__actionbar_compat_jfieldId == IntPtr.Zero)
						hs__actionbar_compat_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionbar_compat", "I");
					// Live read from D$layout.
					return JNIEnv.GetStaticIntField (class_ref, hs__actionbar_compat_jfieldId);
				}
				set {
					if (hs__actionbar_compat_jfieldId == IntPtr.Zero)
						hs__actionbar_compat_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionbar_compat", "I");
					JNIEnv.SetStaticField (class_ref, hs__actionbar_compat_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__actionbar_compat_home, equally independent of Id's property of that name.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__actionbar_compat_home")]
			public static int HsActionbarCompatHome {
				get {
					if (hs__actionbar_compat_home_jfieldId == IntPtr.Zero)
						hs__actionbar_compat_home_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionbar_compat_home", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__actionbar_compat_home_jfieldId);
				}
				set {
					if (hs__actionbar_compat_home_jfieldId == IntPtr.Zero)
						hs__actionbar_compat_home_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__actionbar_compat_home", "I");
					JNIEnv.SetStaticField (class_ref, hs__actionbar_compat_home_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__conversation, same accessor pattern.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__conversation")]
			public static int HsConversation {
				get {
					if (hs__conversation_jfieldId == IntPtr.Zero)
						hs__conversation_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__conversation", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__conversation_jfieldId);
				}
				set {
					if (hs__conversation_jfieldId == IntPtr.Zero)
						hs__conversation_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__conversation", "I");
					JNIEnv.SetStaticField (class_ref, hs__conversation_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__csat_dialog and hs__csat_view below are separate fields.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__csat_dialog")]
			public static int HsCsatDialog {
				get {
					if (hs__csat_dialog_jfieldId == IntPtr.Zero)
						hs__csat_dialog_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__csat_dialog", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__csat_dialog_jfieldId);
				}
				set {
					if (hs__csat_dialog_jfieldId == IntPtr.Zero)
						hs__csat_dialog_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__csat_dialog", "I");
					JNIEnv.SetStaticField (class_ref, hs__csat_dialog_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__csat_view")]
			public static int HsCsatView {
				get {
					if (hs__csat_view_jfieldId == IntPtr.Zero)
						hs__csat_view_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__csat_view", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__csat_view_jfieldId);
				}
				set {
					if (hs__csat_view_jfieldId == IntPtr.Zero)
						hs__csat_view_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__csat_view", "I");
					JNIEnv.SetStaticField (class_ref, hs__csat_view_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__faqs")]
			public static int HsFaqs {
				get {
					if (hs__faqs_jfieldId == IntPtr.Zero)
						hs__faqs_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__faqs", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__faqs_jfieldId);
				}
				set {
					if (hs__faqs_jfieldId == IntPtr.Zero)
						hs__faqs_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__faqs", "I");
					JNIEnv.SetStaticField (class_ref, hs__faqs_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__local_msg_request_screenshot and hs__msg_request_screenshot further down are
			/// different fields.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__local_msg_request_screenshot")]
			public static int HsLocalMsgRequestScreenshot {
				get {
					if (hs__local_msg_request_screenshot_jfieldId == IntPtr.Zero)
						hs__local_msg_request_screenshot_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__local_msg_request_screenshot", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__local_msg_request_screenshot_jfieldId);
				}
				set {
					if (hs__local_msg_request_screenshot_jfieldId == IntPtr.Zero)
						hs__local_msg_request_screenshot_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__local_msg_request_screenshot", "I");
					JNIEnv.SetStaticField (class_ref, hs__local_msg_request_screenshot_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__messages_fragment")]
			public static int HsMessagesFragment {
				get {
					if (hs__messages_fragment_jfieldId == IntPtr.Zero)
						hs__messages_fragment_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__messages_fragment", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__messages_fragment_jfieldId);
				}
				set {
					if (hs__messages_fragment_jfieldId == IntPtr.Zero)
						hs__messages_fragment_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__messages_fragment", "I");
					JNIEnv.SetStaticField (class_ref, hs__messages_fragment_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__messages_list_footer")]
			public static int HsMessagesListFooter {
				get {
					if (hs__messages_list_footer_jfieldId == IntPtr.Zero)
						hs__messages_list_footer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__messages_list_footer", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__messages_list_footer_jfieldId);
				}
				set {
					if (hs__messages_list_footer_jfieldId == IntPtr.Zero)
						hs__messages_list_footer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__messages_list_footer", "I");
					JNIEnv.SetStaticField (class_ref, hs__messages_list_footer_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__msg_confirmation_box, same accessor pattern.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__msg_confirmation_box")]
			public static int HsMsgConfirmationBox {
				get {
					if (hs__msg_confirmation_box_jfieldId == IntPtr.Zero)
						hs__msg_confirmation_box_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__msg_confirmation_box", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__msg_confirmation_box_jfieldId);
				}
				set {
					if (hs__msg_confirmation_box_jfieldId == IntPtr.Zero)
						hs__msg_confirmation_box_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__msg_confirmation_box", "I");
					JNIEnv.SetStaticField (class_ref, hs__msg_confirmation_box_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__msg_confirmation_status")]
			public static int HsMsgConfirmationStatus {
				get {
					if (hs__msg_confirmation_status_jfieldId == IntPtr.Zero)
						hs__msg_confirmation_status_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__msg_confirmation_status", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__msg_confirmation_status_jfieldId);
				}
				set {
					if (hs__msg_confirmation_status_jfieldId == IntPtr.Zero)
						hs__msg_confirmation_status_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__msg_confirmation_status", "I");
					JNIEnv.SetStaticField (class_ref, hs__msg_confirmation_status_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__msg_request_screenshot")]
			public static int HsMsgRequestScreenshot {
				get {
					if (hs__msg_request_screenshot_jfieldId == IntPtr.Zero)
						hs__msg_request_screenshot_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__msg_request_screenshot", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__msg_request_screenshot_jfieldId);
				}
				set {
					if (hs__msg_request_screenshot_jfieldId == IntPtr.Zero)
						hs__msg_request_screenshot_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__msg_request_screenshot", "I");
					JNIEnv.SetStaticField (class_ref, hs__msg_request_screenshot_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__msg_review_accepted")]
			public static int HsMsgReviewAccepted {
				get {
					if (hs__msg_review_accepted_jfieldId == IntPtr.Zero)
						hs__msg_review_accepted_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__msg_review_accepted", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__msg_review_accepted_jfieldId);
				}
				set {
					if (hs__msg_review_accepted_jfieldId == IntPtr.Zero)
						hs__msg_review_accepted_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__msg_review_accepted", "I");
					JNIEnv.SetStaticField (class_ref, hs__msg_review_accepted_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__msg_review_request")]
			public static int HsMsgReviewRequest {
				get {
					if (hs__msg_review_request_jfieldId == IntPtr.Zero)
						hs__msg_review_request_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__msg_review_request", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__msg_review_request_jfieldId);
				}
				set {
					if (hs__msg_review_request_jfieldId == IntPtr.Zero)
						hs__msg_review_request_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__msg_review_request", "I");
					JNIEnv.SetStaticField (class_ref, hs__msg_review_request_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__msg_screenshot_status")]
			public static int HsMsgScreenshotStatus {
				get {
					if (hs__msg_screenshot_status_jfieldId == IntPtr.Zero)
						hs__msg_screenshot_status_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__msg_screenshot_status", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__msg_screenshot_status_jfieldId);
				}
				set {
					if (hs__msg_screenshot_status_jfieldId == IntPtr.Zero)
						hs__msg_screenshot_status_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__msg_screenshot_status", "I");
					JNIEnv.SetStaticField (class_ref, hs__msg_screenshot_status_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__msg_txt_admin and hs__msg_txt_user, one field each.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__msg_txt_admin")]
			public static int HsMsgTxtAdmin {
				get {
					if (hs__msg_txt_admin_jfieldId == IntPtr.Zero)
						hs__msg_txt_admin_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__msg_txt_admin", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__msg_txt_admin_jfieldId);
				}
				set {
					if (hs__msg_txt_admin_jfieldId == IntPtr.Zero)
						hs__msg_txt_admin_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__msg_txt_admin", "I");
					JNIEnv.SetStaticField (class_ref, hs__msg_txt_admin_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__msg_txt_user")]
			public static int HsMsgTxtUser {
				get {
					if (hs__msg_txt_user_jfieldId == IntPtr.Zero)
						hs__msg_txt_user_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__msg_txt_user", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__msg_txt_user_jfieldId);
				}
				set {
					if (hs__msg_txt_user_jfieldId == IntPtr.Zero)
						hs__msg_txt_user_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__msg_txt_user", "I");
					JNIEnv.SetStaticField (class_ref, hs__msg_txt_user_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__new_conversation_fragment")]
			public static int HsNewConversationFragment {
				get {
					if (hs__new_conversation_fragment_jfieldId == IntPtr.Zero)
						hs__new_conversation_fragment_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__new_conversation_fragment", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__new_conversation_fragment_jfieldId);
				}
				set {
					if (hs__new_conversation_fragment_jfieldId == IntPtr.Zero)
						hs__new_conversation_fragment_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__new_conversation_fragment", "I");
					JNIEnv.SetStaticField (class_ref, hs__new_conversation_fragment_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__no_faqs, same accessor pattern.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__no_faqs")]
			public static int HsNoFaqs {
				get {
					if (hs__no_faqs_jfieldId == IntPtr.Zero)
						hs__no_faqs_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__no_faqs", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__no_faqs_jfieldId);
				}
				set {
					if (hs__no_faqs_jfieldId == IntPtr.Zero)
						hs__no_faqs_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__no_faqs", "I");
					JNIEnv.SetStaticField (class_ref, hs__no_faqs_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__question of D$layout, unrelated at run time to Id.HsQuestion.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__question")]
			public static int HsQuestion {
				get {
					if (hs__question_jfieldId == IntPtr.Zero)
						hs__question_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__question", "I");
					// Reads D$layout's field, not D$id's.
					return JNIEnv.GetStaticIntField (class_ref, hs__question_jfieldId);
				}
				set {
					if (hs__question_jfieldId == IntPtr.Zero)
						hs__question_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__question", "I");
					JNIEnv.SetStaticField (class_ref, hs__question_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__question_fragment")]
			public static int HsQuestionFragment {
				get {
					if (hs__question_fragment_jfieldId == IntPtr.Zero)
						hs__question_fragment_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__question_fragment", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__question_fragment_jfieldId);
				}
				set {
					if (hs__question_fragment_jfieldId == IntPtr.Zero)
						hs__question_fragment_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__question_fragment", "I");
					JNIEnv.SetStaticField (class_ref, hs__question_fragment_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__questions_list")]
			public static int HsQuestionsList {
				get {
					if (hs__questions_list_jfieldId == IntPtr.Zero)
						hs__questions_list_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__questions_list", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__questions_list_jfieldId);
				}
				set {
					if (hs__questions_list_jfieldId == IntPtr.Zero)
						hs__questions_list_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__questions_list", "I");
					JNIEnv.SetStaticField (class_ref, hs__questions_list_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__screenshot_preview, same accessor pattern.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__screenshot_preview")]
			public static int HsScreenshotPreview {
				get {
					if (hs__screenshot_preview_jfieldId == IntPtr.Zero)
						hs__screenshot_preview_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__screenshot_preview", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__screenshot_preview_jfieldId);
				}
				set {
					if (hs__screenshot_preview_jfieldId == IntPtr.Zero)
						hs__screenshot_preview_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__screenshot_preview", "I");
					JNIEnv.SetStaticField (class_ref, hs__screenshot_preview_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__search_list_footer")]
			public static int HsSearchListFooter {
				get {
					if (hs__search_list_footer_jfieldId == IntPtr.Zero)
						hs__search_list_footer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__search_list_footer", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__search_list_footer_jfieldId);
				}
				set {
					if (hs__search_list_footer_jfieldId == IntPtr.Zero)
						hs__search_list_footer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__search_list_footer", "I");
					JNIEnv.SetStaticField (class_ref, hs__search_list_footer_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__search_result_activity; the header and footer fields follow.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__search_result_activity")]
			public static int HsSearchResultActivity {
				get {
					if (hs__search_result_activity_jfieldId == IntPtr.Zero)
						hs__search_result_activity_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__search_result_activity", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__search_result_activity_jfieldId);
				}
				set {
					if (hs__search_result_activity_jfieldId == IntPtr.Zero)
						hs__search_result_activity_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__search_result_activity", "I");
					JNIEnv.SetStaticField (class_ref, hs__search_result_activity_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__search_result_footer")]
			public static int HsSearchResultFooter {
				get {
					if (hs__search_result_footer_jfieldId == IntPtr.Zero)
						hs__search_result_footer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__search_result_footer", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__search_result_footer_jfieldId);
				}
				set {
					if (hs__search_result_footer_jfieldId == IntPtr.Zero)
						hs__search_result_footer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__search_result_footer", "I");
					JNIEnv.SetStaticField (class_ref, hs__search_result_footer_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__search_result_header")]
			public static int HsSearchResultHeader {
				get {
					if (hs__search_result_header_jfieldId == IntPtr.Zero)
						hs__search_result_header_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__search_result_header", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__search_result_header_jfieldId);
				}
				set {
					if (hs__search_result_header_jfieldId == IntPtr.Zero)
						hs__search_result_header_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__search_result_header", "I");
					JNIEnv.SetStaticField (class_ref, hs__search_result_header_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__section")]
			public static int HsSection {
				get {
					if (hs__section_jfieldId == IntPtr.Zero)
						hs__section_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__section", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__section_jfieldId);
				}
				set {
					if (hs__section_jfieldId == IntPtr.Zero)
						hs__section_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__section", "I");
					JNIEnv.SetStaticField (class_ref, hs__section_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__simple_list_item_1 keeps its trailing digit as HsSimpleListItem1;
			/// hs__simple_list_item_3 follows.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__simple_list_item_1")]
			public static int HsSimpleListItem1 {
				get {
					if (hs__simple_list_item_1_jfieldId == IntPtr.Zero)
						hs__simple_list_item_1_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__simple_list_item_1", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__simple_list_item_1_jfieldId);
				}
				set {
					if (hs__simple_list_item_1_jfieldId == IntPtr.Zero)
						hs__simple_list_item_1_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__simple_list_item_1", "I");
					JNIEnv.SetStaticField (class_ref, hs__simple_list_item_1_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__simple_list_item_3")]
			public static int HsSimpleListItem3 {
				get {
					if (hs__simple_list_item_3_jfieldId == IntPtr.Zero)
						hs__simple_list_item_3_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__simple_list_item_3", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__simple_list_item_3_jfieldId);
				}
				set {
					if (hs__simple_list_item_3_jfieldId == IntPtr.Zero)
						hs__simple_list_item_3_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__simple_list_item_3", "I");
					JNIEnv.SetStaticField (class_ref, hs__simple_list_item_3_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__simple_search_view")]
			public static int HsSimpleSearchView {
				get {
					if (hs__simple_search_view_jfieldId == IntPtr.Zero)
						hs__simple_search_view_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__simple_search_view", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__simple_search_view_jfieldId);
				}
				set {
					if (hs__simple_search_view_jfieldId == IntPtr.Zero)
						hs__simple_search_view_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__simple_search_view", "I");
					JNIEnv.SetStaticField (class_ref, hs__simple_search_view_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__video_loading_progress, same accessor pattern.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__video_loading_progress")]
			public static int HsVideoLoadingProgress {
				get {
					if (hs__video_loading_progress_jfieldId == IntPtr.Zero)
						hs__video_loading_progress_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__video_loading_progress", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__video_loading_progress_jfieldId);
				}
				set {
					if (hs__video_loading_progress_jfieldId == IntPtr.Zero)
						hs__video_loading_progress_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__video_loading_progress", "I");
					JNIEnv.SetStaticField (class_ref, hs__video_loading_progress_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__webview_custom_content is the last Layout property.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__webview_custom_content")]
			public static int HsWebviewCustomContent {
				get {
					if (hs__webview_custom_content_jfieldId == IntPtr.Zero)
						hs__webview_custom_content_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__webview_custom_content", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__webview_custom_content_jfieldId);
				}
				set {
					if (hs__webview_custom_content_jfieldId == IntPtr.Zero)
						hs__webview_custom_content_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__webview_custom_content", "I");
					JNIEnv.SetStaticField (class_ref, hs__webview_custom_content_jfieldId, value);
				}
			}

			
			/// <summary>
			/// Wrapping constructor for an existing D$layout object.
			/// </summary>
			internal Layout (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			
			/// <summary>
			/// Layout's constructor ID cache.
			/// </summary>
			static IntPtr id_ctor;
			// This constructor safely handles cases where BoundType is a derived class
			[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
			public Layout () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Activation path, so there is nothing to create.
				if (Handle != IntPtr.Zero)
					return;
				if (GetType () != typeof (Layout)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Resolves the no-argument constructor of D$layout once.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocates and binds before the constructor runs.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

		}
		
		/// <summary>
		/// Wraps D$menu, five int properties in the same pattern.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/helpshift/D$menu", DoNotGenerateAcw = true)]
		public sealed class Menu : global::Java.Lang.Object {
			/// <summary>
			/// ID caches for the five Menu properties.
			/// </summary>
			static IntPtr hs__add_conversation_menu_jfieldId;
			static IntPtr hs__faqs_fragment_jfieldId;
			static IntPtr hs__messages_menu_jfieldId;
			static IntPtr hs__search_on_conversation_jfieldId;
			static IntPtr hs__show_conversation_jfieldId;
			/// <summary>
			/// Menu's class handle.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// Resolves D$menu.
					return JNIEnv.FindClass ("com/helpshift/D$menu", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Menu); }
			}
	
			/// <summary>
			/// hs__add_conversation_menu, same accessor pattern.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__add_conversation_menu")]
			public static int HsAddConversationMenu {
				get {
					if (hs__add_conversation_menu_jfieldId == IntPtr.Zero)
						hs__add_conversation_menu_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__add_conversation_menu", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__add_conversation_menu_jfieldId);
				}
				set {
					if (hs__add_conversation_menu_jfieldId == IntPtr.Zero)
						hs__add_conversation_menu_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__add_conversation_menu", "I");
					JNIEnv.SetStaticField (class_ref, hs__add_conversation_menu_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__faqs_fragment is a field of D$menu and has no link to Layout's hs__faqs or any
			/// other class's field.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__faqs_fragment")]
			public static int HsFaqsFragment {
				get {
					if (hs__faqs_fragment_jfieldId == IntPtr.Zero)
						hs__faqs_fragment_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__faqs_fragment", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__faqs_fragment_jfieldId);
				}
				set {
					if (hs__faqs_fragment_jfieldId == IntPtr.Zero)
						hs__faqs_fragment_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__faqs_fragment", "I");
					JNIEnv.SetStaticField (class_ref, hs__faqs_fragment_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__messages_menu, same accessor pattern.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__messages_menu")]
			public static int HsMessagesMenu {
				get {
					if (hs__messages_menu_jfieldId == IntPtr.Zero)
						hs__messages_menu_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__messages_menu", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__messages_menu_jfieldId);
				}
				set {
					if (hs__messages_menu_jfieldId == IntPtr.Zero)
						hs__messages_menu_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__messages_menu", "I");
					JNIEnv.SetStaticField (class_ref, hs__messages_menu_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__search_on_conversation, same accessor pattern.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__search_on_conversation")]
			public static int HsSearchOnConversation {
				get {
					if (hs__search_on_conversation_jfieldId == IntPtr.Zero)
						hs__search_on_conversation_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__search_on_conversation", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__search_on_conversation_jfieldId);
				}
				set {
					if (hs__search_on_conversation_jfieldId == IntPtr.Zero)
						hs__search_on_conversation_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__search_on_conversation", "I");
					JNIEnv.SetStaticField (class_ref, hs__search_on_conversation_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__show_conversation, the last Menu property.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__show_conversation")]
			public static int HsShowConversation {
				get {
					if (hs__show_conversation_jfieldId == IntPtr.Zero)
						hs__show_conversation_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__show_conversation", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__show_conversation_jfieldId);
				}
				set {
					if (hs__show_conversation_jfieldId == IntPtr.Zero)
						hs__show_conversation_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__show_conversation", "I");
					JNIEnv.SetStaticField (class_ref, hs__show_conversation_jfieldId, value);
				}
			}

			
			/// <summary>
			/// Wrapping constructor for an existing D$menu object.
			/// </summary>
			internal Menu (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			
			/// <summary>
			/// Menu's constructor ID cache.
			/// </summary>
			static IntPtr id_ctor;
			// This constructor safely handles cases where BoundType is a derived class
			[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
			public Menu () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns when activation has already bound the Java object.
				if (Handle != IntPtr.Zero)
					return;
				if (GetType () != typeof (Menu)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Resolves D$menu's constructor once.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocates, binds, then constructs.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

		}
		
		/// <summary>
		/// Wraps D$plurals, which has a single int property.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/helpshift/D$plurals", DoNotGenerateAcw = true)]
		public sealed class Plurals : global::Java.Lang.Object {
			/// <summary>
			/// The only field-ID cache in this class.
			/// </summary>
			static IntPtr hs__notification_content_title_jfieldId;
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// Resolves D$plurals.
					return JNIEnv.FindClass ("com/helpshift/D$plurals", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Plurals); }
			}

			/// <summary>
			/// hs__notification_content_title of D$plurals. String has a separate
			/// hs__default_notification_content_title field.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__notification_content_title")]
			public static int HsNotificationContentTitle {
				get {
					// Lazy ID lookup against D$plurals.
					if (hs__notification_content_title_jfieldId == IntPtr.Zero)
						hs__notification_content_title_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__notification_content_title", "I");
					// Live read.
					return JNIEnv.GetStaticIntField (class_ref, hs__notification_content_title_jfieldId);
				}
				set {
					if (hs__notification_content_title_jfieldId == IntPtr.Zero)
						hs__notification_content_title_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__notification_content_title", "I");
					// Live write.
					JNIEnv.SetStaticField (class_ref, hs__notification_content_title_jfieldId, value);
				}
			}

			
			/// <summary>
			/// Wrapping constructor for an existing D$plurals object.
			/// </summary>
			internal Plurals (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			
			/// <summary>
			/// Plurals' constructor ID cache.
			/// </summary>
			static IntPtr id_ctor;
			// This constructor safely handles cases where BoundType is a derived class
			[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
			public Plurals () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns when the handle is already set.
				if (Handle != IntPtr.Zero)
					return;
				if (GetType () != typeof (Plurals)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Resolves the constructor once.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocates, binds, then constructs.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

		}
		
		/// <summary>
		/// Wraps D$string. Inside D, the simple name String resolves to this nested class before
		/// System.String from the using directive, so code added to D that means the text type must
		/// write System.String or string.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/helpshift/D$string", DoNotGenerateAcw = true)]
		public sealed class String : global::Java.Lang.Object {
			/// <summary>
			/// ID caches for the String properties.
			/// </summary>
			static IntPtr hs__ca_msg_jfieldId;
			static IntPtr hs__confirmation_footer_msg_jfieldId;
			static IntPtr hs__conversation_detail_error_jfieldId;
			static IntPtr hs__conversation_end_msg_jfieldId;
			static IntPtr hs__conversation_started_message_jfieldId;
			static IntPtr hs__cr_msg_jfieldId;
			static IntPtr hs__csat_dislike_message_jfieldId;
			static IntPtr hs__csat_like_message_jfieldId;
			static IntPtr hs__csat_submit_toast_jfieldId;
			static IntPtr hs__data_not_found_msg_jfieldId;
			static IntPtr hs__default_notification_content_title_jfieldId;
			static IntPtr hs__email_required_hint_jfieldId;
			static IntPtr hs__faq_header_jfieldId;
			static IntPtr hs__faqs_search_footer_jfieldId;
			static IntPtr hs__feedback_button_jfieldId;
			static IntPtr hs__invalid_description_error_jfieldId;
			static IntPtr hs__invalid_email_error_jfieldId;
			static IntPtr hs__mark_helpful_toast_jfieldId;
			static IntPtr hs__mark_unhelpful_toast_jfieldId;
			static IntPtr hs__network_error_msg_jfieldId;
			static IntPtr hs__network_unavailable_msg_jfieldId;
			static IntPtr hs__new_conversation_header_jfieldId;
			static IntPtr hs__rate_button_jfieldId;
			static IntPtr hs__review_accepted_message_jfieldId;
			static IntPtr hs__review_close_button_jfieldId;
			static IntPtr hs__review_message_jfieldId;
			static IntPtr hs__review_request_message_jfieldId;
			static IntPtr hs__review_title_jfieldId;
			static IntPtr hs__screenshot_add_jfieldId;
			static IntPtr hs__screenshot_cloud_attach_error_jfieldId;
			static IntPtr hs__screenshot_limit_error_jfieldId;
			static IntPtr hs__screenshot_remove_jfieldId;
			static IntPtr hs__screenshot_sent_msg_jfieldId;
			static IntPtr hs__screenshot_upload_error_msg_jfieldId;
			static IntPtr hs__search_hint_jfieldId;
			static IntPtr hs__search_result_title_jfieldId;
			static IntPtr hs__send_anyway_jfieldId;
			static IntPtr hs__send_msg_btn_jfieldId;
			static IntPtr hs__sending_fail_msg_jfieldId;
			static IntPtr hs__sending_msg_jfieldId;
			static IntPtr hs__username_blank_error_jfieldId;
			/// <summary>
			/// String's class handle.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// Resolves D$string.
					return JNIEnv.FindClass ("com/helpshift/D$string", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// typeof (String) here is D.String, which matches the Java class D$string named by
			/// ThresholdClass.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (String); }
			}
	
			/// <summary>
			/// hs__ca_msg, same accessor pattern.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__ca_msg")]
			public static int HsCaMsg {
				get {
					if (hs__ca_msg_jfieldId == IntPtr.Zero)
						hs__ca_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__ca_msg", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__ca_msg_jfieldId);
				}
				set {
					if (hs__ca_msg_jfieldId == IntPtr.Zero)
						hs__ca_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__ca_msg", "I");
					JNIEnv.SetStaticField (class_ref, hs__ca_msg_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__confirmation_footer_msg")]
			public static int HsConfirmationFooterMsg {
				get {
					if (hs__confirmation_footer_msg_jfieldId == IntPtr.Zero)
						hs__confirmation_footer_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__confirmation_footer_msg", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__confirmation_footer_msg_jfieldId);
				}
				set {
					if (hs__confirmation_footer_msg_jfieldId == IntPtr.Zero)
						hs__confirmation_footer_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__confirmation_footer_msg", "I");
					JNIEnv.SetStaticField (class_ref, hs__confirmation_footer_msg_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__conversation_detail_error")]
			public static int HsConversationDetailError {
				get {
					if (hs__conversation_detail_error_jfieldId == IntPtr.Zero)
						hs__conversation_detail_error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__conversation_detail_error", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__conversation_detail_error_jfieldId);
				}
				set {
					if (hs__conversation_detail_error_jfieldId == IntPtr.Zero)
						hs__conversation_detail_error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__conversation_detail_error", "I");
					JNIEnv.SetStaticField (class_ref, hs__conversation_detail_error_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__conversation_end_msg")]
			public static int HsConversationEndMsg {
				get {
					if (hs__conversation_end_msg_jfieldId == IntPtr.Zero)
						hs__conversation_end_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__conversation_end_msg", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__conversation_end_msg_jfieldId);
				}
				set {
					if (hs__conversation_end_msg_jfieldId == IntPtr.Zero)
						hs__conversation_end_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__conversation_end_msg", "I");
					JNIEnv.SetStaticField (class_ref, hs__conversation_end_msg_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__conversation_started_message")]
			public static int HsConversationStartedMessage {
				get {
					if (hs__conversation_started_message_jfieldId == IntPtr.Zero)
						hs__conversation_started_message_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__conversation_started_message", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__conversation_started_message_jfieldId);
				}
				set {
					if (hs__conversation_started_message_jfieldId == IntPtr.Zero)
						hs__conversation_started_message_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__conversation_started_message", "I");
					JNIEnv.SetStaticField (class_ref, hs__conversation_started_message_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__cr_msg, same accessor pattern.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__cr_msg")]
			public static int HsCrMsg {
				get {
					if (hs__cr_msg_jfieldId == IntPtr.Zero)
						hs__cr_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__cr_msg", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__cr_msg_jfieldId);
				}
				set {
					if (hs__cr_msg_jfieldId == IntPtr.Zero)
						hs__cr_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__cr_msg", "I");
					JNIEnv.SetStaticField (class_ref, hs__cr_msg_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__csat_dislike_message. Id has a csat_dislike_msg field with a different name in a
			/// different class.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__csat_dislike_message")]
			public static int HsCsatDislikeMessage {
				get {
					if (hs__csat_dislike_message_jfieldId == IntPtr.Zero)
						hs__csat_dislike_message_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__csat_dislike_message", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__csat_dislike_message_jfieldId);
				}
				set {
					if (hs__csat_dislike_message_jfieldId == IntPtr.Zero)
						hs__csat_dislike_message_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__csat_dislike_message", "I");
					JNIEnv.SetStaticField (class_ref, hs__csat_dislike_message_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__csat_like_message")]
			public static int HsCsatLikeMessage {
				get {
					if (hs__csat_like_message_jfieldId == IntPtr.Zero)
						hs__csat_like_message_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__csat_like_message", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__csat_like_message_jfieldId);
				}
				set {
					if (hs__csat_like_message_jfieldId == IntPtr.Zero)
						hs__csat_like_message_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__csat_like_message", "I");
					JNIEnv.SetStaticField (class_ref, hs__csat_like_message_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__csat_submit_toast")]
			public static int HsCsatSubmitToast {
				get {
					if (hs__csat_submit_toast_jfieldId == IntPtr.Zero)
						hs__csat_submit_toast_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__csat_submit_toast", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__csat_submit_toast_jfieldId);
				}
				set {
					if (hs__csat_submit_toast_jfieldId == IntPtr.Zero)
						hs__csat_submit_toast_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__csat_submit_toast", "I");
					JNIEnv.SetStaticField (class_ref, hs__csat_submit_toast_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__data_not_found_msg")]
			public static int HsDataNotFoundMsg {
				get {
					if (hs__data_not_found_msg_jfieldId == IntPtr.Zero)
						hs__data_not_found_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__data_not_found_msg", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__data_not_found_msg_jfieldId);
				}
				set {
					if (hs__data_not_found_msg_jfieldId == IntPtr.Zero)
						hs__data_not_found_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__data_not_found_msg", "I");
					JNIEnv.SetStaticField (class_ref, hs__data_not_found_msg_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__default_notification_content_title, same accessor pattern.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__default_notification_content_title")]
			public static int HsDefaultNotificationContentTitle {
				get {
					if (hs__default_notification_content_title_jfieldId == IntPtr.Zero)
						hs__default_notification_content_title_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__default_notification_content_title", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__default_notification_content_title_jfieldId);
				}
				set {
					if (hs__default_notification_content_title_jfieldId == IntPtr.Zero)
						hs__default_notification_content_title_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__default_notification_content_title", "I");
					JNIEnv.SetStaticField (class_ref, hs__default_notification_content_title_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__email_required_hint")]
			public static int HsEmailRequiredHint {
				get {
					if (hs__email_required_hint_jfieldId == IntPtr.Zero)
						hs__email_required_hint_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__email_required_hint", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__email_required_hint_jfieldId);
				}
				set {
					if (hs__email_required_hint_jfieldId == IntPtr.Zero)
						hs__email_required_hint_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__email_required_hint", "I");
					JNIEnv.SetStaticField (class_ref, hs__email_required_hint_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__faq_header")]
			public static int HsFaqHeader {
				get {
					if (hs__faq_header_jfieldId == IntPtr.Zero)
						hs__faq_header_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__faq_header", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__faq_header_jfieldId);
				}
				set {
					if (hs__faq_header_jfieldId == IntPtr.Zero)
						hs__faq_header_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__faq_header", "I");
					JNIEnv.SetStaticField (class_ref, hs__faq_header_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__faqs_search_footer")]
			public static int HsFaqsSearchFooter {
				get {
					if (hs__faqs_search_footer_jfieldId == IntPtr.Zero)
						hs__faqs_search_footer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__faqs_search_footer", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__faqs_search_footer_jfieldId);
				}
				set {
					if (hs__faqs_search_footer_jfieldId == IntPtr.Zero)
						hs__faqs_search_footer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__faqs_search_footer", "I");
					JNIEnv.SetStaticField (class_ref, hs__faqs_search_footer_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__feedback_button")]
			public static int HsFeedbackButton {
				get {
					if (hs__feedback_button_jfieldId == IntPtr.Zero)
						hs__feedback_button_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__feedback_button", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__feedback_button_jfieldId);
				}
				set {
					if (hs__feedback_button_jfieldId == IntPtr.Zero)
						hs__feedback_button_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__feedback_button", "I");
					JNIEnv.SetStaticField (class_ref, hs__feedback_button_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__invalid_description_error and hs__invalid_email_error are separate fields.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__invalid_description_error")]
			public static int HsInvalidDescriptionError {
				get {
					if (hs__invalid_description_error_jfieldId == IntPtr.Zero)
						hs__invalid_description_error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__invalid_description_error", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__invalid_description_error_jfieldId);
				}
				set {
					if (hs__invalid_description_error_jfieldId == IntPtr.Zero)
						hs__invalid_description_error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__invalid_description_error", "I");
					JNIEnv.SetStaticField (class_ref, hs__invalid_description_error_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__invalid_email_error")]
			public static int HsInvalidEmailError {
				get {
					if (hs__invalid_email_error_jfieldId == IntPtr.Zero)
						hs__invalid_email_error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__invalid_email_error", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__invalid_email_error_jfieldId);
				}
				set {
					if (hs__invalid_email_error_jfieldId == IntPtr.Zero)
						hs__invalid_email_error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__invalid_email_error", "I");
					JNIEnv.SetStaticField (class_ref, hs__invalid_email_error_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__mark_helpful_toast")]
			public static int HsMarkHelpfulToast {
				get {
					if (hs__mark_helpful_toast_jfieldId == IntPtr.Zero)
						hs__mark_helpful_toast_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__mark_helpful_toast", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__mark_helpful_toast_jfieldId);
				}
				set {
					if (hs__mark_helpful_toast_jfieldId == IntPtr.Zero)
						hs__mark_helpful_toast_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__mark_helpful_toast", "I");
					JNIEnv.SetStaticField (class_ref, hs__mark_helpful_toast_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__mark_unhelpful_toast")]
			public static int HsMarkUnhelpfulToast {
				get {
					if (hs__mark_unhelpful_toast_jfieldId == IntPtr.Zero)
						hs__mark_unhelpful_toast_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__mark_unhelpful_toast", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__mark_unhelpful_toast_jfieldId);
				}
				set {
					if (hs__mark_unhelpful_toast_jfieldId == IntPtr.Zero)
						hs__mark_unhelpful_toast_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__mark_unhelpful_toast", "I");
					JNIEnv.SetStaticField (class_ref, hs__mark_unhelpful_toast_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__network_error_msg and hs__network_unavailable_msg are separate fields.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__network_error_msg")]
			public static int HsNetworkErrorMsg {
				get {
					if (hs__network_error_msg_jfieldId == IntPtr.Zero)
						hs__network_error_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__network_error_msg", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__network_error_msg_jfieldId);
				}
				set {
					if (hs__network_error_msg_jfieldId == IntPtr.Zero)
						hs__network_error_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__network_error_msg", "I");
					JNIEnv.SetStaticField (class_ref, hs__network_error_msg_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__network_unavailable_msg")]
			public static int HsNetworkUnavailableMsg {
				get {
					if (hs__network_unavailable_msg_jfieldId == IntPtr.Zero)
						hs__network_unavailable_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__network_unavailable_msg", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__network_unavailable_msg_jfieldId);
				}
				set {
					if (hs__network_unavailable_msg_jfieldId == IntPtr.Zero)
						hs__network_unavailable_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__network_unavailable_msg", "I");
					JNIEnv.SetStaticField (class_ref, hs__network_unavailable_msg_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__new_conversation_header")]
			public static int HsNewConversationHeader {
				get {
					if (hs__new_conversation_header_jfieldId == IntPtr.Zero)
						hs__new_conversation_header_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__new_conversation_header", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__new_conversation_header_jfieldId);
				}
				set {
					if (hs__new_conversation_header_jfieldId == IntPtr.Zero)
						hs__new_conversation_header_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__new_conversation_header", "I");
					JNIEnv.SetStaticField (class_ref, hs__new_conversation_header_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__rate_button")]
			public static int HsRateButton {
				get {
					if (hs__rate_button_jfieldId == IntPtr.Zero)
						hs__rate_button_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__rate_button", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__rate_button_jfieldId);
				}
				set {
					if (hs__rate_button_jfieldId == IntPtr.Zero)
						hs__rate_button_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__rate_button", "I");
					JNIEnv.SetStaticField (class_ref, hs__rate_button_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__review_accepted_message. Four more review fields follow, each with its own
			/// cache.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__review_accepted_message")]
			public static int HsReviewAcceptedMessage {
				get {
					if (hs__review_accepted_message_jfieldId == IntPtr.Zero)
						hs__review_accepted_message_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__review_accepted_message", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__review_accepted_message_jfieldId);
				}
				set {
					if (hs__review_accepted_message_jfieldId == IntPtr.Zero)
						hs__review_accepted_message_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__review_accepted_message", "I");
					JNIEnv.SetStaticField (class_ref, hs__review_accepted_message_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__review_close_button")]
			public static int HsReviewCloseButton {
				get {
					if (hs__review_close_button_jfieldId == IntPtr.Zero)
						hs__review_close_button_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__review_close_button", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__review_close_button_jfieldId);
				}
				set {
					if (hs__review_close_button_jfieldId == IntPtr.Zero)
						hs__review_close_button_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__review_close_button", "I");
					JNIEnv.SetStaticField (class_ref, hs__review_close_button_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__review_message")]
			public static int HsReviewMessage {
				get {
					if (hs__review_message_jfieldId == IntPtr.Zero)
						hs__review_message_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__review_message", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__review_message_jfieldId);
				}
				set {
					if (hs__review_message_jfieldId == IntPtr.Zero)
						hs__review_message_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__review_message", "I");
					JNIEnv.SetStaticField (class_ref, hs__review_message_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__review_request_message")]
			public static int HsReviewRequestMessage {
				get {
					if (hs__review_request_message_jfieldId == IntPtr.Zero)
						hs__review_request_message_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__review_request_message", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__review_request_message_jfieldId);
				}
				set {
					if (hs__review_request_message_jfieldId == IntPtr.Zero)
						hs__review_request_message_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__review_request_message", "I");
					JNIEnv.SetStaticField (class_ref, hs__review_request_message_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__review_title")]
			public static int HsReviewTitle {
				get {
					if (hs__review_title_jfieldId == IntPtr.Zero)
						hs__review_title_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__review_title", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__review_title_jfieldId);
				}
				set {
					if (hs__review_title_jfieldId == IntPtr.Zero)
						hs__review_title_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__review_title", "I");
					JNIEnv.SetStaticField (class_ref, hs__review_title_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__screenshot_add. The cloud attach, limit, remove, sent and upload fields follow,
			/// each one lazily resolved.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__screenshot_add")]
			public static int HsScreenshotAdd {
				get {
					if (hs__screenshot_add_jfieldId == IntPtr.Zero)
						hs__screenshot_add_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__screenshot_add", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__screenshot_add_jfieldId);
				}
				set {
					if (hs__screenshot_add_jfieldId == IntPtr.Zero)
						hs__screenshot_add_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__screenshot_add", "I");
					JNIEnv.SetStaticField (class_ref, hs__screenshot_add_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__screenshot_cloud_attach_error")]
			public static int HsScreenshotCloudAttachError {
				get {
					if (hs__screenshot_cloud_attach_error_jfieldId == IntPtr.Zero)
						hs__screenshot_cloud_attach_error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__screenshot_cloud_attach_error", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__screenshot_cloud_attach_error_jfieldId);
				}
				set {
					if (hs__screenshot_cloud_attach_error_jfieldId == IntPtr.Zero)
						hs__screenshot_cloud_attach_error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__screenshot_cloud_attach_error", "I");
					JNIEnv.SetStaticField (class_ref, hs__screenshot_cloud_attach_error_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__screenshot_limit_error")]
			public static int HsScreenshotLimitError {
				get {
					if (hs__screenshot_limit_error_jfieldId == IntPtr.Zero)
						hs__screenshot_limit_error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__screenshot_limit_error", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__screenshot_limit_error_jfieldId);
				}
				set {
					if (hs__screenshot_limit_error_jfieldId == IntPtr.Zero)
						hs__screenshot_limit_error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__screenshot_limit_error", "I");
					JNIEnv.SetStaticField (class_ref, hs__screenshot_limit_error_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__screenshot_remove")]
			public static int HsScreenshotRemove {
				get {
					if (hs__screenshot_remove_jfieldId == IntPtr.Zero)
						hs__screenshot_remove_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__screenshot_remove", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__screenshot_remove_jfieldId);
				}
				set {
					if (hs__screenshot_remove_jfieldId == IntPtr.Zero)
						hs__screenshot_remove_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__screenshot_remove", "I");
					JNIEnv.SetStaticField (class_ref, hs__screenshot_remove_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__screenshot_sent_msg")]
			public static int HsScreenshotSentMsg {
				get {
					if (hs__screenshot_sent_msg_jfieldId == IntPtr.Zero)
						hs__screenshot_sent_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__screenshot_sent_msg", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__screenshot_sent_msg_jfieldId);
				}
				set {
					if (hs__screenshot_sent_msg_jfieldId == IntPtr.Zero)
						hs__screenshot_sent_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__screenshot_sent_msg", "I");
					JNIEnv.SetStaticField (class_ref, hs__screenshot_sent_msg_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__screenshot_upload_error_msg")]
			public static int HsScreenshotUploadErrorMsg {
				get {
					if (hs__screenshot_upload_error_msg_jfieldId == IntPtr.Zero)
						hs__screenshot_upload_error_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__screenshot_upload_error_msg", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__screenshot_upload_error_msg_jfieldId);
				}
				set {
					if (hs__screenshot_upload_error_msg_jfieldId == IntPtr.Zero)
						hs__screenshot_upload_error_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__screenshot_upload_error_msg", "I");
					JNIEnv.SetStaticField (class_ref, hs__screenshot_upload_error_msg_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__search_hint, same accessor pattern.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__search_hint")]
			public static int HsSearchHint {
				get {
					if (hs__search_hint_jfieldId == IntPtr.Zero)
						hs__search_hint_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__search_hint", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__search_hint_jfieldId);
				}
				set {
					if (hs__search_hint_jfieldId == IntPtr.Zero)
						hs__search_hint_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__search_hint", "I");
					JNIEnv.SetStaticField (class_ref, hs__search_hint_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__search_result_title")]
			public static int HsSearchResultTitle {
				get {
					if (hs__search_result_title_jfieldId == IntPtr.Zero)
						hs__search_result_title_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__search_result_title", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__search_result_title_jfieldId);
				}
				set {
					if (hs__search_result_title_jfieldId == IntPtr.Zero)
						hs__search_result_title_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__search_result_title", "I");
					JNIEnv.SetStaticField (class_ref, hs__search_result_title_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__send_anyway. Compare Id's send_anyway_button, a different field of D$id.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__send_anyway")]
			public static int HsSendAnyway {
				get {
					if (hs__send_anyway_jfieldId == IntPtr.Zero)
						hs__send_anyway_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__send_anyway", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__send_anyway_jfieldId);
				}
				set {
					if (hs__send_anyway_jfieldId == IntPtr.Zero)
						hs__send_anyway_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__send_anyway", "I");
					JNIEnv.SetStaticField (class_ref, hs__send_anyway_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__send_msg_btn")]
			public static int HsSendMsgBtn {
				get {
					if (hs__send_msg_btn_jfieldId == IntPtr.Zero)
						hs__send_msg_btn_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__send_msg_btn", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__send_msg_btn_jfieldId);
				}
				set {
					if (hs__send_msg_btn_jfieldId == IntPtr.Zero)
						hs__send_msg_btn_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__send_msg_btn", "I");
					JNIEnv.SetStaticField (class_ref, hs__send_msg_btn_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__sending_fail_msg")]
			public static int HsSendingFailMsg {
				get {
					if (hs__sending_fail_msg_jfieldId == IntPtr.Zero)
						hs__sending_fail_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__sending_fail_msg", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__sending_fail_msg_jfieldId);
				}
				set {
					if (hs__sending_fail_msg_jfieldId == IntPtr.Zero)
						hs__sending_fail_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__sending_fail_msg", "I");
					JNIEnv.SetStaticField (class_ref, hs__sending_fail_msg_jfieldId, value);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("hs__sending_msg")]
			public static int HsSendingMsg {
				get {
					if (hs__sending_msg_jfieldId == IntPtr.Zero)
						hs__sending_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__sending_msg", "I");
					return JNIEnv.GetStaticIntField (class_ref, hs__sending_msg_jfieldId);
				}
				set {
					if (hs__sending_msg_jfieldId == IntPtr.Zero)
						hs__sending_msg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__sending_msg", "I");
					JNIEnv.SetStaticField (class_ref, hs__sending_msg_jfieldId, value);
				}
			}

			/// <summary>
			/// hs__username_blank_error, the last String property.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("hs__username_blank_error")]
			public static int HsUsernameBlankError {
				get {
					if (hs__username_blank_error_jfieldId == IntPtr.Zero)
						hs__username_blank_error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__username_blank_error", "I");
					// Live read.
					return JNIEnv.GetStaticIntField (class_ref, hs__username_blank_error_jfieldId);
				}
				set {
					if (hs__username_blank_error_jfieldId == IntPtr.Zero)
						hs__username_blank_error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hs__username_blank_error", "I");
					JNIEnv.SetStaticField (class_ref, hs__username_blank_error_jfieldId, value);
				}
			}

			
			/// <summary>
			/// Wrapping constructor for an existing D$string object.
			/// </summary>
			internal String (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			
			/// <summary>
			/// String's constructor ID cache.
			/// </summary>
			static IntPtr id_ctor;
			// This constructor safely handles cases where BoundType is a derived class
			[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
			public String () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns when activation has already bound the Java object.
				if (Handle != IntPtr.Zero)
					return;
				if (GetType () != typeof (String)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Resolves D$string's constructor once.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocates, binds, then constructs.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

		}
		
		/// <summary>
		/// Wraps D$style with one property.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/helpshift/D$style", DoNotGenerateAcw = true)]
		public sealed class Style : global::Java.Lang.Object {
			/// <summary>
			/// Cache for HSActionBarThemedContext. This field name starts with uppercase HS and has
			/// no hs__ prefix.
			/// </summary>
			static IntPtr HSActionBarThemedContext_jfieldId;
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// Resolves D$style.
					return JNIEnv.FindClass ("com/helpshift/D$style", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Style); }
			}
	
			/// <summary>
			/// The property name and the Java field name are identical here.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("HSActionBarThemedContext")]
			public static int HSActionBarThemedContext {
				get {
					if (HSActionBarThemedContext_jfieldId == IntPtr.Zero)
						HSActionBarThemedContext_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HSActionBarThemedContext", "I");
					// Live read of the field.
					return JNIEnv.GetStaticIntField (class_ref, HSActionBarThemedContext_jfieldId);
				}
				set {
					if (HSActionBarThemedContext_jfieldId == IntPtr.Zero)
						HSActionBarThemedContext_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HSActionBarThemedContext", "I");
					// Live write.
					JNIEnv.SetStaticField (class_ref, HSActionBarThemedContext_jfieldId, value);
				}
			}

			
			/// <summary>
			/// Wrapping constructor for an existing D$style object.
			/// </summary>
			internal Style (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			
			/// <summary>
			/// Style's constructor ID cache.
			/// </summary>
			static IntPtr id_ctor;
			// This constructor safely handles cases where BoundType is a derived class
			[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
			public Style () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns when the handle is already set.
				if (Handle != IntPtr.Zero)
					return;
				if (GetType () != typeof (Style)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Resolves the constructor once.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocates, binds, then constructs.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

		}
	}
}
