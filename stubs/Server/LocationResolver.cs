// Stands in for the backend's look-up of a venue or address that the app sends by its id alone (LocationId, no
// name or title): asks the Foursquare venues API (venues/{id}), then Google Places (place/details/json), at the
// URLs IXDETEC_FOURSQUARE_URL / IXDETEC_GOOGLE_MAPS_URL name (the place replacement; unset: no look-up), and fills the place's fields.
using System;
using System.Net.Http;
using System.Text.Json;

namespace Ixdetec.Server
{
    public static class LocationResolver
    {
        private static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        public static void Fill(Shared.Model.Ixdetec ixdetec)
        {
            if (string.IsNullOrEmpty(ixdetec.LocationId) || !string.IsNullOrEmpty(ixdetec.LocationName) || !string.IsNullOrEmpty(ixdetec.LocationTitle))
            {
                return;
            }
            var id = Uri.EscapeDataString(ixdetec.LocationId);
            var foursquare = Environment.GetEnvironmentVariable("IXDETEC_FOURSQUARE_URL");
            var google = Environment.GetEnvironmentVariable("IXDETEC_GOOGLE_MAPS_URL");
            var venue = foursquare == null ? null : Get(foursquare + "venues/" + id + "?v=20140806", "response", "venue");
            if (venue.HasValue)
            {
                var location = venue.Value.GetProperty("location");
                ixdetec.LocationName = Text(venue.Value, "name");
                ixdetec.LocationTitle = Text(location, "address");
                ixdetec.LocationPlace = Text(location, "city");
                ixdetec.LocationCountry = Text(location, "country");
                ixdetec.Latitude = location.GetProperty("lat").GetDouble();
                ixdetec.Longitude = location.GetProperty("lng").GetDouble();
                ixdetec.LocationType = "VENUE";
                return;
            }
            var place = google == null ? null : Get(google + "place/details/json?placeid=" + id, "result");
            if (place.HasValue)
            {
                var point = place.Value.GetProperty("geometry").GetProperty("location");
                ixdetec.LocationName = Text(place.Value, "name");
                ixdetec.LocationTitle = Text(place.Value, "formatted_address");
                ixdetec.Latitude = point.GetProperty("lat").GetDouble();
                ixdetec.Longitude = point.GetProperty("lng").GetDouble();
                ixdetec.LocationType = "ADDRESS";
            }
        }

        private static string Text(JsonElement element, string name) =>
            element.TryGetProperty(name, out var value) && value.ValueKind == JsonValueKind.String ? value.GetString() : null;

        private static JsonElement? Get(string url, params string[] path)
        {
            try
            {
                using (var response = Http.GetAsync(url).GetAwaiter().GetResult())
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        return null;
                    }
                    var element = JsonDocument.Parse(response.Content.ReadAsStringAsync().GetAwaiter().GetResult()).RootElement;
                    foreach (var name in path)
                    {
                        if (!element.TryGetProperty(name, out element))
                        {
                            return null;
                        }
                    }
                    return element;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
