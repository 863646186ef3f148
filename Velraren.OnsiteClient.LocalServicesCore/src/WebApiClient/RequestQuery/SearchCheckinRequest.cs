/*
 * Gathers one server-side check-in lookup into a single request: the scanned code with its
 * direction, input type and source type, the event, check-in point and device, the clerk's name,
 * mobile and company, and a SearchOnly flag.
 */
namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery
{
    /// <summary>
    /// 服务端查询签到的请求单（扫码内容及签到点、设备、签到员）
    /// </summary>
    public class SearchCheckinRequest
    {
        public string BventId { get; set; }
        public string CheckinPointId { get; set; }
        public string ScanCode { get; set; }
        public string Direction { get; set; }
        public string InputType { get; set; }
        public string FromType { get; set; }
        public string DeviceId { get; set; }
        public string DeviceName { get; set; }
        public string ClerkName { get; set; }
        public string ClerkMobile { get; set; }
        public string ClerkCompany { get; set; }
        public bool SearchOnly { get; set; }
    }
}
