/*
 * Declares bvent storage. It covers paged listing of main bvents for a top organization and the
 * sub-bvents of a main bvent. It also batch-saves and looks up bvent fields, registration path
 * fields and attendee types. Other members clear the bvent sub-tables and record a last visit
 * time.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface IBventRepository : IRepository<Bvent>
    {
        /// <summary>
        /// bventType defaults to an empty string; isNewest and keyWords also shape which page is
        /// returned.
        /// </summary>
        Task<PaginatedItemsBody<Bvent>> GetMainBventListAsync(string topOrgId, int pageNo, int pageSize, bool isNewest, string keyWords, string bventType = "");

        Task<List<Bvent>> GetBventListByMainBventIdAsync(string mainBventId);

        Task<List<BventField>> BatchSaveBventFieldsAsync(List<BventField> fields);

        /// <summary>
        /// regPathId and processType are optional filters that default to empty strings.
        /// </summary>
        Task<IEnumerable<BventField>> GetBventFieldsAsync(string bventId, string regPathId = "", string processType = "");

        /// <summary>
        /// 清除活动子表
        /// </summary>
        Task<bool> ClearBventSubTables();

        Task<List<RegPathField>> BatchSaveRegPathFieldsAsync(List<RegPathField> fields);

        Task<List<AttendeeType>> BatchSaveAttendeeTypes(List<AttendeeType> attendeeTypes);

        Task<IEnumerable<AttendeeType>> GetBventAttendeeTypesAsync(string mainBventId);

        Task<AttendeeType> GetBventAttendeeTypeByIdAsync(string attendeeTypeId);

        Task<bool> UpdateLastVisitTimeAsync(string bventId, DateTime visitTime);

        /// <summary>
        /// 获取已经访问过的活动
        /// </summary>
        Task<List<Bvent>> GetVisitedBventsAsync(string topOrgId);
    }
}
