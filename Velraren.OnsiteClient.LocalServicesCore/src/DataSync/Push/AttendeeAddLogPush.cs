/*
 * Uploads attendees that were added on site. For each page of add logs it loads the matching local
 * attendees and posts them in one request through IAttendeeApi. It reports success only when the
 * call and every per-attendee result succeed, and that is what lets the base class mark the logs
 * uploaded.
 */
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
using Velraren.OnsiteClient.Repository.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WebApiClient;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Push
{
    /// <summary>
    /// 现场新增参会者上传服务：按添加日志取出本地参会者，上传到 Attendee/AddAttendeesByOnsite
    /// </summary>
    public class AttendeeAddLogPush : AbstractBaseDiffDataPush<AttendeeAddLog>
    {
        private readonly IAttendeeRepository _attendeeRepository;
        private readonly IBventRepository _bventRepository;

        public AttendeeAddLogPush(IAttendeeAddLogRepository repository, IAttendeeRepository attendeeRepository, IBventRepository bventRepository) : base(repository)
        {
            _attendeeRepository = attendeeRepository;
            _bventRepository = bventRepository;
        }

        protected override async Task<bool> InternalPushAsync(string bventId, IEnumerable<AttendeeAddLog> entities)
        {
            var bvent = await _bventRepository.GetAsync(bventId);
            // For a master event, attendees are stored under the merged event id, so the lookup
            // uses EventConstant.MergeBventId. When no event is found, the given id is used.
            var attendeeBventId = bvent != null && bvent.IsMaster ? EventConstant.MergeBventId : bventId;

            var attendees = new List<Attendee>();
            foreach (var log in entities)
            {
                var attendee = await _attendeeRepository.GetAttendeeByIdAsync(attendeeBventId, log.AttendeeId);
                if (attendee != null)
                {
                    attendees.Add(attendee);
                }
            }
            // Logs whose attendee no longer exists locally are skipped. If none remain, the page
            // counts as pushed, so those logs are marked uploaded and are not retried.
            if (!attendees.Any())
            {
                return true;
            }

            var response = await HttpApi.Resolve<IAttendeeApi>().AddAttendeesAsync(new AddAttendeesRequest { Attendees = attendees });
            // A null response or an unsuccessful one fails the whole page; the base class then
            // leaves it pending and moves to the next page.
            if (response == null || !response.IsSuccess)
            {
                Logger.Info($"【上传现场新增参会者】失败：{response?.BusinessMessage}");
                return false;
            }

            // One failed attendee fails the whole page, so every log in it stays pending,
            // including the logs whose attendees the server accepted.
            var failed = response.ReturnObj?.Where(p => !p.IsSuccess).ToList();
            if (failed != null && failed.Any())
            {
                Logger.Info($"【上传现场新增参会者】部分失败：{string.Join(";", failed.Select(p => $"{p.AttendeeId}:{p.ErrorMsg}"))}");
                return false;
            }
            return true;
        }
    }
}
