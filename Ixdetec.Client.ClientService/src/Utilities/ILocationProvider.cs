/*
 * Contract for a named location source that fills Locations from search text. Coordinates default
 * to 0 and city to null when omitted.
 */
using Ixdetec.Client.ClientService.Model;

namespace Ixdetec.Client.ClientService.Utilities
{
    public interface ILocationProvider
    {
        LocationSet Locations { get; }
        string ProviderName { get; }
        void Populate(string searchText, float latitude = 0, float longitude = 0, string city = null);
    }
}
