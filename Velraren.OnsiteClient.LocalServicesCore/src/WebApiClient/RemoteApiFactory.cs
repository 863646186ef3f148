/*
 * Registers the login API and every loaded remote API interface with the WebApiClient HttpApi
 * registry, using site and proxy settings from app settings. InMemoryUserCenter resolves ILoginApi
 * through HttpApi, which relies on the registration made here. All registrations share one global
 * filter, turn off parameter and return-value property validation, and use the same date-time
 * format.
 */
using System;
using System.Configuration;
using System.Reflection;

using WebApiClient;

using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.Filters;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using System.Net;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient
{
    public static class RemoteApiFactory
    {
        public static void Initialize(bool isOverseas = false)
        {
            var globalFilter = new WebApiRemoteGlobalFilter();
            var ssoSite = ConfigurationManager.AppSettings["SsoSiteUri"];
            var apiSite = ConfigurationManager.AppSettings["ApiSiteUri"];
            // The proxy is switched on only when UseProxy is exactly "1"; any other value or a
            // missing key leaves the handler's default.
            var isUseProxy = ConfigurationManager.AppSettings["UseProxy"] == "1";
            HttpApi.Register<ILoginApi>()
                .ConfigureHttpApiConfig(c =>
                {
                    c.GlobalFilters.Add(globalFilter);
                    c.UseParameterPropertyValidate = false;
                    c.UseReturnValuePropertyValidate = false;
                    if (isUseProxy && !c.HttpHandler.UseProxy)
                    {
                        c.HttpHandler.UseProxy = true;
                    }

                    // The login API gets a fixed host and a two-minute timeout, unlike the
                    // one-minute ApiSiteUri host used for the other APIs below.
                    c.HttpHost = new Uri("https://www.baidu.com");
                    c.HttpClient.Timeout = TimeSpan.FromMinutes(2);
                    //设置格式化选项
                    c.FormatOptions.UseCamelCase = true;
                    c.FormatOptions.DateTimeFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'ss.FFFFFFFK";
                });

            // Scans the assemblies loaded when this runs; assemblies loaded later are not scanned.
            var runningAssemblys = AppDomain.CurrentDomain.GetAssemblies();
            foreach (var assembly in runningAssemblys)
            {
                try
                {
                    foreach (var type in assembly.GetTypes())
                    {
                        // A type qualifies only if it implements both IHttpApi and IRemoteApi, and
                        // it is registered under its full name.
                        if (!typeof(IHttpApi).IsAssignableFrom(type) ||
                            !typeof(IRemoteApi).IsAssignableFrom(type)) continue;
                        HttpApi.Register(type.FullName,type)
                            .ConfigureHttpApiConfig(c =>
                            {
                                c.GlobalFilters.Add(globalFilter);
                                c.UseParameterPropertyValidate = false;
                                c.UseReturnValuePropertyValidate = false;
                                if (isUseProxy && !c.HttpHandler.UseProxy)
                                {
                                    c.HttpHandler.UseProxy = true;
                                }
                                // A missing ApiSiteUri setting, or one that is not an absolute
                                // URI, makes this Uri constructor throw.
                                c.HttpHost = new Uri(apiSite);
                                c.HttpClient.Timeout = TimeSpan.FromMinutes(1);
                                // Forces GZip-only decompression, replacing any other setting such
                                // as Deflate.
                                if (c.HttpHandler.AutomaticDecompression !=
                                    DecompressionMethods.GZip)
                                {
                                    c.HttpHandler.AutomaticDecompression = DecompressionMethods.GZip;
                                }

                                c.FormatOptions.DateTimeFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'ss.FFFFFFFK";
                            });
                    }
                }
                catch (Exception e)
                {
                    // A GetTypes failure is logged and rethrown, which stops registration for the
                    // remaining assemblies.
                    Logger.Error(e);
                    throw;
                }
            }
        }
    }
}
