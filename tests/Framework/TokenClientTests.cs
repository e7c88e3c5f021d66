/*
 * Checks, against a local HttpListener, that CxTokenClientService signs its posts and retries
 * them. Serve answers exactly two requests with the status the test chooses, and awaiting it at
 * the end proves both requests came. FreePort picks the port, and each test starts the Android
 * host first, since the client reads the device identifier from it.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Android.Host;
using Ixdetec.Tests.Droid;
using TelraTec.Client;
using TelraTec.Security;
using TelraTec.ServiceStack;
using Xunit;

namespace Ixdetec.Tests.Framework
{
    /// <summary>TelraTec.ServiceStack's token client signs each request so that a server holding the secret can check it.</summary>
    [Collection(AndroidHostCollection.Name)]
    public class TokenClientTests
    {
        /// <summary>
        /// Builds a CxTokenClientService with the URL and secret each test gives it.
        /// </summary>
        private class Client : CxTokenClientService
        {
            public Client(string url, string secret) : base(url, secret) { }
        }

        [Fact]
        public async Task ServerAcceptsTheTokenMadeWithItsSecretOnly()
        {
            AndroidHost.Start();
            var url = "http://127.0.0.1:" + FreePort() + "/";
            using var listener = new HttpListener();
            // Answers 200 only when the path is the CxRequest reply route, the Client header is
            // the device identifier, and Authorization is "Token " plus the token made from
            // "server-secret" and that Client value. Anything else gets 401.
            var serving = Serve(listener, url, (request, i) =>
                request.Url.AbsolutePath == "/json/reply/CxRequest"
                && request.Headers["Client"] == CxApp.DeviceInfo.DeviceIdentifier
                && request.Headers["Authorization"] == "Token " + AuthProvider.GetToken("server-secret", request.Headers["Client"]) ? 200 : 401);

            Assert.NotNull(await new Client(url, "server-secret").Post(new CxRequest()));
            // A token made with another secret gets a 401, and Post then returns null.
            Assert.Null(await new Client(url, "other-secret").Post(new CxRequest()));
            await serving;
        }

        [Fact]
        public async Task PostWithRetrySendsAgainAfterAFailedAttempt()
        {
            AndroidHost.Start();
            var url = "http://127.0.0.1:" + FreePort() + "/";
            using var listener = new HttpListener();
            // The first request gets 500 and the second 200. If no retry were sent, the server
            // task would never finish and the await below would not complete.
            var serving = Serve(listener, url, (request, i) => i == 0 ? 500 : 200);

            Assert.NotNull(await new Client(url, "server-secret").PostWithRetry(new CxRequest()));
            await serving;
        }

        /// <summary>Answers two requests at the URL with an empty JSON object and the status given for each (the request, its number from 0).</summary>
        private static Task Serve(HttpListener listener, string url, Func<HttpListenerRequest, int, int> status)
        {
            listener.Prefixes.Add(url);
            listener.Start();
            return Task.Run(async () =>
            {
                for (var i = 0; i < 2; i++)
                {
                    var context = await listener.GetContextAsync();
                    context.Response.StatusCode = status(context.Request, i);
                    var body = Encoding.UTF8.GetBytes("{}");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
        }

        /// <summary>
        /// Binds port 0 so the system picks a free port, reads that number, and frees the port
        /// again for the HttpListener to take.
        /// </summary>
        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}
