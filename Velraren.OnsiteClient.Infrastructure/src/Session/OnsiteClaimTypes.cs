using System;

namespace Velraren.OnsiteClient.Infrastructure.Session
{
    public static class OnsiteClaimTypes
    {
        /// <summary>
        /// 当前登录的本地账户id
        /// </summary>
        public const string LocalUserId = "localUserId";

        /// <summary>
        /// 租户Id,即平台App(系列程序) Key
        /// </summary>
        public const string TenantId = "TenantId";

        /// <summary>
        /// Console 用户Id
        /// </summary>
        public const string UserId = "userId";

        public const string ClientId = "clientId";

        /// <summary>
        /// 用户名
        /// </summary>
        public const string Name = "name";

        /// <summary>
        /// 刷新token
        /// </summary>
        public const string RefreshToken = "refreshToken";

        /// <summary>
        /// JWT Token
        /// </summary>
        public const string AccessToken = "accessToken";

        /// <summary>
        /// 最高(顶级)组织 id
        /// </summary>
        public const string TopOrgId = "topOrgId";

    }
}
