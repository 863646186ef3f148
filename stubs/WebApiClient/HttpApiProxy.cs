// Stands in for the HTTP client library "WebApiClient": turns a call on an interface into a real HTTP request.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using WebApiClient.Attributes;
using WebApiClient.Contexts;

namespace WebApiClient
{
    internal class HttpApiProxy : RealProxy
    {
        private static readonly MethodInfo InvokeMethod = typeof(HttpApiProxy).GetMethod(nameof(InvokeAsync), BindingFlags.NonPublic | BindingFlags.Instance);

        private readonly HttpApiConfig _config;

        public HttpApiProxy(Type interfaceType, HttpApiConfig config)
            : base(interfaceType)
        {
            this._config = config;
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var method = (MethodInfo)call.MethodBase;
            var returnType = method.ReturnType;
            var resultType = returnType.GetGenericArguments()[0];
            object result = InvokeMethod.MakeGenericMethod(resultType).Invoke(this, new object[] { method, call.Args });
            if (returnType.GetGenericTypeDefinition() == typeof(ITask<>))
            {
                // The ApiTask built here only supports await and ConfigureAwait, while the
                // library's ITask also offers retry and exception-handling methods.
                result = Activator.CreateInstance(typeof(ApiTask<>).MakeGenericType(resultType), result);
            }
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }

        private async Task<TResult> InvokeAsync<TResult>(MethodInfo method, object[] args)
        {
            var httpMethod = method.GetCustomAttribute<HttpMethodAttribute>(true);
            var context = new ApiActionContext
            {
                ApiActionDescriptor = new ApiActionDescriptor { Name = method.Name },
                RequestMessage = this.CreateRequest(httpMethod, method.GetParameters(), args)
            };

            var filters = this._config.GlobalFilters
                .Concat(method.GetCustomAttributes(true).OfType<IApiActionFilter>())
                .Concat(method.DeclaringType.GetCustomAttributes(true).OfType<IApiActionFilter>())
                .ToList();
            foreach (var filter in filters)
            {
                await filter.OnBeginRequestAsync(context).ConfigureAwait(false);
            }

            var result = default(TResult);
            var timeout = method.GetCustomAttribute<TimeoutAttribute>(true) ?? method.DeclaringType.GetCustomAttribute<TimeoutAttribute>(true);
            using (var cancellation = timeout == null ? new CancellationTokenSource() : new CancellationTokenSource(timeout.Timeout))
            {
                try
                {
                    context.ResponseMessage = await this._config.HttpClient.SendAsync(context.RequestMessage, cancellation.Token).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    context.Exception = new HttpApiException(ex.Message, ex);
                }
            }

            if (context.ResponseMessage != null)
            {
                if (!context.ResponseMessage.IsSuccessStatusCode)
                {
                    context.Exception = new HttpStatusFailureException(context.ResponseMessage);
                }
                else
                {
                    try
                    {
                        var text = context.ResponseMessage.Content == null ? null : await context.ResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);
                        var jsonReturn = method.IsDefined(typeof(JsonReturnAttribute), true) || method.DeclaringType.IsDefined(typeof(JsonReturnAttribute), true);
                        if (typeof(TResult) == typeof(string) && !jsonReturn)
                        {
                            result = (TResult)(object)text;
                        }
                        else if (!string.IsNullOrEmpty(text))
                        {
                            result = JsonConvert.DeserializeObject<TResult>(text);
                        }
                    }
                    catch (Exception ex)
                    {
                        context.Exception = ex;
                    }
                }
            }

            foreach (var filter in filters)
            {
                await filter.OnEndRequestAsync(context).ConfigureAwait(false);
            }

            if (context.Exception != null)
            {
                throw context.Exception;
            }
            return result;
        }

        private HttpRequestMessage CreateRequest(HttpMethodAttribute httpMethod, ParameterInfo[] parameters, object[] args)
        {
            var path = httpMethod.Path;
            var query = new List<KeyValuePair<string, string>>();
            HttpContent content = null;
            for (var i = 0; i < parameters.Length; i++)
            {
                var parameter = parameters[i];
                var value = args[i];
                if (parameter.IsDefined(typeof(JsonContentAttribute)))
                {
                    content = new StringContent(JsonConvert.SerializeObject(value, this.JsonSettings()), Encoding.UTF8, "application/json");
                }
                else if (parameter.IsDefined(typeof(FormContentAttribute)))
                {
                    content = new FormUrlEncodedContent(this.KeyValues(parameter.Name, value).Select(kv => new KeyValuePair<string, string>(kv.Key, kv.Value ?? string.Empty)));
                }
                else
                {
                    var token = new Regex(Regex.Escape("{" + parameter.Name + "}"), RegexOptions.IgnoreCase);
                    if (token.IsMatch(path))
                    {
                        path = token.Replace(path, Uri.EscapeDataString(this.Format(value) ?? string.Empty));
                    }
                    else
                    {
                        query.AddRange(this.KeyValues(parameter.Name, value));
                    }
                }
            }

            var uri = new Uri(this._config.HttpHost, path).AbsoluteUri;
            if (query.Count > 0)
            {
                uri += (uri.Contains("?") ? "&" : "?") + string.Join("&", query.Select(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value ?? string.Empty)));
            }
            return new HttpRequestMessage(httpMethod.Method, uri) { Content = content };
        }

        private JsonSerializerSettings JsonSettings()
        {
            var settings = new JsonSerializerSettings();
            if (this._config.FormatOptions.UseCamelCase)
            {
                settings.ContractResolver = new CamelCasePropertyNamesContractResolver();
            }
            if (!string.IsNullOrEmpty(this._config.FormatOptions.DateTimeFormat))
            {
                settings.DateFormatString = this._config.FormatOptions.DateTimeFormat;
            }
            return settings;
        }

        /// <summary>简单值为一项；集合每个元素一项（同名重复）；对象的每个公共属性一项。</summary>
        private IEnumerable<KeyValuePair<string, string>> KeyValues(string name, object value)
        {
            if (value == null || IsSimple(value.GetType()))
            {
                yield return new KeyValuePair<string, string>(name, this.Format(value));
            }
            else if (value is IEnumerable items)
            {
                foreach (var item in items)
                {
                    yield return new KeyValuePair<string, string>(name, this.Format(item));
                }
            }
            else
            {
                foreach (var property in value.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
                {
                    var key = this._config.FormatOptions.UseCamelCase ? char.ToLowerInvariant(property.Name[0]) + property.Name.Substring(1) : property.Name;
                    var propertyValue = property.GetValue(value);
                    if (propertyValue is IEnumerable propertyItems && !(propertyValue is string))
                    {
                        foreach (var item in propertyItems)
                        {
                            yield return new KeyValuePair<string, string>(key, this.Format(item));
                        }
                    }
                    else
                    {
                        yield return new KeyValuePair<string, string>(key, this.Format(propertyValue));
                    }
                }
            }
        }

        private static bool IsSimple(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                || type == typeof(DateTime) || type == typeof(DateTimeOffset) || type == typeof(Guid) || type == typeof(TimeSpan);
        }

        private string Format(object value)
        {
            switch (value)
            {
                case null:
                    return null;
                case DateTime dateTime:
                    return dateTime.ToString(this._config.FormatOptions.DateTimeFormat ?? "o", CultureInfo.InvariantCulture);
                case IFormattable formattable:
                    return formattable.ToString(null, CultureInfo.InvariantCulture);
                default:
                    return value.ToString();
            }
        }
    }
}
