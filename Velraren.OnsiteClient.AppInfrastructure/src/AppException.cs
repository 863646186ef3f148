using System;
using WebApiClient;

namespace Velraren.OnsiteClient.AppInfrastructure
{
    /// <summary>
    /// 客户端程序异常。
    /// </summary>
    public class AppException : Exception
    {
        /// <summary>
        /// 初始化客户端程序异常实例。
        /// </summary>
        public AppException()
        { }

        /// <summary>
        /// 初始化客户端程序异常实例。
        /// </summary>
        /// <param name="message">描述当前异常的消息信息。</param>
        public AppException(string message)
            : base(message)
        { }

        /// <summary>
        /// 初始化客户端程序异常实例。
        /// </summary>
        /// <param name="message">描述当前异常的消息信息。</param>
        /// <param name="innerException">导致当前异常的内部异常信息。</param>
        public AppException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }

    /// <summary>
    /// 客户端网络程序异常。
    /// </summary>
    public class AppNetException : AppException
    {
        /// <summary>
        /// 初始化客户端网络程序异常实例。
        /// </summary>
        public AppNetException()
        { }

        /// <summary>
        /// 初始化客户端网络程序异常实例。
        /// </summary>
        /// <param name="message">描述当前异常的消息信息。</param>
        public AppNetException(string message)
            : base(message)
        { }

        /// <summary>
        /// 初始化客户端网络程序异常实例。
        /// </summary>
        /// <param name="message">描述当前异常的消息信息。</param>
        /// <param name="innerException">导致当前异常的内部异常信息。</param>
        public AppNetException(string message, HttpStatusFailureException innerException)
            : base(message, innerException)
        { }
    }
}
