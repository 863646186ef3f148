/*
 * Acts as a global WebApiClient request filter. Before each request it copies client identity,
 * token, organization, selected event, language and network mode from the runtime settings into
 * headers, and it sets Basic authorization. After each request it turns an HTTP status failure
 * into an AppNetException that carries the server's response body when there is one.
 */
using Velraren.OnsiteClient.AppInfrastructure;

using System;
using System.Net.Http;
using System.Threading.Tasks;

using WebApiClient;

namespace Velraren.OnsiteClient.Model.WebApiClient
{
    public class WebApiLocalGlobalFilter : IApiActionFilter
    {
        public Task OnBeginRequestAsync(global::WebApiClient.Contexts.ApiActionContext context)
        {
            context.RequestMessage.Headers.Add("ClientId", WorkStationInfo.Current.ClientId);
            var runtimeSettings = ClientRuntimes.Settings;
            context.RequestMessage.Headers.Add("ClientToken", runtimeSettings?.ClientToken);
            context.RequestMessage.Headers.Add("TopOrgId", runtimeSettings?.TopOrgId);
            context.RequestMessage.Headers.Add("BventId", runtimeSettings?.SelectedBventId);
            context.RequestMessage.Headers.Add("Lang", runtimeSettings?.Language);
            // The enum is cast to int?, so when settings are missing the header value becomes an
            // empty string rather than throwing.
            context.RequestMessage.Headers.Add("NetworkModel", ((int?)runtimeSettings?.NetworkModel).ToString());
            // The UserId header is added only when a logged-in user with a non-blank id exists.
            if (runtimeSettings?.CurrentLoginUser != null && !string.IsNullOrWhiteSpace(runtimeSettings.CurrentLoginUser.UserId))
            {
                context.RequestMessage.Headers.Add("UserId", runtimeSettings?.CurrentLoginUser.UserId);
            }
            // The credential is token, colon, client id in UTF-8, then Base64: for example, token
            // "ab" with client id "cd" gives "ab:cd", which encodes to "YWI6Y2Q=".
            var authValue = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(runtimeSettings?.ClientToken + ":" + WorkStationInfo.Current.ClientId));
            context.RequestMessage.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", authValue);

            return Task.CompletedTask;

        }

        public async Task OnEndRequestAsync(global::WebApiClient.Contexts.ApiActionContext context)
        {
            // Only failed requests are handled, and an exception of any other type is left alone
            // by this filter.
            if (context.Exception != null)
            {
                if (context.Exception is HttpStatusFailureException ex)
                {
                    var msg =await  ex.ResponseMessage?.Content?.ReadAsStringAsync();
                    // A blank body falls back to the exception's own message and keeps the
                    // exception as the inner one. Otherwise the body text becomes the message and
                    // no inner exception is attached.
                    if (string.IsNullOrWhiteSpace(msg))
                    throw new AppNetException(ex.Message, ex);  
                    else
                    {
                        throw new AppNetException(msg);
                    }
                }
            }
        }
    }
}
