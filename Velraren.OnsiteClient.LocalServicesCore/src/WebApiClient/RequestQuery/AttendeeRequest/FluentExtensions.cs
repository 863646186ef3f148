/*
 * Payloads for creating one attendee: the request names the bvent, attendee type, SKU lines and
 * free-form field values, and the response returns the new id with its checkin code.
 */
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.AttendeeRequest;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.AttendeeRequest
{
    public class CreateAttendeeRequest
    {
        public string BventId { get; set; }
        public string AttendeeTypeId { get; set; }
        public List<CreateAttendeeSku> Skus { get; set; }

        public System.Collections.Generic.IDictionary<string, object> FieldValues { get; set; }

        /// <summary>
        /// Starts as an empty string, so readers see null only if a caller assigns null.
        /// </summary>
        public string PassWord { get; set; } = "";

        public bool IsSendAccountMsg { get; set; }

        public bool GenerateLoginCode { get; set; }

        /// <summary>
        /// Manual approval is skipped unless a caller sets this to false; DataSource below likewise
        /// defaults to "OnSite_Add".
        /// </summary>
        public bool SkipApproveManually { get; set; } = true;

        public bool IsSendMsg { get; set; }

        public string DataSource { get; set; } = "OnSite_Add";
    }

    public class CreateAttendeeSku
    {
        public string SkuId { get; set; }
        /// <summary>
        /// Each SKU line defaults to one ticket with quantity 1.
        /// </summary>
        public bool IsTicket { get; set; } = true;
        public long Quantity { get; set; } = 1;
        public bool IsNeedApprove { get; set; }
    }

    public class CreateAttendeeResponse
    {
        public string Id { get; set; }
        public string CheckinCode { get; set; }
    }
}
