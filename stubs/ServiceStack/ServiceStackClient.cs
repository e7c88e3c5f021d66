// Stand-in for the ServiceStack client library (ServiceStack.Client / ServiceStack.Interfaces), which the
// registry does not serve: the request/response marker interfaces, JsonHttpClient and WebServiceException,
// with only the members this project calls. JsonHttpClient does a real JSON POST with HttpClient and the
// real ServiceStack.Text serializer.
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace ServiceStack
{
    public interface IReturn
    {
    }

    public interface IReturn<T> : IReturn
    {
    }

    public interface IHasResponseStatus
    {
    }

    public class WebServiceException : Exception
    {
        public WebServiceException(HttpStatusCode statusCode, string statusDescription, string responseBody)
            : base(statusDescription)
        {
            StatusCode = (int)statusCode;
            StatusDescription = statusDescription;
            ResponseBody = responseBody;
        }

        public int StatusCode { get; }

        public string StatusDescription { get; }

        public string ResponseBody { get; }
    }

    /// <summary>
    /// Posts each request as JSON to {BaseUri}json/reply/{RequestType} and reads the reply as the response type.
    /// </summary>
    public class JsonHttpClient
    {
        private HttpClient _httpClient;

        public JsonHttpClient(string baseUri)
        {
            SetBaseUri(baseUri);
        }

        public string BaseUri { get; private set; }

        public HttpMessageHandler HttpMessageHandler { get; set; }

        public Action<HttpRequestMessage> RequestFilter { get; set; }

        public void SetBaseUri(string baseUri)
        {
            BaseUri = baseUri.EndsWith("/") ? baseUri : baseUri + "/";
        }

        public async Task<TResponse> SendAsync<TResponse>(object request)
        {
            _httpClient ??= HttpMessageHandler != null ? new HttpClient(HttpMessageHandler) : new HttpClient();
            var message = new HttpRequestMessage(HttpMethod.Post, BaseUri + "json/reply/" + request.GetType().Name)
            {
                Content = new StringContent(request.ToJson(), Encoding.UTF8, "application/json")
            };
            message.Headers.Accept.ParseAdd("application/json");
            RequestFilter?.Invoke(message);

            using var response = await _httpClient.SendAsync(message).ConfigureAwait(false);
            var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                throw new WebServiceException(response.StatusCode, response.ReasonPhrase, body);
            }

            return string.IsNullOrEmpty(body) ? default : body.FromJson<TResponse>();
        }
    }
}
