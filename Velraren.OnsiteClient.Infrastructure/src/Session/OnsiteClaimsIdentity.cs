/*
 * Claims identity whose IsAuthenticated is always true; the base constructor used here sets no
 * authentication type, which would otherwise leave it false.
 */
using System.Collections.Generic;
using System.Security.Claims;

namespace Velraren.OnsiteClient.Infrastructure.Session
{
    public class OnsiteClaimsIdentity : ClaimsIdentity
    {
        public override bool IsAuthenticated => true;

        public OnsiteClaimsIdentity(IEnumerable<Claim> claims) : base(claims)
        {
        }
    }
}
