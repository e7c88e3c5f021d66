/*
 * Lets .NET code create and drive a Java list adapter and read or write the view fields of its
 * nine nested holder types through JNI. Each type resolves its Java class on first use and keeps
 * the handle in a static. Each method or field access also looks up its JNI ID once, caches it in
 * a static, and forwards the call to the Java object behind Handle. The constructor turns the
 * managed message list into a Java list, creates the Java adapter, and frees that temporary list
 * reference in a finally block. Holder properties are thin field accessors: reads wrap the local
 * reference they get back as a managed view, and writes pass a temporary local reference that is
 * deleted straight after the store.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

#pragma warning disable 1591

namespace TelraTec.Helpshift.Customadapters
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter']"
	[global::Android.Runtime.Register ("com/helpshift/customadapters/MessagesAdapter", DoNotGenerateAcw=true)]
	public sealed class MessagesAdapter : global::Android.Widget.ArrayAdapter {

		/// <summary>
		/// Holds the Java class reference for this type. It is passed by ref into FindClass so the
		/// stored value can be reused on later reads instead of searching by name each time. The
		/// new modifier hides ArrayAdapter's own handle, so lookups here resolve against this class
		/// and not the base class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Each method-ID lookup and ThresholdClass go through this property, so whichever of them
		/// runs first triggers the class lookup.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/helpshift/customadapters/MessagesAdapter", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// which .NET type this binding stands for. The runtime uses them to tell calls on this
		/// exact type apart from calls on a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MessagesAdapter); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as one handed back across JNI. transfer
		/// tells the base how to treat the incoming reference. Because this constructor is
		/// internal, code outside the assembly can only get new adapters through the public
		/// constructor.
		/// </summary>
		internal MessagesAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached JNI ID of the three-argument Java constructor; IntPtr.Zero means it has not been
		/// looked up yet. It is static, so every later plain MessagesAdapter reuses the ID found by
		/// the first one.
		/// </summary>
		static IntPtr id_ctor_Landroid_support_v4_app_Fragment_ILjava_util_List_;
		// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter']/method[@name='&lt;init&gt;' and count(parameter)=3 and parameter[1][@type='android.support.v4.app.Fragment'] and parameter[2][@type='int'] and parameter[3][@type='java.util.List&lt;com.helpshift.viewstructs.HSMsg&gt;']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/support/v4/app/Fragment;ILjava/util/List;)V", "")]
		public unsafe MessagesAdapter (global::Android.Support.V4.App.Fragment p0, int p1, global::System.Collections.Generic.IList<global::TelraTec.Helpshift.viewstructs.HSMsg> p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Construction starts from base(IntPtr.Zero, ...), so Handle is normally zero here. A
			// nonzero value means a Java object is already bound to this peer, and a second one
			// must not be created. Returning here also skips the list conversion, so no temporary
			// reference is left behind.
			if (Handle != IntPtr.Zero)
				return;

			// Converts the managed message list into a java.util.List local reference, the third
			// argument the Java constructor expects. This method owns that reference, which is why
			// the rest of the constructor sits in try/finally.
			IntPtr p2_jnihandle = global::Android.Runtime.JavaList<global::TelraTec.Helpshift.viewstructs.HSMsg>.ToLocalJniHandle (p2);
			try {

				// When the runtime type is a managed subclass, the Java object has to be built
				// from that subclass's own Java class so Java can reach its overrides. The cached
				// constructor ID belongs to MessagesAdapter's class and cannot serve that class,
				// so this branch passes the signature string instead of an ID.
				if (GetType () != typeof (MessagesAdapter)) {
					// StartCreateInstance creates the Java object for GetType(). SetHandle with
					// TransferLocalRef hands the returned local reference to this peer, which
					// keeps its own reference from then on.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/support/v4/app/Fragment;ILjava/util/List;)V", new JValue (p0), new JValue (p1), new JValue (p2_jnihandle)),
							JniHandleOwnership.TransferLocalRef);
					// The Java constructor runs only after SetHandle, so Handle is already valid
					// if that constructor calls back into managed code. The three JValues repeat
					// the arguments in signature order: Fragment, int, List.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/support/v4/app/Fragment;ILjava/util/List;)V", new JValue (p0), new JValue (p1), new JValue (p2_jnihandle));
					// Returning from inside try still runs the finally block, so the list
					// reference is also released on the subclass path.
					return;
				}

				// The first plain construction looks up <init> with a descriptor meaning Fragment,
				// int and List parameters with a void return. If two threads construct at once,
				// each may do the lookup, and both store the same ID.
				if (id_ctor_Landroid_support_v4_app_Fragment_ILjava_util_List_ == IntPtr.Zero)
					id_ctor_Landroid_support_v4_app_Fragment_ILjava_util_List_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/support/v4/app/Fragment;ILjava/util/List;)V");
				// This is the same two-step creation as the subclass path, but against class_ref
				// and the cached ID. If the lookup or StartCreateInstance throws, SetHandle is
				// never reached, Handle stays zero, and the finally block still frees the list.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_support_v4_app_Fragment_ILjava_util_List_, new JValue (p0), new JValue (p1), new JValue (p2_jnihandle)),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor named by the cached ID on the object now behind
				// Handle, passing the same three values in signature order.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_support_v4_app_Fragment_ILjava_util_List_, new JValue (p0), new JValue (p1), new JValue (p2_jnihandle));
			} finally {
				// Runs on every path, including the early return above and any exception. If the
				// Java adapter keeps the list, it holds its own reference to it, so deleting this
				// local reference only ends this method's hold on it.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (p2_jnihandle);
			}
		}

		/// <summary>
		/// Cached ID of enableButtons. The descriptor (Z)V means one boolean parameter and a void
		/// return.
		/// </summary>
		static IntPtr id_enableButtons_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter']/method[@name='enableButtons' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("enableButtons", "(Z)V", "")]
		public unsafe void EnableButtons (bool p0)
		{
			// Resolved on the first call against class_ref. If nothing has triggered the class
			// lookup yet, that lookup also happens here.
			if (id_enableButtons_Z == IntPtr.Zero)
				id_enableButtons_Z = JNIEnv.GetMethodID (class_ref, "enableButtons", "(Z)V");

			// CallVoidMethod dispatches virtually on the Java object behind Handle, so an override
			// in a Java subclass is the one that runs. The bool crosses JNI as a jboolean wrapped
			// in a JValue.
			JNIEnv.CallVoidMethod  (Handle, id_enableButtons_Z, new JValue (p0));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$ARViewHolder']"
		[global::Android.Runtime.Register ("com/helpshift/customadapters/MessagesAdapter$ARViewHolder", DoNotGenerateAcw=true)]
		public class ARViewHolder : global::Java.Lang.Object {

			/// <summary>
			/// Field ID of text1, cached per holder type. JNI field IDs belong to the class they
			/// were looked up in, so each holder that declares text1 keeps its own static for it.
			/// </summary>
			static IntPtr text1_jfieldId;

			internal static new IntPtr java_class_handle;
			/// <summary>
			/// JNI names a nested Java class Outer$Inner, so this resolves
			/// MessagesAdapter$ARViewHolder. The handle is separate from the adapter's because this
			/// nested class declares its own static.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/helpshift/customadapters/MessagesAdapter$ARViewHolder", ref java_class_handle);
				}
			}

			/// <summary>
			/// Reports the holder's Java class to the runtime in the same way the adapter reports
			/// its own.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ARViewHolder); }
			}

			/// <summary>
			/// The only constructor, and it is protected. A holder is never created from .NET with
			/// new; it is only wrapped when a Java holder reference reaches managed code, or built
			/// by a managed subclass.
			/// </summary>
			protected ARViewHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$ARViewHolder']/field[@name='text1']"
			[Register ("text1")]
			public global::Android.Widget.TextView Text1 {
				// Reads the Java field on every access and keeps no managed copy, so a view that
				// Java code assigns to text1 shows up on the next read.
				get {
					if (text1_jfieldId == IntPtr.Zero)
						text1_jfieldId = JNIEnv.GetFieldID (class_ref, "text1", "Landroid/widget/TextView;");
					// GetObjectField returns a new local reference to whatever the text1 field
					// holds at this moment.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, text1_jfieldId);
					// With TransferLocalRef, GetObject wraps that reference as a managed TextView
					// and takes over releasing it, so repeated reads do not build up local
					// references.
					return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// The setter resolves the same cached ID as the getter, so whichever of the two
				// runs first pays for the lookup.
				set {
					if (text1_jfieldId == IntPtr.Zero)
						text1_jfieldId = JNIEnv.GetFieldID (class_ref, "text1", "Landroid/widget/TextView;");
				
				
					// Turns the managed view into a temporary local reference so it can be passed
					// to SetField.
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, text1_jfieldId, native_value);			
					// Once stored, the Java field holds its own reference, so the temporary one is
					// deleted at once. Without this, every assignment would leave a local
					// reference behind until control returns to Java.
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$CBViewHolder']"
		[global::Android.Runtime.Register ("com/helpshift/customadapters/MessagesAdapter$CBViewHolder", DoNotGenerateAcw=true)]
		public class CBViewHolder : global::Java.Lang.Object {

			/// <summary>
			/// One cached ID per Java field of this holder: a button container, two image buttons,
			/// a progress bar and a text view. Each starts at zero and is filled by whichever
			/// getter or setter touches that field first.
			/// </summary>
			static IntPtr btnContainer_jfieldId;

			static IntPtr button1_jfieldId;

			static IntPtr button2_jfieldId;

			static IntPtr progress_jfieldId;

			static IntPtr text1_jfieldId;

			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// Resolves MessagesAdapter$CBViewHolder. Every property here needs class_ref
					// for its field lookup, so the first property access also triggers this class
					// lookup.
					return JNIEnv.FindClass ("com/helpshift/customadapters/MessagesAdapter$CBViewHolder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (CBViewHolder); }
			}

			/// <summary>
			/// Wraps an existing Java holder; as in every holder here, there is no public
			/// constructor.
			/// </summary>
			protected CBViewHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$CBViewHolder']/field[@name='btnContainer']"
			[Register ("btnContainer")]
			public global::Android.Widget.LinearLayout BtnContainer {
				get {
					// The descriptor Landroid/widget/LinearLayout; must match the Java field's
					// declared type exactly. GetFieldID does not find a field through a supertype
					// such as View.
					if (btnContainer_jfieldId == IntPtr.Zero)
						btnContainer_jfieldId = JNIEnv.GetFieldID (class_ref, "btnContainer", "Landroid/widget/LinearLayout;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, btnContainer_jfieldId);
					// The field's Java type fixes the wrapper type: the reference comes back as a
					// LinearLayout peer, so its child views are reachable through the normal
					// ViewGroup members.
					return global::Java.Lang.Object.GetObject<global::Android.Widget.LinearLayout> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (btnContainer_jfieldId == IntPtr.Zero)
						btnContainer_jfieldId = JNIEnv.GetFieldID (class_ref, "btnContainer", "Landroid/widget/LinearLayout;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, btnContainer_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$CBViewHolder']/field[@name='button1']"
			[Register ("button1")]
			public global::Android.Widget.ImageButton Button1 {
				get {
					// Button1 and Button2 have the same Java type but are separate fields, so each
					// keeps its own ID even though their descriptors are identical.
					if (button1_jfieldId == IntPtr.Zero)
						button1_jfieldId = JNIEnv.GetFieldID (class_ref, "button1", "Landroid/widget/ImageButton;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, button1_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageButton> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (button1_jfieldId == IntPtr.Zero)
						button1_jfieldId = JNIEnv.GetFieldID (class_ref, "button1", "Landroid/widget/ImageButton;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					// Writes the new ImageButton into the button1 field of the Java holder; other
					// holder objects are not affected, although they share the cached field ID.
					JNIEnv.SetField (Handle, button1_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$CBViewHolder']/field[@name='button2']"
			[Register ("button2")]
			public global::Android.Widget.ImageButton Button2 {
				get {
					// Resolves the button2 field against this holder's class; using Button1's ID
					// here would read the wrong field.
					if (button2_jfieldId == IntPtr.Zero)
						button2_jfieldId = JNIEnv.GetFieldID (class_ref, "button2", "Landroid/widget/ImageButton;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, button2_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageButton> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (button2_jfieldId == IntPtr.Zero)
						button2_jfieldId = JNIEnv.GetFieldID (class_ref, "button2", "Landroid/widget/ImageButton;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, button2_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$CBViewHolder']/field[@name='progress']"
			[Register ("progress")]
			public global::Android.Widget.ProgressBar Progress {
				get {
					// progress in this holder and the progress fields of other holders are
					// different Java fields, so each one is resolved against its own class_ref.
					if (progress_jfieldId == IntPtr.Zero)
						progress_jfieldId = JNIEnv.GetFieldID (class_ref, "progress", "Landroid/widget/ProgressBar;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, progress_jfieldId);
					// The bar comes back as an Android.Widget.ProgressBar wrapper, which matches
					// the ProgressBar descriptor used in the lookup.
					return global::Java.Lang.Object.GetObject<global::Android.Widget.ProgressBar> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (progress_jfieldId == IntPtr.Zero)
						progress_jfieldId = JNIEnv.GetFieldID (class_ref, "progress", "Landroid/widget/ProgressBar;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, progress_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$CBViewHolder']/field[@name='text1']"
			[Register ("text1")]
			public global::Android.Widget.TextView Text1 {
				get {
					// This text1 ID is separate from ARViewHolder's even though both fields have
					// the same name and type, because the lookup uses CBViewHolder's class.
					if (text1_jfieldId == IntPtr.Zero)
						text1_jfieldId = JNIEnv.GetFieldID (class_ref, "text1", "Landroid/widget/TextView;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, text1_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (text1_jfieldId == IntPtr.Zero)
						text1_jfieldId = JNIEnv.GetFieldID (class_ref, "text1", "Landroid/widget/TextView;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, text1_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$CSViewHolder']"
		[global::Android.Runtime.Register ("com/helpshift/customadapters/MessagesAdapter$CSViewHolder", DoNotGenerateAcw=true)]
		public class CSViewHolder : global::Java.Lang.Object {

			/// <summary>
			/// Three TextView fields, message, text1 and text2. All share the TextView descriptor
			/// and differ only in the field name passed to GetFieldID.
			/// </summary>
			static IntPtr message_jfieldId;

			static IntPtr text1_jfieldId;

			static IntPtr text2_jfieldId;

			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// Resolves MessagesAdapter$CSViewHolder, a class distinct from the other
					// holders, so none of their cached IDs apply here.
					return JNIEnv.FindClass ("com/helpshift/customadapters/MessagesAdapter$CSViewHolder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (CSViewHolder); }
			}

			/// <summary>
			/// Wraps an existing Java holder object; the transfer value tells the base whether to
			/// take over the incoming reference.
			/// </summary>
			protected CSViewHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$CSViewHolder']/field[@name='message']"
			[Register ("message")]
			public global::Android.Widget.TextView Message {
				get {
					// message is looked up by name alone. A field named message in RARViewHolder
					// is a different field with a different ID.
					if (message_jfieldId == IntPtr.Zero)
						message_jfieldId = JNIEnv.GetFieldID (class_ref, "message", "Landroid/widget/TextView;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, message_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (message_jfieldId == IntPtr.Zero)
						message_jfieldId = JNIEnv.GetFieldID (class_ref, "message", "Landroid/widget/TextView;");
				
				
					// The temporary reference produced for the new value lives only until the two
					// statements below store and release it.
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, message_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$CSViewHolder']/field[@name='text1']"
			[Register ("text1")]
			public global::Android.Widget.TextView Text1 {
				get {
					// text1 and text2 both hold TextView references, but each needs its own
					// lookup, because an ID names one field of one class.
					if (text1_jfieldId == IntPtr.Zero)
						text1_jfieldId = JNIEnv.GetFieldID (class_ref, "text1", "Landroid/widget/TextView;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, text1_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (text1_jfieldId == IntPtr.Zero)
						text1_jfieldId = JNIEnv.GetFieldID (class_ref, "text1", "Landroid/widget/TextView;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, text1_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$CSViewHolder']/field[@name='text2']"
			[Register ("text2")]
			public global::Android.Widget.TextView Text2 {
				get {
					// Reading text2 returns whichever TextView the Java holder holds at this
					// moment; a later Java-side assignment is seen on the next read.
					if (text2_jfieldId == IntPtr.Zero)
						text2_jfieldId = JNIEnv.GetFieldID (class_ref, "text2", "Landroid/widget/TextView;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, text2_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (text2_jfieldId == IntPtr.Zero)
						text2_jfieldId = JNIEnv.GetFieldID (class_ref, "text2", "Landroid/widget/TextView;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, text2_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$LocalRSCViewHolder']"
		[global::Android.Runtime.Register ("com/helpshift/customadapters/MessagesAdapter$LocalRSCViewHolder", DoNotGenerateAcw=true)]
		public class LocalRSCViewHolder : global::Java.Lang.Object {

			/// <summary>
			/// Six cached field IDs. All six names also appear in RSCViewHolder, but they are
			/// resolved separately because they belong to a different Java class.
			/// </summary>
			static IntPtr changeBtn_jfieldId;

			static IntPtr doneBtn_jfieldId;

			static IntPtr image_jfieldId;

			static IntPtr imagePreview_jfieldId;

			static IntPtr progress_jfieldId;

			static IntPtr separatorLine_jfieldId;

			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// Resolves MessagesAdapter$LocalRSCViewHolder through its own cached handle,
					// separate from RSCViewHolder's.
					return JNIEnv.FindClass ("com/helpshift/customadapters/MessagesAdapter$LocalRSCViewHolder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (LocalRSCViewHolder); }
			}

			/// <summary>
			/// Protected handle constructor; instances come from Java references or from managed
			/// subclasses.
			/// </summary>
			protected LocalRSCViewHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$LocalRSCViewHolder']/field[@name='changeBtn']"
			[Register ("changeBtn")]
			public global::Android.Widget.ImageButton ChangeBtn {
				get {
					// changeBtn and doneBtn are both ImageButton fields; each resolves and caches
					// its own ID on first use.
					if (changeBtn_jfieldId == IntPtr.Zero)
						changeBtn_jfieldId = JNIEnv.GetFieldID (class_ref, "changeBtn", "Landroid/widget/ImageButton;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, changeBtn_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageButton> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (changeBtn_jfieldId == IntPtr.Zero)
						changeBtn_jfieldId = JNIEnv.GetFieldID (class_ref, "changeBtn", "Landroid/widget/ImageButton;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, changeBtn_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$LocalRSCViewHolder']/field[@name='doneBtn']"
			[Register ("doneBtn")]
			public global::Android.Widget.ImageButton DoneBtn {
				get {
					if (doneBtn_jfieldId == IntPtr.Zero)
						doneBtn_jfieldId = JNIEnv.GetFieldID (class_ref, "doneBtn", "Landroid/widget/ImageButton;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, doneBtn_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageButton> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (doneBtn_jfieldId == IntPtr.Zero)
						doneBtn_jfieldId = JNIEnv.GetFieldID (class_ref, "doneBtn", "Landroid/widget/ImageButton;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, doneBtn_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$LocalRSCViewHolder']/field[@name='image']"
			[Register ("image")]
			public global::Android.Widget.ImageView Image {
				get {
					// The image field is an ImageView, so the descriptor is
					// Landroid/widget/ImageView; and the getter returns an ImageView wrapper.
					if (image_jfieldId == IntPtr.Zero)
						image_jfieldId = JNIEnv.GetFieldID (class_ref, "image", "Landroid/widget/ImageView;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, image_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (image_jfieldId == IntPtr.Zero)
						image_jfieldId = JNIEnv.GetFieldID (class_ref, "image", "Landroid/widget/ImageView;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, image_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$LocalRSCViewHolder']/field[@name='imagePreview']"
			[Register ("imagePreview")]
			public global::Android.Widget.LinearLayout ImagePreview {
				// Despite its name, this Java field is declared as a LinearLayout, so the getter
				// returns a layout wrapper and not an image view.
				get {
					if (imagePreview_jfieldId == IntPtr.Zero)
						imagePreview_jfieldId = JNIEnv.GetFieldID (class_ref, "imagePreview", "Landroid/widget/LinearLayout;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, imagePreview_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.LinearLayout> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (imagePreview_jfieldId == IntPtr.Zero)
						imagePreview_jfieldId = JNIEnv.GetFieldID (class_ref, "imagePreview", "Landroid/widget/LinearLayout;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, imagePreview_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$LocalRSCViewHolder']/field[@name='progress']"
			[Register ("progress")]
			public global::Android.Widget.ProgressBar Progress {
				get {
					// Same lazy lookup as the other fields, against LocalRSCViewHolder's class;
					// the progress IDs of CBViewHolder or RSCViewHolder cannot be used here.
					if (progress_jfieldId == IntPtr.Zero)
						progress_jfieldId = JNIEnv.GetFieldID (class_ref, "progress", "Landroid/widget/ProgressBar;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, progress_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.ProgressBar> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (progress_jfieldId == IntPtr.Zero)
						progress_jfieldId = JNIEnv.GetFieldID (class_ref, "progress", "Landroid/widget/ProgressBar;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, progress_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$LocalRSCViewHolder']/field[@name='separatorLine']"
			[Register ("separatorLine")]
			public global::Android.Views.View SeparatorLine {
				// This field is typed as plain View, so the descriptor uses the android/view
				// package, not android/widget. The getter wraps it as Android.Views.View.
				get {
					if (separatorLine_jfieldId == IntPtr.Zero)
						separatorLine_jfieldId = JNIEnv.GetFieldID (class_ref, "separatorLine", "Landroid/view/View;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, separatorLine_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (separatorLine_jfieldId == IntPtr.Zero)
						separatorLine_jfieldId = JNIEnv.GetFieldID (class_ref, "separatorLine", "Landroid/view/View;");
				
				
					// A setter may be handed any View subclass, because the Java field's declared
					// type is View.
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, separatorLine_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$RARViewHolder']"
		[global::Android.Runtime.Register ("com/helpshift/customadapters/MessagesAdapter$RARViewHolder", DoNotGenerateAcw=true)]
		public class RARViewHolder : global::Java.Lang.Object {

			/// <summary>
			/// Four cached field IDs: a message text view, a progress bar, a review button and a
			/// separator view.
			/// </summary>
			static IntPtr message_jfieldId;

			static IntPtr progress_jfieldId;

			static IntPtr reviewBtn_jfieldId;

			static IntPtr separatorLine_jfieldId;

			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// Resolves MessagesAdapter$RARViewHolder on the first access to any of its
					// four properties.
					return JNIEnv.FindClass ("com/helpshift/customadapters/MessagesAdapter$RARViewHolder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (RARViewHolder); }
			}

			/// <summary>
			/// Wraps an existing Java RARViewHolder; it is not called directly from .NET outside a
			/// subclass.
			/// </summary>
			protected RARViewHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$RARViewHolder']/field[@name='message']"
			[Register ("message")]
			public global::Android.Widget.TextView Message {
				get {
					// Looked up against RARViewHolder's class, so CSViewHolder's message ID is
					// never used here.
					if (message_jfieldId == IntPtr.Zero)
						message_jfieldId = JNIEnv.GetFieldID (class_ref, "message", "Landroid/widget/TextView;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, message_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (message_jfieldId == IntPtr.Zero)
						message_jfieldId = JNIEnv.GetFieldID (class_ref, "message", "Landroid/widget/TextView;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, message_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$RARViewHolder']/field[@name='progress']"
			[Register ("progress")]
			public global::Android.Widget.ProgressBar Progress {
				get {
					if (progress_jfieldId == IntPtr.Zero)
						progress_jfieldId = JNIEnv.GetFieldID (class_ref, "progress", "Landroid/widget/ProgressBar;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, progress_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.ProgressBar> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (progress_jfieldId == IntPtr.Zero)
						progress_jfieldId = JNIEnv.GetFieldID (class_ref, "progress", "Landroid/widget/ProgressBar;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, progress_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$RARViewHolder']/field[@name='reviewBtn']"
			[Register ("reviewBtn")]
			public global::Android.Widget.ImageButton ReviewBtn {
				get {
					// reviewBtn is an ImageButton field. Its ID is resolved only on the first get
					// or set of ReviewBtn, not when the holder is wrapped.
					if (reviewBtn_jfieldId == IntPtr.Zero)
						reviewBtn_jfieldId = JNIEnv.GetFieldID (class_ref, "reviewBtn", "Landroid/widget/ImageButton;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, reviewBtn_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageButton> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (reviewBtn_jfieldId == IntPtr.Zero)
						reviewBtn_jfieldId = JNIEnv.GetFieldID (class_ref, "reviewBtn", "Landroid/widget/ImageButton;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, reviewBtn_jfieldId, native_value);			
					// Releases the temporary reference after the Java field has taken its own.
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$RARViewHolder']/field[@name='separatorLine']"
			[Register ("separatorLine")]
			public global::Android.Views.View SeparatorLine {
				get {
					// Same View-typed descriptor as the separator in LocalRSCViewHolder, but
					// resolved against this class.
					if (separatorLine_jfieldId == IntPtr.Zero)
						separatorLine_jfieldId = JNIEnv.GetFieldID (class_ref, "separatorLine", "Landroid/view/View;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, separatorLine_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (separatorLine_jfieldId == IntPtr.Zero)
						separatorLine_jfieldId = JNIEnv.GetFieldID (class_ref, "separatorLine", "Landroid/view/View;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, separatorLine_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$RSCViewHolder']"
		[global::Android.Runtime.Register ("com/helpshift/customadapters/MessagesAdapter$RSCViewHolder", DoNotGenerateAcw=true)]
		public class RSCViewHolder : global::Java.Lang.Object {

			/// <summary>
			/// Ten cached field IDs, the most of any holder here. They cover containers, buttons,
			/// an image, a progress bar, two separators and a text view, each filled lazily.
			/// </summary>
			static IntPtr adminMessage_jfieldId;

			static IntPtr attachBtn_jfieldId;

			static IntPtr buttonSeparator_jfieldId;

			static IntPtr changeBtn_jfieldId;

			static IntPtr doneBtn_jfieldId;

			static IntPtr image_jfieldId;

			static IntPtr imagePreview_jfieldId;

			static IntPtr progress_jfieldId;

			static IntPtr separatorLine_jfieldId;

			static IntPtr text1_jfieldId;

			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// Resolves MessagesAdapter$RSCViewHolder. It is not the same class as
					// LocalRSCViewHolder, even though both declare the same six fields.
					return JNIEnv.FindClass ("com/helpshift/customadapters/MessagesAdapter$RSCViewHolder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (RSCViewHolder); }
			}

			/// <summary>
			/// Protected handle constructor, the same as in every other holder.
			/// </summary>
			protected RSCViewHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$RSCViewHolder']/field[@name='adminMessage']"
			[Register ("adminMessage")]
			public global::Android.Widget.LinearLayout AdminMessage {
				// adminMessage is declared in Java as a LinearLayout container, not a text view,
				// so the getter returns a layout wrapper.
				get {
					if (adminMessage_jfieldId == IntPtr.Zero)
						adminMessage_jfieldId = JNIEnv.GetFieldID (class_ref, "adminMessage", "Landroid/widget/LinearLayout;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, adminMessage_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.LinearLayout> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (adminMessage_jfieldId == IntPtr.Zero)
						adminMessage_jfieldId = JNIEnv.GetFieldID (class_ref, "adminMessage", "Landroid/widget/LinearLayout;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, adminMessage_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$RSCViewHolder']/field[@name='attachBtn']"
			[Register ("attachBtn")]
			public global::Android.Widget.ImageButton AttachBtn {
				get {
					// attachBtn is resolved as an ImageButton, the same type as changeBtn and
					// doneBtn in this holder, but it has its own ID.
					if (attachBtn_jfieldId == IntPtr.Zero)
						attachBtn_jfieldId = JNIEnv.GetFieldID (class_ref, "attachBtn", "Landroid/widget/ImageButton;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, attachBtn_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageButton> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (attachBtn_jfieldId == IntPtr.Zero)
						attachBtn_jfieldId = JNIEnv.GetFieldID (class_ref, "attachBtn", "Landroid/widget/ImageButton;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, attachBtn_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$RSCViewHolder']/field[@name='buttonSeparator']"
			[Register ("buttonSeparator")]
			public global::Android.Views.View ButtonSeparator {
				get {
					// buttonSeparator is typed as plain View, just as separatorLine is, yet the
					// two names resolve to two different IDs.
					if (buttonSeparator_jfieldId == IntPtr.Zero)
						buttonSeparator_jfieldId = JNIEnv.GetFieldID (class_ref, "buttonSeparator", "Landroid/view/View;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, buttonSeparator_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (buttonSeparator_jfieldId == IntPtr.Zero)
						buttonSeparator_jfieldId = JNIEnv.GetFieldID (class_ref, "buttonSeparator", "Landroid/view/View;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, buttonSeparator_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$RSCViewHolder']/field[@name='changeBtn']"
			[Register ("changeBtn")]
			public global::Android.Widget.ImageButton ChangeBtn {
				get {
					if (changeBtn_jfieldId == IntPtr.Zero)
						changeBtn_jfieldId = JNIEnv.GetFieldID (class_ref, "changeBtn", "Landroid/widget/ImageButton;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, changeBtn_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageButton> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (changeBtn_jfieldId == IntPtr.Zero)
						changeBtn_jfieldId = JNIEnv.GetFieldID (class_ref, "changeBtn", "Landroid/widget/ImageButton;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, changeBtn_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$RSCViewHolder']/field[@name='doneBtn']"
			[Register ("doneBtn")]
			public global::Android.Widget.ImageButton DoneBtn {
				get {
					// Uses this holder's doneBtn ID; LocalRSCViewHolder caches its own ID for its
					// doneBtn field.
					if (doneBtn_jfieldId == IntPtr.Zero)
						doneBtn_jfieldId = JNIEnv.GetFieldID (class_ref, "doneBtn", "Landroid/widget/ImageButton;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, doneBtn_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageButton> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (doneBtn_jfieldId == IntPtr.Zero)
						doneBtn_jfieldId = JNIEnv.GetFieldID (class_ref, "doneBtn", "Landroid/widget/ImageButton;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, doneBtn_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$RSCViewHolder']/field[@name='image']"
			[Register ("image")]
			public global::Android.Widget.ImageView Image {
				get {
					if (image_jfieldId == IntPtr.Zero)
						image_jfieldId = JNIEnv.GetFieldID (class_ref, "image", "Landroid/widget/ImageView;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, image_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (image_jfieldId == IntPtr.Zero)
						image_jfieldId = JNIEnv.GetFieldID (class_ref, "image", "Landroid/widget/ImageView;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, image_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$RSCViewHolder']/field[@name='imagePreview']"
			[Register ("imagePreview")]
			public global::Android.Widget.LinearLayout ImagePreview {
				get {
					// As in LocalRSCViewHolder, imagePreview is a LinearLayout field, so the
					// getter returns a layout wrapper.
					if (imagePreview_jfieldId == IntPtr.Zero)
						imagePreview_jfieldId = JNIEnv.GetFieldID (class_ref, "imagePreview", "Landroid/widget/LinearLayout;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, imagePreview_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.LinearLayout> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (imagePreview_jfieldId == IntPtr.Zero)
						imagePreview_jfieldId = JNIEnv.GetFieldID (class_ref, "imagePreview", "Landroid/widget/LinearLayout;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, imagePreview_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$RSCViewHolder']/field[@name='progress']"
			[Register ("progress")]
			public global::Android.Widget.ProgressBar Progress {
				get {
					if (progress_jfieldId == IntPtr.Zero)
						progress_jfieldId = JNIEnv.GetFieldID (class_ref, "progress", "Landroid/widget/ProgressBar;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, progress_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.ProgressBar> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (progress_jfieldId == IntPtr.Zero)
						progress_jfieldId = JNIEnv.GetFieldID (class_ref, "progress", "Landroid/widget/ProgressBar;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, progress_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$RSCViewHolder']/field[@name='separatorLine']"
			[Register ("separatorLine")]
			public global::Android.Views.View SeparatorLine {
				get {
					if (separatorLine_jfieldId == IntPtr.Zero)
						separatorLine_jfieldId = JNIEnv.GetFieldID (class_ref, "separatorLine", "Landroid/view/View;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, separatorLine_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (separatorLine_jfieldId == IntPtr.Zero)
						separatorLine_jfieldId = JNIEnv.GetFieldID (class_ref, "separatorLine", "Landroid/view/View;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, separatorLine_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$RSCViewHolder']/field[@name='text1']"
			[Register ("text1")]
			public global::Android.Widget.TextView Text1 {
				get {
					// text1 here is resolved against RSCViewHolder's class and cached in this
					// holder's own static.
					if (text1_jfieldId == IntPtr.Zero)
						text1_jfieldId = JNIEnv.GetFieldID (class_ref, "text1", "Landroid/widget/TextView;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, text1_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (text1_jfieldId == IntPtr.Zero)
						text1_jfieldId = JNIEnv.GetFieldID (class_ref, "text1", "Landroid/widget/TextView;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, text1_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$SCViewHolder']"
		[global::Android.Runtime.Register ("com/helpshift/customadapters/MessagesAdapter$SCViewHolder", DoNotGenerateAcw=true)]
		public class SCViewHolder : global::Java.Lang.Object {

			/// <summary>
			/// Three cached IDs, one each for an ImageView, a ProgressBar and a TextView.
			/// </summary>
			static IntPtr image_jfieldId;

			static IntPtr progress_jfieldId;

			static IntPtr text1_jfieldId;

			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// Resolves MessagesAdapter$SCViewHolder the first time any of its properties
					// is used.
					return JNIEnv.FindClass ("com/helpshift/customadapters/MessagesAdapter$SCViewHolder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (SCViewHolder); }
			}

			protected SCViewHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$SCViewHolder']/field[@name='image']"
			[Register ("image")]
			public global::Android.Widget.ImageView Image {
				get {
					// Same ImageView descriptor as the image fields in the two RSC holders, but a
					// different class, and so a different ID.
					if (image_jfieldId == IntPtr.Zero)
						image_jfieldId = JNIEnv.GetFieldID (class_ref, "image", "Landroid/widget/ImageView;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, image_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (image_jfieldId == IntPtr.Zero)
						image_jfieldId = JNIEnv.GetFieldID (class_ref, "image", "Landroid/widget/ImageView;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, image_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$SCViewHolder']/field[@name='progress']"
			[Register ("progress")]
			public global::Android.Widget.ProgressBar Progress {
				get {
					if (progress_jfieldId == IntPtr.Zero)
						progress_jfieldId = JNIEnv.GetFieldID (class_ref, "progress", "Landroid/widget/ProgressBar;");
					// Fresh local reference to the current progress bar; the GetObject call below
					// takes over releasing it.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, progress_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.ProgressBar> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (progress_jfieldId == IntPtr.Zero)
						progress_jfieldId = JNIEnv.GetFieldID (class_ref, "progress", "Landroid/widget/ProgressBar;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, progress_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$SCViewHolder']/field[@name='text1']"
			[Register ("text1")]
			public global::Android.Widget.TextView Text1 {
				get {
					if (text1_jfieldId == IntPtr.Zero)
						text1_jfieldId = JNIEnv.GetFieldID (class_ref, "text1", "Landroid/widget/TextView;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, text1_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (text1_jfieldId == IntPtr.Zero)
						text1_jfieldId = JNIEnv.GetFieldID (class_ref, "text1", "Landroid/widget/TextView;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					// Releases the temporary reference; the Java text1 field keeps its own.
					JNIEnv.SetField (Handle, text1_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$TxtAdminHolder']"
		[global::Android.Runtime.Register ("com/helpshift/customadapters/MessagesAdapter$TxtAdminHolder", DoNotGenerateAcw=true)]
		public class TxtAdminHolder : global::Java.Lang.Object {

			/// <summary>
			/// Two TextView field IDs, text1 and text2, resolved lazily against this holder's
			/// class.
			/// </summary>
			static IntPtr text1_jfieldId;

			static IntPtr text2_jfieldId;

			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// Resolves MessagesAdapter$TxtAdminHolder, kept separate from TxtUserHolder
					// even though both declare text1 and text2.
					return JNIEnv.FindClass ("com/helpshift/customadapters/MessagesAdapter$TxtAdminHolder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (TxtAdminHolder); }
			}

			protected TxtAdminHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$TxtAdminHolder']/field[@name='text1']"
			[Register ("text1")]
			public global::Android.Widget.TextView Text1 {
				get {
					if (text1_jfieldId == IntPtr.Zero)
						text1_jfieldId = JNIEnv.GetFieldID (class_ref, "text1", "Landroid/widget/TextView;");
					// Reads the holder's current text1 view at each access; no managed copy is
					// kept.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, text1_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (text1_jfieldId == IntPtr.Zero)
						text1_jfieldId = JNIEnv.GetFieldID (class_ref, "text1", "Landroid/widget/TextView;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, text1_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$TxtAdminHolder']/field[@name='text2']"
			[Register ("text2")]
			public global::Android.Widget.TextView Text2 {
				get {
					if (text2_jfieldId == IntPtr.Zero)
						text2_jfieldId = JNIEnv.GetFieldID (class_ref, "text2", "Landroid/widget/TextView;");
					// Reads the current text2 view. Getting it does not touch the text1 ID, so
					// each field's lookup happens only when that field is first used.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, text2_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (text2_jfieldId == IntPtr.Zero)
						text2_jfieldId = JNIEnv.GetFieldID (class_ref, "text2", "Landroid/widget/TextView;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, text2_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$TxtUserHolder']"
		[global::Android.Runtime.Register ("com/helpshift/customadapters/MessagesAdapter$TxtUserHolder", DoNotGenerateAcw=true)]
		public class TxtUserHolder : global::Java.Lang.Object {

			/// <summary>
			/// Three cached IDs. errorImage is the one field this holder has beyond the text1 and
			/// text2 pair that TxtAdminHolder also declares.
			/// </summary>
			static IntPtr errorImage_jfieldId;

			static IntPtr text1_jfieldId;

			static IntPtr text2_jfieldId;

			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// Resolves MessagesAdapter$TxtUserHolder, whose IDs are independent of
					// TxtAdminHolder's despite the shared field names.
					return JNIEnv.FindClass ("com/helpshift/customadapters/MessagesAdapter$TxtUserHolder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (TxtUserHolder); }
			}

			protected TxtUserHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$TxtUserHolder']/field[@name='errorImage']"
			[Register ("errorImage")]
			public global::Android.Widget.ImageView ErrorImage {
				get {
					// errorImage is an ImageView field, so it uses the ImageView descriptor and
					// the getter returns an ImageView wrapper.
					if (errorImage_jfieldId == IntPtr.Zero)
						errorImage_jfieldId = JNIEnv.GetFieldID (class_ref, "errorImage", "Landroid/widget/ImageView;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, errorImage_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (errorImage_jfieldId == IntPtr.Zero)
						errorImage_jfieldId = JNIEnv.GetFieldID (class_ref, "errorImage", "Landroid/widget/ImageView;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, errorImage_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$TxtUserHolder']/field[@name='text1']"
			[Register ("text1")]
			public global::Android.Widget.TextView Text1 {
				get {
					if (text1_jfieldId == IntPtr.Zero)
						text1_jfieldId = JNIEnv.GetFieldID (class_ref, "text1", "Landroid/widget/TextView;");
					// The returned local reference is passed to GetObject, which owns its release
					// from then on.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, text1_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (text1_jfieldId == IntPtr.Zero)
						text1_jfieldId = JNIEnv.GetFieldID (class_ref, "text1", "Landroid/widget/TextView;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, text1_jfieldId, native_value);			
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.helpshift.customadapters']/class[@name='MessagesAdapter$TxtUserHolder']/field[@name='text2']"
			[Register ("text2")]
			public global::Android.Widget.TextView Text2 {
				get {
					if (text2_jfieldId == IntPtr.Zero)
						text2_jfieldId = JNIEnv.GetFieldID (class_ref, "text2", "Landroid/widget/TextView;");
					// Looks up text2 against TxtUserHolder's class; TxtAdminHolder's text2 ID is
					// never shared with it.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, text2_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (text2_jfieldId == IntPtr.Zero)
						text2_jfieldId = JNIEnv.GetFieldID (class_ref, "text2", "Landroid/widget/TextView;");
				
				
					IntPtr  native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, text2_jfieldId, native_value);			
					// Deletes the temporary reference after the store; the Java object's field is
					// now the only holder of that view from this call.
					JNIEnv.DeleteLocalRef (native_value);			
				}
			}
		}
	}
}
#pragma warning restore 1591
