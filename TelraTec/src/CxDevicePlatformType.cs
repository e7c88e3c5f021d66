/*
 * Maps device platform values to upper-case string codes, such as WINDOWS_STORE for WindowsStore,
 * and back; the two extension methods are inverses for the six named members.
 */
namespace TelraTec
{
	public enum CxDevicePlatformType
	{
		iOS = 0,
		Android = 1,
		WindowsPhone8 = 2,
		Windows = 3,
		WindowsStore = 4,
		MacOSX = 5,
	}

	public static class CxDevicePlatformTypeExtensions
	{
		public static CxDevicePlatformType ToCxDevicePlatformType(this string value)
		{
			switch (value)
			{
				// Codes must match exactly, so mixed-case "iOS" does not equal "IOS" and falls
				// through to the throw.
				case "IOS":
					return CxDevicePlatformType.iOS;
				case "ANDROID":
					return CxDevicePlatformType.Android;
				case "WINDOWS_PHONE8":
					return CxDevicePlatformType.WindowsPhone8;
				case "WINDOWS":
					return CxDevicePlatformType.Windows;
				case "WINDOWS_STORE":
					return CxDevicePlatformType.WindowsStore;
				case "MACOSX":
					return CxDevicePlatformType.MacOSX;	
			}

			throw new System.ArgumentException("[" + value + "] not known for CxDevicePlatformType");
		}

		public static string ToStringValue(this CxDevicePlatformType value)
		{
			switch (value)
			{
				case CxDevicePlatformType.iOS:
					return "IOS";
				case CxDevicePlatformType.Android:
					return "ANDROID";
				case CxDevicePlatformType.WindowsPhone8:
					return "WINDOWS_PHONE8";
				case CxDevicePlatformType.Windows:
					return "WINDOWS";
				case CxDevicePlatformType.WindowsStore:
					return "WINDOWS_STORE";
				case CxDevicePlatformType.MacOSX:
					return "MACOSX";	
			}

			// Any value outside the six named members, for example (CxDevicePlatformType)9,
			// returns null.
			return null;
		}
	}
}
