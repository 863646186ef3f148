/*
 * Declares saving and finding print record details: per attendee, by certification code with or
 * without an event id, and as paged exhibitor records.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace Velraren.OnsiteClient.Model.Interfaces
{
    /// <summary>
    /// The model base is typed on PrintRecordDetail, the same type that every lookup here returns.
    /// </summary>
    public interface IPrintModel : IModelBase<PrintRecordDetail>
    {
        /// <summary>
        /// The save reports its outcome only as a bool, not as the stored record.
        /// </summary>
        Task<bool> SavePrintRecordAsync(PrintRecordDetail record);

        /// <summary>
        /// 获取与会者的打印记录
        /// </summary>
        /// <param name="attendeeId"></param>
        /// <returns></returns>

        Task<List<PrintRecordDetail>> GetAttendeePrintRecordsAsync(string attendeeId);

        /// <summary>
        /// 查找打印记录（可用于验证证件真伪）
        /// </summary>
        /// <param name="certificationCode"></param>
        /// <returns></returns>
        Task<PrintRecordDetail> GetPrintRecordDetialByCertificationNoAsync(string certificationCode);
        /// <summary>
        /// 查找打印记录（可用于验证证件真伪）
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="certificationCode"></param>
        /// <returns></returns>
        Task<PrintRecordDetail> GetPrintRecordDetialByCertificationNoAsync(string bventId, string certificationCode);

        /// <summary>
        /// The fully qualified return type names the same PrintRecordDetail imported above;
        /// pageIndex and pageSize pick the page, and keyWords is passed with them.
        /// </summary>
        Task<PaginatedItemsBody<Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.PrintRecordDetail>> GetExhibitorPrintRecordDetialRecordsAsync(string bventId, int pageIndex, int pageSize, string keyWords);
    }
}
