// Console entry of the backend replacement (stands in for the app's hosted backend).
// Usage: dotnet run --project stubs/Server [port]; the port may also come from IXDETEC_SERVER_PORT; 0 or none picks a free one.
using System;
using System.Threading;

namespace Ixdetec.Server
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var portText = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("IXDETEC_SERVER_PORT");
            int port = 0;
            if (!string.IsNullOrEmpty(portText) && !int.TryParse(portText, out port))
            {
                Console.Error.WriteLine("port must be a number: " + portText);
                return 2;
            }

            var server = new BackendServer();
            server.Backend.MessageSent += m => Console.WriteLine("message to " + m.To + ": " + m.Text);
            var url = server.Start(port);
            Console.WriteLine("Ixdetec backend replacement listening on " + url);

            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
            stop.Wait();
            server.Stop();
            return 0;
        }
    }
}
