// Stands in for the HTTP client library "WebApiClient": the attributes that declare requests.
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;
using WebApiClient.Contexts;

namespace WebApiClient.Attributes
{
    /// <summary>请求方法与路由模板，模板里的 {x} 由同名参数（不分大小写）填充。</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public abstract class HttpMethodAttribute : Attribute
    {
        protected HttpMethodAttribute(HttpMethod method, string path)
        {
            this.Method = method;
            this.Path = path;
        }

        public HttpMethod Method { get; }

        public string Path { get; }
    }

    public class HttpGetAttribute : HttpMethodAttribute
    {
        public HttpGetAttribute(string path) : base(HttpMethod.Get, path)
        {
        }
    }

    public class HttpPostAttribute : HttpMethodAttribute
    {
        public HttpPostAttribute(string path) : base(HttpMethod.Post, path)
        {
        }
    }

    /// <summary>参数以 JSON 作为请求体。</summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public class JsonContentAttribute : Attribute
    {
    }

    /// <summary>参数填充路由模板，否则作为查询串。</summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public class PathQueryAttribute : Attribute
    {
    }

    /// <summary>参数的属性以 x-www-form-urlencoded 作为请求体。</summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public class FormContentAttribute : Attribute
    {
    }

    /// <summary>回应按 JSON 解析（string 返回值也按 JSON 解析）。</summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Method)]
    public class JsonReturnAttribute : Attribute
    {
    }

    /// <summary>本请求的超时（毫秒）。</summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Method)]
    public class TimeoutAttribute : Attribute
    {
        public TimeoutAttribute(int milliseconds)
        {
            this.Timeout = TimeSpan.FromMilliseconds(milliseconds);
        }

        public TimeSpan Timeout { get; }
    }

    /// <summary>接口或方法上的过滤器。</summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
    public abstract class ApiActionFilterAttribute : Attribute, IApiActionFilter
    {
        public virtual Task OnBeginRequestAsync(ApiActionContext context)
        {
            return Task.CompletedTask;
        }

        public virtual Task OnEndRequestAsync(ApiActionContext context)
        {
            return Task.CompletedTask;
        }
    }

    public enum OutputTarget
    {
        Console,
        Debug
    }

    /// <summary>把请求与回应写到控制台或调试输出。</summary>
    public class TraceFilterAttribute : ApiActionFilterAttribute
    {
        public OutputTarget OutputTarget { get; set; }

        /// <summary>
        /// This stub writes one line only when the request ends, with the method, URI, status code
        /// and response body but no headers or request body; the library's trace filter records the
        /// request and the response in more detail.
        /// </summary>
        public override async Task OnEndRequestAsync(ApiActionContext context)
        {
            var text = $"[{context.ApiActionDescriptor.Name}] {context.RequestMessage.Method} {context.RequestMessage.RequestUri}";
            if (context.ResponseMessage != null)
            {
                var body = context.ResponseMessage.Content == null ? null : await context.ResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);
                text += $" => {(int)context.ResponseMessage.StatusCode} {body}";
            }
            if (context.Exception != null)
            {
                text += " => " + context.Exception.Message;
            }
            if (this.OutputTarget == OutputTarget.Console)
            {
                Console.WriteLine(text);
            }
            else
            {
                Debug.WriteLine(text);
            }
        }
    }
}
