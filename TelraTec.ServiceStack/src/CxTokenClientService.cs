/*
 * A base class for clients that send ServiceStack requests through a JsonHttpClient using a native
 * message handler. The client is created on first use. Each outgoing request goes through a filter
 * that adds the device identifier and a token built from the secret. The constructor points the
 * shared CxApp.Reachability at the URL's host and keeps Online updated whenever reachability
 * changes. Send logs failures and returns null instead of throwing. PostWithRetry turns that null
 * into an exception so CxRetry can retry.
 */
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;
using TelraTec.Client;
using TelraTec.Security;
using ModernHttpClient;
using Newtonsoft.Json;
using ServiceStack;

namespace TelraTec.ServiceStack
{
    public abstract class CxTokenClientService
    {
        private readonly string _secret;
        /// <summary>
        /// Stays null until the Client property is first read. OverrideUrl later changes its base
        /// URI instead of recreating it.
        /// </summary>
        private JsonHttpClient _client;

        protected CxTokenClientService(string url, string secret)
        {
            Url = url;
            _secret = secret;

            // Reachability is app-wide, so this replaces the host it watches for every user of it.
            CxApp.Reachability.HostName = CleanupHost(url);
            // Online is updated only here, in the constructor and in OverrideUrl, not before each
            // request.
            CxApp.Reachability.ReachabilityChanged += (sender, args) => { Online = IsHostOnline(); };

            Online = IsHostOnline();
        }

        public bool Logging { get; set; }

        public bool Online { get; private set; }

        public string Url { get; private set; }

        public void OverrideUrl(string url)
        {
            Url = url;
            // If the client doesn't exist yet, reading Client creates it with the new Url already
            // set.
            Client.SetBaseUri(url);
            Online = IsHostOnline();
        }

        public async Task<TResponse> Post<TResponse>(IReturn<TResponse> request) where TResponse : class
        {
            return await Send<TResponse>(request);
        }

        /// <summary>
        /// This method attempts to do the post up to 3 times.
        /// </summary>
        public async Task<TResponse> PostWithRetry<TResponse>(IReturn<TResponse> request) where TResponse : class
        {
            // Retries via CxRetry with a limit of 3; Send returns null rather than throwing on
            // failure, so a null result is thrown as a failed attempt.
            return await CxRetry.Execute(async () => await Send<TResponse>(request) ?? throw new InvalidOperationException("No response to " + request.GetType().Name), 3);
        }

        /// <summary>
        /// Returns null for any failure, because TResponse is a class and the errors are caught
        /// below. Callers must check the result.
        /// </summary>
        public async Task<TResponse> Send<TResponse>(object request) where TResponse : class
        {
            try
            {
                if (Logging)
                {
                    var requestName = request.ToString();
                    var body = request.ToJson();
                    CxApp.Log.Debug("Request: " + requestName + "\r\n" + GetPrettyPrintedJson(body));
                }

                var response = await Client.SendAsync<TResponse>(request);

                if (Logging)
                {
                    CxApp.Log.Debug("Response: " + response + "\r\n" + GetPrettyPrintedJson(response.ToJson()));
                }

                return response;
            }
            catch (WebServiceException webException)
            {
                // Service errors log the HTTP status and the raw response body.
                CxApp.Log.Error("Status Code: {0}\r\nStatus Description: {1}\r\nResponse Body: {2}", webException.StatusCode, webException.StatusDescription, webException.ResponseBody);
            }
            catch (Exception exception)
            {
                CxApp.Log.Error(exception.ToString());
            }
            return default(TResponse);
        }

        private JsonHttpClient Client
        {
            get
            {
                if (_client == null)
                {
                    _client = new JsonHttpClient(Url) { HttpMessageHandler = new NativeMessageHandler() };
                }

                // The filter is assigned again on every access, so a newly created client always
                // has it.
                _client.RequestFilter = HttpRequestFilter;
                return _client;
            }
        }

        /// <summary>
        /// Checks if our HostName is reachable.
        /// </summary>
        private bool IsHostOnline()
        {
            // Any status other than NotReachable counts as online.
            return CxApp.Reachability.NetworkStatus != CxReachabilityNetworkStatus.NotReachable;
        }

        /// <summary>
        /// Runs before each request, so the token is worked out again for every call.
        /// </summary>
        private void HttpRequestFilter(HttpRequestMessage request)
        {
            // Add the client identifier to the request.
            request.Headers.Add("Client", CxApp.DeviceInfo.DeviceIdentifier);

            // Add the unique token to the request.
            request.Headers.Add("Authorization", "Token " + AuthProvider.GetToken(_secret, CxApp.DeviceInfo.DeviceIdentifier));
        }

        private string CleanupHost(string url)
        {
            var cleanedUrl = url.Replace("http://", "");
            cleanedUrl = cleanedUrl.Replace("https://", "");

            if (cleanedUrl.IndexOf(':') > -1)
            {
                cleanedUrl = cleanedUrl.Substring(0, cleanedUrl.IndexOf(':'));
            }

            if (cleanedUrl.IndexOf('/') > -1)
            {
                cleanedUrl = cleanedUrl.Substring(0, cleanedUrl.IndexOf('/'));
            }

            return cleanedUrl;
        }

        private static string GetPrettyPrintedJson(string json)
        {
            // Null or empty bodies are logged as placeholder text instead of being parsed.
            if (string.IsNullOrEmpty(json))
            {
                return "(null) returned";
            }

            return JsonConvert.SerializeObject(JsonConvert.DeserializeObject(json), Newtonsoft.Json.Formatting.Indented);
        }
    }
}
