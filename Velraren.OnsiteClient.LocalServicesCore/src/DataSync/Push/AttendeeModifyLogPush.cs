/*
 * Uploads attendee and exhibitor modification logs for one event by splitting the batch into three
 * non-overlapping groups by check-in object type and role, then sending each group through its own
 * call on IAttendeeApi. Organization logs and ordinary attendee logs are first reduced to the
 * latest change per field, and each of those two groups succeeds or fails as a whole.
 * Exhibitor-member and personnel logs are sent one entry per log and can partly succeed.
 * InternalPushAsync returns true only when every non-empty group went through completely, and a
 * failure in one group does not stop the remaining groups from being sent.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Repository.Interfaces;
using System.Collections.Generic;
using WebApiClient;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Newtonsoft.Json;
using Velraren.OnsiteClient.Infrastructure;
using System;
using System.Linq;
using System.Threading.Tasks;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.ResponseMessage;
using Velraren.OnsiteClient.Infrastructure.Extensions;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Push
{
    /// <summary>
    /// 参会者与参展商信息修改日志上送服务类
    /// </summary>
    public class AttendeeModifyLogPush : AbstractBaseDiffDataPush<AttendeeModifyLog>
    {
        public AttendeeModifyLogPush(IAttendeeModifyLogRepository repository) : base(repository)
        {
        }

        /// <summary>
        /// 内部的推送服务
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="entities"></param>
        /// <returns></returns>
        protected override async Task<bool> InternalPushAsync(string bventId, IEnumerable<AttendeeModifyLog> entities)
        {
            // An empty batch has nothing to send, so it counts as pushed.
            if (entities.IsEmpty())
            {
                return true;
            }

            //根据是否参展商分类并上传
            List<AttendeeModifyLog> result = new List<AttendeeModifyLog>();
            // Starts true and is cleared by any group that fails wholly or partly, so the final
            // value is the AND of all three groups.
            bool allPushed = true;


            //上传参展商
            var exhibitorList = entities.Where(p => p.CheckinObjectType == "Organization" && p.AttendeeRole != AttendeeRole.ExhibitorMember.Code);
            // The Where filters are deferred, so each Any and Count call runs the filter over
            // entities again.
            if (exhibitorList.Any())
            {
                if (await UploadExhibitorModifyLogsAsync(bventId, exhibitorList))
                {
                    result.AddRange(exhibitorList);
                }
                else
                {
                    allPushed = false;
                }
            }

            //上传参会者
            var attendeeList = entities.Where(p => p.CheckinObjectType == "Attendee" && p.AttendeeRole != AttendeeRole.ExhibitorMember.Code && p.AttendeeRole != AttendeeRole.Personnel.Code);
            if (attendeeList.Any())
            {
                if (await UploadAttendeeModifyLogsAsync(bventId, attendeeList))
                {
                    result.AddRange(attendeeList);
                }
                else
                {
                    allPushed = false;
                }
            }

            //上传参展商成员和工作人员
            var exhibitorMemberAndPersonnelList = entities.Where(p => p.CheckinObjectType == "Attendee" && (p.AttendeeRole == AttendeeRole.ExhibitorMember.Code || p.AttendeeRole == AttendeeRole.Personnel.Code));
            if (exhibitorMemberAndPersonnelList.Any())
            {
                // Receives the logs the server accepted, or null when the call failed outright.
                var response = await UploadExhibitorMemberModifyLogsAsync(bventId, exhibitorMemberAndPersonnelList);
                if (!response.IsEmpty())
                {
                    result.AddRange(response);
                }
                // Partial acceptance also clears the flag. For example, if 5 logs are sent and the
                // server rejects one attendee who owns 2 of them, 3 logs come back, 3 < 5, and the
                // method returns false.
                if (response == null || response.Count() < exhibitorMemberAndPersonnelList.Count())
                {
                    allPushed = false;
                }
            }


            entities = result;
            return allPushed;
        }

        /// <summary>
        /// 上传参展商修改日志
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attendeeList"></param>
        /// <returns></returns>
        private async Task<bool> UploadExhibitorModifyLogsAsync(string bventId, IEnumerable<AttendeeModifyLog> attendeeList)
        {
            BatchUploadOrganizationModifyLogsRequest request = new BatchUploadOrganizationModifyLogsRequest
            {
                BventId = bventId
            };
            // Logs are grouped by organization and remark together, so one organization with two
            // different remarks becomes two separate entries in the request.
            var organizationGroup = attendeeList.GroupBy(t => new { t.OrganizationId, t.Remark });
            foreach (var group in organizationGroup)
            {
                Dictionary<string, AttendeeModifyLog> fields = new Dictionary<string, AttendeeModifyLog>();
                OrganizationModifyRequest organization = new OrganizationModifyRequest
                {
                    OrganizationId = group.Key.OrganizationId
                };
                // Walking the logs in creation order and overwriting by field name leaves only the
                // newest log for each field. For example, two "Phone" changes made at 09:00 and
                // 09:05 produce just the 09:05 entry.
                foreach (var item in group.OrderBy(t => t.CreatedDate))
                {
                    if (fields.ContainsKey(item.FieldName))
                    {
                        fields[item.FieldName] = item;
                    }
                    else
                    {
                        fields.Add(item.FieldName, item);
                    }
                }
                organization.Fields.AddRange(fields.Values);
                request.Organizations.Add(organization);
            }

            // A non-success response and a thrown exception both log the serialized request and
            // return false, so the caller treats the whole organization group as not pushed.
            try
            {
                var remoteResult = await HttpApi.Resolve<IAttendeeApi>().UploadExhibitorModifyLogsAsync(request);
                if (remoteResult.IsSuccess)
                {
                    return true;
                }
                else
                {
                    Logger.Error($"【UploadExhibitorModifyLogs】,Request:{JsonConvert.SerializeObject(request)}。Response:{JsonConvert.SerializeObject(remoteResult)}");
                }
            }
            catch (Exception ex)
            {
                Logger.Error($"【UploadExhibitorModifyLogs】,Request:{JsonConvert.SerializeObject(request)}", ex);
            }
            return false;
        }

        /// <summary>
        /// 上传参会者修改日志
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attendeeList"></param>
        /// <returns></returns>
        private async Task<bool> UploadAttendeeModifyLogsAsync(string bventId, IEnumerable<AttendeeModifyLog> attendeeList)
        {
            BatchUploadAttendeeModifyLogsRequest request = new BatchUploadAttendeeModifyLogsRequest
            {
                BventId = bventId
            };
            // Uses the same grouping as the organization upload, keyed by AttendeeId and Remark,
            // and keeps the newest log per field in the same way.
            var attendeeGroup = attendeeList.GroupBy(t => new { t.AttendeeId, t.Remark });
            foreach (var group in attendeeGroup)
            {
                Dictionary<string, AttendeeModifyLog> fields = new Dictionary<string, AttendeeModifyLog>();
                AttendeeModifyRequest attendee = new AttendeeModifyRequest
                {
                    AttendeeId = group.Key.AttendeeId
                };
                foreach (var item in group.OrderBy(t => t.CreatedDate))
                {
                    if (fields.ContainsKey(item.FieldName))
                    {
                        fields[item.FieldName] = item;
                    }
                    else
                    {
                        fields.Add(item.FieldName, item);
                    }
                }
                attendee.Fields.AddRange(fields.Values);
                request.Attendees.Add(attendee);
            }

            // Any failure here reports the whole attendee group as not pushed.
            try
            {
                var remoteResult = await HttpApi.Resolve<IAttendeeApi>().UploadAttendeeModifyLogsAsync(request);
                if (remoteResult.IsSuccess)
                {
                    return true;
                }
                else
                {
                    Logger.Error($"【UploadAttendeeModifyLogs】,Request:{JsonConvert.SerializeObject(request)}。Response:{JsonConvert.SerializeObject(remoteResult)}");
                }
            }
            catch (Exception ex)
            {
                Logger.Error($"【UploadAttendeeModifyLogs】,Request:{JsonConvert.SerializeObject(request)}", ex);
            }
            return false;
        }

        /// <summary>
        /// 上传参展商成员信息
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="modifyLogs"></param>
        /// <returns></returns>
        private async Task<IEnumerable<AttendeeModifyLog>> UploadExhibitorMemberModifyLogsAsync(string bventId, IEnumerable<AttendeeModifyLog> modifyLogs)
        {
            //先上传参展商成员
            BatchUploadAttendeeModifyLogsRequest request = new BatchUploadAttendeeModifyLogsRequest
            {
                BventId = bventId
            };
            // Unlike the other two uploads, this one does no grouping or per-field merging. Each
            // log becomes its own request entry carrying the attendee's identity fields, so an
            // attendee with three logs appears three times.
            foreach (var modify in modifyLogs)
            {
                request.Attendees.Add(new AttendeeModifyRequest
                {
                    AttendeeId = modify.AttendeeId,
                    AttendeeRole = modify.AttendeeRole,
                    Pkey = modify.Pkey,
                    CheckInCode = modify.CheckInCode,
                    FullName = modify.FullName,
                    Fields = new List<AttendeeModifyLog> { modify }
                });
            }
            try
            {
                var remoteResult = await HttpApi.Resolve<IAttendeeApi>().UploadExhibitorMemberModifyLogsAsync(request);
                if (remoteResult.IsSuccess)
                {
                    //进行返回信息处理
                    //取出未成功的数据
                    var unSuccessList = remoteResult.ReturnObj.Where(p => !p.IsSuccess);
                    // When the server flags no entry as failed, every log that was sent is treated
                    // as accepted.
                    if (unSuccessList.IsEmpty())
                    {
                        return modifyLogs;
                    }
                    else
                    {
                        Logger.Error($"【UploadExhibitorMemberModifyLogs】,Request:{JsonConvert.SerializeObject(request)}。UnSuccessListInfo:{JsonConvert.SerializeObject(unSuccessList)}");
                        // Failures are matched by AttendeeId, so one failed entry removes every
                        // log of that attendee from the accepted set, not just the log that
                        // failed.
                        string[] unSuccessAttendeeIds = unSuccessList.Select(p => p.AttendeeId).ToArray();
                        return modifyLogs.Where(p => !unSuccessAttendeeIds.Contains(p.AttendeeId));
                    }

                }
                else
                {
                    Logger.Error($"【UploadExhibitorMemberModifyLogs】,Request:{JsonConvert.SerializeObject(request)}。Response:{JsonConvert.SerializeObject(remoteResult)}");
                    // A non-success response returns null here, and an exception reaches the null
                    // return after the catch; InternalPushAsync treats both as nothing accepted.
                    return null;
                }
            }
            catch (Exception ex)
            {
                Logger.Error($"【UploadExhibitorMemberModifyLogs】,Request:{JsonConvert.SerializeObject(request)}", ex);
            }
            return null;
        }
    }
}
