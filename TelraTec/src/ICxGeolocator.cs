/*
 * Contract for the current position, with fallback positions for default and simulator use.
 */
namespace TelraTec
{
	public interface ICxGeolocator
	{
		CxLocation GetCurrentLocation();

		CxLocation DefaultLocation { get; }

		CxLocation SimulatorLocation { get; }
	}
}
