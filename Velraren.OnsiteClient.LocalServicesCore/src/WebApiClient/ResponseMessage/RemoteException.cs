/*
 * Wraps a WebApiClient HTTP status failure and turns it into a message for display.
 */
using System;
using System.Threading.Tasks;
using WebApiClient;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Newtonsoft.Json;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.ResponseMessage
{
    public class RemoteException
    {
        private HttpStatusFailureException _ex { get; set; }

        public RemoteException(HttpStatusFailureException ex)
        {
            _ex = ex;
        }

        /// <summary>
        /// 获取远程Api异常
        /// </summary>
        /// <returns></returns>
        public async Task<string> GetRemoteException()
        {
            //默认的服务异常是返回 状态码和statusCode
            var msg = $"网络请求出错，状态码：{(int)_ex.StatusCode}({_ex.StatusCode})";
            // If reading or parsing the body fails, the error is logged and the last assigned msg
            // is returned. An unparsable but non-empty body therefore comes back as raw body text;
            // an empty body keeps the status-code text.
            try
            {
                //返回弹窗消息
                var body = await _ex.ResponseMessage.Content.ReadAsStringAsync();
                if (!string.IsNullOrWhiteSpace(body))
                {
                    msg = body;
                    //如果有异常信息则返回异常信息
                    if (msg.Contains("error_description"))
                    {
                        // A body containing error_description is read as a LoginStatus and yields
                        // its Error_description, or null if the JSON gives no object.
                        var msgResp = JsonConvert.DeserializeObject<LoginStatus>(msg);
                        var lang = InMemoryUserCenter.Default.IsEnglish(); //是否是英文
                        msg = msgResp?.Error_description;
                    }
                    else if (msg.Contains("invalid_grant"))
                    {
                        // A body that mentions invalid_grant but not error_description yields an
                        // empty message.
                        msg = "";
                    }
                    else
                    {
                        // Any other body is read as a RemoteServiceErrorResponse; a body without
                        // an error message gives null, not the status text.
                        var msgResp = JsonConvert.DeserializeObject<RemoteServiceErrorResponse>(msg);
                        msg = msgResp?.Error?.Message;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }

            return msg;
        }
    }
}
