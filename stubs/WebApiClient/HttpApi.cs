// Stands in for the HTTP client library "WebApiClient": registration and resolving of HTTP API interfaces.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Http;

namespace WebApiClient
{
    /// <summary>所有 HTTP 接口声明的标记接口。</summary>
    public interface IHttpApi
    {
    }

    /// <summary>请求前后的过滤器。</summary>
    public interface IApiActionFilter
    {
        System.Threading.Tasks.Task OnBeginRequestAsync(Contexts.ApiActionContext context);

        System.Threading.Tasks.Task OnEndRequestAsync(Contexts.ApiActionContext context);
    }

    /// <summary>接口的注册与解析，按名称（接口的 FullName）保存。</summary>
    public static class HttpApi
    {
        private static readonly ConcurrentDictionary<string, HttpApiFactory> Factories = new ConcurrentDictionary<string, HttpApiFactory>();

        public static HttpApiFactory Register<TInterface>() where TInterface : class, IHttpApi
        {
            return Register(typeof(TInterface).FullName, typeof(TInterface));
        }

        public static HttpApiFactory Register(string name, Type interfaceType)
        {
            var factory = new HttpApiFactory(interfaceType);
            Factories[name] = factory;
            return factory;
        }

        public static TInterface Resolve<TInterface>() where TInterface : class, IHttpApi
        {
            var name = typeof(TInterface).FullName;
            if (!Factories.TryGetValue(name, out var factory))
            {
                throw new InvalidOperationException("接口未注册：" + name);
            }
            // Every resolved proxy shares the factory's one HttpApiConfig and its single
            // HttpClient for the life of the process, whereas the library's factory recycles its
            // HTTP handler after a set lifetime.
            return (TInterface)new HttpApiProxy(typeof(TInterface), factory.Config).GetTransparentProxy();
        }
    }

    /// <summary>一个已注册接口的配置入口。</summary>
    public class HttpApiFactory
    {
        internal HttpApiFactory(Type interfaceType)
        {
            this.InterfaceType = interfaceType;
        }

        internal Type InterfaceType { get; }

        internal HttpApiConfig Config { get; } = new HttpApiConfig();

        public HttpApiFactory ConfigureHttpApiConfig(Action<HttpApiConfig> config)
        {
            config?.Invoke(this.Config);
            return this;
        }
    }

    /// <summary>接口的 HTTP 配置。</summary>
    public class HttpApiConfig
    {
        public HttpApiConfig()
        {
            this.HttpHandler = new HttpClientHandler();
            this.HttpClient = new HttpClient(this.HttpHandler);
        }

        public Uri HttpHost { get; set; }

        public List<IApiActionFilter> GlobalFilters { get; } = new List<IApiActionFilter>();

        /// <summary>
        /// This stub's proxy never reads this flag or the next one, whereas in the library they
        /// turn on DataAnnotations validation of parameter properties and of return value
        /// properties.
        /// </summary>
        public bool UseParameterPropertyValidate { get; set; }

        public bool UseReturnValuePropertyValidate { get; set; }

        public HttpClientHandler HttpHandler { get; }

        public HttpClient HttpClient { get; }

        public FormatOptions FormatOptions { get; } = new FormatOptions();
    }

    /// <summary>序列化选项。</summary>
    public class FormatOptions
    {
        public bool UseCamelCase { get; set; }

        public string DateTimeFormat { get; set; }
    }
}
