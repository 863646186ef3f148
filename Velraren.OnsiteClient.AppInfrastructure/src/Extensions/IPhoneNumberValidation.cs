namespace Velraren.OnsiteClient.AppInfrastructure.Extensions
{
    /// <summary>
    /// 手机号码有效性检查服务
    /// </summary>
    public interface IPhoneNumberValidation
    {

        PhoneNumberVM ParsePhoneNumber(string value, string defaultRegion = null);
        /// <summary>
        /// 检查输入的字符串是否是符合要求的汉语手机号码
        /// </summary>
        /// <param name="value">要检查的字符串</param>
        /// <param name="isEnableCnRegex">如果为true则启用中国手机号码正则表达式</param>
        /// <returns></returns>
        bool IsValidPhoneNumber(string value, bool isEnableCnRegex = true);
    }
}
