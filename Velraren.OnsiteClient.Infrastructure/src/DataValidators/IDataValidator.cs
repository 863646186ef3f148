using System;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Infrastructure.DataValidators
{
    public interface IDataValidator
    {
        bool IsValidMobile(string mobile, MobileArea area = MobileArea.ChineseMainlandOnly);

        Task<bool> IsValidMobileAsync(string mobile, MobileArea area = MobileArea.ChineseMainlandOnly);

        bool IsValidEmail(string email);

        Task<bool> IsValidEmailAsync(string email);

        /// <summary>
        /// 验证中国大陆身份证,默认大小写x
        /// </summary>
        /// <param name="cardNo"></param>
        /// <returns></returns>
        bool IsValidIdCardNo(string cardNo);

        Task<bool> IsValidIdCardNoAsync(string cardNo);

        bool IsValidPassword(string password);

        Task<bool> IsValidPasswordAsync(string password);

        /// <summary>
        ///  验证座机，非座机统一返回False
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        bool IsValidPhone(string phone);

        /// <summary>
        /// 验证手机或者微信, 有时候会收集微信账户，允许使用微信账户
        /// </summary>
        /// <param name="wechat"></param>
        /// <returns></returns>
        bool IsValidWechatOrMobile(string wechat);

        /// <summary>
        /// 中国 港澳居住证验证
        /// </summary>
        /// <param name="cardNo"></param>
        /// <returns></returns>
        bool IsValidHkMacaoIdCardNo(string cardNo);

        Task<bool> IsValidHkMacaoIdCardNoAsync(string cardNo);

        /// <summary>
        /// 中国 台湾居住证验证
        /// </summary>
        /// <param name="cardNo"></param>
        /// <returns></returns>
        bool IsValidTwIdCardNo(string cardNo);

        Task<bool> IsValidTwIdCardNoAsync(string cardNo);

        bool IsValidPassPortNumber(string number);

        Task<bool> IsValidPassPortNumberAsync(string number);

        bool IsValidOfficerCardNumber(string number);

        Task<bool> IsValidOfficerCardNumberAsync(string number);

        bool IsValidAccountCard(string number);

        Task<bool> IsValidAccountCardAsync(string number);

        bool IsValidCard(string number, CardType cardType = CardType.All);

        Task<bool> IsValidCardAsync(string number, CardType cardType = CardType.All);

        bool IsValidCheckinCode(string checkinCode, int[] checkFlags);
    }

    /// <summary>
    /// 密码强度
    /// </summary>
    public enum PasswordStrength
    {
        /// <summary>
        /// 密码为空
        /// </summary>
        Empty = 0,

        /// <summary>
        /// 弱密码
        /// </summary>
        Weak = 1,

        /// <summary>
        /// 普通密码
        /// </summary>
        Normal = 2,

        /// <summary>
        /// 强密码
        /// </summary>
        Strong = 3
    }

    /// <summary>
    /// 有效手机区域
    /// </summary>
    public enum MobileArea
    {
        /// <summary>
        /// 中国大陆手机.
        /// </summary>
        ChineseMainlandOnly,

        /// <summary>
        /// 所有中国手机,包括中国大陆,港澳台,(非海外).
        /// </summary>
        Chinese,

        /// <summary>
        /// 所有地区.
        /// </summary>
        International,

        /// <summary>
        /// 中国的港澳台.
        /// </summary>
        HkMacaoTwOnly
    }

    /// <summary>
    /// 有效证件类别
    /// 按位 枚举
    /// </summary>
    [Flags]
    public enum CardType : int
    {
        /// <summary>
        /// 身份证
        /// </summary>
        IdCard = 1,
        /// <summary>
        /// 港澳居住证
        /// </summary>
        HkMacaoIdCard = 2,

        /// <summary>
        /// 台湾居住证
        /// </summary>
        TwIdCard = 4,

        /// <summary>
        /// 护照
        /// </summary>
        PassPort = 8,

        /// <summary>
        /// 军官证
        /// </summary>
        OfficerCard = 0x10,

        /// <summary>
        /// 账户卡
        /// </summary>
        AccountCard = 32,

        /// <summary>
        /// 全部
        /// </summary>
        All = 0x3F
    }
}
