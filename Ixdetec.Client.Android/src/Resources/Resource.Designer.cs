#pragma warning disable 1591
// The Android head's generated resource ids (in the style of TelraTec.Forms.Android's Resource.Designer.cs), with the resources
// the head's code names: the notification icon, the two crop layouts and the image views in them. The ids
// follow on after TelraTec.Forms.Android's, as the generator numbers an app's resources after its libraries'.

namespace Ixdetec.Client.NativeImplementation {
	
	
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
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f02000d
			public static int ic_stat_name = 2130837517;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f0a000a
			public static int CropImage = 2131361802;
			
			// aapt resource value: 0x7f0a0009
			public static int imageView = 2131361801;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f030004
			public static int CropImagePage = 2130903044;
			
			// aapt resource value: 0x7f030005
			public static int CropPage = 2130903045;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
	}
}
#pragma warning restore 1591
