/*
 * Body for uploading organizer modification logs for one event, grouping the changed fields under
 * each organization id. Both lists start empty, so callers can add items without null checks.
 */
using System.Collections.Generic;

using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery
{
    /// <summary>
    /// 批量上传组织者修改状态日志
    /// </summary>
    public class BatchUploadOrganizationModifyLogsRequest
    {
        public string BventId { get; set; }
        public List<OrganizationModifyRequest> Organizations { get; set; } = new List<OrganizationModifyRequest>();
    }

    public class OrganizationModifyRequest
    {
        /// <summary>
        /// 组织者Id
        /// </summary>
        public string OrganizationId { get; set; }

        /// <summary>
        /// 修改字段
        /// </summary>
        public List<AttendeeModifyLog> Fields { get; set; } = new List<AttendeeModifyLog>();
    }

}
