// Stands in for the HTTP front of the app's backend: POST {base}json/reply/{RequestTypeName} with the Ixdetec project's request
// classes as ServiceStack.Text JSON, token check against the Client header, plus GET {base}blob/... (stored images)
// and the links the server's messages carry (verify/..., reset/...). Listens on 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Ixdetec.ServiceInterface;
using ServiceStack.Text;
using TelraTec.Security;

namespace Ixdetec.Server
{
    /// <summary>The backend replacement, startable in-process: Start(port) returns the base URL, Stop() ends it.</summary>
    public class BackendServer
    {
        private static readonly Dictionary<string, Type> Operations =
            typeof(BaseMessage).Assembly.GetTypes().Where(t => typeof(BaseMessage).IsAssignableFrom(t)).ToDictionary(t => t.Name);

        private HttpListener _listener;

        public BackendServer() : this(new Backend())
        {
        }

        public BackendServer(Backend backend)
        {
            Backend = backend;
        }

        public Backend Backend { get; }

        public string BaseUrl { get; private set; }

        /// <summary>Raised with each message the server is sent, before it answers it.</summary>
        public event Action<BaseMessage> Received;

        /// <summary>Starts listening on 127.0.0.1 at the port (0 = a free one) and returns the base URL, ending in "/".</summary>
        public string Start(int port = 0)
        {
            for (var attempt = 0; ; attempt++)
            {
                var chosen = port != 0 ? port : FreePort();
                var listener = new HttpListener();
                listener.Prefixes.Add("http://127.0.0.1:" + chosen + "/");
                try
                {
                    listener.Start();
                }
                catch (HttpListenerException) when (port == 0 && attempt < 5)
                {
                    continue;
                }
                _listener = listener;
                BaseUrl = "http://127.0.0.1:" + chosen + "/";
                Task.Run(Loop);
                return BaseUrl;
            }
        }

        public void Stop()
        {
            var listener = _listener;
            _listener = null;
            if (listener != null && listener.IsListening)
            {
                listener.Stop();
                listener.Close();
            }
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private async Task Loop()
        {
            var listener = _listener;
            while (listener != null && listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Serve(context));
            }
        }

        private void Serve(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                var request = context.Request;
                var baseUrl = request.Url.GetLeftPart(UriPartial.Authority) + "/";
                var path = request.Url.AbsolutePath.TrimStart('/');
                if (request.HttpMethod == "POST" && path.StartsWith("json/reply/", StringComparison.OrdinalIgnoreCase))
                {
                    ServeMessage(context, path.Substring("json/reply/".Length), baseUrl);
                }
                else if (request.HttpMethod == "GET" && path.StartsWith("blob/", StringComparison.Ordinal))
                {
                    var data = Backend.Blob(path.Substring("blob/".Length));
                    Write(response, data == null ? 404 : 200, "image/jpeg", data ?? new byte[0]);
                }
                else if (request.HttpMethod == "GET" && path.IndexOf('/') > 0)
                {
                    var text = Backend.FollowLink(path.Substring(0, path.IndexOf('/')), path.Substring(path.IndexOf('/') + 1));
                    Write(response, text == null ? 404 : 200, "text/plain", Encoding.UTF8.GetBytes(text ?? "unknown link"));
                }
                else
                {
                    Write(response, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                }
            }
            catch (Exception exception)
            {
                Console.Error.WriteLine(exception);
                try
                {
                    WriteStatus(response, 500, "ServerError", exception.Message);
                }
                catch (Exception)
                {
                }
            }
        }

        private void ServeMessage(HttpListenerContext context, string operation, string baseUrl)
        {
            var request = context.Request;
            var client = request.Headers["Client"];
            var expected = "Token " + AuthProvider.GetToken(Shared.Config.ServiceSecret, client);
            if (string.IsNullOrEmpty(client) || request.Headers["Authorization"] != expected)
            {
                WriteStatus(context.Response, 401, "Unauthorized", "The Authorization token does not match the Client header.");
                return;
            }

            Operations.TryGetValue(operation, out var type);
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            var message = type == null ? null : JsonSerializer.DeserializeFromString(body, type) as BaseMessage;
            if (message != null)
                Received?.Invoke(message);
            var reply = message == null ? null : Backend.Handle(message, new Call(baseUrl, client));
            if (reply == null)
            {
                WriteStatus(context.Response, type == null ? 404 : 400, "NotFound", "Unknown operation or body: " + operation);
                return;
            }
            Write(context.Response, 200, "application/json", Encoding.UTF8.GetBytes(reply));
        }

        private static void WriteStatus(HttpListenerResponse response, int status, string code, string message)
        {
            var body = JsonSerializer.SerializeToString(new TelraTec.ServiceStack.CxResponse { ResponseStatus = new TelraTec.Client.Services.ResponseStatus(code, message) });
            Write(response, status, "application/json", Encoding.UTF8.GetBytes(body));
        }

        private static void Write(HttpListenerResponse response, int status, string contentType, byte[] data)
        {
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = data.Length;
            response.OutputStream.Write(data, 0, data.Length);
            response.Close();
        }
    }

    /// <summary>What the HTTP layer knows of one call: the base URL the client used and its Client header.</summary>
    public class Call
    {
        public Call(string baseUrl, string clientId)
        {
            BaseUrl = baseUrl;
            ClientId = clientId;
        }

        public string BaseUrl { get; }

        public string ClientId { get; }
    }
}
