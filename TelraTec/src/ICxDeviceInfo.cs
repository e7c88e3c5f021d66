/*
 * Read-only contract for device facts such as screen size, density, culture and platform, plus an
 * Initialize step.
 */
namespace TelraTec
{
	public interface ICxDeviceInfo
	{
		string Culture { get; }

		string DeviceIdentifier { get; }

		double DoubleDensity { get; }

		CxDeviceFormFactorType FormFactor { get; }

		int Height { get; }

		bool IsSimulator { get; }

		string Language { get; }

		string Model { get; }

		CxDevicePlatformType Platform { get; }

		string PlatformVersion { get; }

		int Width { get; }

		void Initialize();
	}
}
