// Stand-in for the Geolocator plugin's Android part (Geolocator.Plugin.CrossGeolocator and its Android
// GeolocatorImplementation): the device's location is the host's (Android.Host.AndroidHost.SetLocation);
// without one the lookup times out as it would without a fix.
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.Host;
using Geolocator.Plugin.Abstractions;

namespace Geolocator.Plugin
{
    public static partial class CrossGeolocator
    {
        private static readonly Lazy<IGeolocator> Implementation = new Lazy<IGeolocator>(() => new GeolocatorImplementation());

        public static IGeolocator Current => Implementation.Value;
    }

    public partial class GeolocatorImplementation : IGeolocator
    {
        public double DesiredAccuracy { get; set; } = 100;

        public bool IsGeolocationAvailable => true;

        public bool IsGeolocationEnabled => AndroidHost.LocationEnabled;

        public async Task<Position> GetPositionAsync(int timeoutMilliseconds = Timeout.Infinite, CancellationToken? token = null, bool includeHeading = false)
        {
            if (!AndroidHost.LocationEnabled)
                throw new GeolocationException(GeolocationError.Unauthorized);
            var location = AndroidHost.Location;
            if (location == null)
            {
                await Task.Delay(timeoutMilliseconds, token ?? CancellationToken.None).ConfigureAwait(false);
                throw new TaskCanceledException("No location fix in " + timeoutMilliseconds + " ms.");
            }
            await Task.Delay(AndroidHost.LocationFixTime).ConfigureAwait(false);
            return new Position { Latitude = location.Value.Latitude, Longitude = location.Value.Longitude, Accuracy = DesiredAccuracy, Timestamp = DateTimeOffset.UtcNow };
        }
    }
}

namespace Android.Host
{
    public static partial class AndroidHost
    {
        /// <summary>Whether the user has location turned on.</summary>
        public static bool LocationEnabled { get; set; }

        /// <summary>The device's location fix, or null for none.</summary>
        public static (double Latitude, double Longitude)? Location { get; set; }

        /// <summary>How long the device takes to get its location fix.</summary>
        public static TimeSpan LocationFixTime { get; set; }
    }
}
