/*
 * Attendee operations for the onsite client. Each one resolves an IAttendeeClientApi proxy through
 * HttpApi.Resolve and forwards the call, and some of them reshape or enrich the result.
 * Single-attendee reads check CacheHelper under the attendee's key first. After a successful save,
 * SaveModifyAsync writes that entry back for 30 seconds, so a read soon after a save sees the
 * applied field values. For the merge event id, signed-in attendees get their check-in time filled
 * in by a second batch call, in both single and paged lookups. Name and RFID searches build an
 * AttendeeConditionGroup and send it through the paged query.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Infrastructure.Cache;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Model.WebApiClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using WebApiClient;

namespace Velraren.OnsiteClient.Model
{
    /// <summary>
    /// 参会者业务逻辑处理类
    /// </summary>
    public class AttendeeModel : AbstractModelBase<Attendee>, IAttendeeModel
    {




        /// <summary>
        /// Returns the API's bool unchanged. ConfigureAwait(false) lets the continuation run
        /// without returning to the caller's synchronization context.
        /// </summary>
        public async Task<bool> FullRefreshAsync()
        {
            var client = HttpApi.Resolve<IAttendeeClientApi>();
            return await client.FullRefreshAsync().ConfigureAwait(false);
        }




        /// <summary>
        /// Forwards to the API's attendee-memory refresh and returns its bool unchanged.
        /// </summary>
        public async Task<bool> RefreshAttendeeMemoryAsync()
        {
            var client = HttpApi.Resolve<IAttendeeClientApi>();
            return await client.RefreshAttendeeMemoryAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// 获取参会者详细信息
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        public async Task<Attendee> GetAttendeeByIdAsync(string bventId, string attendeeId)
        {
            // Starts null so that a cache miss leaves it null and triggers the network fetch
            // below.
            Attendee attendee = null;

            // On a cache hit the API fetch is skipped, but both enrichment steps below still run
            // on the cached object.
            CacheHelper<Attendee>.TryGetValue(ConstantCacheKey.GetKeyOfAttendee(attendeeId), out attendee);

            var client = HttpApi.Resolve<IAttendeeClientApi>();
            if (attendee == null)
            {
                // This result is not written to the cache here. The cache entry is only written by
                // SaveModifyAsync.
                attendee = await client.GetAttendeeByIdAsync(bventId, attendeeId);
            }


            // Merge handling is selected purely by comparing the id with
            // EventConstant.MergeBventId.
            bool isMergeEvent = bventId == EventConstant.MergeBventId;

            //1、如果是合并活动的联系人获取其签到时间
            if (attendee != null && isMergeEvent)
            {
                // Only signed-in attendees get the extra call. The time query takes a list, so a
                // one-element list is sent and the first entry is used. A null or empty reply
                // leaves CheckinTime as it was.
                if (attendee.CheckinStatus == CheckinStatus.SignedIn.Code)
                {
                    var checkinTimes = await client.GetAttendeeCheckinTimeAsync(new List<string>() { attendee.AttendeeId });
                    var checkinTime = checkinTimes?.FirstOrDefault();
                    if (checkinTime != null)
                    {
                        attendee.CheckinTime = checkinTime.CheckinTime;
                    }
                }
            }

            //2、如果是指定活动，则还需要加载机构的英文名称
            if (attendee != null && (attendee.MainBventId == "f8f00000-5c01-5227-3f90-08da3e024b56" || attendee.MainBventId == "27da0000-e785-2221-784f-08dc2168fe11" || attendee.MainBventId == "44c70000-459d-6676-d6e3-08dd78980d51"))
            {
                // The English organization name is loaded only when MainBventId is one of the
                // three fixed ids above and AttendeeRole equals 256. The exhibitor is looked up by
                // the main event id and the organization id, and a null exhibitor leaves the name
                // unset.
                if (attendee.AttendeeRole == 256)
                {
                    var exhibitor = await client.GetAttendeeExhibitorAsync(attendee.MainBventId, attendee.AttendeeOrganizationId);
                    if (exhibitor != null)
                    {
                        attendee.AttendeeOrganizationEnName = exhibitor.EnglishName;
                    }
                }
            }

            // Can be null when neither the cache nor the API has the attendee.
            return attendee;

        }

        /// <summary>
        /// 在线获取
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        public async Task<Attendee> GetAttendeeOnlineAsync(string bventId, string attendeeId)
        {
            // HttpApiException and HttpStatusFailureException are wrapped in an AppException with
            // the message "网络异常", keeping the original as inner exception. Any other exception is
            // rethrown with `throw;`, which keeps its stack trace.
            try
            {
                return await HttpApi.Resolve<IAttendeeClientApi>().GetAttendeeOnlineAsync(bventId, attendeeId);
            }
            catch (Exception ex) when (ex is HttpApiException || ex is HttpStatusFailureException)
            {
                throw new AppException("网络异常", ex);
            }
            catch (Exception)
            {
                throw;
            }

        }

        public async Task<PaginatedItemsBody<Attendee>> GetPaginatedAttendeesAsync(int pageNo, int pageSize, string bventId, AttendeeConditionGroup condition)
        {
            try
            {
                var api = HttpApi.Resolve<IAttendeeClientApi>();
                // Overwrites any SortSetting on the caller's condition object with the configured
                // one. A null condition would fail here before any request is made.
                condition.SortSetting = Settings.GetAttendeeSortSetting();
                var pagedAttendees = await api.GetPaginatedAttendeesAsync(pageNo, pageSize, bventId, condition).ConfigureAwait(false);

                // TotalCount counts every page, while the fix-up below only touches the current
                // page's List. A zero total skips the extra lookup entirely.
                bool isMergeBvent = bventId == EventConstant.MergeBventId && pagedAttendees.TotalCount > 0;

                if (isMergeBvent)
                {
                    //从这些数据中挑选出已签到人员列表
                    var attendees = pagedAttendees.List.Where(p => p.CheckinStatus == CheckinStatus.SignedIn.Code).ToList();
                    if (attendees.Any())
                    {
                        // One batch call covers the page. For example, a page of 20 with 5
                        // signed-in attendees sends 5 distinct ids. Each attendee is matched by
                        // AttendeeId, and a missing entry or a null CheckinTime keeps its current
                        // value.
                        var attendeeIds = attendees.Select(p => p.AttendeeId).Distinct().ToList();
                        var checkinTimes = await api.GetAttendeeCheckinTimeAsync(attendeeIds);
                        if (!checkinTimes.IsEmpty())
                        {
                            foreach (var attendee in attendees)
                            {
                                var item = checkinTimes.FirstOrDefault(p => p.AttendeeId == attendee.AttendeeId);
                                if (item != null && !item.CheckinTime.IsNull())
                                {
                                    attendee.CheckinTime = item.CheckinTime;
                                }
                            }

                        }
                    }
                }


                return pagedAttendees;
            }
            catch (Exception ex) when (ex is HttpApiException || ex is HttpStatusFailureException)
            {
                throw new AppException("网络异常", ex);
            }
            catch (Exception)
            {
                throw;
            }


        }

        /// <summary>
        /// Same flow as the other overload, but the query is scoped by both the main event id and
        /// the event id. The merge check still looks only at bventId.
        /// </summary>
        public async Task<PaginatedItemsBody<Attendee>> GetPaginatedAttendeesAsync(int pageNo, int pageSize, string mainBventId, string bventId, AttendeeConditionGroup condition)
        {
            try
            {
                var api = HttpApi.Resolve<IAttendeeClientApi>();
                condition.SortSetting = Settings.GetAttendeeSortSetting();
                var pagedAttendees = await api.GetPaginatedAttendeesByMainBventidAsync(pageNo, pageSize, mainBventId, bventId, condition).ConfigureAwait(false);

                bool isMergeBvent = bventId == EventConstant.MergeBventId && pagedAttendees.TotalCount > 0;

                if (isMergeBvent)
                {
                    //从这些数据中挑选出已签到人员列表
                    var attendees = pagedAttendees.List.Where(p => p.CheckinStatus == CheckinStatus.SignedIn.Code).ToList();
                    if (attendees.Any())
                    {
                        var attendeeIds = attendees.Select(p => p.AttendeeId).Distinct().ToList();
                        var checkinTimes = await api.GetAttendeeCheckinTimeAsync(attendeeIds);
                        if (!checkinTimes.IsEmpty())
                        {
                            foreach (var attendee in attendees)
                            {
                                var item = checkinTimes.FirstOrDefault(p => p.AttendeeId == attendee.AttendeeId);
                                if (item != null && !item.CheckinTime.IsNull())
                                {
                                    attendee.CheckinTime = item.CheckinTime;
                                }
                            }

                        }
                    }
                }


                return pagedAttendees;
            }
            catch (Exception ex) when (ex is HttpApiException || ex is HttpStatusFailureException)
            {
                throw new AppException("网络异常", ex);
            }
            catch (Exception)
            {
                throw;
            }


        }



        /// <summary>
        /// 取消签到
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public async Task<bool> CancelCheckinAsync(CancelCheckinRquest request)
        {

            // Forwards the request and returns the API's bool. Neither the cache nor any local
            // state is touched.
            return await HttpApi.Resolve<IAttendeeClientApi>().CancelCheckinAsync(request).ConfigureAwait(false);

        }

        public async Task<bool> SaveModifyAsync(List<AttendeeModifyLog> modifyLogs, bool isOnline = false)
        {
            var api = HttpApi.Resolve<IAttendeeClientApi>();
            bool result = false;
            // isOnline picks the SaveModifyOnlineAsync endpoint; otherwise the regular
            // SaveModifyAsync endpoint is used.
            if (isOnline)
            {
                result = await api.SaveModifyOnlineAsync(modifyLogs).ConfigureAwait(false);
            }
            else
            {
                result = await api.SaveModifyAsync(modifyLogs).ConfigureAwait(false);
            }

            if (result)
            {
                //此处写缓存
                string bventId = modifyLogs.FirstOrDefault().BventId;
                // The event and attendee ids come from the first log, and every log in the batch
                // is then applied to that one attendee.
                string attendeeId = modifyLogs.FirstOrDefault().AttendeeId;
                // Reloads through GetAttendeeByIdAsync, which reads the cache or the API and runs
                // its enrichment. Each log's FieldName and Value is then applied locally, so the
                // copy reflects the save without another server read.
                var attendee = await GetAttendeeByIdAsync(bventId, attendeeId);
                if (attendee != null)
                {
                    // After the loop the attendee is stored under its cache key, expiring 30
                    // seconds after DateTime.Now. Calls to GetAttendeeByIdAsync within that window
                    // return this copy instead of calling the API.
                    foreach (var log in modifyLogs)
                    {
                        //离线情况将字段对应的值
                        attendee.SetAttendeeFieldValue(log.FieldName, log.Value);
                    }
                }
                //缓存
                CacheHelper<Attendee>.TryAddOrUpdate(ConstantCacheKey.GetKeyOfAttendee(attendeeId), attendee, DateTime.Now.AddSeconds(30), out Attendee _);
            }

            // The cache is only rewritten when the save returned true. On false, the API's result
            // is returned with no local change.
            return result;
        }



        /// <summary>
        /// The print count becomes a single modify log on field "PrintCount". Interpolating a null
        /// printCount yields an empty string. This always takes the non-online save path, so it
        /// also refreshes the cached attendee.
        /// </summary>
        public async Task<bool> SaveAttendeePrintCountAsync(string mainBventId, string attendeeId, string remark, int? printCount)
        {
            var logs = new List<AttendeeModifyLog>();
            logs.Add(new AttendeeModifyLog
            {
                BventId = mainBventId,
                AttendeeId = attendeeId,
                FieldName = "PrintCount",
                Value = $"{printCount}",
                Remark = remark
            });
            return await SaveModifyAsync(logs, false);

        }

        /// <summary>
        /// 获取参会者类型
        /// </summary>
        /// <returns></returns>
        public async Task<List<SkuItem>> GetBventTicketsAsync()
        {
            var api = HttpApi.Resolve<IAttendeeClientApi>();

            // Returns the API's ticket SKU list unchanged.
            return await api.GetBventTicketsAsync();

        }

        public async Task<List<SkuItem>> GetBventAgendasAsync()
        {
            var api = HttpApi.Resolve<IAttendeeClientApi>();

            // Returns the API's agenda SKU list unchanged.
            return await api.GetBventAgendasAsync();
        }

        /// <summary>
        /// 上传头像
        /// </summary>
        /// <param name="requst"></param>
        /// <returns></returns>
        public async Task<string> UploadAvatarAsync(UploadAvatarRequest requst)
        {

            var api = HttpApi.Resolve<IAttendeeClientApi>();

            // Returns whatever string the API returns for the upload.
            return await api.UploadAvatarAsync(requst);

        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="name"></param>
        /// <param name="pageNo"></param>
        /// <returns></returns>
        public async Task<PaginatedItemsBody<Attendee>> GetAttendeesByNameAsync(string bventId, string name, int pageNo, int pageSize, string attendeeStatus = null)
        {

            // Searches the FullName field with LIKE, through AttendeeExt.TransfCondition using the
            // OR combinator.
            var fields = new List<BventField>();

            fields.Add(new BventField() { FieldName = "FullName", FieldType = "Textbox" });

            var condition = AttendeeExt.TransfCondition(fields, name, "OR", "LIKE");

            // A non-empty status adds a separate condition group, joined with AND, that requires
            // Status EQ the given value. A null or empty status searches across all statuses.
            if (!string.IsNullOrEmpty(attendeeStatus))
            {
                condition.Conditions.Add(new AttendeeCondition()
                {
                    FieldConditions = new List<AttendeeFieldCondition>() {
                        new AttendeeFieldCondition() { FieldName = "Status", FieldType = "Textbox",FieldValue = attendeeStatus, Operator = "EQ" }
                    },
                    GroupOperator = "AND"
                });

            }

            // Goes through the paged query, so the configured sort and the merge-event check-in
            // times apply to search results too.
            return await GetPaginatedAttendeesAsync(pageNo, pageSize, bventId, condition);
        }

        /// <summary>
        /// 根据卡片查找人员
        /// </summary>
        /// <param name="rfidCode"></param>
        /// <param name="bventId"></param>
        /// <returns></returns>
        public async Task<Attendee> GetAttendeesByRfidCodeAsync(string rfidCode, string bventId)
        {
            var api = HttpApi.Resolve<IAttendeeClientApi>();

            // The parameter order differs from the API call: the method takes rfidCode first, the
            // API takes bventId first. This uses a dedicated detail endpoint and returns one
            // attendee.
            return await api.GetDetailByRfidCodeAsync(bventId, rfidCode);


        }
        /// <summary>
        /// Unlike the single-result overload, this matches RfidCode exactly (EQ) through the
        /// general paged query.
        /// </summary>
        public async Task<PaginatedItemsBody<Attendee>> GetAttendeesByRfidCodeAsync(string rfidCode, string bventId, int pageNo, int pageSize)
        {
            var fields = new List<BventField>();

            fields.Add(new BventField() { FieldName = "RfidCode", FieldType = "Textbox" });

            var condition = AttendeeExt.TransfCondition(fields, rfidCode, "OR", "EQ");

            return await GetPaginatedAttendeesAsync(pageNo, pageSize, bventId, condition);
        }

        /// <summary>
        /// 获取用户订单
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        public async Task<Dictionary<string, List<OrderInfo>>> GetOrderListAsync(string bventId, string attendeeId)
        {
            var api = HttpApi.Resolve<IAttendeeClientApi>();

            var orderInfos = await api.GetOrderListAsync(bventId, attendeeId);

            var result = new Dictionary<string, List<OrderInfo>>();

            // Order rows are grouped by Id, so each key is a distinct order mapped to all of its
            // rows. Because GroupBy keys are unique, Dictionary.Add cannot hit a duplicate.
            foreach (var item in orderInfos.GroupBy(p => p.Id))
            {
                result.Add(item.Key, item.ToList());
            }

            return result;

        }

        /// <summary>
        /// 获取用户未完成订单
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        public async Task<Dictionary<string, List<OrderInfo>>> GetUnPaidOrderListAsync(string bventId, string attendeeId)
        {
            var api = HttpApi.Resolve<IAttendeeClientApi>();

            var orderInfos = await api.GetOrderListAsync(bventId, attendeeId);

            var result = new Dictionary<string, List<OrderInfo>>();

            // Rows are filtered to Unpaid before grouping, so orders with no unpaid rows are left
            // out.
            foreach (var item in orderInfos.Where(p => p.Status == OrderStatus.Unpaid.Code).GroupBy(p => p.Id))
            {
                result.Add(item.Key, item.ToList());
            }

            return result;

        }

        public async Task<bool> BatchChangeOrderToOfflinePayAsync(string attendeeId, string reqAttendeeId, string[] orderIds, CheckinPoint checkinPoint)
        {
            string locationInfo;

            // The operator text depends on ClientRuntimes.IsClerk. When it is true, the current
            // login user's name, mobile, email and account are used. Otherwise the clerk user's
            // name, mobile and company plus the check-in point account are used. Null users or a
            // null checkinPoint leave empty brackets, and the source is always
            // DataSource.PCWebJoin.Name.
            if (ClientRuntimes.IsClerk())
            {
                locationInfo = "管理员：姓名[" + ClientRuntimes.Settings.CurrentLoginUser?.LoginUserName + "],手机[" + ClientRuntimes.Settings.CurrentLoginUser?.Mobile + "],邮箱[" + ClientRuntimes.Settings.CurrentLoginUser?.Email + "],账号[" + ClientRuntimes.Settings.CurrentLoginUser?.AccountName + "],来源[" + DataSource.PCWebJoin.Name + "]";
            }
            else
            {
                locationInfo = "签到员：姓名[" + ClientRuntimes.Settings.CurrentClerkUser?.Name + "],手机[" + ClientRuntimes.Settings.CurrentClerkUser?.Mobile + "],公司[" + ClientRuntimes.Settings.CurrentClerkUser?.Company + "],签到点账号[" + checkinPoint?.Account + "],来源[" + DataSource.PCWebJoin.Name + "]";
            }

            // reqAttendeeId goes into the body, while attendeeId is passed separately to the API
            // call.
            var input = new BatchChangeOrderToOfflinePayQuery
            {
                AttendeeId = reqAttendeeId,
                OrderIds = orderIds,
                OperationUserInformation = locationInfo,
            };

            return await HttpApi.Resolve<IAttendeeClientApi>().BatchChangeOrderToOfflinePayAsync(attendeeId, input);
        }

        /// <summary>
        /// 保存邀票短信发送参数
        /// </summary>
        /// <param name="attendeeIds"></param>
        /// <returns></returns>
        public async Task<string> SaveSmsSendParamAsync(List<string> attendeeIds)
        {
            var api = HttpApi.Resolve<IAttendeeClientApi>();

            // Returns the string the API produces for the saved SMS parameters.
            return await api.SaveSmsSendParamAsync(attendeeIds);
        }

        public async Task<Attendee> AddAttendeeAsync(string json, bool isOnline)
        {
            var api = HttpApi.Resolve<IAttendeeClientApi>();

            // The raw JSON and the online flag are forwarded unchanged, without being parsed here.
            return await api.AddAttendeeAsync(json, isOnline);
        }

        public async Task<Attendee> CreateAttendeeAsync(Attendee attendee)
        {
            var api = HttpApi.Resolve<IAttendeeClientApi>();

            // Sends the attendee entity as is and returns the attendee the API creates.
            return await api.CreateAttendeeAsync(attendee);
        }

        public async Task<IEnumerable<PurchaseIntention>> GetPurchaseIntentionsAsync(IEnumerable<string> codes)
        {
            var api = HttpApi.Resolve<IAttendeeClientApi>();

            // Looks up only the given codes and returns the API's matches.
            return await api.GetPurchaseIntentionsAsync(codes);
        }

        public async Task<List<PurchaseIntention>> GetPurchaseIntentionListAsync()
        {
            var api = HttpApi.Resolve<IAttendeeClientApi>();
            // Returns the full purchase-intention list from the API.
            return await api.GetPurchaseIntentionListAsync();
        }

        /// <summary>
        /// 定义一个文件下载缓存字典
        /// </summary>
        private static Dictionary<string,UploadAvatarResponse> FileDic = new Dictionary<string, UploadAvatarResponse>();

        /// <summary>
        /// Blocks synchronously on the async API call. A blank id returns null without a request.
        /// Results are memoized in the static FileDic, which is shared by all instances for the
        /// process lifetime. Only non-null results are stored, so a null reply is retried on the
        /// next call, and any exception returns null without caching.
        /// </summary>
        public UploadAvatarResponse GetFileInfo(string id)
        {
            if(id.IsNullOrWhiteSpace())
            {
                return null;
            }

            if (FileDic.ContainsKey(id))
            {
                return FileDic[id];
            }

            try
            {
                var api = HttpApi.Resolve<IAttendeeClientApi>();
                var res= api.GetFileInfoAsync(id).ConfigureAwait(false).GetAwaiter().GetResult();
                if(res != null)
                {
                    FileDic.Add(id, res);
                }
                return res;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public async Task<string> GetPurchaseIntentionFriendlyPath(object value, string itemSeprater = ">", string intentionsSeprater = " | ")
        {
            // The value's string form must be a JSON string array, where each element is a
            // comma-separated chain of codes. Input that does not start with "[" is wrapped in
            // brackets first. Null or empty input, or no matching intentions, returns null, while
            // any exception returns "".
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return null;
            }
            try
            {
                var sb = new StringBuilder();

                var str = value.ToString();
                if (!str.StartsWith("["))
                {
                    str = $"[{str}]";
                }
                var bindArr = JsonConvert.DeserializeObject<string[]>(str);

                // Collects every distinct code across all chains so that one API call covers them
                // all. For example, ["A,B","A,C"] gives A, B, C.
                var allCodes = bindArr.SelectMany(p => p.Split(',')).Distinct().ToArray();

                var purchaseIntentions = await this.GetPurchaseIntentionsAsync(allCodes);

                if (!purchaseIntentions.Any())
                {
                    return null;
                }



                return CombinePurchaseIntentionCodes(purchaseIntentions, bindArr, itemSeprater, intentionsSeprater);
            }
            catch (Exception)
            {
            }

            return "";

        }

        /// <summary>
        /// 将意向代码集合转换为可以展示的名称
        /// </summary>
        /// <param name="purchaseIntentions"></param>
        /// <param name="source"></param>
        /// <param name="itemSeprater">相邻两个选项的分割符</param>
        /// <param name="intentionsSeprater">相邻两个意向的分割符</param>
        /// <returns></returns>
        private string CombinePurchaseIntentionCodes(IEnumerable<PurchaseIntention> purchaseIntentions, string[] source, string itemSeprater = ">", string intentionsSeprater = " | ")
        {

            // Each chain's names are joined by itemSeprater and the chains by intentionsSeprater.
            // For example, ["A,B","C"] with names Alpha, Beta, Gamma and the default separators
            // gives "Alpha>Beta | Gamma". A code with no matching intention makes First throw,
            // which the caller turns into "".
            StringBuilder sbNamePaths = new StringBuilder();

            //避免重复计算长度
            int itemSeprateLength = string.IsNullOrEmpty(itemSeprater) ? 0 : itemSeprater.Length;
            // The lengths are computed once. A null or empty separator gives 0, so the trims below
            // remove nothing.
            int intentionsSepraterLength = string.IsNullOrEmpty(intentionsSeprater) ? 0 : intentionsSeprater.Length;

            foreach (var intentions in source.Select(p => p.Split(',')))
            {
                for (int i = 0; i < intentions.Length; i++)
                {
                    var item = intentions[i];
                    var pathName = purchaseIntentions.Where(p => p.Code == item).First().Name;
                    sbNamePaths.Append(pathName);
                    sbNamePaths.Append(itemSeprater ?? "");
                }

                // Drops the item separator appended after the chain's last name.
                sbNamePaths.Remove(sbNamePaths.Length - itemSeprateLength, itemSeprateLength);
                sbNamePaths.Append(intentionsSeprater);
            }

            // Drops the trailing intentions separator left after the last chain.
            sbNamePaths.Remove(sbNamePaths.Length - intentionsSepraterLength, intentionsSepraterLength);
            return sbNamePaths.ToString();
        }

        /// <summary>
        /// 获取参会者展商信息
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attendeeOrganizationId"></param>
        /// <returns></returns>
        public async Task<Exhibitor> GetAttendeeExhibitorAsync(string bventId, string attendeeOrganizationId)
        {
            // Returns the API's exhibitor for the event and organization, which may be null.
            return await HttpApi.Resolve<IAttendeeClientApi>().GetAttendeeExhibitorAsync(bventId, attendeeOrganizationId);
        }

        public async Task<FsEntity> GetWeixinCardQrCodeImageUrlAsync(string bventId, string attendeeId)
        {
            // Returns the file entity the API gives for the attendee's Weixin card QR code image.
            return await HttpApi.Resolve<IAttendeeClientApi>().GetWeixinCardQrCodeImageUrlAsync(bventId, attendeeId);
        }

        /// <summary>
        /// 创建参会者
        /// </summary>
        /// <param name="attendee"></param>
        /// <returns></returns>
        public async Task<Attendee> QuickyCreateAttendeeAsync(Attendee attendee)
        {
            var api = HttpApi.Resolve<IAttendeeClientApi>();

            // Forwards to the API's quick-create endpoint and returns the created attendee.
            return await api.QuickyCreateAttendeeAsync(attendee);
        }

        /// <summary>
        /// 取消领证
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        public async Task<bool> CancelCollectCertificateAsync(string bventId, string attendeeId)
        {
            // Forwards to the API and returns its bool. The cached attendee is not updated.
            return await HttpApi.Resolve<IAttendeeClientApi>().CancelCollectCertificateAsync(bventId, attendeeId);
        }
    }
}
