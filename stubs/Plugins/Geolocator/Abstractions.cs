// Stand-in for the Geolocator plugin's portable abstractions (Geolocator.Plugin.Abstractions): the locator
// interface and the position it answers with. The platform locator (CrossGeolocator.Current) is in the
// Android stand-in.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Geolocator.Plugin.Abstractions
{
    public partial interface IGeolocator
    {
        double DesiredAccuracy { get; set; }
        bool IsGeolocationAvailable { get; }
        bool IsGeolocationEnabled { get; }
        Task<Position> GetPositionAsync(int timeoutMilliseconds = Timeout.Infinite, CancellationToken? token = null, bool includeHeading = false);
    }

    public partial class Position
    {
        public DateTimeOffset Timestamp { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Accuracy { get; set; }
    }

    public partial class GeolocationException : Exception
    {
        public GeolocationException(GeolocationError error) : base("A geolocation error occured: " + error)
        {
            Error = error;
        }

        public GeolocationError Error { get; }
    }

    public enum GeolocationError
    {
        PositionUnavailable,
        Unauthorized,
    }
}
