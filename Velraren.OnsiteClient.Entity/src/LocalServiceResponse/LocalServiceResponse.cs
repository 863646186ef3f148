/*
 * Generic response envelope: the constructor packs a success flag, a message, a payload and an
 * optional total into one body object, which Body exposes.
 */
namespace Velraren.OnsiteClient.Entity.LocalServiceResponse
{
    public class LocalServiceResponseBody<T>
    {
        public bool IsSuccess { get; set; }
        public string Message { get; set; }

        public int Total { get; set; }
        public T Data { get; set; }
    }

    public class LocalServiceResponse<T>
    {
        /// <summary>
        /// Total defaults to 0 when the caller has no count to report.
        /// </summary>
        public LocalServiceResponse(bool isSuccess, string message, T t, int total = 0)
        {
            Body = new LocalServiceResponseBody<T>()
            {
                IsSuccess = isSuccess, Message = message, Total = total, Data = t
            };
        }

        public LocalServiceResponseBody<T> Body { set; get; }
    }
}
