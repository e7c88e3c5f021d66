/*
 * Queries a venue search web API over HTTP and turns its JSON answer into a LocationSet of venue
 * locations. Populate builds the URL from the search text, a point or a city, and optional client
 * credentials read from environment variables. It then blocks on the request and fills a
 * LocationSet that replaces Locations on every call.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using Ixdetec.Client.ClientService.Model;
using Newtonsoft.Json.Linq;
using TelraTec.Client;

namespace Ixdetec.Client.ClientService.Utilities
{
    /// <summary>
    /// Venue search on the Foursquare venues API (v2/venues/search), around the given point, else near the given
    /// city. The API's URL comes from IXDETEC_FOURSQUARE_URL, else Foursquare's own; IXDETEC_FOURSQUARE_CLIENT_ID
    /// and IXDETEC_FOURSQUARE_CLIENT_SECRET, when set, are sent as the client credentials.
    /// </summary>
    public class FoursquareProvider : ILocationProvider
    {
        /// <summary>
        /// Shared by every instance and call; a request that takes over 10 seconds throws and ends
        /// in the catch below with no venues.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        public static string BaseUrl
        {
            // Read on each use, and the search path is appended directly, so a value set here must
            // end with a slash.
            get { return System.Environment.GetEnvironmentVariable("IXDETEC_FOURSQUARE_URL") ?? "https://api.foursquare.com/v2/"; }
        }

        public LocationSet Locations { get; private set; } = new LocationSet();

        public string ProviderName
        {
            get { return "Foursquare"; }
        }

        /// <summary>
        /// Fills Locations with the venues found, each with its venue id; empty when none is found or the service
        /// cannot be reached.
        /// </summary>
        public void Populate(string searchText, float latitude = 0, float longitude = 0, string city = null)
        {
            // Replaced before the request, so venues from an earlier search never survive a failed
            // one.
            Locations = new LocationSet();
            // A fixed API version date, and at most 30 venues per answer.
            var url = BaseUrl + "venues/search?v=20140806&limit=30";
            if (!string.IsNullOrEmpty(searchText))
                url += "&query=" + Uri.EscapeDataString(searchText);
            // A point of exactly 0,0 counts as none given. With latitude 52.37 and longitude 4.89
            // the URL gets &ll=52.37,4.89, and the invariant culture keeps the dot. With 0,0 and
            // the city Paris it gets &near=Paris instead, and with neither it names no place.
            if (latitude != 0 || longitude != 0)
                url += "&ll=" + latitude.ToString(CultureInfo.InvariantCulture) + "," + longitude.ToString(CultureInfo.InvariantCulture);
            else if (!string.IsNullOrEmpty(city))
                url += "&near=" + Uri.EscapeDataString(city);
            var clientId = System.Environment.GetEnvironmentVariable("IXDETEC_FOURSQUARE_CLIENT_ID");
            // The secret is sent only when an id is set; a missing secret goes as an empty value.
            if (!string.IsNullOrEmpty(clientId))
                url += "&client_id=" + Uri.EscapeDataString(clientId) + "&client_secret=" + Uri.EscapeDataString(System.Environment.GetEnvironmentVariable("IXDETEC_FOURSQUARE_CLIENT_SECRET") ?? "");

            try
            {
                // Waits synchronously on the request, so the caller's thread blocks for up to the
                // timeout.
                var response = Http.GetAsync(url).GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                    return;
                // A non-success status returns above, and an answer with no response.venues array
                // stops here; either way Locations stays empty.
                var venues = JObject.Parse(response.Content.ReadAsStringAsync().GetAwaiter().GetResult()).SelectToken("response.venues") as JArray;
                if (venues == null)
                    return;
                foreach (JObject venue in venues)
                {
                    // Missing location fields fall back: the address to the formattedAddress parts
                    // joined with ", " (empty when absent), and the coordinates to 0.
                    var location = venue["location"] as JObject ?? new JObject();
                    // The icon URL is prefix, "64" and suffix joined: a prefix ending in food_
                    // with suffix .png gives food_64.png. A venue without categories gets no icon.
                    var icon = venue.SelectToken("categories[0].icon");
                    var item = Locations.Add(
                        (string)venue["name"],
                        (string)location["address"] ?? string.Join(", ", (location["formattedAddress"] ?? new JArray()).Select(a => (string)a)),
                        (string)location["country"],
                        (string)location["city"],
                        (double?)location["lat"] ?? 0,
                        (double?)location["lng"] ?? 0,
                        icon == null ? null : (string)icon["prefix"] + "64" + (string)icon["suffix"],
                        null,
                        DateTime.Now,
                        0);
                    item.Id = (string)venue["id"];
                    item.Type = LocationType.VenueLocation;
                }
            }
            catch (Exception ex)
            {
                // Network, parse and cast errors are only logged at debug level; venues added
                // before the error stay in Locations.
                CxApp.Log.Debug("FoursquareProvider", ex);
            }
        }
    }
}
