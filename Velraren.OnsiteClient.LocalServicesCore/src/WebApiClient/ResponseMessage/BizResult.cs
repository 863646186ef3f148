/*
 * Two result envelopes. BizResult<T> stores IsSuccess as a settable flag next to a payload, while
 * the non-generic BizResult computes IsSuccess from SysCode and BusinessCode. The static factories
 * on BizResult build both kinds. They use different success codes: 0 for BizResult, and 1000 for
 * BizResult<T> built by BusinessSuccess<T>. FromBizResult copies fields without translating codes,
 * so a successful BizResult becomes a BizResult<T> with IsSuccess true and BusinessCode 0.
 */
using System;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.ResponseMessage
{
    /// <summary>
    /// IsSuccess is stored, not derived, and SysCode has no initializer, so it starts as
    /// default(EnumSystemCode).
    /// </summary>
    public class BizResult<T>
    {
        /// <summary>
        /// 系统 Message
        /// </summary>
        public string SysMessage { get; set; }

        /// <summary>
        /// 系统 Code
        /// </summary>
        public EnumSystemCode SysCode { get; set; }

        /// <summary>
        ///  处理完成，无系统报错的特殊情况下，没有错误或者有业务提示错误
        ///  业务代码为 1000时，IsSuccess为true
        ///  否则，IsSuccess 为false
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// 业务 Message
        /// </summary>
        public string BusinessMessage { get; set; }

        /// <summary>
        /// 业务代码
        /// </summary>
        public int BusinessCode { get; set; }

        /// <summary>
        /// 自定义返回对象
        /// </summary>
        public T ReturnObj { get; set; }
    }

    

    /// <summary>
    /// SysCode starts at Success and BusinessCode at 0, so a newly constructed instance already
    /// reports IsSuccess true.
    /// </summary>
    public class BizResult
    {
        /// <summary>
        /// 系统 Message
        /// </summary>
        public string SysMessage { get; set; }

        /// <summary>
        /// 系统 Code
        /// </summary>
        public EnumSystemCode SysCode { get; set; } = EnumSystemCode.Success;

        /// <summary>
        ///  处理完成，无系统报错的特殊情况下，没有错误或者有业务提示错误
        ///  业务代码为 0 时，IsSuccess为true
        ///  否则，IsSuccess 为false
        /// </summary>
        public bool IsSuccess => SysCode == EnumSystemCode.Success && BusinessCode == 0;

        /// <summary>
        /// 业务 Message
        /// </summary>
        public string BusinessMessage { get; set; }

        /// <summary>
        /// 业务代码
        /// </summary>
        public int BusinessCode { get; set; }

        /// <summary>
        /// 业务处理错误
        /// </summary>
        /// <param name="businessCode"></param>
        /// <param name="businessMessage"></param>
        /// <returns></returns>
        public static BizResult BusinessFailed(int businessCode, string businessMessage="")
        {
            // Passing businessCode 0 still gives IsSuccess true, because success only checks for
            // SysCode Success and BusinessCode 0; for example, BusinessFailed(0) reports success.
            return new BizResult
            {
                BusinessCode = businessCode,
                BusinessMessage = businessMessage
            };
        }

        /// <summary>
        /// 业务成功
        /// </summary>
        /// <param name="businessMessage"></param>
        /// <returns></returns>
        public static BizResult BusinessSuccess(string businessMessage="")
        {
            // Relies on the defaults, SysCode Success and BusinessCode 0, so the result reports
            // IsSuccess true.
            return new BizResult
            {
                BusinessMessage = businessMessage
            };
        }

        /// <summary>
        /// 系统无法处理错误
        /// </summary>
        /// <param name="systemCode"></param>
        /// <param name="systemMessage"></param>
        /// <returns></returns>
        public static BizResult SystemFailed(EnumSystemCode systemCode, string systemMessage)
        {
            // Stops a SystemFailed result from reporting success; BusinessCode stays 0, so the
            // failure comes from SysCode alone.
            if (systemCode == EnumSystemCode.Success)
            {
                throw new ArgumentException("系统错误时，System Code 错误码不能设置为 成功",nameof(systemCode));
            }

            return new BizResult
            {
                SysCode = systemCode,
                SysMessage = systemMessage
            };
        }
        /// <summary>
        /// 系统无法处理错误
        /// </summary>
        /// <param name="systemCode"></param>
        /// <param name="systemMessage"></param>
        /// <returns></returns>
        public static BizResult<T> SystemFailed<T>(EnumSystemCode systemCode, string systemMessage)
        {
            // Same guard for the generic form; IsSuccess is left at its default false.
            if (systemCode == EnumSystemCode.Success)
            {
                throw new ArgumentException("系统错误时，System Code 错误码不能设置为 成功",nameof(systemCode));
            }

            return new BizResult<T>
            {
                SysCode = systemCode,
                SysMessage = systemMessage
            };
        }

        public static BizResult<T> BusinessFailed<T>( EnumSystemCode businessCode,
            string businessMessage="")
        {
            // Stores the enum value's integer as BusinessCode; SysCode is not set and keeps
            // default(EnumSystemCode).
            return new BizResult<T>
            {
                IsSuccess = false,
                BusinessCode = (int)businessCode,
                BusinessMessage = businessMessage,
            };
        }

        public static BizResult<T> BusinessFailed<T>(T returnObj, EnumSystemCode businessCode,
            string businessMessage="")
        {
            return new BizResult<T>
            {
                IsSuccess = false,
                BusinessCode = (int)businessCode,
                BusinessMessage = businessMessage,
                ReturnObj = returnObj
            };
        }

        public static BizResult<T> BusinessSuccess<T>(T returnObj, string businessMessage="")
        {
            // Marks success with business code 1000; SysCode is not assigned here.
            return new BizResult<T>
            {
                IsSuccess = true,
                BusinessCode = 1000,
                ReturnObj = returnObj,
                BusinessMessage = businessMessage
            };
        }

        public static BizResult<T> FromBizResult<T>(BizResult result)
        {
            // Copies the computed IsSuccess and both codes, leaving ReturnObj at default(T); a
            // null result throws NullReferenceException.
            return new BizResult<T>
            {
                IsSuccess = result.IsSuccess,
                BusinessMessage = result.BusinessMessage,
                BusinessCode = result.BusinessCode,
                SysCode = result.SysCode,
                SysMessage = result.SysMessage
            };
        }
    }
}
