/*
 * Contract for opening a location or a route in Apple Maps or Google Maps, given either as strings
 * or as float latitude/longitude pairs.
 */
namespace TelraTec
{
	public interface ICxMaps
	{
		void OpenLocation(CxMapsProvider provider, string location);

		void OpenLocation(CxMapsProvider provider, float latitude, float longitude);

		void OpenRoute(CxMapsProvider provider, string from, string to);

		void OpenRoute(CxMapsProvider provider, float fromLatitude, float fromLongitude, float toLatitude, float toLongitude);
	}
}
