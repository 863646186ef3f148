/*
 * Holds the signed-in user's session values and converts them to and from claims. The
 * ClaimsPrincipal constructor copies seven claim types by exact, case-sensitive type name. It
 * takes the first claim of each type and uses an empty string when the principal or the claim is
 * missing. GetClaims writes the same seven type names back and turns nulls into empty strings, so
 * these values survive a round trip. ServiceType and CultureName take part in neither direction
 * and must be set directly.
 */
using System;
using System.Linq;
using System.Security.Claims;

namespace Velraren.OnsiteClient.Infrastructure.Session
{
    public class OnsiteClaims
    {
        public string ServiceType { get; set; }

        public string CultureName { get; set; }

        public string TenantId { get; set; }

        /// <summary>
        /// 当前登陆服务器上数据库中对应的纪连同用户ID
        /// </summary>
        public string LocalUserId { get; set; }

        /// <summary>
        /// 空纪连同服务器对应的用户ID
        /// </summary>
        public string UserId { get; set; }

        public string Name { get; set; }

        public string ClientId { get; set; }

        public string AccessToken { get; set; }

        public string RefreshToken { get; set; }

        /// <summary>
        /// Built from a null principal, so its seven claim-backed properties are empty strings
        /// while ServiceType and CultureName stay null; this one instance is shared, and its
        /// properties are settable.
        /// </summary>
        public static readonly OnsiteClaims Empty = new OnsiteClaims((ClaimsPrincipal) null);

        public OnsiteClaims()
        {
        }


        public OnsiteClaims(ClaimsPrincipal principal)
        {
            TenantId = principal?.Claims.FirstOrDefault(c =>
                c.Type == "TenantId")?.Value ?? "";
            LocalUserId = principal?.Claims.FirstOrDefault(c =>
                c.Type == "localUserId")?.Value ?? "";
            UserId = principal?.Claims.FirstOrDefault(c =>
                c.Type == "userId")?.Value ?? "";
            ClientId = principal?.Claims.FirstOrDefault(c =>
                c.Type == "clientId")?.Value ?? "";
            Name = principal?.Claims.FirstOrDefault(c =>
                c.Type == "name")?.Value ?? "";
            AccessToken = principal?.Claims.FirstOrDefault(c =>
                c.Type == "accessToken")?.Value ?? "";
            RefreshToken = principal?.Claims.FirstOrDefault(c =>
                c.Type == "refreshToken")?.Value ?? "";
        }

        public Claim[] GetClaims()
        {
            return new[]
            {
                new Claim("TenantId", TenantId == null ? "" : TenantId),
                new Claim("localUserId", LocalUserId == null ? "" : LocalUserId),
                new Claim("userId", UserId == null ? "" : UserId),
                new Claim("clientId", ClientId == null ? "" : ClientId),
                new Claim("name", Name == null ? "" : Name),
                new Claim("accessToken", AccessToken == null ? "" : AccessToken),
                new Claim("refreshToken", RefreshToken == null ? "" : RefreshToken),
            };
        }
    }
}
