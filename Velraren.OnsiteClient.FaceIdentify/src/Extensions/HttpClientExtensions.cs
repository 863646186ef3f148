/*
 * Adds PATCH support to HttpClient. Each of the four PatchAsync overloads builds an
 * HttpRequestMessage with a new "PATCH" HttpMethod and the given content, then sends it through
 * SendAsync. The overloads differ only in taking the URI as a string or a Uri and in whether a
 * CancellationToken is passed on.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.FaceIdentify.Extensions
{
    /// <summary>
    /// 把patch的功能开放出来
    /// </summary>
    public static class HttpClientExtensions
    {
        public static async Task<HttpResponseMessage> PatchAsync(this HttpClient client, string requestUri,
            HttpContent content)
        {
            var method = new HttpMethod("PATCH");
            var request = new HttpRequestMessage(method, requestUri)
            {
                Content = content
            };

            // Without a token the caller cannot cancel the request, though the client's own
            // Timeout still applies.
            return await client.SendAsync(request);
        }

        public static async Task<HttpResponseMessage> PatchAsync(this HttpClient client, Uri requestUri,
            HttpContent content)
        {
            var method = new HttpMethod("PATCH");
            var request = new HttpRequestMessage(method, requestUri)
            {
                Content = content
            };

            return await client.SendAsync(request);
        }

        public static async Task<HttpResponseMessage> PatchAsync(this HttpClient client, string requestUri,
            HttpContent content,
            CancellationToken cancellationToken)
        {
            var method = new HttpMethod("PATCH");
            var request = new HttpRequestMessage(method, requestUri)
            {
                Content = content
            };

            // The token goes to SendAsync unchanged, so cancelling it ends the pending request.
            return await client.SendAsync(request, cancellationToken);
        }

        public static async Task<HttpResponseMessage> PatchAsync(this HttpClient client, Uri requestUri,
            HttpContent content,
            CancellationToken cancellationToken)
        {
            var method = new HttpMethod("PATCH");
            var request = new HttpRequestMessage(method, requestUri)
            {
                Content = content
            };

            return await client.SendAsync(request, cancellationToken);
        }
    }
}
