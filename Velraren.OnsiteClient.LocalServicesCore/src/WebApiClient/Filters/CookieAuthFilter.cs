/*
 * WebApiClient action filters that adjust outgoing requests before they are sent. One moves a
 * token from the query string into a Bearer Authorization header. The other two rewrite the
 * request's base address from app settings, using the overseas entries when the current app
 * service type is Overseas.
 */
using System;
using WebApiClient;
using WebApiClient.Attributes;
using WebApiClient.Contexts;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.AppAggregate;
using System.Configuration;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.Filters
{

    public class GetUserInfoFilter : ApiActionFilterAttribute
    {
        public override Task OnBeginRequestAsync(ApiActionContext context)
        {
            // Only the literal "?token=" prefix is removed. For "?token=abc" the token becomes
            // "abc", and for "?token=abc&x=1" it becomes "abc&x=1".
            var urlToken = context.RequestMessage.RequestUri.Query.Replace("?token=", "");


            context.RequestMessage.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", urlToken);

            return base.OnBeginRequestAsync(context);
        }
    }

    public class OAuthUriFilterAttribute : ApiActionFilterAttribute
    {

        public override Task OnBeginRequestAsync(ApiActionContext context)
        {
            var serviceType = InMemoryUserCenter.Default.GetCurrentAppServiceType();
            var ssoUri = ConfigurationManager.AppSettings["SsoSiteUri"];


            if (serviceType == AppServiceTypeEnum.Overseas.Code)
            {
                ssoUri = ConfigurationManager.AppSettings["Overseas_SsoSiteUri"];
            }

            var lang = InMemoryUserCenter.Default.GetCurrentAppCultureName();
            // The SSO base from settings is joined to the request's absolute path only, so the
            // original host and any query string are both replaced or dropped.
            var newUri = ssoUri + context.RequestMessage.RequestUri.AbsolutePath;
            context.RequestMessage.RequestUri = new Uri(newUri);
            return base.OnBeginRequestAsync(context);
        }
    }

    public class ApiUriFilterAttribute : ApiActionFilterAttribute
    {

        public override Task OnBeginRequestAsync(ApiActionContext context)
        {
            var serviceType = InMemoryUserCenter.Default.GetCurrentAppServiceType();
            var uri = ConfigurationManager.AppSettings["ApiSiteUri"];
            // Unlike the OAuth filter, this leaves the URI unchanged for service types other than
            // Overseas.
            if (serviceType == AppServiceTypeEnum.Overseas.Code)
            {
                var baseUrl = ConfigurationManager.AppSettings["Overseas_ApiSiteUri"];
                // Both path and query are kept, so only the part before the path changes to the
                // overseas base.
                var newUri = baseUrl + context.RequestMessage.RequestUri.AbsolutePath + context.RequestMessage.RequestUri.Query;
                context.RequestMessage.RequestUri = new Uri(newUri);

            }


            return base.OnBeginRequestAsync(context);
        }
    }
}
