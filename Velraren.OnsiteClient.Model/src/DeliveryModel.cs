/*
 * Serves the check-in and delivery screens as a thin asynchronous layer over remote HTTP APIs.
 * Every method except GetQuickSearchShowFieldsAsync resolves an IDeliveryClientApi through
 * HttpApi.Resolve, makes one call and returns the awaited result unchanged.
 * GetQuickSearchShowFieldsAsync builds a quick-search field list from a check-in point's settings.
 * It enriches that list from the selected Bvent's cached field definitions, or from
 * IBventClientApi when none are cached, and then localizes display names. The class declares no
 * fields, so calls share no state here, and its awaits carry no ConfigureAwait, so continuations
 * resume on the caller's captured context.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Model.WebApiClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using WebApiClient;

namespace Velraren.OnsiteClient.Model
{
    /// <summary>
    /// 签到点模型
    /// </summary>
    public class DeliveryModel : CheckinPointModel, IDeliveryModel
    {
        /// <summary>
        ///  离线保存签到信息
        /// </summary>
        /// <param name="record">离线签到记录</param>
        /// <returns>搜索到的人员信息</returns>
        public async Task<SearchCheckinResult> OffLineCheckInAsync(OffLineScanRecord record)
        {
            // Nothing is stored locally here; the record goes to the API as given and its result
            // is returned unchanged.
            return await HttpApi.Resolve<IDeliveryClientApi>().OffLineCheckInAsync(record);
        }

        /// <summary>
        /// 获取离线签到数据
        /// </summary>
        /// <param name="pageNo">当前页</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="query">查询条件</param>
        /// <returns>返回分组数据</returns>
        public async Task<PaginatedItemsBody<OffLineScanRecordGroup>> SearchOffLineScanRecordGroupAsync(int pageNo, int pageSize, OffLineCheckinGroupQuery query)
        {
            // pageNo, pageSize and query are forwarded without any check here, so out-of-range
            // pages or a null query reach the API as they are.
            return await HttpApi.Resolve<IDeliveryClientApi>().SearchOffLineScanRecordGroupAsync(pageNo, pageSize, query);
        }

        /// <summary>
        /// 查询签到日志
        /// </summary>
        /// <param name="pageNo">当前页</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="query">查询条件</param>
        /// <returns>返回分组数据</returns>
        public async Task<PaginatedItemsBody<ScanLog>> SearchScanLogAsync(int pageNo, int pageSize, ScanLogQuery query)
        {
            return await HttpApi.Resolve<IDeliveryClientApi>().SearchScanLogAsync(pageNo, pageSize, query);
        }

        /// <summary>
        /// 获取离线记录中所有的时间差
        /// </summary>
        /// <returns>返回时间差集合</returns>
        public async Task<List<string>> GetAllOfflineScanDateAsync()
        {
            return await HttpApi.Resolve<IDeliveryClientApi>().GetAllOfflineScanDateAsync();
        }

        /// <summary>
        /// 签到离线签到信息
        /// </summary>
        /// <param name="groupIds">分组Id集合</param>
        /// <returns>是否成功</returns>
        public async Task<bool> CheckInByOfflineGroupAsync(List<string> groupIds)
        {
            // The whole id list goes out in one call and comes back as one bool, so per-group
            // outcomes are not visible here.
            return await HttpApi.Resolve<IDeliveryClientApi>().CheckInByOfflineGroupAsync(groupIds);
        }

        /// <summary>
        /// 快速签到
        /// </summary>
        /// <param name="scanRecord">扫描记录</param>
        /// <param name="online">是否走在线接口</param>
        /// <returns>签到的人员信息</returns>
        public async Task<SearchCheckinResult> CheckinQuickSearchAsync(ScanRecord scanRecord, bool online = false)
        {
            // The online flag only picks which endpoint handles the scan: with the default false
            // the call goes to CheckinQuickSearchAsync, with true to
            // CheckinQuickSearchOnlineAsync, and either result is returned unchanged.
            if (online)
            {
                return await HttpApi.Resolve<IDeliveryClientApi>().CheckinQuickSearchOnlineAsync(scanRecord);
            }
            return await HttpApi.Resolve<IDeliveryClientApi>().CheckinQuickSearchAsync(scanRecord);
        }

        /// <summary>
        /// 条码查询签到人员
        /// </summary>
        /// <param name="scanRecord">扫描记录</param>
        /// <returns>搜索到的人员信息</returns>
        public async Task<SearchCheckinResult> SearchCheckinAsync(ScanRecord scanRecord)
        {
            return await HttpApi.Resolve<IDeliveryClientApi>().SearchCheckinAsync(scanRecord);
        }

        /// <summary>
        /// 单人签到
        /// </summary>
        /// <param name="command">签到命令</param>
        /// <returns>搜索到的人员信息</returns>
        public async Task<CheckinResult> SingleCheckinAsync(SingleCheckinCommand command)
        {
            // Returns a CheckinResult rather than the SearchCheckinResult of the scan lookups; the
            // command is sent as is.
            return await HttpApi.Resolve<IDeliveryClientApi>().SingleCheckinAsync(command);
        }

        /// <summary>
        /// 获取人员信息快速查询字段
        /// </summary>
        /// <param name="bventId">会议ID</param>
        /// <param name="checkinPoint">签到点</param>
        /// <returns>字段集合</returns>
        public async Task<List<BventField>> GetQuickSearchShowFieldsAsync(string bventId, CheckinPoint checkinPoint)
        {
            // Settings and SelectedBvent may both be null; the null-conditional chain then leaves
            // bvent, and both field lists below, null instead of throwing.
            var bvent = ClientRuntimes.Settings?.SelectedBvent;
            IEnumerable<BventField> attendeeFields = bvent?.BventFields;
            IEnumerable<BventField> exhibitorFields = bvent?.ExhibitorFields;
            // The API is asked only when the cached attendee field list is null or empty. The
            // cached fields belong to the selected Bvent, while this fetch uses the bventId
            // argument. The exhibitor list has no such fetch and may stay null.
            if (attendeeFields == null || !attendeeFields.Any())
            {
                attendeeFields = await HttpApi.Resolve<IBventClientApi>().GetBventFieldsAsync(bventId);
            }
            // Only fields with a non-empty RegPathId can enrich a setting; Where is deferred, so
            // this filter reruns on each FirstOrDefault lookup below.
            var regFields = attendeeFields.Where(p => !string.IsNullOrEmpty(p.RegPathId));

            // Only settings whose UseType is exactly "Search" (case-sensitive) become quick-search
            // fields, and their order in FieldSettings is the order of the result; SortId is
            // copied but nothing is sorted here. checkinPoint and its FieldSettings must be
            // non-null.
            var list = checkinPoint.FieldSettings
                .Where(p => p.UseType == "Search").ToList();

            List<BventField> result = new List<BventField>();
            list.ForEach(p =>
            {
                // Each field starts with its FieldName as display name, so a setting with no
                // matching definition and no localization case still shows its raw name.
                var f = new BventField() { FieldName = p.FieldName, DisplayName=p.FieldName, SortId = p.Sort };
                // The first matching registration field wins when names repeat; its display name,
                // type, default and options replace the placeholders.
                var regF = regFields.FirstOrDefault(x => x.FieldName == p.FieldName);
                if (regF != null)
                {
                    f.DisplayName = regF.DisplayName;
                    f.FieldType = regF.FieldType;
                    f.DefaultValue = regF.DefaultValue;
                    f.Options = regF.Options;
                }
                // Exhibitor definitions are looked up by the name with every "exhibition_"
                // removed, e.g. "exhibition_BoothArea" matches "BoothArea". A hit overrides
                // anything copied from the registration match, and the step is skipped when no
                // exhibitor list is cached.
                if (p.FieldName.StartsWith("exhibition_") && exhibitorFields != null)
                {
                    var exhibitorF = exhibitorFields.FirstOrDefault(x => x.FieldName == p.FieldName.Replace("exhibition_", ""));
                    if (exhibitorF != null)
                    {
                        f.DisplayName = exhibitorF.DisplayName;
                        f.FieldType = exhibitorF.FieldType;
                        f.DefaultValue = exhibitorF.DefaultValue;
                        f.Options = exhibitorF.Options;
                    }
                }

                // This chain runs after both lookups, so a localized name overrides any
                // DisplayName copied above; only the first matching branch applies, and type,
                // default and options stay untouched. Each branch passes a resource key plus a
                // built-in Chinese default text.
                if (f.FieldName == nameof(Attendee.FullName))
                {
                    f.DisplayName = ResourceVisitor.GetString("EventFields_FullName", "姓名");
                }
                else if (f.FieldName == nameof(Attendee.Company))
                {
                    f.DisplayName = ResourceVisitor.GetString("EventFields_Company", "公司");
                }
                else if (f.FieldName == nameof(Attendee.Mobile))
                {
                    f.DisplayName = ResourceVisitor.GetString("EventFields_Mobile", "手机");
                }
                else if (f.FieldName == nameof(Attendee.Position))
                {
                    f.DisplayName = ResourceVisitor.GetString("EventFields_Position", "职务");
                }
                else if (f.FieldName == nameof(Attendee.AttendeeTypeId))
                {
                    f.DisplayName = ResourceVisitor.GetString("EventFields_AttendeeTypeName", "人群类别");
                }
                else if (f.FieldName == nameof(Attendee.CheckinStatus))
                {
                    f.DisplayName = ResourceVisitor.GetString("EventFields_CheckinStatus", "签到状态");
                }
                else if (f.FieldName == nameof(Attendee.CheckinCode))
                {
                    f.DisplayName = ResourceVisitor.GetString("EventFields_CheckinCode", "签到码");
                }
                else if (f.FieldName == nameof(Attendee.AttendeeRole))
                {
                    f.DisplayName = ResourceVisitor.GetString("EventFields_AttendeeRole", "参会人角色");
                }
                else if (f.FieldName == nameof(Attendee.CreatedDate))
                {
                    f.DisplayName = ResourceVisitor.GetString("EventFields_CreatedDate", "报名时间");
                }
                else if (f.FieldName == nameof(Attendee.TicketName))
                {
                    f.DisplayName = ResourceVisitor.GetString("EventFields_TicketName", "门票名称");
                }
                else if (f.FieldName == nameof(Attendee.ReceptionStatus))
                {
                    f.DisplayName = ResourceVisitor.GetString("EventFields_ReceptionStatus", "接待状态");
                }
                else if (f.FieldName == nameof(Attendee.InvitationCode))
                {
                    f.DisplayName = ResourceVisitor.GetString("EventFields_InvitationCode", "邀约码");
                }
                else if (f.FieldName == nameof(Attendee.DataSources))
                {
                    f.DisplayName = ResourceVisitor.GetString("EventFields_DataSources", "数据来源");
                }
                else if (f.FieldName == ClientRuntimes.Settings?.PrefixOfExhibitionFieldName + "Name")
                {
                    f.DisplayName = ResourceVisitor.GetString("EventFields_ExhibitonName", "企业名称");
                }
                else if (f.FieldName == ClientRuntimes.Settings?.PrefixOfExhibitionFieldName + "OfflineBoothNumber")
                {
                    f.DisplayName = ResourceVisitor.GetString("EventFields_ExhibitonOfflineBoothNumber", "线下展位号");
                }
                else if (f.FieldName == ClientRuntimes.Settings?.PrefixOfExhibitionFieldName + "ExhibitionHall")
                {
                    f.DisplayName = ResourceVisitor.GetString("EventFields_ExhibitionHall", "所属展馆");
                }
                else if (f.FieldName == ClientRuntimes.Settings?.PrefixOfExhibitionFieldName + "BoothArea")
                {
                    f.DisplayName = ResourceVisitor.GetString("EventFields_ExhibitonBoothArea", "展位面积");
                }

                // Every selected setting yields one entry, matched or not, so the result has as
                // many items as there are Search settings.
                result.Add(f);
            });

            // The method awaits only on the fallback path; with cached fields it completes without
            // any network call.
            return result;
        }

        /// <summary>
        /// 获取已签到参会人（分页查询）
        /// </summary>
        /// <param name="query">查询条件</param>
        /// <returns>数据结果</returns>
        public async Task<PaginatedItemsBody<AttendeeWithCheckinTimeViewModel>> GetSignedAttendeesAsync(CheckinPointAttendeeQuery query)
        {
            // Unlike most searches here, paging is carried inside the query object rather than as
            // separate arguments.
            return await HttpApi.Resolve<IDeliveryClientApi>().GetSignedAttendeesAsync(query);
        }

        /// <summary>
        /// 获取现场参会人列表
        /// </summary>
        /// <param name="pageNo">当前页</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="checkinPointId">签到点Id</param>
        /// <param name="onsite">是否现场</param>
        /// <param name="keywords">关键词</param>
        /// <returns>数据列表</returns>
        public async Task<PaginatedItemsBody<AttendeeWithCheckinTimeViewModel>> GetOnsiteAttendeesAsync(int pageNo, int pageSize, string checkinPointId,
            bool onsite, string keywords)
        {
            // All five arguments go to the API unchanged; keywords is not trimmed or checked here.
            return await HttpApi.Resolve<IDeliveryClientApi>().GetOnsiteAttendeesAsync(pageNo, pageSize, checkinPointId, onsite, keywords);
        }

        /// <summary>
        /// 搜索扫描记录信息
        /// </summary>
        /// <param name="pageNo">当前页数</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="query">查询条件</param>
        /// <returns>分页结果</returns>
        public async Task<PaginatedItemsBody<CheckinRecordQueryResult>> SearchCheckinRecordAsync(int pageNo, int pageSize, CheckinRecordQuery query)
        {
            return await HttpApi.Resolve<IDeliveryClientApi>().SearchCheckinRecordAsync(pageNo, pageSize, query);
        }

        /// <summary>
        /// 获取需要上传数据的数量
        /// </summary>
        /// <returns>数量</returns>
        public async Task<int> GetNeedUploadCheckinRecordCountAsync()
        {
            // Only a count is fetched; the records themselves are not loaded by this call.
            return await HttpApi.Resolve<IDeliveryClientApi>().GetNeedUploadCheckinRecordCountAsync();
        }

        /// <summary>
        /// 根据参会人ID和方向获取签到记录集合
        /// </summary>
        /// <param name="attendeeId">参会人ID</param>
        /// <param name="direction">方向</param>
        /// <param name="checkinPointId">签到点ID</param>
        /// <returns>签到记录集合</returns>
        public async Task<List<CheckinRecord>> GetCheckinRecordByAttendeeIdAsync(string attendeeId, string direction, string checkinPointId)
        {
            // direction and checkinPointId are passed as plain strings, so their allowed values
            // are not checked in this method.
            return await HttpApi.Resolve<IDeliveryClientApi>().GetCheckinRecordByAttendeeIdAsync(attendeeId, direction, checkinPointId);
        }

        /// <summary>
        /// 测温记录查询
        /// </summary>
        /// <param name="pageNo">当前页数</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="query">查询条件</param>
        /// <returns>返回结果</returns>
        public async Task<PaginatedItemsBody<TemperatureRecordQueryResult>> SearchTemperatureRecordAsync(int pageNo, int pageSize, TemperatureRecordQuery query)
        {
            // Same paging pass-through as SearchCheckinRecordAsync, for temperature records.
            return await HttpApi.Resolve<IDeliveryClientApi>().SearchTemperatureRecordAsync(pageNo, pageSize, query);
        }
    }
}
