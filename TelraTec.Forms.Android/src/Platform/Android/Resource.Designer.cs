#pragma warning disable 1591

namespace TelraTec.Forms.Platform.Android {
	
	
	/// <summary>
	///  Resource Designer
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public Resource() {
		}
		
		public partial class Attribute {
			
			// aapt resource value: 0x7f010003
			public static int ahBarColor = 2130771971;
			
			// aapt resource value: 0x7f01000b
			public static int ahBarLength = 2130771979;
			
			// aapt resource value: 0x7f01000a
			public static int ahBarWidth = 2130771978;
			
			// aapt resource value: 0x7f010008
			public static int ahCircleColor = 2130771976;
			
			// aapt resource value: 0x7f010007
			public static int ahDelayMillis = 2130771975;
			
			// aapt resource value: 0x7f010009
			public static int ahRadius = 2130771977;
			
			// aapt resource value: 0x7f010004
			public static int ahRimColor = 2130771972;
			
			// aapt resource value: 0x7f010005
			public static int ahRimWidth = 2130771973;
			
			// aapt resource value: 0x7f010006
			public static int ahSpinSpeed = 2130771974;
			
			// aapt resource value: 0x7f010000
			public static int ahText = 2130771968;
			
			// aapt resource value: 0x7f010001
			public static int ahTextColor = 2130771969;
			
			// aapt resource value: 0x7f010002
			public static int ahTextSize = 2130771970;
			
			// aapt resource value: 0x7f01000d
			public static int centered = 2130771981;
			
			// aapt resource value: 0x7f010018
			public static int clipPadding = 2130771992;
			
			// aapt resource value: 0x7f010024
			public static int fadeDelay = 2130772004;
			
			// aapt resource value: 0x7f010025
			public static int fadeLength = 2130772005;
			
			// aapt resource value: 0x7f010023
			public static int fades = 2130772003;
			
			// aapt resource value: 0x7f010011
			public static int fillColor = 2130771985;
			
			// aapt resource value: 0x7f010019
			public static int footerColor = 2130771993;
			
			// aapt resource value: 0x7f01001c
			public static int footerIndicatorHeight = 2130771996;
			
			// aapt resource value: 0x7f01001b
			public static int footerIndicatorStyle = 2130771995;
			
			// aapt resource value: 0x7f01001d
			public static int footerIndicatorUnderlinePadding = 2130771997;
			
			// aapt resource value: 0x7f01001a
			public static int footerLineHeight = 2130771994;
			
			// aapt resource value: 0x7f01001e
			public static int footerPadding = 2130771998;
			
			// aapt resource value: 0x7f010017
			public static int gapWidth = 2130771991;
			
			// aapt resource value: 0x7f01001f
			public static int linePosition = 2130771999;
			
			// aapt resource value: 0x7f010016
			public static int lineWidth = 2130771990;
			
			// aapt resource value: 0x7f010012
			public static int pageColor = 2130771986;
			
			// aapt resource value: 0x7f010013
			public static int radius = 2130771987;
			
			// aapt resource value: 0x7f010020
			public static int selectedBold = 2130772000;
			
			// aapt resource value: 0x7f01000e
			public static int selectedColor = 2130771982;
			
			// aapt resource value: 0x7f010014
			public static int snap = 2130771988;
			
			// aapt resource value: 0x7f010015
			public static int strokeColor = 2130771989;
			
			// aapt resource value: 0x7f01000f
			public static int strokeWidth = 2130771983;
			
			// aapt resource value: 0x7f010021
			public static int titlePadding = 2130772001;
			
			// aapt resource value: 0x7f010022
			public static int topPadding = 2130772002;
			
			// aapt resource value: 0x7f010010
			public static int unselectedColor = 2130771984;
			
			// aapt resource value: 0x7f01000c
			public static int vpiCirclePageIndicatorStyle = 2130771980;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public partial class Boolean {
			
			// aapt resource value: 0x7f080000
			public static int default_circle_indicator_centered = 2131230720;
			
			// aapt resource value: 0x7f080001
			public static int default_circle_indicator_snap = 2131230721;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		
		public partial class Color {
			
			// aapt resource value: 0x7f050003
			public static int default_circle_indicator_fill_color = 2131034115;
			
			// aapt resource value: 0x7f050004
			public static int default_circle_indicator_page_color = 2131034116;
			
			// aapt resource value: 0x7f050005
			public static int default_circle_indicator_stroke_color = 2131034117;
			
			// aapt resource value: 0x7f050001
			public static int radio_button_selected_color = 2131034113;
			
			// aapt resource value: 0x7f050002
			public static int radio_button_unselected_color = 2131034114;
			
			// aapt resource value: 0x7f050000
			public static int test_color = 2131034112;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public partial class Dimension {
			
			// aapt resource value: 0x7f060001
			public static int default_circle_indicator_radius = 2131099649;
			
			// aapt resource value: 0x7f060002
			public static int default_circle_indicator_stroke_width = 2131099650;
			
			// aapt resource value: 0x7f060000
			public static int radio_button_conner_radius = 2131099648;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public static int button_text_color = 2130837504;
			
			// aapt resource value: 0x7f020001
			public static int ic_errorstatus = 2130837505;
			
			// aapt resource value: 0x7f020002
			public static int ic_successstatus = 2130837506;
			
			// aapt resource value: 0x7f020003
			public static int radio_checked_default = 2130837507;
			
			// aapt resource value: 0x7f020004
			public static int radio_checked_left = 2130837508;
			
			// aapt resource value: 0x7f020005
			public static int radio_checked_middle = 2130837509;
			
			// aapt resource value: 0x7f020006
			public static int radio_checked_right = 2130837510;
			
			// aapt resource value: 0x7f020007
			public static int radio_unchecked_default = 2130837511;
			
			// aapt resource value: 0x7f020008
			public static int radio_unchecked_left = 2130837512;
			
			// aapt resource value: 0x7f020009
			public static int radio_unchecked_middle = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public static int radio_unchecked_right = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public static int roundedbg = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public static int roundedbgdark = 2130837516;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f0a0003
			public static int bottom = 2131361795;
			
			// aapt resource value: 0x7f0a0007
			public static int loadingImage = 2131361799;
			
			// aapt resource value: 0x7f0a0005
			public static int loadingProgressBar = 2131361797;
			
			// aapt resource value: 0x7f0a0008
			public static int loadingProgressWheel = 2131361800;
			
			// aapt resource value: 0x7f0a0000
			public static int none = 2131361792;
			
			// aapt resource value: 0x7f0a0006
			public static int textViewStatus = 2131361798;
			
			// aapt resource value: 0x7f0a0004
			public static int top = 2131361796;
			
			// aapt resource value: 0x7f0a0001
			public static int triangle = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public static int underline = 2131361794;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Integer {
			
			// aapt resource value: 0x7f090000
			public static int default_circle_indicator_orientation = 2131296256;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public static int loading = 2130903040;
			
			// aapt resource value: 0x7f030001
			public static int loadingimage = 2130903041;
			
			// aapt resource value: 0x7f030002
			public static int loadingprogress = 2130903042;
			
			// aapt resource value: 0x7f030003
			public static int radio_button_item = 2130903043;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f040000
			public static int library_name = 2130968576;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f070000
			public static int RadioButton = 2131165184;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public partial class Styleable {
			
			// aapt resource value: { 0x010100C4, 0x010100D4, 0x7f01000d, 0x7f01000f, 0x7f010011, 0x7f010012, 0x7f010013, 0x7f010014, 0x7f010015 }
			public static int[] CirclePageIndicator = new int[] {
				16842948,
				16842964,
				2130771981,
				2130771983,
				2130771985,
				2130771986,
				2130771987,
				2130771988,
				2130771989};
			
			// aapt resource value: 1
			public static int CirclePageIndicator_android_background = 1;
			
			// aapt resource value: 0
			public static int CirclePageIndicator_android_orientation = 0;
			
			// aapt resource value: 2
			public static int CirclePageIndicator_centered = 2;
			
			// aapt resource value: 4
			public static int CirclePageIndicator_fillColor = 4;
			
			// aapt resource value: 5
			public static int CirclePageIndicator_pageColor = 5;
			
			// aapt resource value: 6
			public static int CirclePageIndicator_radius = 6;
			
			// aapt resource value: 7
			public static int CirclePageIndicator_snap = 7;
			
			// aapt resource value: 8
			public static int CirclePageIndicator_strokeColor = 8;
			
			// aapt resource value: 3
			public static int CirclePageIndicator_strokeWidth = 3;
			
			// aapt resource value: { 0x010100D4, 0x7f01000d, 0x7f01000e, 0x7f01000f, 0x7f010010, 0x7f010016, 0x7f010017 }
			public static int[] LinePageIndicator = new int[] {
				16842964,
				2130771981,
				2130771982,
				2130771983,
				2130771984,
				2130771990,
				2130771991};
			
			// aapt resource value: 0
			public static int LinePageIndicator_android_background = 0;
			
			// aapt resource value: 1
			public static int LinePageIndicator_centered = 1;
			
			// aapt resource value: 6
			public static int LinePageIndicator_gapWidth = 6;
			
			// aapt resource value: 5
			public static int LinePageIndicator_lineWidth = 5;
			
			// aapt resource value: 2
			public static int LinePageIndicator_selectedColor = 2;
			
			// aapt resource value: 3
			public static int LinePageIndicator_strokeWidth = 3;
			
			// aapt resource value: 4
			public static int LinePageIndicator_unselectedColor = 4;
			
			// aapt resource value: { 0x7f010000, 0x7f010001, 0x7f010002, 0x7f010003, 0x7f010004, 0x7f010005, 0x7f010006, 0x7f010007, 0x7f010008, 0x7f010009, 0x7f01000a, 0x7f01000b }
			public static int[] ProgressWheel = new int[] {
				2130771968,
				2130771969,
				2130771970,
				2130771971,
				2130771972,
				2130771973,
				2130771974,
				2130771975,
				2130771976,
				2130771977,
				2130771978,
				2130771979};
			
			// aapt resource value: 3
			public static int ProgressWheel_ahBarColor = 3;
			
			// aapt resource value: 11
			public static int ProgressWheel_ahBarLength = 11;
			
			// aapt resource value: 10
			public static int ProgressWheel_ahBarWidth = 10;
			
			// aapt resource value: 8
			public static int ProgressWheel_ahCircleColor = 8;
			
			// aapt resource value: 7
			public static int ProgressWheel_ahDelayMillis = 7;
			
			// aapt resource value: 9
			public static int ProgressWheel_ahRadius = 9;
			
			// aapt resource value: 4
			public static int ProgressWheel_ahRimColor = 4;
			
			// aapt resource value: 5
			public static int ProgressWheel_ahRimWidth = 5;
			
			// aapt resource value: 6
			public static int ProgressWheel_ahSpinSpeed = 6;
			
			// aapt resource value: 0
			public static int ProgressWheel_ahText = 0;
			
			// aapt resource value: 1
			public static int ProgressWheel_ahTextColor = 1;
			
			// aapt resource value: 2
			public static int ProgressWheel_ahTextSize = 2;
			
			// aapt resource value: { 0x01010095, 0x01010098, 0x010100D4, 0x7f01000e, 0x7f010018, 0x7f010019, 0x7f01001a, 0x7f01001b, 0x7f01001c, 0x7f01001d, 0x7f01001e, 0x7f01001f, 0x7f010020, 0x7f010021, 0x7f010022 }
			public static int[] TitlePageIndicator = new int[] {
				16842901,
				16842904,
				16842964,
				2130771982,
				2130771992,
				2130771993,
				2130771994,
				2130771995,
				2130771996,
				2130771997,
				2130771998,
				2130771999,
				2130772000,
				2130772001,
				2130772002};
			
			// aapt resource value: 2
			public static int TitlePageIndicator_android_background = 2;
			
			// aapt resource value: 1
			public static int TitlePageIndicator_android_textColor = 1;
			
			// aapt resource value: 0
			public static int TitlePageIndicator_android_textSize = 0;
			
			// aapt resource value: 4
			public static int TitlePageIndicator_clipPadding = 4;
			
			// aapt resource value: 5
			public static int TitlePageIndicator_footerColor = 5;
			
			// aapt resource value: 8
			public static int TitlePageIndicator_footerIndicatorHeight = 8;
			
			// aapt resource value: 7
			public static int TitlePageIndicator_footerIndicatorStyle = 7;
			
			// aapt resource value: 9
			public static int TitlePageIndicator_footerIndicatorUnderlinePadding = 9;
			
			// aapt resource value: 6
			public static int TitlePageIndicator_footerLineHeight = 6;
			
			// aapt resource value: 10
			public static int TitlePageIndicator_footerPadding = 10;
			
			// aapt resource value: 11
			public static int TitlePageIndicator_linePosition = 11;
			
			// aapt resource value: 12
			public static int TitlePageIndicator_selectedBold = 12;
			
			// aapt resource value: 3
			public static int TitlePageIndicator_selectedColor = 3;
			
			// aapt resource value: 13
			public static int TitlePageIndicator_titlePadding = 13;
			
			// aapt resource value: 14
			public static int TitlePageIndicator_topPadding = 14;
			
			// aapt resource value: { 0x010100D4, 0x7f01000e, 0x7f010023, 0x7f010024, 0x7f010025 }
			public static int[] UnderlinePageIndicator = new int[] {
				16842964,
				2130771982,
				2130772003,
				2130772004,
				2130772005};
			
			// aapt resource value: 0
			public static int UnderlinePageIndicator_android_background = 0;
			
			// aapt resource value: 3
			public static int UnderlinePageIndicator_fadeDelay = 3;
			
			// aapt resource value: 4
			public static int UnderlinePageIndicator_fadeLength = 4;
			
			// aapt resource value: 2
			public static int UnderlinePageIndicator_fades = 2;
			
			// aapt resource value: 1
			public static int UnderlinePageIndicator_selectedColor = 1;
			
			// aapt resource value: { 0x7f01000c }
			public static int[] ViewPagerIndicator = new int[] {
				2130771980};
			
			// aapt resource value: 0
			public static int ViewPagerIndicator_vpiCirclePageIndicatorStyle = 0;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
