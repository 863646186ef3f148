using Velraren.OnsiteClient.Infrastructure.Extensions;

namespace Velraren.OnsiteClient.Entity.Aggregates.UserAggregate
{
    /// <summary>
    /// 用户信息
    /// </summary>
    public class UserInfo
    {
        public string AccountId { get; set; }
        /// <summary>
        /// 租户Id
        /// </summary>
        public string TenantId { get; set; }

        /// <summary>
        /// 头像
        /// </summary>
        public string ProfileImage { get; set; }
        /// <summary>
        /// 用户Id
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string FullName { get; set; }
        /// <summary>
        /// 邮箱
        /// </summary>
        public UserInfoEmail[] Emails { get; set; }
        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email => Emails.IsEmpty() ? "":Emails[0].Email;
        /// <summary>
        /// 手机号
        /// </summary>
        public UserInfoMobile[] Mobiles { get; set; }

        /// <summary>
        /// 手机
        /// </summary>
        public string Mobile => Mobiles.IsEmpty() ? "" : Mobiles[0].Mobile;
    }
    /// <summary>
    /// 邮箱
    /// </summary>
    public class UserInfoEmail {
        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email { get; set; }
    }
    /// <summary>
    /// 手机
    /// </summary>
    public class UserInfoMobile
    {
        /// <summary>
        /// 手机
        /// </summary>
        public string Mobile { get; set; }
    }
}
