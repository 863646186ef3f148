// Stands in for the HTTP client library "WebApiClient": the context filters see.
using System;
using System.Net.Http;

namespace WebApiClient.Contexts
{
    /// <summary>一次接口调用的上下文。</summary>
    public class ApiActionContext
    {
        public ApiActionDescriptor ApiActionDescriptor { get; internal set; }

        public HttpRequestMessage RequestMessage { get; internal set; }

        public HttpResponseMessage ResponseMessage { get; internal set; }

        public Exception Exception { get; internal set; }
    }

    /// <summary>被调用的接口方法。</summary>
    public class ApiActionDescriptor
    {
        public string Name { get; internal set; }
    }
}
