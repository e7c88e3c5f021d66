/*
 * Populate and ReverseGeoLocation both go through the private Get<T>, which builds the request
 * URL, sends it on one shared HttpClient and reads the JSON with DataContractJsonSerializer.
 * Get<T> answers null on a non-success status or any exception. Populate blocks on it and rebuilds
 * Locations from every result, while ReverseGeoLocation awaits it and maps only the first result.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Platform;
using Ixdetec.Client.Native.Services;
using TelraTec.Client;
using Xamarin.Forms;

[assembly: Dependency(typeof(LocalSearchService))]

namespace Ixdetec.Client.Native.Services
{
    /// <summary>
    /// Address search (Google Places text search) and reverse geocoding (Google Geocoding), read into the reply
    /// classes of GoogleGeocodingService.cs. The API's URL comes from IXDETEC_GOOGLE_MAPS_URL, else Google's own;
    /// IXDETEC_GOOGLE_API_KEY, when set, is sent as the key.
    /// </summary>
    public class LocalSearchService : ILocalSearchService
    {
        /// <summary>
        /// One client is shared by all instances; a request over 10 seconds throws, and Get turns
        /// that into null.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        public static string BaseUrl
        {
            // The path is appended directly, so a value set in the variable needs a trailing
            // slash.
            get { return Environment.GetEnvironmentVariable("IXDETEC_GOOGLE_MAPS_URL") ?? "https://maps.googleapis.com/maps/api/"; }
        }

        public LocationSet Locations { get; set; }

        /// <summary>
        /// Fills Locations with the addresses found for the text, each with its place id; empty when none is found
        /// or the service cannot be reached.
        /// </summary>
        public void Populate(string searchText)
        {
            // Replaced before the blank-text check, so a blank search or failed request leaves an
            // empty set, not the previous results.
            Locations = new LocationSet();
            if (string.IsNullOrWhiteSpace(searchText))
                return;

            // Blocks the caller; Get's awaits use ConfigureAwait(false), so they need not resume
            // on the caller's context.
            var places = Get<GooglePlaces>("place/textsearch/json?query=" + Uri.EscapeDataString(searchText)).GetAwaiter().GetResult();
            if (places == null || places.Results == null)
                return;

            foreach (var result in places.Results)
            {
                var location = Locations.Add(result.Name, result.FormattedAddress, null, null, result.Geometry.Location.Latitude, result.Geometry.Location.Longitude, result.Icon, null, DateTime.Now, 0);
                location.Id = result.Id;
                location.Type = LocationType.AddressLocation;
            }
        }

        /// <summary>
        /// The nearest known address to the point, as the current location, or null when none is found.
        /// </summary>
        public async Task<Location> ReverseGeoLocation(double latitude, double longitude)
        {
            // Invariant culture keeps the decimal point, so 52.5 and 4.25 give "52.5,4.25" even
            // where the device writes commas.
            var latlng = latitude.ToString(CultureInfo.InvariantCulture) + "," + longitude.ToString(CultureInfo.InvariantCulture);
            var geocoding = await Get<GoogleGeocoding>("geocode/json?latlng=" + latlng);
            var result = geocoding == null || geocoding.Results == null ? null : geocoding.Results.FirstOrDefault();
            if (result == null)
                return null;

            var components = result.AddressComponents ?? new System.Collections.Generic.List<GoogleGeocodingAddressComponent>();
            // For components street, locality "Springfield" and country, part("locality") finds
            // the second, so Place becomes "Springfield".
            Func<string, GoogleGeocodingAddressComponent> part = type => components.FirstOrDefault(c => c.Types != null && c.Types.Contains(type));
            return new Location
            {
                Name = components.Select(c => c.long_name).FirstOrDefault(),
                Title = result.FormattedAddress,
                Place = part("locality") == null ? null : part("locality").long_name,
                Country = part("country") == null ? null : part("country").long_name,
                Latitude = result.Geometry.Location.Latitude,
                Longitude = result.Geometry.Location.Longitude,
                Type = LocationType.CurrentLocation,
            };
        }

        private static async Task<T> Get<T>(string pathAndQuery) where T : class
        {
            var url = BaseUrl + pathAndQuery;
            var key = Environment.GetEnvironmentVariable("IXDETEC_GOOGLE_API_KEY");
            // Appended with "&", which relies on each path passed in already carrying a "?" query.
            if (!string.IsNullOrEmpty(key))
                url += "&key=" + Uri.EscapeDataString(key);
            try
            {
                using (var response = await Http.GetAsync(url).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                        return null;
                    var data = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    // A body that does not fit T throws here and falls to the catch.
                    return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(new MemoryStream(data));
                }
            }
            catch (Exception ex)
            {
                // Only logged at debug level; callers cannot tell this from a non-success status.
                CxApp.Log.Debug("LocalSearchService", ex);
                return null;
            }
        }
    }
}
