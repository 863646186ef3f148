/*
 * Parses and validates phone numbers with the PhoneNumbers library, whose metadata is loaded once
 * from a local file. Text starting with '+' is parsed by its own country code, and anything else
 * is parsed as a Chinese number. By default, numbers with country code 86 are checked against the
 * ChinaMobile regex on their national digits, and all others by the library's IsValidNumber.
 * ParsePhoneNumber wraps the result in a PhoneNumberVM, which also keeps the national form with a
 * leading zero when the input had one.
 */
using System;
using PhoneNumbers;
using System.IO;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using static Velraren.OnsiteClient.Infrastructure.Regexs;

namespace Velraren.OnsiteClient.AppInfrastructure.Extensions
{
    /// <summary>
    ///  国家的代码是必须要传的 如果是不带窜号的手机 需要带中国的国家码 如果是中文区号就不必带
    /// </summary>
	public class PhoneNumberValidation
    {
        #region 私有变量
        /// <summary>
        /// Initialized once per process; if the metadata file is missing, the
        /// InvalidOperationException surfaces as a TypeInitializationException on the first use of
        /// the class.
        /// </summary>
        private static readonly PhoneNumberUtil PNumberUtil = GetInstance();
        private const string CN = "CN";
        private const int CNCountryCode = 86;
        /// <summary>
        /// AREACODEPRE and the public AreaCodePre share the '+' value; the private one decides
        /// which parse region is used.
        /// </summary>
        private const string AREACODEPRE = "+";//区号的签名
        private const string StartZERO = "0";//以0为开头
        #endregion

        #region 公共变量
        /// <summary>
        /// 区号前缀
        /// </summary>
        public const string AreaCodePre = "+";
        #endregion

        #region CONSTR Create PNumberUtil
        /// <summary>
        /// 创建PhoneNumberUtil对象
        /// </summary>
        /// <returns></returns>
        private static PhoneNumberUtil GetInstance()
        {
            // The relative name resolves against the current working directory, which need not be
            // the application folder.
            string phoneMetaDataXml = @"PhoneNumberMetadataLocal.xml";
            if (File.Exists(phoneMetaDataXml))
            {
                using (Stream stream = new FileStream(phoneMetaDataXml, FileMode.Open, FileAccess.Read))
                {
                    return PhoneNumberUtil.CreateInstance(stream);
                }
            }
            else
            {
                throw new InvalidOperationException("PhoneNumberMetadataLocal.xml not found.");
            }
        }
        #endregion

        /// <summary>
        /// 从value中建模并且转换为对象
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultRegion"></param>
        /// <returns></returns>
        public PhoneNumberVM ParsePhoneNumber(string value, string defaultRegion = null)
        {
            try
            {
                // Null text throws here and, like any parse error, is logged and returns null.
                var pNumber = PNumberUtil.Parse(value, value.StartsWith(AREACODEPRE) ? defaultRegion : CN);
                // Removes '+{code}' and leading spaces, then keeps that text only if it starts
                // with '0'; otherwise the parsed national digits are used.
                var nationalNumberWithZero = value.Replace($"+{ pNumber.CountryCode}", "").TrimStart(' ');
                //国内手机号，兼容做法
                if (!nationalNumberWithZero.StartsWith(StartZERO))
                {
                    nationalNumberWithZero = pNumber.NationalNumber.ToString();
                }
                // If the kept text does not contain the national digits, such as '0755-1234567'
                // against 7551234567 because of the dash, the digits alone are used instead.
                if (nationalNumberWithZero.Contains(pNumber.NationalNumber.ToString()))
                {
                    return new PhoneNumberVM()
                    {
                        CountryCode = pNumber.CountryCode,
                        HasCountryCode = pNumber.HasCountryCode,
                        NationalNumber = pNumber.NationalNumber,
                        NationalNumberWithZero = nationalNumberWithZero,
                        IsValid = IsValidPhoneNumber(pNumber)
                    };
                }
                else
                {
                    return new PhoneNumberVM()
                    {
                        CountryCode = pNumber.CountryCode,
                        HasCountryCode = pNumber.HasCountryCode,
                        NationalNumber = pNumber.NationalNumber,
                        NationalNumberWithZero = pNumber.NationalNumber.ToString(),
                        IsValid = IsValidPhoneNumber(pNumber)
                    };
                }
            }
            catch (Exception ex)
            {
                Logger.Error($"value转换PhoneNumber失败：{value},Ex:{ex.Message}", ex);
                return null;
            }
        }

        /// <summary>
        /// 不抛错如果string value为非法返回null
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static PhoneNumber SafeParsePhoneNumber(string value)
        {
            try
            {
                // Same region rule as ParsePhoneNumber, but with no default region for '+'
                // numbers; failures are logged at info level and return null.
                return PNumberUtil.Parse(value, value.StartsWith(AREACODEPRE) ? null : CN);
            }
            catch (Exception ex)
            {
                Logger.Info($"value转换PhoneNumber失败：{value},Ex:{ex.Message}");
                return null;
            }
        }
        /// <summary>
        /// 验证手机号 isEnableCnRegex开启中国正则
        /// </summary>
        /// <param name="value"></param>
        /// <param name="isEnableCnRegex"></param>
        /// <returns></returns>
        public static bool IsValidPhoneNumber(string value, bool isEnableCnRegex = true)
        {
            // Unparsable text is simply invalid.
            var pNumber = SafeParsePhoneNumber(value);
            if (pNumber == null)
            { return false; }
            // With isEnableCnRegex off, Chinese numbers fall back to the library check.
            if (isEnableCnRegex && pNumber.CountryCode == CNCountryCode)
            {
                return ChinaMobile.IsMatch(pNumber.NationalNumber.ToString());
            }
            else
            {
                return PNumberUtil.IsValidNumber(pNumber);
            }
        }
        /// <summary>
        /// 验证手机号 isEnableCnRegex开启中国正则
        /// </summary>
        /// <param name="pNum"></param>
        /// <param name="isEnableCnRegex"></param>
        /// <returns></returns>
        public bool IsValidPhoneNumber(PhoneNumber pNum, bool isEnableCnRegex = true)
        {
            // Same rule as the string overload, for an already parsed number; ParsePhoneNumber
            // calls it with the CN regex enabled.
            if (pNum == null)
            { return false; }
            if (isEnableCnRegex && pNum.CountryCode == CNCountryCode)
            {
                return ChinaMobile.IsMatch(pNum.NationalNumber.ToString());
            }
            else
            {
                return PNumberUtil.IsValidNumber(pNum);
            }
        }

    }
    /// <summary>
    /// 转换后的手机号对象
    /// </summary>
    public class PhoneNumberVM
    {
        /// <summary>
        /// 是否填写了国家代码
        /// </summary>
        public bool HasCountryCode { get; set; }
        /// <summary>
        /// 国家代码+区号
        /// </summary>
        public int CountryCode { get; set; }
        /// <summary>
        /// 手机号本身
        /// </summary>
        public ulong NationalNumber { get; set; }/// <summary>
                                                 /// 手机号本身
                                                 /// </summary>
        public string NationalNumberWithZero { get; set; }
        /// <summary>
        /// 是否有手机号
        /// </summary>
        public bool HasNationalNumber { get; set; }
        /// <summary>
        /// 是否合法的手机号
        /// </summary>
        public bool IsValid { get; set; }
    }

}
