/*
 * Adapts an Autofac lifetime scope to Web API's dependency resolver; BeginScope opens a child
 * scope, and that scope's Dispose releases what it created.
 */
using System;
using System.Collections.Generic;
using System.Web.Http.Dependencies;
using Autofac;

namespace Velraren.OnsiteClient.LocalServices.Application
{
    /// <summary>
    /// Web API 的依赖解析器：控制器、服务与仓储由 Autofac 容器提供，每个请求一个生命周期范围
    /// </summary>
    public class AutofacDependencyResolver : IDependencyResolver
    {
        private readonly ILifetimeScope _scope;

        public AutofacDependencyResolver(ILifetimeScope scope)
        {
            _scope = scope;
        }

        public object GetService(Type serviceType)
        {
            // Returns null for unregistered types, which lets Web API use its own default.
            return _scope.ResolveOptional(serviceType);
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            // Resolving IEnumerable of the requested type returns every registration for it.
            return (IEnumerable<object>)_scope.Resolve(typeof(IEnumerable<>).MakeGenericType(serviceType));
        }

        public IDependencyScope BeginScope()
        {
            return new AutofacDependencyResolver(_scope.BeginLifetimeScope());
        }

        public void Dispose()
        {
            _scope.Dispose();
        }
    }
}
