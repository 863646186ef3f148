/*
 * Downloads the attendees of one event from the server as delimited text and stores them in the
 * local repository, as the attendee variant of the generic data puller. PullPageAsync calls
 * GetAttendeeList, which sends a GET with the update timestamp in ticks, maps the header row to
 * column names, turns each later row into an attendee and queues avatar downloads. PullPageAsync
 * then leaves out attendees updated within the last two seconds and returns the rest as a single
 * page. SavePullResultAsync applies the per-event statuses held in each attendee's Bvent JSON and
 * saves the batch, flagged as full when no timestamp was given. lastPullTicks is the only state
 * kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.BventImages.Download;
using Velraren.OnsiteClient.AppInfrastructure.EventArgs;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AppAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.EventDispatch;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OnsiteClient.Repository;

using AttendeeInfo = Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.Attendee;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull
{
    /// <summary>
    /// 下载拉取参会人
    /// </summary>
    public sealed class AttendeePuller : AbstractDataPuller<AttendeeInfo>
    {
        private readonly OnsiteClient.Repository.Interfaces.IAttendeeRepository _attendeeRepository;
        /// <summary>
        /// Last timestamp in ticks that GetAttendeeList received, stored before the rewind; a call
        /// with the same timestamp as the previous one sends it without rewinding.
        /// </summary>
        private long lastPullTicks = 0;
        /// <summary>
        /// Localized label for attendee data, wrapped in square brackets.
        /// </summary>
        protected override string DataTypeDescrption
        {
            get { return $"[{ResourceVisitor.GetString("SyncDataView_Lable_Data_Attendee", "参会人")}]"; }
        }

        protected override string DataType
        {
            get { return "Attendee"; }
        }

        /// <summary>
        /// Separator between rows of the downloaded text; empty pieces are dropped when splitting.
        /// </summary>
        private readonly string[] lineSplit = new string[] { "+x@(hhf)*\n" };
        /// <summary>
        /// Separator between fields of a row; splitting keeps empty pieces so each value stays at
        /// its column's position.
        /// </summary>
        private readonly string[] split = new string[] { "+x@*\t" };
        public AttendeePuller(OnsiteClient.Repository.Interfaces.IAttendeeRepository attendeeRepository)
        {
            _attendeeRepository = attendeeRepository;
        }

        protected override async Task<PaginatedItemsBody<AttendeeInfo>> PullPageAsync(
     string mainBventId,
     int pageNo,
     int pageSize,
     DateTime? lastUpdateTime)
        {
            // A null timestamp means a full download; otherwise only attendees changed since that
            // time are requested.
            if (lastUpdateTime == null)
            {
                Logger.Info($"*****开始全量下载参会人数据*****");
            }
            else
            {
                Logger.Info($"*****定时差量下载参会人数据，时间戳：{lastUpdateTime.Value.ToString("yyyy-MM-dd HH:mm:ss.fff")} *****");

            }


            List<AttendeeInfo> result = new List<AttendeeInfo>();
            try
            {
                // One id per call names the optional dump files that GetAttendeeList writes, so
                // files from different pulls get different names.
                var fileId = Guid.NewGuid().ToString("N");
                // A single pass for page 1; the breaks below end it early when the server returns
                // nothing.
                for (int no = 1; no <= 1; no++)
                {
                    string tenantId = ClientRuntimes.Settings.SelectedBventId;
                    var tempResult = await GetAttendeeList(mainBventId, fileId, no, lastUpdateTime);
                    if (tempResult.IsEmpty())
                    {
                        break;
                    }

                    var latestUpdateTime = lastUpdateTime == null ? "" : lastUpdateTime.Value.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    Logger.Info($"分页下载参会人，第{no}页，参会人总数{tempResult.Count}; {latestUpdateTime}");

                    // Attendees already collected whose Id appears in this page are removed first,
                    // so the copy from the later page replaces the earlier one.
                    var ids = tempResult.Select(p => p.Id);
                    var added = result.Where(x => ids.Contains(x.Id));
                    if (added != null && added.Any())
                    {
                        Logger.Info($"包含重复数据{added.Count()}");
                        result.RemoveAll(p => ids.Contains(p.Id));
                    }

                    // Attendees whose LatestUpdatedDate is within two seconds of now are kept out
                    // of the result: at 10:00:05, one updated at 10:00:03.5 is dropped and one at
                    // 10:00:02.9 is kept. The clock is read separately for the count and for the
                    // filter.
                    var latestUpdatedCount = tempResult.Count(x => x.LatestUpdatedDate >= DateTime.Now.AddSeconds(-2));
                    if (latestUpdatedCount > 0)
                    {

                        var allow = tempResult.Where(x => x.LatestUpdatedDate < DateTime.Now.AddSeconds(-2));
                        result.AddRange(allow);
                        Logger.Info($"排除2秒之内更新的数据:{latestUpdatedCount}");
                    }
                    else
                    {
                        result.AddRange(tempResult);
                    }

                    if (result.Any())
                    {
                        EventBus.Publish("DiffAttendeeDataProgress", new DiffAttendeeDataProgressEventArgs(DiffAttendeeProgressEnum.DiffProcessing, "参会人数据下载中..."));
                    }

                    // A page shorter than pageSize ends the loop.
                    if (tempResult.Count() < pageSize) break;
                }
                if (result.IsEmpty())
                {
                    Logger.Info($"* 获取参会人数量：0 *");
                    // An empty result becomes an empty page carrying the requested pageSize.
                    return new(1, pageSize, 0, new List<AttendeeInfo>());
                }
                Logger.Info($"* 获取参会人数量：{result.Count} 更新时间戳：{result.Max(x => x.LatestUpdatedDate).ToString("yyyy-MM-dd HH:mm:ss.fff")} *");

                // All collected attendees are returned as one page whose size and count both equal
                // the number of attendees.
                return new(1, result.Count, result.Count, result);
            }
            catch (Exception ex)
            {
                // Logged and rethrown, so a failed request or a malformed row fails the whole
                // pull.
                Logger.Error<AttendeePuller>("GetAttendeeByDifferentialTime", ex);
                throw;
            }

        }

        protected override async Task<List<AttendeeInfo>> SavePullResultAsync(
            string mainBventId,
            PaginatedItemsBody<AttendeeInfo> paginatedItems,
            DateTime? lastUpdateTime = null)
        {
            if (paginatedItems == null || paginatedItems.List == null || paginatedItems.List.Count == 0)
            {
                return new();
            }
            // Saved in ascending LatestUpdatedDate order; the value returned below keeps the
            // server's order.
            var attendees = paginatedItems.List.OrderBy(p => p.LatestUpdatedDate).ToList();
            //参会人在本会议的状态在 belongs(Bvent) 中：照 AttendeeService.IncBatchSaveAttesAsync 展开
            foreach (var attendee in attendees.Where(p => !string.IsNullOrWhiteSpace(p.Bvent)))
            {
                // Bvent holds a JSON list of BventMerge entries; only those for mainBventId apply,
                // and if several match, the statuses of the last one remain.
                foreach (var belong in JsonConvert.DeserializeObject<List<BventMerge>>(attendee.Bvent).Where(p => p.BventId == mainBventId))
                {
                    attendee.AuditStatus = belong.AuditStatus.ChangeEsAuditStatus();
                    attendee.CheckinStatus = belong.CheckinStatus.ChangeEsCheckinStatus();
                    attendee.PayStatus = belong.PayStatus.ChangeEsPayStatus();
                    attendee.Status = belong.Status.ChangeEsRegStatus();
                }
            }
            if (attendees.Any())
            {
                // A null or DateTime.MinValue timestamp marks the save as a full pull for the
                // repository.
                var fullPull = lastUpdateTime == null || lastUpdateTime == DateTime.MinValue;
                await _attendeeRepository.BatchSaveAttendeeAsync(mainBventId, attendees, fullPull);
            }

            // A new list of the same attendee objects, so the statuses set above are visible to
            // the caller.
            return paginatedItems.List.ToList();
        }


        private async Task<List<AttendeeInfo>> GetAttendeeList(string mainBventId, string fileId, int pageNo, DateTime? lastUpdateTime)
        {
            List<AttendeeInfo> result = new List<AttendeeInfo>();

            // Without a usable timestamp the server is asked from 1970-01-01, which is
            // 621355968000000000 ticks.
            var updateTime = new DateTime(1970, 1, 1).Ticks;

            if (lastUpdateTime != null && lastUpdateTime != DateTime.MinValue)
            {
                var tempTimeStr = lastUpdateTime.Value.ToString("yyyy-MM-dd HH:mm:ss.fff");
                updateTime = lastUpdateTime.Value.Ticks;
            }

            // When the timestamp differs from the previous call, it is stored and sent 100,000
            // ticks earlier (10,000,000 / 1000 * 10, i.e. 10 ms); repeating the same timestamp
            // sends it unchanged.
            if (updateTime != lastPullTicks)
            {
                lastPullTicks = updateTime;
                updateTime = updateTime - TimeSpan.TicksPerSecond / 1000 * 10; //获取许久之前的数据,避免有历史漏掉的数据
            }
            //Url
            string apiVersion = "api/MobileHttpAggregator/Attendee/GetAttendeeCsvByUpdateTime";
            var currentOrgType = InMemoryUserCenter.Default.GetCurrentAppServiceType();

            var apiBaseUrl = ConfigurationManager.AppSettings["ApiSiteUri"];
            // Overseas organizations use a separate base address from configuration.
            if (currentOrgType == AppServiceTypeEnum.Overseas.Code)
            {
                apiBaseUrl = ConfigurationManager.AppSettings["Overseas_ApiSiteUri"];
            }

            // Example:
            // {base}/api/MobileHttpAggregator/Attendee/GetAttendeeCsvByUpdateTime/{mainBventId}/1/{ticks}.
            string targetUrl =
                $@"{apiBaseUrl}/{apiVersion}/{mainBventId}/{pageNo}/{updateTime}";
            System.Net.HttpWebRequest httpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(targetUrl);
            httpWebRequest.Method = "GET";
            httpWebRequest.ContentType = "application/json; charset=utf-8";
            // Thirty minutes, 1,800,000 ms.
            httpWebRequest.Timeout = (int)(TimeSpan.FromMinutes(30).TotalMilliseconds);
            var user = await InMemoryUserCenter.Default.GetCurrentUserAsync(true);
            // Identity and bearer-token headers are added only when a current user exists;
            // otherwise the request goes without them.
            if (user != null)
            {
                httpWebRequest.Headers.Add("device", user.ClientId ?? "");
                httpWebRequest.Headers.Add("x-currentorgid", user.TopOrgId ?? "");
                httpWebRequest.Headers.Add("currentorgid", user.TopOrgId ?? "");
                httpWebRequest.Headers.Add("Authorization", "Bearer " + user.AccessToken);
            }
            string searchResult;
            // The whole body is read synchronously into one string before parsing.
            using (var response = httpWebRequest.GetResponse())
            {
                using (var responseStream = response.GetResponseStream())
                {
                    using (var responseStreamReader = new System.IO.StreamReader(responseStream))
                    {
                        searchResult = responseStreamReader.ReadToEnd();
                    }
                }
            }
            if (searchResult.IsNullOrWhiteSpace())
            {
                return result;
            }
            var content = searchResult.Split(lineSplit, StringSplitOptions.RemoveEmptyEntries);
            // A header row plus at least one data row is required; anything less yields no
            // attendees.
            if (content.IsEmpty() || content.Length < 2) return result;
            var filePath = GetFilePath(fileId, pageNo);
            // GetFilePath returns an empty path when this flag is off, so the raw lines are
            // written only while it is on.
            if (InMemoryAttendeeCenter.Default.UseMemoryFile)
            {
                File.WriteAllLines(filePath, content);
            }
            List<string> enColumns = new List<string>();
            // Header names found in ConstDictionarys.AttendeeColumns are replaced by their mapped
            // names; other names are used as they are.
            var col = content.FirstOrDefault().Split(split, StringSplitOptions.None);
            foreach (var item in col)
            {
                if (ConstDictionarys.AttendeeColumns.ContainsKey(item))
                {
                    enColumns.Add(ConstDictionarys.AttendeeColumns[item]);
                }
                else
                {
                    enColumns.Add(item);
                }
            }
            for (int i = 1; i < content.Length; i++)
            {
                var tempCol = content[i].Split(split, StringSplitOptions.None);
                // A row whose field count differs from the header throws, and the message quotes
                // both lines.
                if (tempCol.Length != enColumns.Count)
                {
                    throw new Exception($"字段数量与列名不一致，列：【{content[0]}】，字段：【{content[i]}】");
                }
                var attendee = new AttendeeInfo();
                Dictionary<string, string> dc = new Dictionary<string, string>();
                for (int j = 0; j < enColumns.Count; j++)
                {
                    if (!dc.ContainsKey(enColumns[j]))
                    {
                        dc.Add(enColumns[j], tempCol[j]);
                    }
                    // Each value is applied by column name; RecipientNumber is copied from
                    // ApplyCardRecipientInfo right after a non-empty ApplyCardRecipientInfoStr
                    // value is applied.
                    attendee.SetAttendeeFieldValue(enColumns[j], tempCol[j]);
                    if (enColumns[j] == "ApplyCardRecipientInfoStr")
                    {
                        if (!string.IsNullOrWhiteSpace(tempCol[j]) && attendee.ApplyCardRecipientInfo != null)
                        {
                            attendee.RecipientNumber = attendee.ApplyCardRecipientInfo.RecipientNumber;
                        }
                    }
                }

                // Avatars are queued by default; one event id turns this off, and another allows
                // it only when the attendee's first attendee type has a given id.
                var allowDownloadAvater = true;
                if (mainBventId == "26bc0000-39be-ca5a-772f-08dc15e83698")
                {
                    allowDownloadAvater = false;
                }
                if (mainBventId == "bc650000-57ab-1e30-5431-08dc9387a4c4")
                {
                    var attendeeTypeId = "";
                    if (attendee.AttendeeTypeList.Any())
                    {
                        attendeeTypeId = attendee.AttendeeTypeList[0].AttendeeTypeId;
                    }

                    allowDownloadAvater = attendeeTypeId == "bc650000-57ab-1e30-baf3-08dc93f41a50"; //可下载观众照片
                }
                if (allowDownloadAvater && !string.IsNullOrWhiteSpace(attendee.Avatar))
                {
                    // Square brackets are stripped; names beginning with "http" are not queued,
                    // and others are added to the image download queue for this event.
                    var thumbnailName = attendee.Avatar.Replace("[", "").Replace("]", "");
                    if (!string.IsNullOrWhiteSpace(thumbnailName) && !thumbnailName.StartsWith("http"))
                    {
                        //加入照片下载组
                        mainBventId.AddImgDownloadQueue(thumbnailName);
                    }
                }
                result.Add(attendee);
            }

            return result;
        }


        /// <summary>
        /// Returns an empty string when file output is off; otherwise
        /// Logs/File/{fileId}_{pageNo}.txt under the application folder, and if that exists,
        /// {fileId}_{pageNo}+1.txt, +2 and so on until a free name is found.
        /// </summary>
        string GetFilePath(string fileId, int pageNo)
        {
            if (!InMemoryAttendeeCenter.Default.UseMemoryFile) return "";
            int tempId = 0;
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", "File", $"{fileId}_{pageNo}.txt");
            while (File.Exists(path))
            {
                tempId++;
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", "File", $"{fileId}_{pageNo}+{tempId}.txt");
            }
            return path;
        }
    }
}
