/*
 * Uploads check-in records for an event page by page, holding back any record whose attendee still
 * has a pending add log, so that a check-in is not sent before the attendee it refers to.
 * PushAsync counts pending records and collects the blocked attendee ids. For each page it then
 * filters, sends the remaining records through InternalPushAsync and marks the accepted ones as
 * uploaded. It returns only those accepted records.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
using Velraren.OnsiteClient.Repository.Interfaces;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WebApiClient;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Push
{
    /// <summary>
    /// 签到记录上传服务实现
    /// </summary>
    public class CheckinRecordPush : AbstractBaseDiffDataPush<CheckinRecord>
    {
        /// <summary>
        /// Read only in PushAsync, to find attendees whose own add logs are still waiting for
        /// upload.
        /// </summary>
        private IAttendeeAddLogRepository _attendeeAddLogRepository;

        public CheckinRecordPush(ICheckinRecordRepository recordRepository, IAttendeeAddLogRepository attendeeAddLogRepository) : base(recordRepository)
        {
            _attendeeAddLogRepository = attendeeAddLogRepository;
        }

        /// <summary>
        /// 内部的推送服务
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="entities"></param>
        /// <returns></returns>
        protected override async Task<bool> InternalPushAsync(string bventId, IEnumerable<CheckinRecord> entities)
        {
            // The server's boolean answer is returned unchanged. bventId is not part of the
            // request, and exceptions from the call are not caught here.
            return await HttpApi.Resolve<IDeliveryProxyApi>().UploadCheckinRecordsAsync(new BatchUploadCheckinRecordsRequest
            {
                CheckInRecords = entities.ToList()
            });

        }

        /// <summary>
        /// 推送数据
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        public override async Task<List<CheckinRecord>> PushAsync(string bventId)
        {
            List<CheckinRecord> result = new List<CheckinRecord>();

            var count = await Repository.GetNeedUploadEntitiesCountAsync(bventId);

            //先将本次因参会者 / 参展商身份信息未上传成功导致其签到记录上传失败的数据删除
            List<string> unUploadAttendeeIds = new List<string>();
            var attendeeAddLogs = await _attendeeAddLogRepository.GetNeedUploadEntitiesAsync(bventId);
            if (!attendeeAddLogs.IsEmpty())
            {
                unUploadAttendeeIds.AddRange(attendeeAddLogs.Select(p => p.AttendeeId));
            }

            //判断是否有需要上传的数据
            if (count > 0)
            {
                Logger.Info($"【上传签到记录】共计{count}条");
                // Uses ceiling division: with 45 pending records and a page size of 20, 45 / 20
                // gives 2, plus 1 for the remainder, for 3 pages.
                var pageCount = count / PageSize + (count % PageSize > 0 ? 1 : 0);
                for (int pageIndex = 1; pageIndex <= pageCount; pageIndex++)
                {
                    var entities = await Repository.GetNeedUploadEntitiesPageAsync(bventId, pageIndex, PageSize);

                    //手动删除需等待参会者信息上传成功才能上传数据

                    entities = entities.Where(p => !unUploadAttendeeIds.Contains(p.AttendeeId));

                    // A page whose records all belong to blocked attendees is skipped, and
                    // held-back records are not marked as uploaded in this pass.
                    if (entities.Any())
                    {
                        Logger.Info($"【临时调试】需上传的签到记录数据：{JsonConvert.SerializeObject(entities)}");
                        if (await InternalPushAsync(bventId, entities))
                        {
                            // Only a batch the server accepted is marked uploaded and added to the
                            // result. A rejected page is left unchanged, and the loop moves on to
                            // the next page.
                            await Repository.UpdataUploadSuccessStatusAsync(bventId, entities);
                            result.AddRange(entities);
                        }
                    }
                }
            }
            return result;
        }
    }
}
