// Console entry of the place APIs' replacement (stands in for Google Geocoding / Places and Foursquare venues).
// Usage: dotnet run --project stubs/Places [port]; the port may also come from IXDETEC_PLACES_PORT; 0 or none picks a free one.
using System;
using System.Threading;

namespace Ixdetec.Places
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var portText = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("IXDETEC_PLACES_PORT");
            int port = 0;
            if (!string.IsNullOrEmpty(portText) && !int.TryParse(portText, out port))
            {
                Console.Error.WriteLine("port must be a number: " + portText);
                return 2;
            }

            var server = new PlacesServer();
            var url = server.Start(port);
            Console.WriteLine("Place APIs replacement listening on " + url);
            Console.WriteLine("  IXDETEC_GOOGLE_MAPS_URL=" + url + "maps/api/");
            Console.WriteLine("  IXDETEC_FOURSQUARE_URL=" + url + "v2/");

            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
            stop.Wait();
            server.Stop();
            return 0;
        }
    }
}
