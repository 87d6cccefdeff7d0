// Stands in for the Azure Mobile Services client: table queries and custom APIs as plain HTTP to
// the backend at the client's URL (GET tables/{T}?$filter..., POST api/{name}), each request
// carrying the X-ZUMO-APPLICATION key.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.WindowsAzure.MobileServices
{
    public class MobileServiceClient
    {
        internal readonly HttpClient Http;

        public MobileServiceClient(string applicationUrl, string applicationKey) : this(applicationUrl, applicationKey, null) { }

        /// <summary>Handlers are chained in order (each DelegatingHandler's InnerHandler is the next),
        /// ending in an HttpClientHandler.</summary>
        public MobileServiceClient(string applicationUrl, string applicationKey, params HttpMessageHandler[] handlers)
        {
            ApplicationUri = new Uri(applicationUrl.EndsWith("/") ? applicationUrl : applicationUrl + "/");
            ApplicationKey = applicationKey;
            HttpMessageHandler pipeline = new HttpClientHandler();
            if (handlers != null && handlers.Length > 0)
            {
                if (handlers[handlers.Length - 1] is DelegatingHandler last && last.InnerHandler == null)
                    last.InnerHandler = pipeline;
                pipeline = handlers[handlers.Length - 1];
                for (int i = handlers.Length - 2; i >= 0; i--)
                {
                    ((DelegatingHandler)handlers[i]).InnerHandler = pipeline;
                    pipeline = handlers[i];
                }
            }
            Http = new HttpClient(pipeline, false) { BaseAddress = ApplicationUri };
            if (applicationKey != null)
                Http.DefaultRequestHeaders.Add("X-ZUMO-APPLICATION", applicationKey);
        }

        public Uri ApplicationUri { get; }
        public string ApplicationKey { get; }

        public IMobileServiceTable<T> GetTable<T>() => new MobileServiceTableQuery<T>(this);

        /// <summary>POSTs the body as JSON to api/{apiName}; the reply parsed as JSON (empty: null).</summary>
        public async Task<JToken> InvokeApiAsync(string apiName, JToken body)
        {
            var json = body == null ? "null" : body.ToString(Formatting.None);
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            using (var response = await Http.PostAsync("api/" + apiName, content).ConfigureAwait(false))
            {
                var text = await Read(response).ConfigureAwait(false);
                return string.IsNullOrWhiteSpace(text) ? null : JToken.Parse(text);
            }
        }

        internal static async Task<string> Read(HttpResponseMessage response)
        {
            var text = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
                throw new MobileServiceInvalidOperationException(
                    string.IsNullOrEmpty(text) ? "The request could not be completed. (" + response.ReasonPhrase + ")" : text, response);
            return text;
        }
    }

    public class MobileServiceInvalidOperationException : InvalidOperationException
    {
        public MobileServiceInvalidOperationException(string message, HttpResponseMessage response) : base(message) { Response = response; }
        public HttpResponseMessage Response { get; }
    }

    /// <summary>The list a query returns; TotalCount is the server's count when IncludeTotalCount was asked, else -1.</summary>
    public interface ITotalCountProvider
    {
        long TotalCount { get; }
    }

    /// <summary>Stands in for the platform initialisation of the client; nothing to do here.</summary>
    public static class CurrentPlatform
    {
        public static void Init() { }
    }
}
