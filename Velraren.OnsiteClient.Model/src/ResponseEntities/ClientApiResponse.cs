/*
 * Wraps a result in a Body that carries a success flag, a message, a total count and the data. The
 * constructor fills every field at once, and total defaults to 0 when the caller gives no count.
 */
namespace Velraren.OnsiteClient.Model.ResponseEntities
{
    public class ClientApiResponse<T>
    {
        public ClientApiResponseBody<T> Body { get; set; }



        public ClientApiResponse(bool isSuccess, string message, T t, int total = 0)
        {
            Body = new ClientApiResponseBody<T>
            {
                IsSuccess = isSuccess,
                Message = message,
                Total = total,
                Data = t
            };
        }
    }

    public class ClientApiResponseBody<T>
    {
        public bool IsSuccess { get; set; }

        public string Message { get; set; }

        public int Total { get; set; }

        public T Data { get; set; }
    }
}
