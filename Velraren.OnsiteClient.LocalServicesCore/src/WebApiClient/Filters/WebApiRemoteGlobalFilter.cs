/*
 * Global WebApiClient filter that stamps each outgoing remote request with client, tenant and
 * language headers. When the request has no bearer token yet, it also adds identity headers and
 * the access token of the current in-memory user. Nothing is done after the response.
 */
using System;
using WebApiClient;
using WebApiClient.Contexts;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.AppAggregate;


namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.Filters
{
    public class WebApiRemoteGlobalFilter : IApiActionFilter
    {

        public async Task OnBeginRequestAsync(ApiActionContext context)
        {
            context.RequestMessage.Headers.Add("ClientId", "OnSitePc");
            if (context.ApiActionDescriptor.Name == "AccountPasswordLoginAsync")
            {
                context.RequestMessage.Headers.Add("x-encrypt", "1");
            }

            var currentHotelId = InMemoryUserCenter.Default.GetCurrentTenantId();
            context.RequestMessage.Headers.Add("x-tenantid", currentHotelId);


            var culture = InMemoryUserCenter.Default.GetCurrentAppCultureName();
            context.RequestMessage.Headers.Add("X-Lang", culture);

            var method = context.ApiActionDescriptor.Name;
            // Requests to RefreshTokenAsync never get the user's token or identity headers. Other
            // requests are filled only when Authorization is missing or its parameter is blank, so
            // a token already on the request is kept.
            if (method != "RefreshTokenAsync")
            {
                if (context.RequestMessage.Headers.Authorization == null ||
                      string.IsNullOrWhiteSpace(context.RequestMessage.Headers.Authorization.Parameter))
                {
                    // The true argument is passed to GetCurrentUserAsync. If it returns null, the
                    // request goes out with neither the identity headers nor Authorization.
                    var user = await InMemoryUserCenter.Default.GetCurrentUserAsync(true);
                    if (user != null)
                    {
                        context.RequestMessage.Headers.Add("device", user.ClientId);
                        context.RequestMessage.Headers.Add("x-currentorgid", user.TopOrgId);
                        context.RequestMessage.Headers.Add("x-accountId", user.AccountId);
                        context.RequestMessage.Headers.Add("x-md-bventId", user.ActiveBventId);
                        // TopOrgId is sent twice, under both x-currentorgid and currentorgid.
                        context.RequestMessage.Headers.Add("currentorgid", user.TopOrgId);
                        context.RequestMessage.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", user.AccessToken);
                    }
                }
            }

        }



        public Task OnEndRequestAsync(ApiActionContext context)
        {
            return Task.CompletedTask;

        }

    }


}
