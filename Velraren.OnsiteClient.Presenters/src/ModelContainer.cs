/*
 * Holds the process-wide Autofac container that presenters resolve models from, and registers the
 * local web API clients with WebApiClient. The private static Default instance is created during
 * type initialization. Its constructor builds the container once, then scans every loaded assembly
 * for types that are both IHttpApi and ILocalClientApi. Each match is registered under its full
 * name with one shared global filter and with settings read from the app configuration.
 * GetComponent relies on this initialization, which the static field initializer completes before
 * _container is read.
 */
using Autofac;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Model.WebApiClient;
using Velraren.OnsiteClient.Presenters.Print;
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using WebApiClient;

namespace Velraren.OnsiteClient.Presenters
{
    public class ModelContainer
    {
        private static readonly ModelContainer Default = new ModelContainer();

        /// <summary>
        /// Guarded by the null check and the lock below; it is built once and never replaced.
        /// </summary>
        private static IContainer _container;

        private ModelContainer()
        {
            if (_container == null)
            {
                lock (typeof(ModelContainer))
                {
                    if (_container == null)
                    {

                        _container = this.InitializeContainer();

                        // 加载所有共用的HttpClientApi
                        var globalFileter = new WebApiLocalGlobalFilter();
                        // Only assemblies already loaded at this moment are scanned; any loaded
                        // later get no registration here.
                        foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                        {
                            try
                            {
                                foreach (var type in assembly.GetTypes())
                                {
                                    if (typeof(IHttpApi).IsAssignableFrom(type))
                                    {
                                        if (typeof(ILocalClientApi).IsAssignableFrom(type))
                                        {
                                            // Skips the library's own HttpApi and IHttpApi types,
                                            // matched by simple name.
                                            if (type.Name != "HttpApi" && type.Name != "IHttpApi")
                                            {
                                                HttpApi.Register(type.FullName, type)
                                                .ConfigureHttpApiConfig(c =>
                                                {

                                                    c.GlobalFilters.Add(globalFileter);

                                                    c.UseParameterPropertyValidate = false;
                                                    c.UseReturnValuePropertyValidate = false;

                                                    if (ConfigurationManager.AppSettings["UseProxy"] == "1"
                                                        && !c.HttpHandler.UseProxy)
                                                    {
                                                        // The proxy is only ever switched on; any setting
                                                        // other than "1" leaves the handler's default.
                                                        c.HttpHandler.UseProxy = true;
                                                    }
                                                    c.HttpHost = new Uri(ConfigurationManager.AppSettings["LocalApiSiteUri"]);
                                                    c.HttpClient.Timeout = TimeSpan.FromHours(2);
                                                    // Request and response property validation stay off,
                                                    // property names are sent unchanged instead of in
                                                    // camelCase, and dates carry up to seven fraction
                                                    // digits with trailing zeros dropped, plus the time
                                                    // zone designator.
                                                    c.FormatOptions.UseCamelCase = false;
                                                    c.FormatOptions.DateTimeFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'ss.FFFFFFFK";
                                                });
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // An assembly whose types can't be loaded, or whose registration
                                // throws, is logged and skipped, so the remaining assemblies are
                                // still scanned.
                                Logger.Error<ModelContainer>("加载Assembly[" + assembly.FullName + "]异常", ex);
                            }
                        }
                    }
                }
            }
        }

        private IContainer InitializeContainer()
        {
            //////// 遍历注册所有类型
            var builder = new ContainerBuilder();
            // Registers every class in the model assembly that closes IModelBase<> under all of
            // its interfaces. Because GetComponent resolves from the root container, each
            // lifetime-scoped model is in effect one shared instance.
            builder
                    .RegisterAssemblyTypes(typeof(AbstractModelBase<>).Assembly)
                    .Where(t => t.IsClosedTypeOf(typeof(IModelBase<>)))
                    .AsImplementedInterfaces().InstancePerLifetimeScope();
            // DeliveryModel 也实现了 ICheckinPointModel，后注册者生效：由 CheckinPointModel 提供
            builder.RegisterType<CheckinPointModel>().As<ICheckinPointModel>().InstancePerLifetimeScope();
            // One badge template center is shared by every resolver.
            builder.RegisterType<BadgeTemplateCenter>().As<IBadgeTemplateCenter>().SingleInstance();

            return builder.Build();
        }

        public static TComponent GetComponent<TComponent>()
        {
           
            // Autofac throws if TComponent has no registration.
            return _container.Resolve<TComponent>();
        }

    }
}
