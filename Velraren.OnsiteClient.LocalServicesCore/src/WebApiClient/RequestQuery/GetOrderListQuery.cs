/*
 * Paged order-list query for one business id; the defaults ask for page one of ten, and
 * isReturnAll is the string "true", not a boolean.
 */
namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery
{
    public class GetOrderListQuery
    {
        public string BusinessId { get; set; }

        public int Status { get; set; }

        public int PageSize { get; set; } = 10;

        public int PageNo { get; set; } = 1;

        public int searchKeyType { get; set; }

        public int BusinessType { get; set; }

        public string attendeeId { get; set; }

        public string isReturnAll { get; set; } = "true";

    }
}
