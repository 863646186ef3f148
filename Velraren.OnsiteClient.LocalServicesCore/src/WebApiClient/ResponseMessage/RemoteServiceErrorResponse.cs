/*
 * Error body shape that RemoteException parses for failures other than login ones: an Error object
 * with a code and a message.
 */
namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.ResponseMessage
{
    public class RemoteServiceErrorResponse
    {
        public RemoteServiceResponseBody Error { get; set; }
    }

    public class RemoteServiceResponseBody
    {
        /// <summary>
        /// 错误编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Message { get; set; }
    }
}
