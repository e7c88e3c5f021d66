/*
 * Platform contract that fills Locations from search text and resolves coordinates to a Location
 * asynchronously.
 */
using System.Threading.Tasks;
using Ixdetec.Client.ClientService.Model;

namespace Ixdetec.Client.ClientService.Platform
{
    public interface ILocalSearchService
    {
        LocationSet Locations { get; set; }
        void Populate(string searchText);
        Task<Location> ReverseGeoLocation(double latitude, double longitude);
    }
}
