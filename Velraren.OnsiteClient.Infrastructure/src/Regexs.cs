using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Velraren.OnsiteClient.Infrastructure
{
    /// <summary>
    /// 常用正则表达式
    /// </summary>
    public static class Regexs
    {
        /// <summary>
        /// 中国大陆手机号
        /// </summary>
        public static readonly Regex ChinaMobile = new Regex(@"^1[3-9]\d{9}$");

        /// <summary>
        /// 带86区号的中国大陆手机号
        /// </summary>
        public static readonly Regex China86Mobile = new Regex(@"^\+?86[- ]?1[3-9]\d{9}$");

        /// <summary>
        /// 香港、澳门、台湾手机号
        /// </summary>
        public static readonly Regex HkMacaoTwMobile = new Regex(@"^(\+?852[- ]?[5689]\d{7}|\+?853[- ]?6\d{7}|\+?886[- ]?0?9\d{8})$");

        /// <summary>
        /// 国际手机号(各地区规则之一匹配即可)
        /// </summary>
        public static readonly IReadOnlyList<Regex> InternationalMobiles = new[]
        {
            ChinaMobile,
            China86Mobile,
            HkMacaoTwMobile,
            new Regex(@"^\+?[1-9]\d{0,3}[- ]?\d{5,14}$")
        };

        public static readonly Regex Email = new Regex(@"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");

        /// <summary>
        /// 18位身份证号(末位校验码另算)
        /// </summary>
        public static readonly Regex IdCardNumber18 = new Regex(@"^[1-9]\d{5}(18|19|20)\d{2}(0[1-9]|1[0-2])(0[1-9]|[12]\d|3[01])\d{3}[\dXx]$");

        /// <summary>
        /// 15位身份证号
        /// </summary>
        public static readonly Regex IdCardNumber15 = new Regex(@"^[1-9]\d{7}(0[1-9]|1[0-2])(0[1-9]|[12]\d|3[01])\d{3}$");

        /// <summary>
        /// 港澳身份证
        /// </summary>
        public static readonly Regex HkMacaoIdCardNumber = new Regex(@"^([A-Z]{1,2}\d{6}\(?[0-9A]\)?|[157]\d{6}\(?\d\)?)$");

        /// <summary>
        /// 台湾身份证
        /// </summary>
        public static readonly Regex TwIdCardNumber = new Regex(@"^[A-Z][12]\d{8}$");

        /// <summary>
        /// 护照
        /// </summary>
        public static readonly Regex PassPortNumber = new Regex(@"^[A-Za-z0-9]{5,17}$");

        /// <summary>
        /// 军官证
        /// </summary>
        public static readonly Regex OfficerCardNumber = new Regex(@"^[\u4e00-\u9fa5]字第[0-9A-Za-z]{4,8}号?$");

        /// <summary>
        /// 户口本
        /// </summary>
        public static readonly Regex AccountCard = new Regex(@"^[A-Za-z0-9]{3,21}$");

        /// <summary>
        /// 密码强度: 同时含字母和数字
        /// </summary>
        public static readonly Regex PasswordStrong = new Regex(@"^(?=.*[A-Za-z])(?=.*\d).{8,}$");

        /// <summary>
        /// 固定电话/传真
        /// </summary>
        public static readonly Regex PhoneFaxRegex = new Regex(@"^(\d{3,4}-)?\d{7,8}(-\d{1,6})?$");

        /// <summary>
        /// 微信号: 字母开头, 6-20位字母、数字、下划线或减号
        /// </summary>
        public static readonly Regex WechatRegex = new Regex(@"^[A-Za-z][-_A-Za-z0-9]{5,19}$");

        /// <summary>
        /// 纯数字
        /// </summary>
        public static readonly Regex NumberRegex = new Regex(@"^\d+$");

        /// <summary>
        /// 动态电子票: ...?u=票号&amp;ts=毫秒时间戳&amp;s=签名
        /// </summary>
        public static readonly Regex EticketRegex = new Regex(@"\S*\?u=[^&\s]+&ts=\d+&s=[^&\s]+");

        /// <summary>
        /// 带自校验的签到码: 2位前缀 + 1位角色 + 2位票种Code + 12位随机数 + 4位校验码
        /// </summary>
        public static readonly Regex CheckinCodeRule = new Regex(@"^\d{21}$");

        /// <summary>
        /// 文件名中不允许的字符(用于Regex.Replace)
        /// </summary>
        public const string FileNameRegex = @"[\\/:*?""<>|\r\n\t]";

        /// <summary>
        /// 关键字中需去掉的格式字符(用于Regex.Replace)
        /// </summary>
        public const string StringTextFormatRegex = @"[\r\n\t\f\v]";
    }
}
