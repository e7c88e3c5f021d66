/*
 * Exposes the Java class com/helpshift/app/SimpleMenu to .NET as an IMenu. Calls run in two
 * directions. Managed callers use the public virtual members, which resolve a JNI method ID and
 * invoke the Java method of the same name and signature on the object behind Handle. Java calls to
 * methods that a managed subclass overrides enter through the static n_ callbacks. The runtime
 * obtains these from the Get...Handler methods named in the Register attributes, and each callback
 * finds the managed wrapper and calls the virtual member. All shared state is static and filled
 * lazily on first use: the class reference, one method ID per Java method, and one callback
 * delegate per Java method.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace TelraTec.Helpshift.App {
	/// <summary>
	/// Binds this type to the existing Java class com/helpshift/app/SimpleMenu. DoNotGenerateAcw
	/// keeps the build from emitting a Java wrapper class for it, because class_ref looks up the
	/// Java class by this same name.
	/// </summary>
	[Register ("com/helpshift/app/SimpleMenu", DoNotGenerateAcw = true)]
	public class SimpleMenu : Java.Lang.Object, IMenu {

		/// <summary>
		/// JNIEnv.FindClass fills this JNI class reference through its ref argument. It stays
		/// IntPtr.Zero until class_ref is first read, and every later lookup reuses it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			// FindClass returns the cached value once java_class_handle is set, so only the first
			// read resolves the name. Every method ID below is looked up against the class this
			// returns.
			get { return JNIEnv.FindClass ("com/helpshift/app/SimpleMenu", ref java_class_handle); }
		}

		/// <summary>
		/// The Java class whose own implementations are called nonvirtually when the runtime type
		/// is a managed subclass. Here it is the same class that class_ref returns.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each member compares GetType() with this value. Only an instance whose runtime type is
		/// exactly SimpleMenu takes the plain virtual JNI call.
		/// </summary>
		protected override System.Type ThresholdType {
			get { return typeof (SimpleMenu); }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists. transfer says whether
		/// the wrapper takes over the given reference or leaves it with the caller, and no Java
		/// constructor runs.
		/// </summary>
		protected SimpleMenu (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
		}

		/// <summary>
		/// Method ID of the Java (Context) constructor. It is cached on first use and only used
		/// when the instance is exactly SimpleMenu.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;

		/// <summary>
		/// Creates a new Java object for the given Context. The base call starts with no handle, so
		/// the body decides how the Java object is made.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public SimpleMenu (Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			// A handle that is already set means the Java object was created first and bound to
			// this wrapper before the body ran. Returning here keeps a second Java object from
			// being made.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java type to create is the one mapped to GetType(), not
			// SimpleMenu. For that reason this path uses the type-and-signature overloads and not
			// the cached ID, which belongs to class_ref.
			if (GetType () != typeof (SimpleMenu)) {
				// Creation is split into two steps so that SetHandle registers this wrapper, and
				// takes ownership of the local reference, before FinishCreateInstance runs the
				// constructor. Callbacks made during construction can then find this managed
				// object.
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", new JValue[] { new JValue (p0) }), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", new JValue[] { new JValue (p0) });
				return;
			}

			// Resolves the constructor ID once. Concurrent first calls would both store the same
			// ID.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			// Same two-step creation as the subclass path, but against class_ref with the cached
			// ID, which fits because the runtime type is exactly SimpleMenu.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue[] { new JValue (p0) }), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue[] { new JValue (p0) });
		}

		/// <summary>
		/// Keeps the callback delegate in a static field, so it is built once and stays referenced
		/// for as long as Java may call it.
		/// </summary>
		static Delegate cb_hasVisibleItems;
		/// <summary>
		/// The Register attribute on HasVisibleItems names this method. The runtime calls it when
		/// it needs the native implementation of hasVisibleItems for a Java class that backs a
		/// managed subclass.
		/// </summary>
		static Delegate GetHasVisibleItemsHandler () {
			// JNINativeWrapper.CreateDelegate wraps n_HasVisibleItems so that a managed exception
			// is handled before control returns into Java.
			if (cb_hasVisibleItems == null)
				cb_hasVisibleItems = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_HasVisibleItems));
			return cb_hasVisibleItems;
		}

		/// <summary>
		/// Entry point from Java. It finds or creates the managed wrapper for the Java this and
		/// reads the virtual property, so a managed override is what runs. DoNotTransfer is used
		/// because the reference belongs to the caller's JNI frame.
		/// </summary>
		static bool n_HasVisibleItems (IntPtr jnienv, IntPtr native__this) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.HasVisibleItems;
		}

		/// <summary>
		/// Method ID for hasVisibleItems, zero until the first call.
		/// </summary>
		static IntPtr id_hasVisibleItems;
		public virtual bool HasVisibleItems {
			[Register ("hasVisibleItems", "()Z", "GetHasVisibleItemsHandler")]
			get {
				// Looked up on class_ref once and only used on the virtual path.
				if (id_hasVisibleItems == IntPtr.Zero)
					id_hasVisibleItems = JNIEnv.GetMethodID (class_ref, "hasVisibleItems", "()Z");

				// The exact-type check avoids endless recursion. Suppose a subclass overrides
				// HasVisibleItems and calls base.HasVisibleItems. A virtual Java call would
				// dispatch to the Java override, which would call n_HasVisibleItems, which would
				// run the managed override again. The nonvirtual call reaches SimpleMenu's own
				// Java method instead.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_hasVisibleItems);
				// The ID for the nonvirtual path is looked up on every call rather than cached.
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasVisibleItems", "()Z"));
			}
		}

		/// <summary>
		/// Cached callback delegate for getResources. It is created once by the handler below.
		/// </summary>
		static Delegate cb_getResources;
		static Delegate GetGetResourcesHandler () {
			if (cb_getResources == null)
				cb_getResources = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetResources));
			return cb_getResources;
		}

		/// <summary>
		/// Java-side getResources for a managed subclass reads the virtual Resources property.
		/// </summary>
		static IntPtr n_GetResources (IntPtr jnienv, IntPtr native__this) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the Resources object, or zero
			// when the property returns null. The Java caller then owns that reference.
			return JNIEnv.ToLocalJniHandle (self.Resources);
		}

		static IntPtr id_getResources;
		public virtual Resources Resources {
			[Register ("getResources", "()Landroid/content/res/Resources;", "GetGetResourcesHandler")]
			get {
				// Method ID for getResources is resolved on first access only.
				if (id_getResources == IntPtr.Zero)
					id_getResources = JNIEnv.GetMethodID (class_ref, "getResources", "()Landroid/content/res/Resources;");

				// With TransferLocalRef, GetObject takes ownership of the local reference that
				// Java returned, so it is not left open in this frame. A null Java result gives a
				// null Resources.
				if (GetType () == ThresholdType)
					return GetObject<Resources> (JNIEnv.CallObjectMethod (Handle, id_getResources), JniHandleOwnership.TransferLocalRef);
				// Same conversion as above, but the Java method is called nonvirtually on
				// ThresholdClass for managed subclasses.
				return GetObject<Resources> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResources", "()Landroid/content/res/Resources;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback delegate for add(int), built once.
		/// </summary>
		static Delegate cb_add_I;
		static Delegate GetAdd_IHandler () {
			if (cb_add_I == null)
				cb_add_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr> (n_Add_I));
			return cb_add_I;
		}

		/// <summary>
		/// Forwards Java add(I) to the virtual Add(int) and turns the returned IMenuItem into a
		/// local reference for Java, or zero for null.
		/// </summary>
		static IntPtr n_Add_I (IntPtr jnienv, IntPtr native__this, int p0) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (self.Add (p0));
		}

		static IntPtr id_add_I;
		/// <summary>
		/// Maps to Java add(I). The returned MenuItem is wrapped as IMenuItem, and the wrapper
		/// takes ownership of the local reference.
		/// </summary>
		[Register ("add", "(I)Landroid/view/MenuItem;", "GetAdd_IHandler")]
		public virtual IMenuItem Add (int p0) {
			if (id_add_I == IntPtr.Zero)
				id_add_I = JNIEnv.GetMethodID (class_ref, "add", "(I)Landroid/view/MenuItem;");

			// The argument array is built once and passed to whichever call path is taken.
			JValue[] args = new JValue[] { new JValue (p0) };
			if (GetType () == ThresholdType)
				return GetObject<IMenuItem> (JNIEnv.CallObjectMethod (Handle, id_add_I, args), JniHandleOwnership.TransferLocalRef);
			return GetObject<IMenuItem> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "add", "(I)Landroid/view/MenuItem;"), args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback delegate for the four-int add, built once.
		/// </summary>
		static Delegate cb_add_IIII;
		static Delegate GetAdd_IIIIHandler () {
			if (cb_add_IIII == null)
				cb_add_IIII = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, int, int, int, IntPtr> (n_Add_IIII));
			return cb_add_IIII;
		}

		/// <summary>
		/// The four ints arrive from Java in order p0 to p3 and go to the virtual overload
		/// unchanged.
		/// </summary>
		static IntPtr n_Add_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (self.Add (p0, p1, p2, p3));
		}

		static IntPtr id_add_IIII;
		/// <summary>
		/// Maps to Java add(IIII). The ints are passed through in the same order with no range
		/// checks here.
		/// </summary>
		[Register ("add", "(IIII)Landroid/view/MenuItem;", "GetAdd_IIIIHandler")]
		public virtual IMenuItem Add (int p0, int p1, int p2, int p3) {
			if (id_add_IIII == IntPtr.Zero)
				id_add_IIII = JNIEnv.GetMethodID (class_ref, "add", "(IIII)Landroid/view/MenuItem;");

			JValue[] args = new JValue[] { new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3) };
			if (GetType () == ThresholdType)
				return GetObject<IMenuItem> (JNIEnv.CallObjectMethod (Handle, id_add_IIII, args), JniHandleOwnership.TransferLocalRef);
			return GetObject<IMenuItem> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "add", "(IIII)Landroid/view/MenuItem;"), args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback delegate for add with three ints and a CharSequence.
		/// </summary>
		static Delegate cb_add_IIILjava_lang_CharSequence_;
		static Delegate GetAdd_IIILjava_lang_CharSequence_Handler () {
			if (cb_add_IIILjava_lang_CharSequence_ == null)
				cb_add_IIILjava_lang_CharSequence_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, int, int, IntPtr, IntPtr> (n_Add_IIILjava_lang_CharSequence_));
			return cb_add_IIILjava_lang_CharSequence_;
		}

		/// <summary>
		/// native_p3 is a reference that the JNI caller still owns.
		/// </summary>
		static IntPtr n_Add_IIILjava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the title without taking ownership. A zero reference becomes a null
			// ICharSequence.
			ICharSequence title = GetObject<ICharSequence> (native_p3, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (self.Add (p0, p1, p2, title));
		}

		static IntPtr id_add_IIILjava_lang_CharSequence_;
		[Register ("add", "(IIILjava/lang/CharSequence;)Landroid/view/MenuItem;", "GetAdd_IIILjava_lang_CharSequence_Handler")]
		public virtual IMenuItem Add (int p0, int p1, int p2, ICharSequence p3) {
			// Method ID for the CharSequence variant of add, resolved once.
			if (id_add_IIILjava_lang_CharSequence_ == IntPtr.Zero)
				id_add_IIILjava_lang_CharSequence_ = JNIEnv.GetMethodID (class_ref, "add", "(IIILjava/lang/CharSequence;)Landroid/view/MenuItem;");

			// ToLocalJniHandle creates a local reference for the title that this method owns, or
			// zero for null. It must live until the Java call returns and is deleted at the end.
			IntPtr native_p3 = Android.Runtime.CharSequence.ToLocalJniHandle (p3);
			JValue[] args = new JValue[] { new JValue (p0), new JValue (p1), new JValue (p2), new JValue (native_p3) };
			// The result is held in a local so the title reference can be freed after either path,
			// unlike the int-only overloads that return directly.
			IMenuItem result;
			if (GetType () == ThresholdType)
				result = GetObject<IMenuItem> (JNIEnv.CallObjectMethod (Handle, id_add_IIILjava_lang_CharSequence_, args), JniHandleOwnership.TransferLocalRef);
			else
				result = GetObject<IMenuItem> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "add", "(IIILjava/lang/CharSequence;)Landroid/view/MenuItem;"), args), JniHandleOwnership.TransferLocalRef);
			// Releases the title's local reference. The returned item is already wrapped and does
			// not depend on it.
			JNIEnv.DeleteLocalRef (native_p3);
			return result;
		}

		/// <summary>
		/// Overload for .NET strings. It wraps p3 in a Java.Lang.String, calls the virtual
		/// ICharSequence overload, and disposes the wrapper afterwards, and a null string is passed
		/// on as null. It is not virtual, so a subclass changes its behaviour by overriding the
		/// ICharSequence overload.
		/// </summary>
		public IMenuItem Add (int p0, int p1, int p2, string p3) {
			Java.Lang.String title = p3 == null ? null : new Java.Lang.String (p3);
			IMenuItem result = Add (p0, p1, p2, (ICharSequence) title);
			// Dispose releases the temporary Java string now instead of waiting for collection. It
			// is skipped when the string was null.
			if (title != null)
				title.Dispose ();
			return result;
		}

		/// <summary>
		/// Callback delegate for the single-title add.
		/// </summary>
		static Delegate cb_add_Ljava_lang_CharSequence_;
		static Delegate GetAdd_Ljava_lang_CharSequence_Handler () {
			if (cb_add_Ljava_lang_CharSequence_ == null)
				cb_add_Ljava_lang_CharSequence_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_Add_Ljava_lang_CharSequence_));
			return cb_add_Ljava_lang_CharSequence_;
		}

		/// <summary>
		/// Same borrowed-reference handling as the three-int title callback, with only the title
		/// argument.
		/// </summary>
		static IntPtr n_Add_Ljava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			ICharSequence title = GetObject<ICharSequence> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (self.Add (title));
		}

		static IntPtr id_add_Ljava_lang_CharSequence_;
		[Register ("add", "(Ljava/lang/CharSequence;)Landroid/view/MenuItem;", "GetAdd_Ljava_lang_CharSequence_Handler")]
		public virtual IMenuItem Add (ICharSequence p0) {
			if (id_add_Ljava_lang_CharSequence_ == IntPtr.Zero)
				id_add_Ljava_lang_CharSequence_ = JNIEnv.GetMethodID (class_ref, "add", "(Ljava/lang/CharSequence;)Landroid/view/MenuItem;");

			// A local reference owned by this method, deleted once the call has returned.
			IntPtr native_p0 = Android.Runtime.CharSequence.ToLocalJniHandle (p0);
			JValue[] args = new JValue[] { new JValue (native_p0) };
			IMenuItem result;
			if (GetType () == ThresholdType)
				result = GetObject<IMenuItem> (JNIEnv.CallObjectMethod (Handle, id_add_Ljava_lang_CharSequence_, args), JniHandleOwnership.TransferLocalRef);
			else
				result = GetObject<IMenuItem> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "add", "(Ljava/lang/CharSequence;)Landroid/view/MenuItem;"), args), JniHandleOwnership.TransferLocalRef);
			// Frees the title reference on both paths, after the result has been wrapped.
			JNIEnv.DeleteLocalRef (native_p0);
			return result;
		}

		/// <summary>
		/// Same wrap, call and dispose sequence as the four-argument string overload, but routed to
		/// Add(ICharSequence).
		/// </summary>
		public IMenuItem Add (string p0) {
			Java.Lang.String title = p0 == null ? null : new Java.Lang.String (p0);
			IMenuItem result = Add ((ICharSequence) title);
			if (title != null)
				title.Dispose ();
			return result;
		}

		/// <summary>
		/// Callback delegate for addIntentOptions, built once.
		/// </summary>
		static Delegate cb_addIntentOptions_IIILandroid_content_ComponentName_arrayLandroid_content_Intent_Landroid_content_Intent_IarrayLandroid_view_MenuItem_;
		static Delegate GetAddIntentOptions_IIILandroid_content_ComponentName_arrayLandroid_content_Intent_Landroid_content_Intent_IarrayLandroid_view_MenuItem_Handler () {
			if (cb_addIntentOptions_IIILandroid_content_ComponentName_arrayLandroid_content_Intent_Landroid_content_Intent_IarrayLandroid_view_MenuItem_ == null)
				cb_addIntentOptions_IIILandroid_content_ComponentName_arrayLandroid_content_Intent_Landroid_content_Intent_IarrayLandroid_view_MenuItem_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, int, int, IntPtr, IntPtr, IntPtr, int, IntPtr, int> (n_AddIntentOptions_IIILandroid_content_ComponentName_arrayLandroid_content_Intent_Landroid_content_Intent_IarrayLandroid_view_MenuItem_));
			return cb_addIntentOptions_IIILandroid_content_ComponentName_arrayLandroid_content_Intent_Landroid_content_Intent_IarrayLandroid_view_MenuItem_;
		}

		/// <summary>
		/// Entry from Java for addIntentOptions. The Java arrays are copied into managed arrays,
		/// the virtual method runs, and the arrays are copied back.
		/// </summary>
		static int n_AddIntentOptions_IIILandroid_content_ComponentName_arrayLandroid_content_Intent_Landroid_content_Intent_IarrayLandroid_view_MenuItem_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5, int native_p6, IntPtr native_p7) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			ComponentName caller = GetObject<ComponentName> (native_p3, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java array into a new managed array. The null checks below cover
			// a null result.
			Intent[] specifics = (Intent[]) JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (Intent));
			Intent intent = GetObject<Intent> (native_p5, JniHandleOwnership.DoNotTransfer);
			// The flags arrive as a plain int, which is their JNI type, and are cast to the enum.
			MenuAppendFlags flags = (MenuAppendFlags) native_p6;
			IMenuItem[] outSpecificItems = (IMenuItem[]) JNIEnv.GetArray (native_p7, JniHandleOwnership.DoNotTransfer, typeof (IMenuItem));
			int result = self.AddIntentOptions (p0, p1, p2, caller, specifics, intent, flags, outSpecificItems);
			// Writes the managed arrays back into the Java arrays, so whatever an override stores
			// is visible to the Java caller. For example, if an override fills slot 0 of a
			// 2-element outSpecificItems, slot 0 of the Java array then refers to that item.
			if (specifics != null)
				JNIEnv.CopyArray<Intent> (specifics, native_p4);
			if (outSpecificItems != null)
				JNIEnv.CopyArray<IMenuItem> (outSpecificItems, native_p7);
			return result;
		}

		/// <summary>
		/// Method ID for addIntentOptions, resolved once.
		/// </summary>
		static IntPtr id_addIntentOptions_IIILandroid_content_ComponentName_arrayLandroid_content_Intent_Landroid_content_Intent_IarrayLandroid_view_MenuItem_;
		[Register ("addIntentOptions", "(IIILandroid/content/ComponentName;[Landroid/content/Intent;Landroid/content/Intent;I[Landroid/view/MenuItem;)I", "GetAddIntentOptions_IIILandroid_content_ComponentName_arrayLandroid_content_Intent_Landroid_content_Intent_IarrayLandroid_view_MenuItem_Handler")]
		public virtual int AddIntentOptions (int p0, int p1, int p2, ComponentName p3, Intent[] p4, Intent p5, [GeneratedEnum] MenuAppendFlags p6, IMenuItem[] p7) {
			if (id_addIntentOptions_IIILandroid_content_ComponentName_arrayLandroid_content_Intent_Landroid_content_Intent_IarrayLandroid_view_MenuItem_ == IntPtr.Zero)
				id_addIntentOptions_IIILandroid_content_ComponentName_arrayLandroid_content_Intent_Landroid_content_Intent_IarrayLandroid_view_MenuItem_ = JNIEnv.GetMethodID (class_ref, "addIntentOptions", "(IIILandroid/content/ComponentName;[Landroid/content/Intent;Landroid/content/Intent;I[Landroid/view/MenuItem;)I");

			// NewArray builds Java arrays from p4 and p7 so that Java can read and write their
			// elements.
			IntPtr native_p4 = JNIEnv.NewArray<Intent> (p4);
			IntPtr native_p7 = JNIEnv.NewArray<IMenuItem> (p7);
			JValue[] args = new JValue[] { new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (native_p4), new JValue (p5), new JValue ((int) p6), new JValue (native_p7) };
			int result;
			if (GetType () == ThresholdType)
				result = JNIEnv.CallIntMethod (Handle, id_addIntentOptions_IIILandroid_content_ComponentName_arrayLandroid_content_Intent_Landroid_content_Intent_IarrayLandroid_view_MenuItem_, args);
			else
				result = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addIntentOptions", "(IIILandroid/content/ComponentName;[Landroid/content/Intent;Landroid/content/Intent;I[Landroid/view/MenuItem;)I"), args);
			// Java may have written into the arrays, so their contents are copied back over p4 and
			// p7 before the local array references are deleted. p7 is where output items reach the
			// caller.
			if (p4 != null) {
				JNIEnv.CopyArray<Intent> (native_p4, p4);
				JNIEnv.DeleteLocalRef (native_p4);
			}
			if (p7 != null) {
				JNIEnv.CopyArray<IMenuItem> (native_p7, p7);
				JNIEnv.DeleteLocalRef (native_p7);
			}
			return result;
		}

		/// <summary>
		/// Callback delegate for addSubMenu(int).
		/// </summary>
		static Delegate cb_addSubMenu_I;
		static Delegate GetAddSubMenu_IHandler () {
			if (cb_addSubMenu_I == null)
				cb_addSubMenu_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr> (n_AddSubMenu_I));
			return cb_addSubMenu_I;
		}

		/// <summary>
		/// Same forwarding as n_Add_I, but the virtual method returns an ISubMenu.
		/// </summary>
		static IntPtr n_AddSubMenu_I (IntPtr jnienv, IntPtr native__this, int p0) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (self.AddSubMenu (p0));
		}

		static IntPtr id_addSubMenu_I;
		/// <summary>
		/// Like Add(int), but the Java result is wrapped as ISubMenu, with ownership of the local
		/// reference taken over.
		/// </summary>
		[Register ("addSubMenu", "(I)Landroid/view/SubMenu;", "GetAddSubMenu_IHandler")]
		public virtual ISubMenu AddSubMenu (int p0) {
			if (id_addSubMenu_I == IntPtr.Zero)
				id_addSubMenu_I = JNIEnv.GetMethodID (class_ref, "addSubMenu", "(I)Landroid/view/SubMenu;");

			JValue[] args = new JValue[] { new JValue (p0) };
			if (GetType () == ThresholdType)
				return GetObject<ISubMenu> (JNIEnv.CallObjectMethod (Handle, id_addSubMenu_I, args), JniHandleOwnership.TransferLocalRef);
			return GetObject<ISubMenu> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addSubMenu", "(I)Landroid/view/SubMenu;"), args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback delegate for the four-int addSubMenu.
		/// </summary>
		static Delegate cb_addSubMenu_IIII;
		static Delegate GetAddSubMenu_IIIIHandler () {
			if (cb_addSubMenu_IIII == null)
				cb_addSubMenu_IIII = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, int, int, int, IntPtr> (n_AddSubMenu_IIII));
			return cb_addSubMenu_IIII;
		}

		/// <summary>
		/// The four ints pass straight from Java to the virtual overload.
		/// </summary>
		static IntPtr n_AddSubMenu_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (self.AddSubMenu (p0, p1, p2, p3));
		}

		static IntPtr id_addSubMenu_IIII;
		[Register ("addSubMenu", "(IIII)Landroid/view/SubMenu;", "GetAddSubMenu_IIIIHandler")]
		public virtual ISubMenu AddSubMenu (int p0, int p1, int p2, int p3) {
			if (id_addSubMenu_IIII == IntPtr.Zero)
				id_addSubMenu_IIII = JNIEnv.GetMethodID (class_ref, "addSubMenu", "(IIII)Landroid/view/SubMenu;");

			JValue[] args = new JValue[] { new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3) };
			if (GetType () == ThresholdType)
				return GetObject<ISubMenu> (JNIEnv.CallObjectMethod (Handle, id_addSubMenu_IIII, args), JniHandleOwnership.TransferLocalRef);
			return GetObject<ISubMenu> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addSubMenu", "(IIII)Landroid/view/SubMenu;"), args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback delegate for addSubMenu with a CharSequence title.
		/// </summary>
		static Delegate cb_addSubMenu_IIILjava_lang_CharSequence_;
		static Delegate GetAddSubMenu_IIILjava_lang_CharSequence_Handler () {
			if (cb_addSubMenu_IIILjava_lang_CharSequence_ == null)
				cb_addSubMenu_IIILjava_lang_CharSequence_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, int, int, IntPtr, IntPtr> (n_AddSubMenu_IIILjava_lang_CharSequence_));
			return cb_addSubMenu_IIILjava_lang_CharSequence_;
		}

		static IntPtr n_AddSubMenu_IIILjava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Borrowed title reference, wrapped without taking ownership.
			ICharSequence title = GetObject<ICharSequence> (native_p3, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (self.AddSubMenu (p0, p1, p2, title));
		}

		static IntPtr id_addSubMenu_IIILjava_lang_CharSequence_;
		[Register ("addSubMenu", "(IIILjava/lang/CharSequence;)Landroid/view/SubMenu;", "GetAddSubMenu_IIILjava_lang_CharSequence_Handler")]
		public virtual ISubMenu AddSubMenu (int p0, int p1, int p2, ICharSequence p3) {
			if (id_addSubMenu_IIILjava_lang_CharSequence_ == IntPtr.Zero)
				id_addSubMenu_IIILjava_lang_CharSequence_ = JNIEnv.GetMethodID (class_ref, "addSubMenu", "(IIILjava/lang/CharSequence;)Landroid/view/SubMenu;");

			// Local title reference owned here and deleted after the call.
			IntPtr native_p3 = Android.Runtime.CharSequence.ToLocalJniHandle (p3);
			JValue[] args = new JValue[] { new JValue (p0), new JValue (p1), new JValue (p2), new JValue (native_p3) };
			// Held in a local so the title reference can be released on either path before
			// returning.
			ISubMenu result;
			if (GetType () == ThresholdType)
				result = GetObject<ISubMenu> (JNIEnv.CallObjectMethod (Handle, id_addSubMenu_IIILjava_lang_CharSequence_, args), JniHandleOwnership.TransferLocalRef);
			else
				result = GetObject<ISubMenu> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addSubMenu", "(IIILjava/lang/CharSequence;)Landroid/view/SubMenu;"), args), JniHandleOwnership.TransferLocalRef);
			// Frees the title reference once the submenu wrapper exists.
			JNIEnv.DeleteLocalRef (native_p3);
			return result;
		}

		/// <summary>
		/// String overload for AddSubMenu. It wraps p3 in a temporary Java string, disposes it
		/// after the virtual call, and passes null through.
		/// </summary>
		public ISubMenu AddSubMenu (int p0, int p1, int p2, string p3) {
			Java.Lang.String title = p3 == null ? null : new Java.Lang.String (p3);
			ISubMenu result = AddSubMenu (p0, p1, p2, (ICharSequence) title);
			if (title != null)
				title.Dispose ();
			return result;
		}

		/// <summary>
		/// Callback delegate for the single-title addSubMenu.
		/// </summary>
		static Delegate cb_addSubMenu_Ljava_lang_CharSequence_;
		static Delegate GetAddSubMenu_Ljava_lang_CharSequence_Handler () {
			if (cb_addSubMenu_Ljava_lang_CharSequence_ == null)
				cb_addSubMenu_Ljava_lang_CharSequence_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_AddSubMenu_Ljava_lang_CharSequence_));
			return cb_addSubMenu_Ljava_lang_CharSequence_;
		}

		static IntPtr n_AddSubMenu_Ljava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Borrowed reference, not owned by the wrapper.
			ICharSequence title = GetObject<ICharSequence> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (self.AddSubMenu (title));
		}

		static IntPtr id_addSubMenu_Ljava_lang_CharSequence_;
		[Register ("addSubMenu", "(Ljava/lang/CharSequence;)Landroid/view/SubMenu;", "GetAddSubMenu_Ljava_lang_CharSequence_Handler")]
		public virtual ISubMenu AddSubMenu (ICharSequence p0) {
			if (id_addSubMenu_Ljava_lang_CharSequence_ == IntPtr.Zero)
				id_addSubMenu_Ljava_lang_CharSequence_ = JNIEnv.GetMethodID (class_ref, "addSubMenu", "(Ljava/lang/CharSequence;)Landroid/view/SubMenu;");

			// Owned local reference, released at the end.
			IntPtr native_p0 = Android.Runtime.CharSequence.ToLocalJniHandle (p0);
			JValue[] args = new JValue[] { new JValue (native_p0) };
			ISubMenu result;
			if (GetType () == ThresholdType)
				result = GetObject<ISubMenu> (JNIEnv.CallObjectMethod (Handle, id_addSubMenu_Ljava_lang_CharSequence_, args), JniHandleOwnership.TransferLocalRef);
			else
				result = GetObject<ISubMenu> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addSubMenu", "(Ljava/lang/CharSequence;)Landroid/view/SubMenu;"), args), JniHandleOwnership.TransferLocalRef);
			// Deleted only after the Java call has returned and the result has been wrapped.
			JNIEnv.DeleteLocalRef (native_p0);
			return result;
		}

		/// <summary>
		/// Single-argument string overload. It creates and disposes the temporary Java string
		/// around the virtual call.
		/// </summary>
		public ISubMenu AddSubMenu (string p0) {
			Java.Lang.String title = p0 == null ? null : new Java.Lang.String (p0);
			ISubMenu result = AddSubMenu ((ICharSequence) title);
			if (title != null)
				title.Dispose ();
			return result;
		}

		/// <summary>
		/// Callback delegate for clear.
		/// </summary>
		static Delegate cb_clear;
		static Delegate GetClearHandler () {
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_Clear));
			return cb_clear;
		}

		/// <summary>
		/// A void callback needs no return conversion; the managed override simply runs.
		/// </summary>
		static void n_Clear (IntPtr jnienv, IntPtr native__this) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.Clear ();
		}

		static IntPtr id_clear;
		/// <summary>
		/// Maps to Java clear()V. Nonvirtual dispatch for subclasses lets an override call base
		/// without re-entering itself.
		/// </summary>
		[Register ("clear", "()V", "GetClearHandler")]
		public virtual void Clear () {
			if (id_clear == IntPtr.Zero)
				id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_clear);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clear", "()V"));
		}

		/// <summary>
		/// Callback delegate for close.
		/// </summary>
		static Delegate cb_close;
		static Delegate GetCloseHandler () {
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_Close));
			return cb_close;
		}

		/// <summary>
		/// Runs the managed Close, which for a subclass may be an override.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.Close ();
		}

		static IntPtr id_close;
		/// <summary>
		/// Maps to Java close()V, using the same exact-type branch as every member.
		/// </summary>
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual void Close () {
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_close);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
		}

		/// <summary>
		/// Callback delegate for findItem.
		/// </summary>
		static Delegate cb_findItem_I;
		static Delegate GetFindItem_IHandler () {
			if (cb_findItem_I == null)
				cb_findItem_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr> (n_FindItem_I));
			return cb_findItem_I;
		}

		/// <summary>
		/// The IMenuItem returned by the virtual method goes back to Java as a new local reference,
		/// or zero for null.
		/// </summary>
		static IntPtr n_FindItem_I (IntPtr jnienv, IntPtr native__this, int p0) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (self.FindItem (p0));
		}

		static IntPtr id_findItem_I;
		/// <summary>
		/// Maps to Java findItem(I). A null Java result comes back from GetObject as a null
		/// IMenuItem.
		/// </summary>
		[Register ("findItem", "(I)Landroid/view/MenuItem;", "GetFindItem_IHandler")]
		public virtual IMenuItem FindItem (int p0) {
			if (id_findItem_I == IntPtr.Zero)
				id_findItem_I = JNIEnv.GetMethodID (class_ref, "findItem", "(I)Landroid/view/MenuItem;");

			JValue[] args = new JValue[] { new JValue (p0) };
			if (GetType () == ThresholdType)
				return GetObject<IMenuItem> (JNIEnv.CallObjectMethod (Handle, id_findItem_I, args), JniHandleOwnership.TransferLocalRef);
			return GetObject<IMenuItem> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "findItem", "(I)Landroid/view/MenuItem;"), args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback delegate for findItemIndex.
		/// </summary>
		static Delegate cb_findItemIndex_I;
		static Delegate GetFindItemIndex_IHandler () {
			if (cb_findItemIndex_I == null)
				cb_findItemIndex_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, int> (n_FindItemIndex_I));
			return cb_findItemIndex_I;
		}

		/// <summary>
		/// Ints cross JNI unchanged, so the result needs no conversion.
		/// </summary>
		static int n_FindItemIndex_I (IntPtr jnienv, IntPtr native__this, int p0) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.FindItemIndex (p0);
		}

		static IntPtr id_findItemIndex_I;
		/// <summary>
		/// Maps to Java findItemIndex(I)I. The int result is returned as Java gives it.
		/// </summary>
		[Register ("findItemIndex", "(I)I", "GetFindItemIndex_IHandler")]
		public virtual int FindItemIndex (int p0) {
			if (id_findItemIndex_I == IntPtr.Zero)
				id_findItemIndex_I = JNIEnv.GetMethodID (class_ref, "findItemIndex", "(I)I");

			JValue[] args = new JValue[] { new JValue (p0) };
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_findItemIndex_I, args);
			return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "findItemIndex", "(I)I"), args);
		}

		/// <summary>
		/// Callback delegate for getItem.
		/// </summary>
		static Delegate cb_getItem_I;
		static Delegate GetGetItem_IHandler () {
			if (cb_getItem_I == null)
				cb_getItem_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr> (n_GetItem_I));
			return cb_getItem_I;
		}

		/// <summary>
		/// Converts the managed item to a local reference for Java.
		/// </summary>
		static IntPtr n_GetItem_I (IntPtr jnienv, IntPtr native__this, int p0) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (self.GetItem (p0));
		}

		static IntPtr id_getItem_I;
		/// <summary>
		/// Maps to Java getItem(I). Any check on p0 happens in Java, not here.
		/// </summary>
		[Register ("getItem", "(I)Landroid/view/MenuItem;", "GetGetItem_IHandler")]
		public virtual IMenuItem GetItem (int p0) {
			if (id_getItem_I == IntPtr.Zero)
				id_getItem_I = JNIEnv.GetMethodID (class_ref, "getItem", "(I)Landroid/view/MenuItem;");

			JValue[] args = new JValue[] { new JValue (p0) };
			if (GetType () == ThresholdType)
				return GetObject<IMenuItem> (JNIEnv.CallObjectMethod (Handle, id_getItem_I, args), JniHandleOwnership.TransferLocalRef);
			return GetObject<IMenuItem> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getItem", "(I)Landroid/view/MenuItem;"), args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback delegate for isShortcutKey.
		/// </summary>
		static Delegate cb_isShortcutKey_ILandroid_view_KeyEvent_;
		static Delegate GetIsShortcutKey_ILandroid_view_KeyEvent_Handler () {
			if (cb_isShortcutKey_ILandroid_view_KeyEvent_ == null)
				cb_isShortcutKey_ILandroid_view_KeyEvent_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr, bool> (n_IsShortcutKey_ILandroid_view_KeyEvent_));
			return cb_isShortcutKey_ILandroid_view_KeyEvent_;
		}

		static bool n_IsShortcutKey_ILandroid_view_KeyEvent_ (IntPtr jnienv, IntPtr native__this, int native_p0, IntPtr native_p1) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The key code arrives as an int and is cast to Keycode. A number with no named enum
			// member still passes through as that number.
			Keycode keyCode = (Keycode) native_p0;
			// The KeyEvent reference is borrowed from the caller, so it is wrapped with
			// DoNotTransfer.
			KeyEvent keyEvent = GetObject<KeyEvent> (native_p1, JniHandleOwnership.DoNotTransfer);
			return self.IsShortcutKey (keyCode, keyEvent);
		}

		static IntPtr id_isShortcutKey_ILandroid_view_KeyEvent_;
		[Register ("isShortcutKey", "(ILandroid/view/KeyEvent;)Z", "GetIsShortcutKey_ILandroid_view_KeyEvent_Handler")]
		public virtual bool IsShortcutKey ([GeneratedEnum] Keycode p0, KeyEvent p1) {
			if (id_isShortcutKey_ILandroid_view_KeyEvent_ == IntPtr.Zero)
				id_isShortcutKey_ILandroid_view_KeyEvent_ = JNIEnv.GetMethodID (class_ref, "isShortcutKey", "(ILandroid/view/KeyEvent;)Z");

			JValue[] args = new JValue[] { new JValue ((int) p0), new JValue (p1) };
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_isShortcutKey_ILandroid_view_KeyEvent_, args);
			return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isShortcutKey", "(ILandroid/view/KeyEvent;)Z"), args);
		}

		/// <summary>
		/// Callback delegate for performIdentifierAction.
		/// </summary>
		static Delegate cb_performIdentifierAction_II;
		static Delegate GetPerformIdentifierAction_IIHandler () {
			if (cb_performIdentifierAction_II == null)
				cb_performIdentifierAction_II = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, int, bool> (n_PerformIdentifierAction_II));
			return cb_performIdentifierAction_II;
		}

		static bool n_PerformIdentifierAction_II (IntPtr jnienv, IntPtr native__this, int p0, int native_p1) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int flags from Java become MenuPerformFlags before the virtual call.
			MenuPerformFlags flags = (MenuPerformFlags) native_p1;
			return self.PerformIdentifierAction (p0, flags);
		}

		static IntPtr id_performIdentifierAction_II;
		[Register ("performIdentifierAction", "(II)Z", "GetPerformIdentifierAction_IIHandler")]
		public virtual bool PerformIdentifierAction (int p0, [GeneratedEnum] MenuPerformFlags p1) {
			if (id_performIdentifierAction_II == IntPtr.Zero)
				id_performIdentifierAction_II = JNIEnv.GetMethodID (class_ref, "performIdentifierAction", "(II)Z");

			JValue[] args = new JValue[] { new JValue (p0), new JValue ((int) p1) };
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_performIdentifierAction_II, args);
			return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "performIdentifierAction", "(II)Z"), args);
		}

		/// <summary>
		/// Callback delegate for performShortcut.
		/// </summary>
		static Delegate cb_performShortcut_ILandroid_view_KeyEvent_I;
		static Delegate GetPerformShortcut_ILandroid_view_KeyEvent_IHandler () {
			if (cb_performShortcut_ILandroid_view_KeyEvent_I == null)
				cb_performShortcut_ILandroid_view_KeyEvent_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr, int, bool> (n_PerformShortcut_ILandroid_view_KeyEvent_I));
			return cb_performShortcut_ILandroid_view_KeyEvent_I;
		}

		static bool n_PerformShortcut_ILandroid_view_KeyEvent_I (IntPtr jnienv, IntPtr native__this, int native_p0, IntPtr native_p1, int native_p2) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Keycode keyCode = (Keycode) native_p0;
			KeyEvent keyEvent = GetObject<KeyEvent> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The flags are cast from int, like the key code on the line above.
			MenuPerformFlags flags = (MenuPerformFlags) native_p2;
			return self.PerformShortcut (keyCode, keyEvent, flags);
		}

		static IntPtr id_performShortcut_ILandroid_view_KeyEvent_I;
		[Register ("performShortcut", "(ILandroid/view/KeyEvent;I)Z", "GetPerformShortcut_ILandroid_view_KeyEvent_IHandler")]
		public virtual bool PerformShortcut ([GeneratedEnum] Keycode p0, KeyEvent p1, [GeneratedEnum] MenuPerformFlags p2) {
			if (id_performShortcut_ILandroid_view_KeyEvent_I == IntPtr.Zero)
				id_performShortcut_ILandroid_view_KeyEvent_I = JNIEnv.GetMethodID (class_ref, "performShortcut", "(ILandroid/view/KeyEvent;I)Z");

			// The enums are cast to int and the KeyEvent is passed by reference, in the order of
			// the (ILandroid/view/KeyEvent;I)Z signature.
			JValue[] args = new JValue[] { new JValue ((int) p0), new JValue (p1), new JValue ((int) p2) };
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_performShortcut_ILandroid_view_KeyEvent_I, args);
			return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "performShortcut", "(ILandroid/view/KeyEvent;I)Z"), args);
		}

		/// <summary>
		/// Callback delegate for removeGroup.
		/// </summary>
		static Delegate cb_removeGroup_I;
		static Delegate GetRemoveGroup_IHandler () {
			if (cb_removeGroup_I == null)
				cb_removeGroup_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int> (n_RemoveGroup_I));
			return cb_removeGroup_I;
		}

		static void n_RemoveGroup_I (IntPtr jnienv, IntPtr native__this, int p0) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed RemoveGroup, which may be an override.
			self.RemoveGroup (p0);
		}

		static IntPtr id_removeGroup_I;
		[Register ("removeGroup", "(I)V", "GetRemoveGroup_IHandler")]
		public virtual void RemoveGroup (int p0) {
			if (id_removeGroup_I == IntPtr.Zero)
				id_removeGroup_I = JNIEnv.GetMethodID (class_ref, "removeGroup", "(I)V");

			// The single int argument is passed to Java removeGroup(I)V.
			JValue[] args = new JValue[] { new JValue (p0) };
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_removeGroup_I, args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeGroup", "(I)V"), args);
		}

		/// <summary>
		/// Callback delegate for removeItem.
		/// </summary>
		static Delegate cb_removeItem_I;
		static Delegate GetRemoveItem_IHandler () {
			if (cb_removeItem_I == null)
				cb_removeItem_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int> (n_RemoveItem_I));
			return cb_removeItem_I;
		}

		static void n_RemoveItem_I (IntPtr jnienv, IntPtr native__this, int p0) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed RemoveItem, which may be an override.
			self.RemoveItem (p0);
		}

		static IntPtr id_removeItem_I;
		[Register ("removeItem", "(I)V", "GetRemoveItem_IHandler")]
		public virtual void RemoveItem (int p0) {
			if (id_removeItem_I == IntPtr.Zero)
				id_removeItem_I = JNIEnv.GetMethodID (class_ref, "removeItem", "(I)V");

			// The single int argument is passed to Java removeItem(I)V.
			JValue[] args = new JValue[] { new JValue (p0) };
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_removeItem_I, args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeItem", "(I)V"), args);
		}

		/// <summary>
		/// Callback delegate for setGroupCheckable.
		/// </summary>
		static Delegate cb_setGroupCheckable_IZZ;
		static Delegate GetSetGroupCheckable_IZZHandler () {
			if (cb_setGroupCheckable_IZZ == null)
				cb_setGroupCheckable_IZZ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int, bool, bool> (n_SetGroupCheckable_IZZ));
			return cb_setGroupCheckable_IZZ;
		}

		/// <summary>
		/// JNI Z arrives as a .NET bool, so both flags need no conversion.
		/// </summary>
		static void n_SetGroupCheckable_IZZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1, bool p2) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.SetGroupCheckable (p0, p1, p2);
		}

		static IntPtr id_setGroupCheckable_IZZ;
		[Register ("setGroupCheckable", "(IZZ)V", "GetSetGroupCheckable_IZZHandler")]
		public virtual void SetGroupCheckable (int p0, bool p1, bool p2) {
			if (id_setGroupCheckable_IZZ == IntPtr.Zero)
				id_setGroupCheckable_IZZ = JNIEnv.GetMethodID (class_ref, "setGroupCheckable", "(IZZ)V");

			// p0 followed by two booleans, matching the (IZZ)V signature.
			JValue[] args = new JValue[] { new JValue (p0), new JValue (p1), new JValue (p2) };
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setGroupCheckable_IZZ, args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGroupCheckable", "(IZZ)V"), args);
		}

		/// <summary>
		/// Callback delegate for setGroupEnabled.
		/// </summary>
		static Delegate cb_setGroupEnabled_IZ;
		static Delegate GetSetGroupEnabled_IZHandler () {
			if (cb_setGroupEnabled_IZ == null)
				cb_setGroupEnabled_IZ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int, bool> (n_SetGroupEnabled_IZ));
			return cb_setGroupEnabled_IZ;
		}

		static void n_SetGroupEnabled_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the group and flag unchanged to the virtual method.
			self.SetGroupEnabled (p0, p1);
		}

		static IntPtr id_setGroupEnabled_IZ;
		[Register ("setGroupEnabled", "(IZ)V", "GetSetGroupEnabled_IZHandler")]
		public virtual void SetGroupEnabled (int p0, bool p1) {
			if (id_setGroupEnabled_IZ == IntPtr.Zero)
				id_setGroupEnabled_IZ = JNIEnv.GetMethodID (class_ref, "setGroupEnabled", "(IZ)V");

			// Arguments in the order of the (IZ)V signature.
			JValue[] args = new JValue[] { new JValue (p0), new JValue (p1) };
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setGroupEnabled_IZ, args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGroupEnabled", "(IZ)V"), args);
		}

		/// <summary>
		/// Callback delegate for setGroupVisible.
		/// </summary>
		static Delegate cb_setGroupVisible_IZ;
		static Delegate GetSetGroupVisible_IZHandler () {
			if (cb_setGroupVisible_IZ == null)
				cb_setGroupVisible_IZ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int, bool> (n_SetGroupVisible_IZ));
			return cb_setGroupVisible_IZ;
		}

		static void n_SetGroupVisible_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the group and flag unchanged to the virtual method.
			self.SetGroupVisible (p0, p1);
		}

		static IntPtr id_setGroupVisible_IZ;
		[Register ("setGroupVisible", "(IZ)V", "GetSetGroupVisible_IZHandler")]
		public virtual void SetGroupVisible (int p0, bool p1) {
			if (id_setGroupVisible_IZ == IntPtr.Zero)
				id_setGroupVisible_IZ = JNIEnv.GetMethodID (class_ref, "setGroupVisible", "(IZ)V");

			// Arguments in the order of the (IZ)V signature.
			JValue[] args = new JValue[] { new JValue (p0), new JValue (p1) };
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setGroupVisible_IZ, args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGroupVisible", "(IZ)V"), args);
		}

		/// <summary>
		/// Callback delegate for setQwertyMode.
		/// </summary>
		static Delegate cb_setQwertyMode_Z;
		static Delegate GetSetQwertyMode_ZHandler () {
			if (cb_setQwertyMode_Z == null)
				cb_setQwertyMode_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, bool> (n_SetQwertyMode_Z));
			return cb_setQwertyMode_Z;
		}

		static void n_SetQwertyMode_Z (IntPtr jnienv, IntPtr native__this, bool p0) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The bool passes straight through to the managed override.
			self.SetQwertyMode (p0);
		}

		static IntPtr id_setQwertyMode_Z;
		[Register ("setQwertyMode", "(Z)V", "GetSetQwertyMode_ZHandler")]
		public virtual void SetQwertyMode (bool p0) {
			if (id_setQwertyMode_Z == IntPtr.Zero)
				id_setQwertyMode_Z = JNIEnv.GetMethodID (class_ref, "setQwertyMode", "(Z)V");

			// A single boolean argument for Java setQwertyMode(Z)V.
			JValue[] args = new JValue[] { new JValue (p0) };
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setQwertyMode_Z, args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setQwertyMode", "(Z)V"), args);
		}

		/// <summary>
		/// Callback delegate for size.
		/// </summary>
		static Delegate cb_size;
		static Delegate GetSizeHandler () {
			if (cb_size == null)
				cb_size = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int> (n_Size));
			return cb_size;
		}

		static int n_Size (IntPtr jnienv, IntPtr native__this) {
			SimpleMenu self = GetObject<SimpleMenu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed count directly, since ints need no conversion.
			return self.Size ();
		}

		static IntPtr id_size;
		/// <summary>
		/// Maps to Java size()I. Like the other members, it resolves its ID lazily and calls
		/// nonvirtually for managed subclasses.
		/// </summary>
		[Register ("size", "()I", "GetSizeHandler")]
		public virtual int Size () {
			if (id_size == IntPtr.Zero)
				id_size = JNIEnv.GetMethodID (class_ref, "size", "()I");

			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_size);
			return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "size", "()I"));
		}
	}
}
