/*
 * Teaches the Android type manager how to turn Java class names in eleven com/helpshift packages
 * into managed types. RegisterPackages hands over a list of package prefixes and a matching list
 * of lookup functions. When the runtime needs a managed type for a Java class under one of those
 * prefixes, it calls the matching function. Each function builds its package's name table on first
 * use, keeps it in a static field, and passes it with the requested name to Lookup. Lookup finds
 * the managed type name and resolves it with Type.GetType.
 */
using System;
using System.Linq;
using Android.Runtime;

namespace Java.Interop {
	/// <summary>
	/// Holds only static state: one cached table per package, each filled by its own lookup method.
	/// </summary>
	internal class __TypeRegistrations {

		/// <summary>
		/// Each of these fields stays null until its package's lookup method first runs. After that
		/// it holds that package's array of "java/name:Managed.Name" pairs, and later lookups reuse
		/// the same array.
		/// </summary>
		static string[] package_com_helpshift_mappings;
		static string[] package_com_helpshift_app_mappings;
		static string[] package_com_helpshift_customadapters_mappings;
		static string[] package_com_helpshift_exceptions_mappings;
		static string[] package_com_helpshift_external_mappings;
		static string[] package_com_helpshift_res_drawable_mappings;
		static string[] package_com_helpshift_res_values_mappings;
		static string[] package_com_helpshift_util_mappings;
		static string[] package_com_helpshift_view_mappings;
		static string[] package_com_helpshift_viewstructs_mappings;
		static string[] package_com_helpshift_widget_mappings;

		/// <summary>
		/// Registration only stores the prefixes and functions. No table is built until a lookup
		/// asks for one.
		/// </summary>
		public static void RegisterPackages ()
		{
			// Order matters here: prefix i is paired with the i-th converter passed below. To add
			// a package, put its prefix and its function at the same position in both arrays. For
			// example, "com/helpshift/res/values" sits at index 6, and so does
			// lookup_com_helpshift_res_values_package.
			string[] jnitypes = new string[] {
				"com/helpshift",
				"com/helpshift/app",
				"com/helpshift/customadapters",
				"com/helpshift/exceptions",
				"com/helpshift/external",
				"com/helpshift/res/drawable",
				"com/helpshift/res/values",
				"com/helpshift/util",
				"com/helpshift/view",
				"com/helpshift/viewstructs",
				"com/helpshift/widget"
			};
			#pragma warning disable 0618
			// TypeManager.RegisterPackages is marked obsolete, so warning 0618 is turned off
			// around this call only and restored right after it.
			TypeManager.RegisterPackages (jnitypes, new Converter<string, Type>[] {
				lookup_com_helpshift_package,
				lookup_com_helpshift_app_package,
				lookup_com_helpshift_customadapters_package,
				lookup_com_helpshift_exceptions_package,
				lookup_com_helpshift_external_package,
				lookup_com_helpshift_res_drawable_package,
				lookup_com_helpshift_res_values_package,
				lookup_com_helpshift_util_package,
				lookup_com_helpshift_view_package,
				lookup_com_helpshift_viewstructs_package,
				lookup_com_helpshift_widget_package
			});
			#pragma warning restore 0618
		}

		/// <summary>
		/// Works in two stages: the table gives a managed type name string, then reflection turns
		/// it into a Type. A Java name missing from the table returns null before reflection runs.
		/// Type.GetType(string) also returns null, rather than throwing, when it cannot find the
		/// name.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			var n = TypeManager.LookupTypeMapping (mappings, javaType);
			if (n == null)
				return null;
			// The names carry no assembly qualifier, so Type.GetType searches only the executing
			// assembly and the core library. The bound types therefore have to live in this
			// assembly.
			return Type.GetType (n);
		}

		/// <summary>
		/// Example: klass "com/helpshift/Faq" matches the entry whose managed half is
		/// "TelraTec.Helpshift.Faq", and Lookup resolves that name. A Java class in this package
		/// with no entry below yields null.
		/// </summary>
		static Type lookup_com_helpshift_package (string klass)
		{
			// This null check means the table is built on the first call only. Later calls go
			// straight to Lookup with the stored array.
			if (package_com_helpshift_mappings == null) {
				// Java inner classes use '$' and their managed nested types use '/', for example
				// "com/helpshift/D$attr" maps to "TelraTec.Helpshift.D/Attr". The Java class
				// Helpshift maps to the managed name HS.
				package_com_helpshift_mappings = new string[] {
					"com/helpshift/BuildConfig:TelraTec.Helpshift.BuildConfig",
					"com/helpshift/ContactUsFilter:TelraTec.Helpshift.ContactUsFilter",
					"com/helpshift/ContactUsFilter$LOCATION:TelraTec.Helpshift.ContactUsFilter/LOCATION",
					"com/helpshift/D:TelraTec.Helpshift.D",
					"com/helpshift/D$attr:TelraTec.Helpshift.D/Attr",
					"com/helpshift/D$color:TelraTec.Helpshift.D/Color",
					"com/helpshift/D$dimen:TelraTec.Helpshift.D/Dimen",
					"com/helpshift/D$id:TelraTec.Helpshift.D/Id",
					"com/helpshift/D$layout:TelraTec.Helpshift.D/Layout",
					"com/helpshift/D$menu:TelraTec.Helpshift.D/Menu",
					"com/helpshift/D$plurals:TelraTec.Helpshift.D/Plurals",
					"com/helpshift/D$string:TelraTec.Helpshift.D/String",
					"com/helpshift/D$style:TelraTec.Helpshift.D/Style",
					"com/helpshift/Faq:TelraTec.Helpshift.Faq",
					"com/helpshift/Helpshift:TelraTec.Helpshift.HS",
					"com/helpshift/Helpshift$ENABLE_CONTACT_US:TelraTec.Helpshift.HS/ENABLE_CONTACT_US",
					"com/helpshift/Helpshift$HS_RATE_ALERT:TelraTec.Helpshift.HS/HS_RATE_ALERT",
					"com/helpshift/HelpshiftConnectionUtil:TelraTec.Helpshift.HelpshiftConnectionUtil",
					"com/helpshift/HelpshiftDb:TelraTec.Helpshift.HelpshiftDb",
					"com/helpshift/HSActivity:TelraTec.Helpshift.HSActivity",
					"com/helpshift/HSAddIssueFragment:TelraTec.Helpshift.HSAddIssueFragment",
					"com/helpshift/HSApiClient:TelraTec.Helpshift.HSApiClient",
					"com/helpshift/HSApiData:TelraTec.Helpshift.HSApiData",
					"com/helpshift/HSApiData$HS_ISSUE_CSAT_STATE:TelraTec.Helpshift.HSApiData/HS_ISSUE_CSAT_STATE",
					"com/helpshift/HSConversation:TelraTec.Helpshift.HSConversation",
					"com/helpshift/HSFaqDataSource:TelraTec.Helpshift.HSFaqDataSource",
					"com/helpshift/HSFaqDb:TelraTec.Helpshift.HSFaqDb",
					"com/helpshift/HSFaqs:TelraTec.Helpshift.HSFaqs",
					"com/helpshift/HSFaqsFragment:TelraTec.Helpshift.HSFaqsFragment",
					"com/helpshift/HSFunnel:TelraTec.Helpshift.HSFunnel",
					"com/helpshift/HSMessagesFragment:TelraTec.Helpshift.HSMessagesFragment",
					"com/helpshift/HSMessagesFragment$DownloadImagesTask:TelraTec.Helpshift.HSMessagesFragment/DownloadImagesTask",
					"com/helpshift/HSPostCompileCheck:TelraTec.Helpshift.HSPostCompileCheck",
					"com/helpshift/HSQuestion:TelraTec.Helpshift.HSQuestion",
					"com/helpshift/HSQuestionFragment:TelraTec.Helpshift.HSQuestionFragment",
					"com/helpshift/HSQuestionsList:TelraTec.Helpshift.HSQuestionsList",
					"com/helpshift/HSRetryService:TelraTec.Helpshift.HSRetryService",
					"com/helpshift/HSReview:TelraTec.Helpshift.HSReview",
					"com/helpshift/HSReviewFragment:TelraTec.Helpshift.HSReviewFragment",
					"com/helpshift/HSSearch:TelraTec.Helpshift.HSSearch",
					"com/helpshift/HSSearch$HS_SEARCH_OPTIONS:TelraTec.Helpshift.HSSearch/HS_SEARCH_OPTIONS",
					"com/helpshift/HSSection:TelraTec.Helpshift.HSSection",
					"com/helpshift/HSSectionDataSource:TelraTec.Helpshift.HSSectionDataSource",
					"com/helpshift/HSSectionDb:TelraTec.Helpshift.HSSectionDb",
					"com/helpshift/HSSectionFragment:TelraTec.Helpshift.HSSectionFragment",
					"com/helpshift/HSSectionPagerAdapter:TelraTec.Helpshift.HSSectionPagerAdapter",
					"com/helpshift/HSService:TelraTec.Helpshift.HSService",
					"com/helpshift/HSService$HSBinder:TelraTec.Helpshift.HSService/HSBinder",
					"com/helpshift/HSStorage:TelraTec.Helpshift.HSStorage",
					"com/helpshift/Initializer:TelraTec.Helpshift.Initializer",
					"com/helpshift/Log:TelraTec.Helpshift.Log",
					"com/helpshift/ScreenshotPreviewActivity:TelraTec.Helpshift.ScreenshotPreviewActivity",
					"com/helpshift/SearchResultActivity:TelraTec.Helpshift.SearchResultActivity",
					"com/helpshift/Section:TelraTec.Helpshift.Section"
				};
			}
			// Whatever Lookup returns, a Type or null, is handed back unchanged to the type
			// manager.
			return Lookup (package_com_helpshift_mappings, klass);
		}

		/// <summary>
		/// Covers the action bar helpers and the simple menu types. Two of them are nested classes
		/// of ActionBarHelperBase, written with '$' on the Java side and '/' on the managed side.
		/// </summary>
		static Type lookup_com_helpshift_app_package (string klass)
		{
			if (package_com_helpshift_app_mappings == null) {
				// In each entry, the part before the colon is matched against klass, and the part
				// after it is the name that Lookup resolves.
				package_com_helpshift_app_mappings = new string[] {
					"com/helpshift/app/ActionBarActivity:TelraTec.Helpshift.App.ActionBarActivity",
					"com/helpshift/app/ActionBarHelper:TelraTec.Helpshift.App.ActionBarHelper",
					"com/helpshift/app/ActionBarHelperBase:TelraTec.Helpshift.App.ActionBarHelperBase",
					"com/helpshift/app/ActionBarHelperBase$HomeView:TelraTec.Helpshift.App.ActionBarHelperBase/HomeView",
					"com/helpshift/app/ActionBarHelperBase$WrappedMenuInflater:TelraTec.Helpshift.App.ActionBarHelperBase/WrappedMenuInflater",
					"com/helpshift/app/ActionBarHelperNative:TelraTec.Helpshift.App.ActionBarHelperNative",
					"com/helpshift/app/SimpleMenu:TelraTec.Helpshift.App.SimpleMenu",
					"com/helpshift/app/SimpleMenuItem:TelraTec.Helpshift.App.SimpleMenuItem"
				};
			}
			// Same pattern as the other lookup methods: build the table once, then delegate to
			// Lookup.
			return Lookup (package_com_helpshift_app_mappings, klass);
		}

		/// <summary>
		/// Nine of the ten entries here are nested classes of MessagesAdapter, so their managed
		/// names are MessagesAdapter/ followed by the holder's name.
		/// </summary>
		static Type lookup_com_helpshift_customadapters_package (string klass)
		{
			if (package_com_helpshift_customadapters_mappings == null) {
				package_com_helpshift_customadapters_mappings = new string[] {
					"com/helpshift/customadapters/MessagesAdapter:TelraTec.Helpshift.Customadapters.MessagesAdapter",
					"com/helpshift/customadapters/MessagesAdapter$ARViewHolder:TelraTec.Helpshift.Customadapters.MessagesAdapter/ARViewHolder",
					"com/helpshift/customadapters/MessagesAdapter$CBViewHolder:TelraTec.Helpshift.Customadapters.MessagesAdapter/CBViewHolder",
					"com/helpshift/customadapters/MessagesAdapter$CSViewHolder:TelraTec.Helpshift.Customadapters.MessagesAdapter/CSViewHolder",
					"com/helpshift/customadapters/MessagesAdapter$LocalRSCViewHolder:TelraTec.Helpshift.Customadapters.MessagesAdapter/LocalRSCViewHolder",
					"com/helpshift/customadapters/MessagesAdapter$RARViewHolder:TelraTec.Helpshift.Customadapters.MessagesAdapter/RARViewHolder",
					"com/helpshift/customadapters/MessagesAdapter$RSCViewHolder:TelraTec.Helpshift.Customadapters.MessagesAdapter/RSCViewHolder",
					"com/helpshift/customadapters/MessagesAdapter$SCViewHolder:TelraTec.Helpshift.Customadapters.MessagesAdapter/SCViewHolder",
					"com/helpshift/customadapters/MessagesAdapter$TxtAdminHolder:TelraTec.Helpshift.Customadapters.MessagesAdapter/TxtAdminHolder",
					"com/helpshift/customadapters/MessagesAdapter$TxtUserHolder:TelraTec.Helpshift.Customadapters.MessagesAdapter/TxtUserHolder"
				};
			}
			// A holder class looked up by its bare name, without the MessagesAdapter$ part,
			// matches no entry and yields null.
			return Lookup (package_com_helpshift_customadapters_mappings, klass);
		}

		/// <summary>
		/// Maps the three exception classes. Lookup only resolves a Type for each one; it never
		/// creates an exception object.
		/// </summary>
		static Type lookup_com_helpshift_exceptions_package (string klass)
		{
			if (package_com_helpshift_exceptions_mappings == null) {
				package_com_helpshift_exceptions_mappings = new string[] {
					"com/helpshift/exceptions/IdentityException:TelraTec.Helpshift.Exceptions.IdentityException",
					"com/helpshift/exceptions/InstallException:TelraTec.Helpshift.Exceptions.InstallException",
					"com/helpshift/exceptions/SectionNotFoundException:TelraTec.Helpshift.Exceptions.SectionNotFoundException"
				};
			}
			return Lookup (package_com_helpshift_exceptions_mappings, klass);
		}

		/// <summary>
		/// Example: "com/helpshift/external/DoubleMetaphone$DoubleMetaphoneResult" maps to
		/// "TelraTec.Helpshift.External.DoubleMetaphone/DoubleMetaphoneResult". The Encoder and
		/// StringEncoder names do not appear in this table, so a request for them gets null from
		/// this method.
		/// </summary>
		static Type lookup_com_helpshift_external_package (string klass)
		{
			if (package_com_helpshift_external_mappings == null) {
				package_com_helpshift_external_mappings = new string[] {
					"com/helpshift/external/DoubleMetaphone:TelraTec.Helpshift.External.DoubleMetaphone",
					"com/helpshift/external/DoubleMetaphone$DoubleMetaphoneResult:TelraTec.Helpshift.External.DoubleMetaphone/DoubleMetaphoneResult",
					"com/helpshift/external/EncoderException:TelraTec.Helpshift.External.EncoderException"
				};
			}
			return Lookup (package_com_helpshift_external_mappings, klass);
		}

		/// <summary>
		/// The res/drawable and res/values packages each map two classes, one-to-one by simple
		/// name.
		/// </summary>
		static Type lookup_com_helpshift_res_drawable_package (string klass)
		{
			if (package_com_helpshift_res_drawable_mappings == null) {
				package_com_helpshift_res_drawable_mappings = new string[] {
					"com/helpshift/res/drawable/HSDraw:TelraTec.Helpshift.Res.Drawable.HSDraw",
					"com/helpshift/res/drawable/HSImages:TelraTec.Helpshift.Res.Drawable.HSImages"
				};
			}
			return Lookup (package_com_helpshift_res_drawable_mappings, klass);
		}

		/// <summary>
		/// The Java path segments res and values become the managed namespace parts Res.Values.
		/// </summary>
		static Type lookup_com_helpshift_res_values_package (string klass)
		{
			if (package_com_helpshift_res_values_mappings == null) {
				package_com_helpshift_res_values_mappings = new string[] {
					"com/helpshift/res/values/HSConfig:TelraTec.Helpshift.Res.Values.HSConfig",
					"com/helpshift/res/values/HSConsts:TelraTec.Helpshift.Res.Values.HSConsts"
				};
			}
			return Lookup (package_com_helpshift_res_values_mappings, klass);
		}

		/// <summary>
		/// The util table is the largest. The numbered HSCharacters classes appear in text order,
		/// meaning 1, then 10 to 16, then 2 to 9, not in numeric order.
		/// </summary>
		static Type lookup_com_helpshift_util_package (string klass)
		{
			if (package_com_helpshift_util_mappings == null) {
				// The two HSHTML5WebView client classes are nested, so they follow the same '$' to
				// '/' naming as the other inner classes.
				package_com_helpshift_util_mappings = new string[] {
					"com/helpshift/util/ArraysCompat:TelraTec.Helpshift.Util.ArraysCompat",
					"com/helpshift/util/AttachmentUtil:TelraTec.Helpshift.Util.AttachmentUtil",
					"com/helpshift/util/HSActivityUtil:TelraTec.Helpshift.Util.HSActivityUtil",
					"com/helpshift/util/HSCharacters1:TelraTec.Helpshift.Util.HSCharacters1",
					"com/helpshift/util/HSCharacters10:TelraTec.Helpshift.Util.HSCharacters10",
					"com/helpshift/util/HSCharacters11:TelraTec.Helpshift.Util.HSCharacters11",
					"com/helpshift/util/HSCharacters12:TelraTec.Helpshift.Util.HSCharacters12",
					"com/helpshift/util/HSCharacters13:TelraTec.Helpshift.Util.HSCharacters13",
					"com/helpshift/util/HSCharacters14:TelraTec.Helpshift.Util.HSCharacters14",
					"com/helpshift/util/HSCharacters15:TelraTec.Helpshift.Util.HSCharacters15",
					"com/helpshift/util/HSCharacters16:TelraTec.Helpshift.Util.HSCharacters16",
					"com/helpshift/util/HSCharacters2:TelraTec.Helpshift.Util.HSCharacters2",
					"com/helpshift/util/HSCharacters3:TelraTec.Helpshift.Util.HSCharacters3",
					"com/helpshift/util/HSCharacters4:TelraTec.Helpshift.Util.HSCharacters4",
					"com/helpshift/util/HSCharacters5:TelraTec.Helpshift.Util.HSCharacters5",
					"com/helpshift/util/HSCharacters6:TelraTec.Helpshift.Util.HSCharacters6",
					"com/helpshift/util/HSCharacters7:TelraTec.Helpshift.Util.HSCharacters7",
					"com/helpshift/util/HSCharacters8:TelraTec.Helpshift.Util.HSCharacters8",
					"com/helpshift/util/HSCharacters9:TelraTec.Helpshift.Util.HSCharacters9",
					"com/helpshift/util/HSColor:TelraTec.Helpshift.Util.HSColor",
					"com/helpshift/util/HSCustomFont:TelraTec.Helpshift.Util.HSCustomFont",
					"com/helpshift/util/HSErrors:TelraTec.Helpshift.Util.HSErrors",
					"com/helpshift/util/HSFormat:TelraTec.Helpshift.Util.HSFormat",
					"com/helpshift/util/HSHTML5WebView:TelraTec.Helpshift.Util.HSHTML5WebView",
					"com/helpshift/util/HSHTML5WebView$HSWebChromeClient:TelraTec.Helpshift.Util.HSHTML5WebView/HSWebChromeClient",
					"com/helpshift/util/HSHTML5WebView$MyWebViewClient:TelraTec.Helpshift.Util.HSHTML5WebView/MyWebViewClient",
					"com/helpshift/util/HSIcons:TelraTec.Helpshift.Util.HSIcons",
					"com/helpshift/util/HSJSONUtils:TelraTec.Helpshift.Util.HSJSONUtils",
					"com/helpshift/util/HSNotification:TelraTec.Helpshift.Util.HSNotification",
					"com/helpshift/util/HSPattern:TelraTec.Helpshift.Util.HSPattern",
					"com/helpshift/util/HSPolling:TelraTec.Helpshift.Util.HSPolling",
					"com/helpshift/util/HSTimeUtil:TelraTec.Helpshift.Util.HSTimeUtil",
					"com/helpshift/util/HSTransliterator:TelraTec.Helpshift.Util.HSTransliterator",
					"com/helpshift/util/IdentityFilter:TelraTec.Helpshift.Util.IdentityFilter",
					"com/helpshift/util/Meta:TelraTec.Helpshift.Util.Meta",
					"com/helpshift/util/Xml:TelraTec.Helpshift.Util.Xml"
				};
			}
			// A util class added on the Java side is only resolved here once a matching entry is
			// added to the array above.
			return Lookup (package_com_helpshift_util_mappings, klass);
		}

		/// <summary>
		/// Maps the three view classes. SimpleMenuItemCompat lives here, separate from
		/// SimpleMenuItem in the app package.
		/// </summary>
		static Type lookup_com_helpshift_view_package (string klass)
		{
			if (package_com_helpshift_view_mappings == null) {
				package_com_helpshift_view_mappings = new string[] {
					"com/helpshift/view/HSViewPager:TelraTec.Helpshift.View.HSViewPager",
					"com/helpshift/view/ScreenshotPreviewView:TelraTec.Helpshift.View.ScreenshotPreviewView",
					"com/helpshift/view/SimpleMenuItemCompat:TelraTec.Helpshift.View.SimpleMenuItemCompat"
				};
			}
			return Lookup (package_com_helpshift_view_mappings, klass);
		}

		/// <summary>
		/// The managed namespace keeps the lowercase segment "viewstructs", unlike the capitalised
		/// namespaces elsewhere. Renaming the managed namespace would require changing this entry
		/// as well.
		/// </summary>
		static Type lookup_com_helpshift_viewstructs_package (string klass)
		{
			if (package_com_helpshift_viewstructs_mappings == null) {
				package_com_helpshift_viewstructs_mappings = new string[] {
					"com/helpshift/viewstructs/HSMsg:TelraTec.Helpshift.viewstructs.HSMsg"
				};
			}
			// This table holds only one entry, HSMsg, so every other name under this prefix yields
			// null.
			return Lookup (package_com_helpshift_viewstructs_mappings, klass);
		}

		/// <summary>
		/// Maps the CSAT dialog and view classes and the simple search view.
		/// </summary>
		static Type lookup_com_helpshift_widget_package (string klass)
		{
			if (package_com_helpshift_widget_mappings == null) {
				package_com_helpshift_widget_mappings = new string[] {
					"com/helpshift/widget/CSATDialog:TelraTec.Helpshift.Widget.CSATDialog",
					"com/helpshift/widget/CSATView:TelraTec.Helpshift.Widget.CSATView",
					"com/helpshift/widget/SimpleSearchView:TelraTec.Helpshift.Widget.SimpleSearchView"
				};
			}
			// This is the last of the eleven converters, matching the final prefix,
			// "com/helpshift/widget", in RegisterPackages.
			return Lookup (package_com_helpshift_widget_mappings, klass);
		}
	}
}
