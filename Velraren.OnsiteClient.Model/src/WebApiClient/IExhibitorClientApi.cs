/*
 * Declares the exhibitor endpoints of the local client service as a WebApiClient interface, so
 * callers await a generated proxy instead of building HTTP requests by hand. The calls check
 * whether an exhibitor is set to sign in online, load one exhibitor or a filtered page of them,
 * cancel an organization check-in, and save a batch of attendee modify logs. They also record
 * issued certificates in bulk and read certificate receive records, team members and badge
 * collection info. Each method maps to one route under /api/exhibitor, and the interface inherits
 * ILocalClientApi.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using System.Collections.Generic;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using WebApiClient;
using WebApiClient.Attributes;

namespace Velraren.OnsiteClient.Model.WebApiClient
{
    /// <summary>
    /// Simple parameters without an attribute are treated by the library as path-or-query values: a
    /// name that matches a {placeholder} fills it and the rest are appended to the query string.
    /// For example, IsSignedInOnlineAysnc with bventId "b1" and organizationId "o2" requests
    /// /api/exhibitor/IsSignedInOnline/o2?bventId=b1. SearchExhibitorMemberAsync,
    /// SearchCertificateReceiveRecordAsync and GetBadgeCollectedInfoAsync are POSTs with no body,
    /// sending every argument as a query value. Arguments marked JsonContent, such as the modify
    /// log list or the condition group, travel as the JSON body.
    /// </summary>
    public interface IExhibitorClientApi : ILocalClientApi
    {
        /// <summary>
        /// 检查是否设置了是否在线
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/exhibitor/IsSignedInOnline/{organizationId}")]
        ITask<bool> IsSignedInOnlineAysnc(string bventId, string organizationId);

        /// <summary>
        /// 获取单个展商信息
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        [HttpGet("/api/exhibitor/GetExhibitorById/{organizationId}")]
        ITask<Exhibitor> GetExhibitorByIdAsync(string bventId, string organizationId);

        /// <summary>
        /// 取消签到
        /// </summary>
        /// <returns></returns>
        [HttpPost("/api/exhibitor/CancelCheckin")]
        ITask<bool> CancelCheckinAsync([JsonContent]CancelOrganizationCheckinRquest request);

        /// <summary>
        /// 批量保存修改
        /// </summary>
        /// <param name="modifyLogs"></param>
        /// <returns></returns>
        [HttpPost("/api/exhibitor/SaveModify")]
        ITask<bool> SaveModifyAsync([JsonContent]List<AttendeeModifyLog> modifyLogs);
        
        /// <summary>
        /// 分页获取展商信息
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        [HttpPost("/api/exhibitor/GetPaginatedOrganizations")]
        ITask<PaginatedItemsBody<Exhibitor>> GetPaginatedOrganizationsAsync([PathQuery]int pageNo, [PathQuery]int pageSize, [JsonContent] AttendeeConditionGroup condition);

        #region 胸牌派发证书

        /// <summary>
        /// 批量新增派发证书记录
        /// </summary>
        /// <param name="request"></param>
        [HttpPost("/api/exhibitor/BatchCreateCertificateRecord")]
        ITask<bool> BatchCreateCertificateRecordAsync([JsonContent] List<CertificateRecord> request);


        /// <summary>
        /// 查询证书领取记录
        /// </summary>
        [HttpPost("/api/exhibitor/SearchCertificateReceiveRecord")]
        ITask<PaginatedItemsBody<CertificateReceiveRecord>> SearchCertificateReceiveRecordAsync([PathQuery]int pageNo,[PathQuery]int pageSize, [PathQuery]string keyWords);

        /// <summary>
        /// 查询团队的所有成员
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        [HttpPost("/api/exhibitor/SearchExhibitorMember")]
        ITask<List<Attendee>> SearchExhibitorMemberAsync(string bventId,string organizationId);

        #endregion

        #region 胸牌取件

        /// <summary>
        /// 查询团队领取记录
        /// </summary>
        /// <param name="certificateId"></param>
        /// <returns></returns>
        [HttpPost("/api/exhibitor/GetBadgeCollectedInfo")]
        ITask<CertificateReceiveRecord> GetBadgeCollectedInfoAsync([PathQuery] string certificateId);

        #endregion
    }
}
