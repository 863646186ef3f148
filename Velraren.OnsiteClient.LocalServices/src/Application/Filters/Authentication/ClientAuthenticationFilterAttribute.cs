/*
 * Authenticates Web API requests with HTTP Basic credentials checked against the in-memory login
 * user store, after first copying client context headers onto the target controller.
 * OnAuthorization always runs the header copy, then skips the credential check when the action
 * carries AllowAnonymous. Otherwise it decodes the Authorization header and verifies it in
 * DoAuthorize, which also installs a claims principal on the current thread. On any failure,
 * Challenge short-circuits the pipeline with a 401 response.
 */
using Velraren.OnsiteClient.Infrastructure.Session;
using Velraren.OnsiteClient.LocalServices.Controllers;
using Velraren.OnsiteClient.LocalServicesCore;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Claims;
using System.Text;
using System.Threading;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace Velraren.OnsiteClient.LocalServices.Application.Filters.Authentication
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public class ClientAuthenticationFilterAttribute : AuthorizationFilterAttribute
    {
        public override void OnAuthorization(HttpActionContext actionContext)
        {
            // Runs before the anonymous check, so anonymous endpoints such as the login actions
            // still receive ClientId and ClientToken on the controller.
            GetClientByRequestHeader(actionContext);

            Collection<AllowAnonymousAttribute> customAttributes;
            // Only attributes declared on the action itself are inspected, so AllowAnonymous has
            // to sit on each action to bypass the credential check.
            customAttributes = actionContext.ActionDescriptor.GetCustomAttributes<AllowAnonymousAttribute>();

            if (customAttributes != null && customAttributes.Any())
            {
                return;
            }

            ClientAuthenticationIdentity identity = GetAuthenticationHeaderValue(actionContext);

            if (identity == null)
            {
                // Missing, non-Basic or malformed credentials all end here with a 401, and no
                // further authorization logic runs.
                Challenge(actionContext);
                return;
            }
            if (!DoAuthorize(identity.Name, identity.Password, actionContext))
            {
                Challenge(actionContext);
                return;
            }

            // Reached only after DoAuthorize succeeded; Response is still null, so the action goes
            // on to execute.
            base.OnAuthorization(actionContext);
        }

        protected virtual bool DoAuthorize(string name, string password, HttpActionContext actionContext)
        {
            // Blocks on the async lookup because this override is synchronous. The Basic password
            // field carries a client id: it must equal the stored user's ClientId, so a user user1
            // whose ClientId is abc authenticates with user1:abc.
            var loginUser = InMemoryUserCenter.Default.GetLoginUserAsync(name, true).Result;
            if (loginUser == null || loginUser.ClientId != password)
            {
                return false;
            }

            {
                ClaimsPrincipal user = new ClaimsPrincipal();
                OnsiteClaimsIdentity identity = new OnsiteClaimsIdentity(
                    new OnsiteClaims()
                    {
                        LocalUserId = loginUser.Id,
                        UserId = loginUser.UserId,
                        ClientId = loginUser.ClientId,
                        Name = loginUser.UserName,
                        AccessToken = loginUser.AccessToken,
                        RefreshToken = loginUser.RefreshToken
                    }.GetClaims());

                user.AddIdentity(identity);
                
                // Replaces the thread principal so later code on this request thread sees the
                // claims built from the login user, including its access and refresh tokens.
                System.Threading.Thread.CurrentPrincipal = user;
            }

            return true;
        }

        protected virtual ClientAuthenticationIdentity GetAuthenticationHeaderValue(HttpActionContext actionContext)
        {
            string parameter = null;

            System.Net.Http.Headers.AuthenticationHeaderValue authInfoSet =
                actionContext.Request.Headers.Authorization;

            if (authInfoSet != null && authInfoSet.Scheme == "Basic")
            {
                parameter = authInfoSet.Parameter;
            }

            if (String.IsNullOrEmpty(parameter))
            {
                return null;
            }

            // Decodes with the system default code page, and invalid Base64 throws FormatException
            // instead of returning null. For example, "Basic " followed by the Base64 of
            // "user1:abc" becomes the text "user1:abc".
            parameter = Encoding.Default.GetString(
                Convert.FromBase64String(parameter));

            // Only the first two segments are used, so "user1:abc" gives name user1 and password
            // abc, while text without any colon returns null.
            var parts = parameter.Split(':');

            if (parts.Length < 2)
            {
                return null;
            }

            return new ClientAuthenticationIdentity(parts[0], parts[1]);
        }

        private void Challenge(HttpActionContext actionContext)
        {
            // The realm is the request's host, so a request sent to host localhost gets Basic
            // realm="localhost".
            var host = actionContext.Request.RequestUri.DnsSafeHost;
            actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.Unauthorized);
            actionContext.Response.Headers.Add("WWW-Authenticate", string.Format("Basic realm=\"{0}\"", host));
        }

        private void GetClientByRequestHeader(HttpActionContext actionContext)
        {
            // Only controllers deriving from BaseApiController receive the values. Absent headers
            // leave their properties untouched, and a repeated header contributes only its first
            // value.
            var controller = actionContext.ControllerContext.Controller as BaseApiController;
            if (controller != null)
            {
                IEnumerable<string> headerValues;
                if (actionContext.Request.Headers.TryGetValues("ClientId", out headerValues))
                {
                    controller.ClientId = headerValues.FirstOrDefault();
                }

                if (actionContext.Request.Headers.TryGetValues("ClientToken", out headerValues))
                {
                    controller.ClientToken = headerValues.FirstOrDefault();
                }

                if (actionContext.Request.Headers.TryGetValues("TopOrgId", out headerValues))
                {
                    controller.TopOrgId = headerValues.FirstOrDefault();
                }

                if (actionContext.Request.Headers.TryGetValues("BventId", out headerValues))
                {
                    controller.BventId = headerValues.FirstOrDefault();
                }

                if (actionContext.Request.Headers.TryGetValues("UserId", out headerValues))
                {
                    controller.UserId = headerValues.FirstOrDefault();
                }


                if (actionContext.Request.Headers.TryGetValues("NetworkModel", out headerValues))
                {
                    // Non-numeric values are ignored; a numeric value such as "1" is cast directly
                    // to RunModel.
                    if (headerValues.Any() && int.TryParse(headerValues.First(), out int mode))
                    {
                        controller.NetworkModel = (Entity.RunModel)mode;
                    }
                }
            }
        }
    }
}
