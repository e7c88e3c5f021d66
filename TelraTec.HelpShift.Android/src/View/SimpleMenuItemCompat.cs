/*
 * Binds a Java class and two callback interfaces nested in it. By their JNI signatures, the menu
 * item methods take no arguments and return a boolean, and the query text methods take one Java
 * string and return a boolean. The Register attributes on the interfaces name invoker types and
 * handler getters that the runtime uses to connect Java calls with managed implementers. Both
 * interfaces extend IJavaObject and IDisposable, so an implementer exposes a JNI handle and can be
 * disposed.
 */
using System;
using Android.Runtime;

namespace TelraTec.Helpshift.View {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.helpshift.view']/class[@name='SimpleMenuItemCompat']"
	[global::Android.Runtime.Register ("com/helpshift/view/SimpleMenuItemCompat", DoNotGenerateAcw=true)]
	public sealed partial class SimpleMenuItemCompat : global::Java.Lang.Object {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.helpshift.view']/interface[@name='SimpleMenuItemCompat.MenuItemActions']"
		[global::Android.Runtime.Register ("com/helpshift/view/SimpleMenuItemCompat$MenuItemActions", "", "TelraTec.Helpshift.View.SimpleMenuItemCompat/IMenuItemActionsInvoker")]
		public partial interface IMenuItemActions : global::Android.Runtime.IJavaObject, global::System.IDisposable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.view']/interface[@name='SimpleMenuItemCompat.MenuItemActions']/method[@name='menuItemCollapsed' and count(parameter)=0]"
			[global::Android.Runtime.Register ("menuItemCollapsed", "()Z", "GetMenuItemCollapsedHandler:TelraTec.Helpshift.View.SimpleMenuItemCompat/IMenuItemActionsInvoker, TelraTec.HelpShift.Android")]
			bool MenuItemCollapsed ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.view']/interface[@name='SimpleMenuItemCompat.MenuItemActions']/method[@name='menuItemExpanded' and count(parameter)=0]"
			[global::Android.Runtime.Register ("menuItemExpanded", "()Z", "GetMenuItemExpandedHandler:TelraTec.Helpshift.View.SimpleMenuItemCompat/IMenuItemActionsInvoker, TelraTec.HelpShift.Android")]
			bool MenuItemExpanded ();
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.helpshift.view']/interface[@name='SimpleMenuItemCompat.QueryTextActions']"
		[global::Android.Runtime.Register ("com/helpshift/view/SimpleMenuItemCompat$QueryTextActions", "", "TelraTec.Helpshift.View.SimpleMenuItemCompat/IQueryTextActionsInvoker")]
		public partial interface IQueryTextActions : global::Android.Runtime.IJavaObject, global::System.IDisposable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.view']/interface[@name='SimpleMenuItemCompat.QueryTextActions']/method[@name='queryTextChanged' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("queryTextChanged", "(Ljava/lang/String;)Z", "GetQueryTextChanged_Ljava_lang_String_Handler:TelraTec.Helpshift.View.SimpleMenuItemCompat/IQueryTextActionsInvoker, TelraTec.HelpShift.Android")]
			bool QueryTextChanged (string p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.helpshift.view']/interface[@name='SimpleMenuItemCompat.QueryTextActions']/method[@name='queryTextSubmitted' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("queryTextSubmitted", "(Ljava/lang/String;)Z", "GetQueryTextSubmitted_Ljava_lang_String_Handler:TelraTec.Helpshift.View.SimpleMenuItemCompat/IQueryTextActionsInvoker, TelraTec.HelpShift.Android")]
			bool QueryTextSubmitted (string p0);
		}

		/// <summary>
		/// Zero until class_ref first runs; from then on it holds the class reference for every
		/// later read.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// The JNI name uses slashes; the nested interfaces are registered under this name
				// plus a dollar sign and their own name.
				return JNIEnv.FindClass ("com/helpshift/view/SimpleMenuItemCompat", ref java_class_handle);
			}
		}

		/// <summary>
		/// The runtime compares this class and ThresholdType with an instance's own type to decide
		/// whether a Java method call goes through virtual dispatch or targets this class directly.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SimpleMenuItemCompat); }
		}

		/// <summary>
		/// Internal, and the class is sealed, so code outside this assembly gets instances only as
		/// wrappers of Java objects.
		/// </summary>
		internal SimpleMenuItemCompat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
