using System;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Utilities;
using Ixdetec.Client.Native.Services;
using Ixdetec.Places;
using Xunit;

namespace Ixdetec.Tests.Jobs
{
    /// <summary>Create an ixdetec: description, date, place, invitees, type, seats (issue 13).</summary>
    public class CreateIxdetecTests : IDisposable
    {
        readonly PlacesServer _places = new PlacesServer();

        public CreateIxdetecTests()
        {
            var url = _places.Start(0);
            System.Environment.SetEnvironmentVariable("IXDETEC_FOURSQUARE_URL", url + "v2/");
            System.Environment.SetEnvironmentVariable("IXDETEC_GOOGLE_MAPS_URL", url + "maps/api/");
        }

        public void Dispose()
        {
            _places.Stop();
        }

        [Fact]
        public void VenueSearchFindsTheVenuesAroundTheSearchPointByTheirWords()
        {
            var provider = new FoursquareProvider();
            provider.Populate("philz cof", 37.335556f, -122.00917f);
            var venue = Assert.Single(provider.Locations);
            Assert.Equal(("4b8a1f2ef964a520c8663ae3", "Philz Coffee", LocationType.VenueLocation), (venue.Id, venue.Name, venue.Type));

            provider.Populate("coffee", 52.37f, 4.89f);
            Assert.Empty(provider.Locations);
        }

        [Fact]
        public void AddressSearchAndReverseGeocodingAnswerFromGoogle()
        {
            var service = new LocalSearchService();
            service.Populate("infinite loop");
            Assert.Equal(LocationType.AddressLocation, Assert.Single(service.Locations).Type);

            var here = service.ReverseGeoLocation(52.3732, 4.8925).Result;
            Assert.Equal(("Dam 1", "Amsterdam", LocationType.CurrentLocation), (here.Name, here.Place, here.Type));
        }

        [Fact]
        public void AnAppLinkFillsTheIxdetecAndDropsASignedCoordinate()
        {
            var ixdetec = Client.ClientService.Model.Ixdetec.CreateFromUrl("?subject=Picnic%20in%20the%20park&location=Vondelpark&date=203001021830&latitude=52.358&longitude=-4.8686");
            Assert.Equal(("Picnic in the park", "Vondelpark", new DateTime(2030, 1, 2, 18, 30, 0), 52.358, 0d), (ixdetec.Description, ixdetec.LocationTitle, ixdetec.Start, ixdetec.Latitude, ixdetec.Longitude));
        }
    }
}
