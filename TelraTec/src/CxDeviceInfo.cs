/*
 * Settable implementation of ICxDeviceInfo that holds device facts as plain properties; derived
 * classes can override Initialize, since the base version leaves every property at its default.
 */
namespace TelraTec
{
	public class CxDeviceInfo : ICxDeviceInfo
	{
		public string Culture { get; set; }

		public string DeviceIdentifier { get; set; }

		public double DoubleDensity { get; set; }

		public CxDeviceFormFactorType FormFactor { get; set; }

		public int Height { get; set; }

		public bool IsSimulator { get; set; }

		public string Language { get; set; }

		public string Model { get; set; }

		public CxDevicePlatformType Platform { get; set; }

		public string PlatformVersion { get; set; }

		public int Width { get; set; }

		public virtual void Initialize ()
		{
			// default: do nothing
		}
	}
}
