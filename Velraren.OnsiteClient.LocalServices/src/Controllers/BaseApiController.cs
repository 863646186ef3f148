/*
 * Marked with ClientAuthenticationFilter. Its public settable properties carry per-request context
 * (client id and token, top organization, event, user and network mode) that derived controllers
 * such as AttendeeController read instead of action parameters.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.LocalServices.Application.Filters.Authentication;
using System.Web;
using System.Web.Http;

namespace Velraren.OnsiteClient.LocalServices.Controllers
{
    [ClientAuthenticationFilter()]
    public class BaseApiController : ApiController
    {
        public string ClientId { get; set; }
        public string ClientToken { get; set; }
        public string TopOrgId { get; set; }
        public string BventId { get; set; }
        public string UserId { get; set; }
        public RunModel NetworkModel { get; set; }
    }
}
