using System;
using System.Threading.Tasks;

using WebApiClient;

namespace Velraren.OnsiteClient.Model.WebApiClient.ResponseMessage
{
    public class RemoteException
    {
        /// <summary>
        /// Holds the exception captured at construction, which the method below reads.
        /// </summary>
        private HttpStatusFailureException _ex { get; set; }
        public RemoteException(HttpStatusFailureException ex)
        {
            _ex = ex;
        }

        /// <summary>
        /// Reads the HTTP response body as text on demand, and any failure while reading returns a
        /// fixed fallback message instead of throwing.
        /// </summary>
        public async Task<string> GetRemoteException()
        {
            try
            {
                return await _ex.ResponseMessage.Content.ReadAsStringAsync();

            }
            catch (Exception)
            {
                return "解析远程异常失败";
            }
        }

    }
}
