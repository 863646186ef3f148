// Stands in for the HTTP client library "WebApiClient": its exceptions.
using System;
using System.Net;
using System.Net.Http;

namespace WebApiClient
{
    /// <summary>请求未能完成（网络错误、超时等），InnerException 是原因。</summary>
    public class HttpApiException : Exception
    {
        public HttpApiException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>服务器回应了非 2xx 状态码。</summary>
    public class HttpStatusFailureException : HttpApiException
    {
        public HttpStatusFailureException(HttpResponseMessage responseMessage)
            : base($"服务器响应的状态码为 {(int)responseMessage.StatusCode} ({responseMessage.ReasonPhrase})", null)
        {
            this.ResponseMessage = responseMessage;
        }

        public HttpStatusCode StatusCode => this.ResponseMessage.StatusCode;

        public HttpResponseMessage ResponseMessage { get; }
    }
}
