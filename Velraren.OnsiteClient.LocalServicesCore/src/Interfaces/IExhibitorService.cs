using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.LocalServicesCore.Interfaces
{
    /// <summary>
    /// 展商
    /// </summary>
    public interface IExhibitorService : IBaseService<Exhibitor>
    {
        #region 展商

        /// <summary>
        /// 根据bventId和组织Id查询展商
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        Task<Exhibitor> GetExhibitorByIdAsync(string bventId,string organizationId);

        /// <summary>
        /// 分页查询展商
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="mainBventId"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        Task<PaginatedItemsBody<Exhibitor>> GetPaginatedExhibitorAsync(int pageNo, int pageSize, string mainBventId,AttendeeConditionGroup condition);

        /// <summary>
        /// 批量上传展商
        /// </summary>
        /// <param name="modifyLogs"></param>
        /// <param name="clientId"></param>
        /// <returns></returns>
        Task<bool> SaveModifyAsync(List<AttendeeModifyLog> modifyLogs, string clientId);

        /// <summary>
        /// 取消展商签到
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<bool> CancelCheckinAsync(string bventId,CancelOrganizationCheckinRquest request);

        #endregion

        #region 证书

        /// <summary>
        /// 同步保存证书发放记录
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="records"></param>
        /// <returns></returns>
        Task<bool> BatchCreateCertificateRecordAsync(string bventId, List<CertificateRecord> records);

        /// <summary>
        /// 查询证书领取记录
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="bventId"></param>
        /// <param name="keyWords"></param>
        /// <returns></returns>
        Task<PaginatedItemsBody<CertificateReceiveRecord>> SearchCertificateReceiveRecordAsync(int pageNo, int pageSize, string bventId, string keyWords);

        /// <summary>
        /// 判断展商机构是否已登记
        /// </summary>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        Task<bool> IsSignedInOnlineAysnc(string organizationId);

        /// <summary>
        /// 查询展商机构的联系人
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        Task<List<Attendee>> SearchExhibitorMemberAsync(string bventId, string organizationId);

        /// <summary>
        /// 获取证书领取记录(在线接口)
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="certificateId"></param>
        /// <returns></returns>
        Task<CertificateReceiveRecord> GetBadgeCollectedInfoAsync(string bventId, string certificateId);

        #endregion
    }
}
