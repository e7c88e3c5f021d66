/*
 * Sends request objects as JSON POSTs to a service and tracks whether the service's host is
 * reachable. Every call gets a fresh RestClient from GetClient, carrying the current Url, a device
 * identifier header and a token derived from the secret. Send and both SendFiles overloads share
 * one flow: build the request, send it, fill in a missing ResponseStatus on an HTTP failure, then
 * return the content. The constructor points the app-wide reachability monitor at the Url's host
 * and subscribes to its changes, so Online follows them. OverrideUrl changes only the Url that
 * later clients use, not the monitored host.
 */
using System;
using System.Threading.Tasks;
using TelraTec.Security;
using TelraTec.Client.Services.PortableRest;
using PortableRest;

namespace TelraTec.Client.Services
{
    /// <summary>
    /// Base for services that call the JSON service; failed calls are logged and return null
    /// instead of throwing, so callers must check for null (PostWithRetry throws once its last
    /// attempt has failed).
    /// </summary>
    public class CxTokenClientService
    {
        /// <summary>
        /// Held only to be passed to AuthProvider.GetToken each time a client is built.
        /// </summary>
        private readonly string _secret;

        protected CxTokenClientService(string url, string secret)
        {
            this.Url = url;
            _secret = secret;

            // The reachability monitor is app-wide, so constructing another instance with a
            // different URL replaces this host.
            CxApp.Reachability.HostName = CleanupHost(url);
            // The handler captures this instance and recomputes Online on every change event.
            CxApp.Reachability.ReachabilityChanged += (sender, args) =>
            {
                Online = IsHostOnline();
            };


            // Sets Online now rather than leaving it false until the first change event.
            Online = IsHostOnline();
        }

        /// <summary>
        /// The reachability host set in the constructor is left unchanged, so Online may still
        /// reflect the old host.
        /// </summary>
        public void OverrideUrl(string url)
        {
            this.Url = url;
        }

        public bool Logging { get; set; }
        public bool Online { get; private set; }
        public string Url { get; private set; }

        /// <summary>
        /// IReturn&lt;TResponse&gt; ties the request type to its reply type at compile time, but
        /// the result can still be null.
        /// </summary>
        public async Task<TResponse> Post<TResponse>(IReturn<TResponse> request) where TResponse : class
        {
            return await Send<TResponse>(request);
        }

        public async Task<TResponse> PostWithRetry<TResponse>(IReturn<TResponse> request) where TResponse : class
        {
            // Up to 3 attempts of the same send; a failed Send returns null instead of throwing,
            // so a null result is thrown as a failed attempt.
            return await CxRetry.Execute(async () => { return await Send<TResponse>(request) ?? throw new InvalidOperationException("No response to " + request.GetType().Name); }, 3);
        }

        public async Task<TResponse> Send<TResponse>(Object request) where TResponse : class
        {
            try
            {
                RestClient client = GetClient();

                // The {service} segment becomes the request's runtime class name, e.g.
                // TokenInitRequest gives /json/reply/TokenInitRequest.
                var req = new RestRequest("/json/reply/{service}", System.Net.Http.HttpMethod.Post);

                req.ContentType = ContentTypes.Json;

                req.AddUrlSegment("service", request.GetType().Name);
                req.AddParameter(request);

                RestResponse<TResponse> response = await client.SendAsync<TResponse>(req);

                // A null response skips the return and falls through to null.
                if (response != null) {
                    IHasResponseStatus status = response.Content as IHasResponseStatus;
                    // Only reply types that implement IHasResponseStatus and arrived without a
                    // status are patched; successful replies and other types are returned as they
                    // came.
                    if (status != null && status.ResponseStatus == null && !response.HttpResponseMessage.IsSuccessStatusCode)
                    {
                        // Fills a missing status on a failed reply with the HTTP code and reason, e.g.
                        // "404" and "Not Found".
                        status.ResponseStatus = new ResponseStatus(
                            ((int)response.HttpResponseMessage.StatusCode).ToString(),
                            response.HttpResponseMessage.ReasonPhrase);
                    }

                    return response.Content;
                }
            }
            catch (Exception e)
            {
                CxApp.Log.Error(e.ToString());
            }

            // TResponse is constrained to a class, so this is null.
            return default(TResponse);
        }

        /// <summary>
        /// The caller's url fills the {url} segment instead of the type-name route, and the files
        /// are handed to SendAsync with the request.
        /// </summary>
        public async Task<TResponse> SendFiles<TResponse>(string url, object request, string[] files) where TResponse : class
        {
            try
            {
                RestClient client = GetClient();

                var req = new RestRequest("/{url}", System.Net.Http.HttpMethod.Post);

                req.ContentType = ContentTypes.Json;
                req.AddUrlSegment("url", url);
                req.AddParameter(request);

                RestResponse<TResponse> response = await client.SendAsync<TResponse>(req, files);

                if (response != null)
                {
                    IHasResponseStatus status = response.Content as IHasResponseStatus;
                    if (status != null && status.ResponseStatus == null && !response.HttpResponseMessage.IsSuccessStatusCode)
                    {
                        status.ResponseStatus = new ResponseStatus(
                            ((int)response.HttpResponseMessage.StatusCode).ToString(),
                            response.HttpResponseMessage.ReasonPhrase);
                    }

                    return response.Content;
                }
            }
            catch (Exception e)
            {
                CxApp.Log.Error(e.ToString());
            }

            return default(TResponse);
        }

        /// <summary>
        /// Same route as Send, with the files also handed to SendAsync.
        /// </summary>
        public async Task<TResponse> SendFiles<TResponse>(Object request, string[] files) where TResponse : class
        {
            try
            {
                RestClient client = GetClient();

                var req = new RestRequest("/json/reply/{service}", System.Net.Http.HttpMethod.Post);

                req.ContentType = ContentTypes.Json;

                req.AddUrlSegment("service", request.GetType().Name);
                req.AddParameter(request);

                RestResponse<TResponse> response = await client.SendAsync<TResponse>(req, files);

                if (response != null)
                {
                    IHasResponseStatus status = response.Content as IHasResponseStatus;
                    if (status != null && status.ResponseStatus == null && !response.HttpResponseMessage.IsSuccessStatusCode)
                    {
                        status.ResponseStatus = new ResponseStatus(
                            ((int)response.HttpResponseMessage.StatusCode).ToString(),
                            response.HttpResponseMessage.ReasonPhrase);
                    }

                    return response.Content;
                }
            }
            catch (Exception e)
            {
                CxApp.Log.Error(e.ToString());
            }

            return default(TResponse);
        }

        private string CleanupHost(string url)
        {
            string host = url.Replace("http://", "");
            host = host.Replace("https://", "");
            if (host.IndexOf(':') > -1)
            {
                host = host.Substring(0, host.IndexOf(':'));
            }

            if (host.IndexOf('/') > -1)
            {
                host = host.Substring(0, host.IndexOf('/'));
            }

            return host;
        }

        // Used for all calls, so no point duplicating.
        private RestClient GetClient()
        {
            try
            {
                RestClient client;

                // Without an app-supplied handler, the client is built with its default
                // constructor.
                if (CxApp.HttpMessageHandler == null)
                {
                    client = new RestClient();
                }
                else
                {
                    client = new RestClient(CxApp.HttpMessageHandler);
                }
                    
                client.UserAgent = "TelraTec";
                client.BaseUrl = this.Url;
                client.Logging = Logging;

                client.AddHeader("Client", CxApp.DeviceInfo.DeviceIdentifier);
                // The token is recomputed for every client from the secret and the device
                // identifier, the same identifier sent in the Client header.
                client.AddHeader("Authorization", "Token " + AuthProvider.GetToken(_secret, CxApp.DeviceInfo.DeviceIdentifier));

                return client;
            }
            catch (Exception e)
            {
                // After rethrowing, the calling Send or SendFiles catches the exception, logs it
                // again and returns null.
                CxApp.Log.Error(e);

                throw;
            }
        }

        private bool IsHostOnline()
        {
            // Any status other than NotReachable counts as online.
            return CxApp.Reachability.NetworkStatus != CxReachabilityNetworkStatus.NotReachable;
        }
    }
}
