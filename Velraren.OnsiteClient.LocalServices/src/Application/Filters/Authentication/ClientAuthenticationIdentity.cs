/*
 * Carries the user name and the raw password part of a Basic Authorization header, with
 * authentication type fixed to Basic.
 */
using System.Net.Http;
using System.Security.Principal;
using System.Web.Http.Controllers;

namespace Velraren.OnsiteClient.LocalServices.Application.Filters.Authentication
{
    public class ClientAuthenticationIdentity : GenericIdentity
    {
        public ClientAuthenticationIdentity(string name, string password) : base(name, "Basic")
        {
            Password = password;
        }

        public string Password { get; set; }
    }
}
