// Stands in for the place databases behind Google Geocoding / Places and Foursquare venues: the places of
// places.json, with text search (every word of the query begins a word of the place) and nearest-place lookup.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace Ixdetec.Places
{
    /// <summary>One place of the data file: a venue (Foursquare) or an address (Google); both APIs share the ids.</summary>
    public class Place
    {
        public string Id { get; set; }
        public string Kind { get; set; }
        public string Name { get; set; }
        public string Category { get; set; }
        public string Icon { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string PostalCode { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string CountryCode { get; set; }
        public double Lat { get; set; }
        public double Lng { get; set; }

        public bool IsVenue => Kind == "venue";

        public string FormattedAddress => string.Join(", ", new[] { Address, (PostalCode + " " + City).Trim(), Country }.Where(p => !string.IsNullOrEmpty(p)));
    }

    public class PlacesData
    {
        public PlacesData(IEnumerable<Place> places)
        {
            Places = places.ToList();
        }

        public IReadOnlyList<Place> Places { get; }

        /// <summary>The places of the shipped places.json.</summary>
        public static PlacesData Load()
        {
            using (var stream = typeof(PlacesData).Assembly.GetManifestResourceStream("places.json"))
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                return new PlacesData(JsonConvert.DeserializeObject<List<Place>>(reader.ReadToEnd()));
            }
        }

        public Place ById(string id) => Places.FirstOrDefault(p => p.Id == id);

        /// <summary>
        /// The places whose words begin with every word of the query (case and accents ignored), the ones whose name
        /// matches first, then nearest to the centre when one is given, else by name.
        /// </summary>
        public List<Place> Search(string query, Func<Place, bool> filter = null, double? lat = null, double? lng = null)
        {
            var terms = Words(query);
            return Places.Where(p => (filter == null || filter(p)) && terms.Count > 0 && terms.All(t => Words(Text(p)).Any(w => w.StartsWith(t, StringComparison.Ordinal))))
                .OrderByDescending(p => terms.All(t => Words(p.Name).Any(w => w.StartsWith(t, StringComparison.Ordinal))))
                .ThenBy(p => lat.HasValue && lng.HasValue ? Distance(lat.Value, lng.Value, p.Lat, p.Lng) : 0)
                .ThenBy(p => p.Name, StringComparer.OrdinalIgnoreCase)
                .ToList();
        }

        /// <summary>The places nearest to the point, nearest first.</summary>
        public List<Place> Nearest(double lat, double lng, Func<Place, bool> filter = null)
        {
            return Places.Where(p => filter == null || filter(p)).OrderBy(p => Distance(lat, lng, p.Lat, p.Lng)).ToList();
        }

        /// <summary>The centre of the places in the named city (case and accents ignored), or null when none is.</summary>
        public Tuple<double, double> CityCentre(string city)
        {
            var name = string.Join(" ", Words(city));
            var inCity = Places.Where(p => string.Join(" ", Words(p.City)) == name).ToList();
            return inCity.Count == 0 ? null : Tuple.Create(inCity.Average(p => p.Lat), inCity.Average(p => p.Lng));
        }

        /// <summary>Great-circle distance in metres.</summary>
        public static double Distance(double lat1, double lng1, double lat2, double lng2)
        {
            const double radius = 6371000;
            var dLat = (lat2 - lat1) * Math.PI / 180;
            var dLng = (lng2 - lng1) * Math.PI / 180;
            var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                    + Math.Cos(lat1 * Math.PI / 180) * Math.Cos(lat2 * Math.PI / 180) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
            return 2 * radius * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }

        private static string Text(Place p) => string.Join(" ", p.Name, p.Category, p.Address, p.City, p.PostalCode, p.State, p.Country);

        private static List<string> Words(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return new List<string>();
            }
            var plain = new StringBuilder();
            foreach (var c in text.Normalize(NormalizationForm.FormD))
            {
                var category = CharUnicodeInfo.GetUnicodeCategory(c);
                if (category == UnicodeCategory.NonSpacingMark)
                {
                    continue;
                }
                plain.Append(char.IsLetterOrDigit(c) ? char.ToLowerInvariant(c) : ' ');
            }
            return plain.ToString().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }
    }
}
