/*
 * Shapes a remote error response as an Error object carrying a code and a message.
 */
namespace Velraren.OnsiteClient.Model.WebApiClient.ResponseMessage
{
    public class RemoteServiceErrorResponse
    {
        public RemoteServiceResponseBody Error { get; set; }

    }

    public class RemoteServiceResponseBody
    {
        public string Code { get; set; }
        public string Message { get; set; }

    }
}
