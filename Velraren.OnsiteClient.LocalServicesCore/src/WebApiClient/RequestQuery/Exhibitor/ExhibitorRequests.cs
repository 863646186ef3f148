/*
 * Shapes for exhibitor-side calls: saving attendee passes, results of batch certificate creation,
 * certificate status changes, checkin status, WeChat card QR image requests and paged certificate
 * record queries. Property names keep the exact casing written here, a mix of lower camel and
 * Pascal case. The certificate record response holds every value, dates and flags included, as
 * strings.
 */
using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.Exhibitor
{
    /// <summary>
    /// 保存与会人服务参数
    /// </summary>
    public class SavePerRequest
    {
        //*必须 上传通行证的顶级组织
        public string topOrgId { get; set; }

        //*必须 会议id
        public string bventId { get; set; }

        //*必须 1-自建 2-企业微信 3-OnSite
        public int dataSource { get; set; }

        //*必须如果dataSource =2、3 ，下面2个字段必传 若存储到自建表则不需要传入
        public string attendeeTypeId { get; set; }

        //*必须对象类型 1-购票用户 2-超期短信服务 3-自定义短信服务 4-门户注册用户
        public int rolesType { get; set; }

        //*必须用户ID
        public string createdUserId { get; set; }

        /// <summary>
        /// 详细通行证信息
        /// </summary>
        public List<AttendeePer> attendeePerParams { get; set; }

    }

    /// <summary>
    /// 保存与会人服务返回参数结果
    /// </summary>
    public class SavePerResult
    {
        /// <summary>
        /// Only the resulting ids come back from a save; no per-entry status is carried.
        /// </summary>
        public List<string> Ids { get; set; }
    }




    /// <summary>
    /// Each creation result carries its own businessCode and businessMessage, so one batch can
    /// report a different outcome per record; isInstead is an int, not a bool.
    /// </summary>
    public class BatchCreateCertificateRecordResponse
    {
        public string certificateId { get; set; }
        public string receiveName { get; set; }
        public string receiveMobile { get; set; }
        public string receiveEmail { get; set; }
        public string certificateNo { get; set; }
        public int isInstead { get; set; }
        public string businessCode { get; set; }
        public string businessMessage { get; set; }
        public string certificateReceiveRecordId { get; set; }

    }




    public class ChangeCertificateStatusQuery
    {
        public string BventId { get; set; }
        public string AttendeeId { get; set; }
        public string CheckinCode { get; set; }
        public long AttendeeRole { get; set; }
        public string certificateId { get; set; }
        /// <summary>
        /// The @ prefix is needed because event is a C# keyword; the property's name is still
        /// event.
        /// </summary>
        public int @event { get; set; }
        public string status { get; set; }
    }

    public class ExhibitorCheckInStatus
    {
        public string CheckInStatus { get; set; }
        /// <summary>
        /// CheckinTime is nullable and stays null when no time is set.
        /// </summary>
        public DateTime? CheckinTime { get; set; }
    }

    public class GetWeixinCardQrCodeImageRequest
    {
        public string BventId { get; set; }
        public string AttendeeId { get; set; }
    }

    public class QueryCertificateRecordsRequest
    {
        public string bventId { get; set; }
        /// <summary>
        /// pageIndex and pageSize are longs with no defaults, so both are 0 unless set; the
        /// update-date lower bound is nullable.
        /// </summary>
        public long pageIndex { get; set; }
        public long pageSize { get; set; }
        public DateTime? latestUpdatedDateStart { get; set; }
    }


    /// <summary>
    /// Every field, including the dates, Deleted and Instead, is a string, so callers must parse
    /// any of them they need as dates or flags.
    /// </summary>
    public class QueryCertificateRecordsResponse
    {
        public string Id { get; set; }
        public string TopOrgId { get; set; }
        public string BventId { get; set; }
        public string TenantId { get; set; }
        public string ReceiveName { get; set; }
        public string ReceiveMobile { get; set; }
        public string ReceiveEmail { get; set; }
        public string ReceiveTime { get; set; }
        public string CertificateNo { get; set; }
        public string CreatedDate { get; set; }
        public string CreatedUserId { get; set; }
        public string LatestUpdatedDate { get; set; }
        public string LatestUpdatedUserId { get; set; }
        public string Deleted { get; set; }
        public string Instead { get; set; }
    }
}
