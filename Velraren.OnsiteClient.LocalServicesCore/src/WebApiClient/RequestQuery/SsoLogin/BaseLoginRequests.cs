/*
 * Token request bodies that share client_id, grant_type and scope defaults from BaseLoginRequest.
 * AccountLoginRequest keeps the password grant, while the other two subclasses override grant_type
 * in their constructors, and RefreshTokenRequest also empties scope.
 */
namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.SsoLogin
{
    public class AccountLoginRequest : BaseLoginRequest
    {
        public string username { get; set; }
        public string password { get; set; }
    }

    public class AccountTokenRequest : BaseLoginRequest
    {
        public AccountTokenRequest()
        {
            // Base property initializers run before this constructor body, so this assignment
            // replaces the "password" default.
            grant_type = "custom_user_code";
        }

        public string loginUserId { get; set; }
        public string authCode { get; set; }
        public string deviceId { get; set; }
    }

    public abstract class BaseLoginRequest
    {
        public string client_id { get; set; } = "native_assistant";
        public string grant_type { get; set; } = "password";
        public string scope { get; set; } = "openid AppGateway offline_access";
    }

    public class RefreshTokenRequest : BaseLoginRequest
    {
        public RefreshTokenRequest()
        {
            // The same override order applies here; scope becomes an empty string rather than
            // null.
            scope = "";
            grant_type = "refresh_token";
        }
        public string Refresh_token { get; set; }
    }
}
