/*
 * Declares managed interfaces for Java callback and encoder interfaces in the com.helpshift
 * packages. Each one is bound by a Register attribute that links the Java name, the JNI method
 * descriptor and a handler looked up on a named invoker type. Managed code implements or calls
 * these as ordinary C# interfaces, and calls coming from Java reach them through those handlers.
 */
using System;
using Android.App;
using Android.Util;
using Android.Views;
using Android.Content;

using Java.Interop;
using TelraTec.Helpshift.Util;
using TelraTec.Helpshift.App;
using System.Collections;

namespace TelraTec.Helpshift {

	/// <summary>
	/// The third argument names the invoker type used when a Java object implementing this
	/// interface has to be handed to managed code as IHSAlertToRateAppListener.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/helpshift/HSAlertToRateAppListener", "", "TelraTec.Helpshift.IHSAlertToRateAppListenerInvoker")]
	public interface IHSAlertToRateAppListener : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		/// <summary>
		/// The descriptor means one Helpshift$HS_RATE_ALERT argument and a void return. The managed
		/// parameter must stay HS.HS_RATE_ALERT, the type that the mapping table links to that Java
		/// class.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("onAction", "(Lcom/helpshift/Helpshift$HS_RATE_ALERT;)V", "GetOnAction_Lcom_helpshift_Helpshift_HS_RATE_ALERT_Handler:TelraTec.Helpshift.IHSAlertToRateAppListenerInvoker, TelraTec.HelpShift.Android")]
		void OnAction (global::TelraTec.Helpshift.HS.HS_RATE_ALERT p0);
	}
}

namespace TelraTec.Helpshift {

	[global::Android.Runtime.RegisterAttribute ("com/helpshift/HSCallable", "", "TelraTec.Helpshift.IHSCallableInvoker")]
	public interface IHSCallable : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		/// <summary>
		/// The Java method returns a java.util.HashMap, which is exposed here as a non-generic
		/// IDictionary.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("call", "()Ljava/util/HashMap;", "GetCallHandler:TelraTec.Helpshift.IHSCallableInvoker, TelraTec.HelpShift.Android")]
		global::System.Collections.IDictionary Call ();
	}
}

namespace TelraTec.Helpshift {

	[global::Android.Runtime.RegisterAttribute ("com/helpshift/HSFaqSyncStatusEvents", "", "TelraTec.Helpshift.IHSFaqSyncStatusEventsInvoker")]
	public interface IHSFaqSyncStatusEvents : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{

		[global::Android.Runtime.RegisterAttribute ("faqsUpdated", "()V", "GetFaqsUpdatedHandler:TelraTec.Helpshift.IHSFaqSyncStatusEventsInvoker, TelraTec.HelpShift.Android")]
		void FaqsUpdated ();

		[global::Android.Runtime.RegisterAttribute ("searchIndexesUpdated", "()V", "GetSearchIndexesUpdatedHandler:TelraTec.Helpshift.IHSFaqSyncStatusEventsInvoker, TelraTec.HelpShift.Android")]
		void SearchIndexesUpdated ();
	}
}

namespace TelraTec.Helpshift.External {

	[global::Android.Runtime.RegisterAttribute ("com/helpshift/external/Encoder", "", "TelraTec.Helpshift.External.IEncoderInvoker")]
	public interface IEncoder : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{

		[global::Android.Runtime.RegisterAttribute ("encode", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetEncode_Ljava_lang_Object_Handler:TelraTec.Helpshift.External.IEncoderInvoker, TelraTec.HelpShift.Android")]
		global::Java.Lang.Object Encode (global::Java.Lang.Object p0);
	}
}

namespace TelraTec.Helpshift.External {
	/// <summary>
	/// Extends IEncoder, so an implementer supplies both Encode overloads: the Object one from the
	/// base and this String one.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/helpshift/external/StringEncoder", "", "TelraTec.Helpshift.External.IStringEncoderInvoker")]
	public interface IStringEncoder : IEncoder, global::Android.Runtime.IJavaObject, global::System.IDisposable

	{

		/// <summary>
		/// Has the same Java name, encode, as the base method. Only the descriptor, which takes and
		/// returns java.lang.String, tells the two apart.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("encode", "(Ljava/lang/String;)Ljava/lang/String;", "GetEncode_Ljava_lang_String_Handler:TelraTec.Helpshift.External.IStringEncoderInvoker, TelraTec.HelpShift.Android")]
		string Encode (string p0);

	}
}
