/*
 * Starts an OWIN self-hosted Web API at the given URI. Start first builds an Autofac container,
 * then sets up attribute routes, a global exception filter and an Autofac dependency resolver, and
 * keeps the returned host in _webApp. Controllers, repositories and services are found by scanning
 * assemblies. A new class is therefore picked up only if it derives from ApiController or its name
 * ends in Repository or Service.
 */
using System;
using System.Web.Http;
using Autofac;
using Microsoft.Owin.Hosting;
using Owin;
using Velraren.OnsiteClient.LocalServices.Application;
using Velraren.OnsiteClient.LocalServices.Application.Filters;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
using Velraren.OnsiteClient.Repository;

namespace Velraren.OnsiteClient.LocalServices
{
    /// <summary>
    /// 本地 Web API：在主程序进程内以 OWIN 自托管于 LocalApiSiteUri
    /// </summary>
    public static class LocalApiHost
    {
        // 主程序存活期间一直提供服务
        private static IDisposable _webApp;

        public static void Start(string uri)
        {
            var container = BuildContainer();
            _webApp = WebApp.Start(uri, app =>
            {
                var config = new HttpConfiguration();
                // Attribute routing is the only routing configured, so an action without Route
                // attributes is unreachable.
                config.MapHttpAttributeRoutes();
                config.Filters.Add(new HttpGlobalExceptionFilter());
                // Controllers are built through Autofac, which is how their constructor
                // dependencies such as IPrintService are supplied.
                config.DependencyResolver = new AutofacDependencyResolver(container);
                app.UseWebApi(config);
            });
        }

        private static IContainer BuildContainer()
        {
            var builder = new ContainerBuilder();
            builder.RegisterAssemblyTypes(typeof(LocalApiHost).Assembly)
                .Where(t => typeof(ApiController).IsAssignableFrom(t))
                .InstancePerLifetimeScope();
            builder.RegisterAssemblyTypes(typeof(AttendeeRepository).Assembly)
                .Where(t => t.Name.EndsWith("Repository"))
                .AsImplementedInterfaces().InstancePerLifetimeScope();
            // The types registered again below override these per-scope registrations, because
            // Autofac resolves the last registration of a service. That is how SystemService,
            // whose name also ends in Service, ends up as a single instance.
            builder.RegisterAssemblyTypes(typeof(IBventService).Assembly)
                .Where(t => t.Name.EndsWith("Service"))
                .AsImplementedInterfaces().InstancePerLifetimeScope();
            // 数据同步管理器与 SystemService 全局唯一（SystemService 构造时启动网络监视与图片下载）
            builder.RegisterAssemblyTypes(typeof(IBventService).Assembly)
                .Where(t => t.Name == "BventDiffDataSyncManager" || typeof(ISystemService).IsAssignableFrom(t))
                .AsImplementedInterfaces().SingleInstance();
            return builder.Build();
        }
    }
}
