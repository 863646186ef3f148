/*
 * Open API shapes: a company lookup keyed by bvent, attendee, real name and id number, its result
 * envelope, and a bulk push of checkin records with point, device and direction details.
 */
namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.OpenApi
{
    public class GetCompanyRequest
    {
        public string BventId { get; set; }
        public string AttendeeId { get; set; }
        public string RealName { get; set; }
        public string IdNumber { get; set; }
    }

    public class GetCompanyResponse
    {
        /// <summary>
        /// Unlike ReSyncESAttendeeResponse, SysCode and BusinessCode are strings here, and
        /// ReturnObj is again a raw string.
        /// </summary>
        public string ReturnObj { get; set; }
        public string SysMessage { get; set; }
        public string SysCode { get; set; }
        public bool IsSuccess { get; set; }
        public string BusinessCode { get; set; }
    }


    public class PushCheckinRecordRequest
    {
        public System.Collections.Generic.List<PushCheckinRecord> CheckinRecords { get; set; }
    }

    public class PushCheckinRecord
    {
        public string BventId { get; set; }
        public string AttendeeId { get; set; }
        public string AttendeeTypeId { get; set; }
        public string FullName { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public string IdNumber { get; set; }
        public string CheckinPointId { get; set; }
        public string CheckinPointName { get; set; }
        /// <summary>
        /// CheckinTime is a string rather than a DateTime, so its format is whatever the caller
        /// writes; IsRepeat and IsCanceled default to false.
        /// </summary>
        public string CheckinTime { get; set; }
        public string CheckinCode { get; set; }
        public bool IsRepeat { get; set; }
        public bool IsCanceled { get; set; }
        public string InputType { get; set; }
        public string Direction { get; set; }
        public string DeviceId { get; set; }
        public string DeviceName { get; set; }
    }
}
