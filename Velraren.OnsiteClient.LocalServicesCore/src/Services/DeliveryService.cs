/*
 * Works out which attendees a check-in point admits and resolves search-style check-in scans. The
 * first public method builds a SQL WHERE fragment for registered attendees of the given events and
 * narrows it by the point's range type before asking the attendee repository for ids. The search
 * method tries online check-in first when the internet is reachable. Otherwise it falls back to a
 * local LIKE search over the point's search fields. Every value placed into SQL text goes through
 * EscapeSqlValue. When matches are found, the scan record is stored and gets its Id.
 */
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Exceptions;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
using Velraren.OnsiteClient.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using WebApiClient;
using WebSocketSharp;

namespace Velraren.OnsiteClient.LocalServicesCore.Services
{
    /// <inheritdoc cref="IDeliveryService" />
    public partial class DeliveryService : AbstractBaseService<DeliveryRecord>, IDeliveryService
    {
        /// <summary>
        /// 获取可用于【签到】的 AttendeeIds
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="mainBventId"></param>
        /// <param name="selectedAttendeeTypeIds"></param>
        /// <param name="checkinPoint"></param>
        /// <returns></returns> 
        public async Task<List<string>> GetCanCheckInAttendeeIdsAsync(string bventId, string mainBventId, List<string> selectedAttendeeTypeIds, CheckinPoint checkinPoint)
        {
            // bventId may hold several comma-separated ids; for example "a,,b" becomes ["a","b"]
            // because empty entries are removed, while an id without a comma stays a one-element
            // list.
            var bventIds = new List<string> { bventId };
            if (bventId.Contains(","))
            {
                bventIds = bventId.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }
            // The base filter requires registered status, the main event id and one of the event
            // ids, with each value quote-escaped.
            var sqlWhere = $" Status =  '{RegStatus.Registered.Code}' and MainBventId='{EscapeSqlValue(mainBventId)}' and BventId in ('{string.Join("','", bventIds.Select(EscapeSqlValue))}') ";
            // A null or empty type list adds no type filter.
            if (selectedAttendeeTypeIds != null && selectedAttendeeTypeIds.Any())
            {
                sqlWhere += $" and (AttendeeTypeId in ('{string.Join("','", selectedAttendeeTypeIds.Select(EscapeSqlValue))}')) ";
            }

            // "All" applies only the base filter and the optional selected types.
            if (checkinPoint.CheckinRangeType == "All")
            {
                return await _attendeeRepository.GetAttendeeIdsForSqlConditionAsync(sqlWhere);
            }
            if (checkinPoint.CheckinRangeType == "AttendeeType")
            {
                // This clause is ANDed with any earlier AttendeeTypeId clause, so when both lists
                // are present an attendee must appear in both.
                var selectedATIds = checkinPoint.RangeSettings?.Select(p => p.Value);
                if (!selectedATIds.IsEmpty())
                {
                    sqlWhere += $" and (AttendeeTypeId in ('{string.Join("','", selectedATIds.Select(EscapeSqlValue))}')) ";
                }
                return await _attendeeRepository.GetAttendeeIdsForSqlConditionAsync(sqlWhere);
            }
            if (checkinPoint.CheckinRangeType == "Agenda")
            {
                // Blank codes are dropped so they cannot produce a LIKE '%%' clause that would
                // match everything.
                var agendaCodes = checkinPoint.RangeSettings.Where(t => !t.Value.IsNullOrWhiteSpace()).Select(t => t.Value);
                if (!agendaCodes.IsEmpty())
                {
                    var sqlForAgendCodeWhere = "";
                    foreach (var agendaCode in agendaCodes)
                    {
                        // Each code adds a substring match on Agenda, joined by OR.
                        sqlForAgendCodeWhere += $"or Agenda like '%{EscapeSqlValue(agendaCode)}%' ";
                    }
                    // TrimStart strips leading 'o' and 'r' characters from the first "or "; "or
                    // Agenda like '%A1%' or Agenda like '%B2%' " becomes " Agenda like '%A1%' or
                    // Agenda like '%B2%' ", because trimming stops at the space.
                    sqlForAgendCodeWhere = sqlForAgendCodeWhere.TrimStart('o', 'r');
                    sqlWhere += $" and ({sqlForAgendCodeWhere})";
                }
                return await _attendeeRepository.GetAttendeeIdsForSqlConditionAsync(sqlWhere);
            }
            if (checkinPoint.CheckinRangeType == "Item")
            {
                //处理 RangeSettings 的 Value ，去除前面的版块代码
                foreach (var res in checkinPoint.RangeSettings)
                {
                    // Only the parsed ticketId is kept as the filter value.
                    CheckinInputHelper
                        .AnalyzeTicketIdWithCode(res.Value, out var ticketId, out var passCode);
                    // This overwrites the values in the checkinPoint's own RangeSettings, so the
                    // caller sees the stripped ids afterwards.
                    res.Value = ticketId;
                }
                var ticketIds = checkinPoint.RangeSettings.Where(t => !t.Value.IsNullOrWhiteSpace()).Select(t => t.Value);
                if (!ticketIds.IsEmpty())
                {
                    sqlWhere += $" and TicketId in ('{string.Join("','", ticketIds.Select(EscapeSqlValue))}') ";
                }
                return await _attendeeRepository.GetAttendeeIdsForSqlConditionAsync(sqlWhere);
            }
            // "Self" is handed off with the raw, possibly comma-separated bventId.
            if (checkinPoint.CheckinRangeType == "Self")
            {
                return await GetCanCheckInAttendeeIdsForSelfAsync(bventId, checkinPoint);
            }

            // An unrecognised range type admits nobody rather than everyone.
            return new List<string>();
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL literal, for example O'Neil
        /// becomes O''Neil; a null value stays null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value?.Replace("'", "''");
        }

        #region  查询签到



        /// <summary>
        /// 搜索签到
        /// </summary>
        /// <param name="scanRecord"></param>
        /// <returns></returns>
        public async Task<SearchCheckinResult> FindOnlineAVForSearchCheckinMatchAsync(ScanRecord scanRecord)
        {
            var bvent = await _bventRepository.GetAsync(scanRecord.BventId);
            if (bvent == null)
            {
                throw new OnsiteClientDomainException("获取会议信息失败");
            }

            // Master events are queried under the shared merge id instead of their own id.
            var bventId = bvent.IsMaster ? EventConstant.MergeBventId : scanRecord.BventId;

            var checkinPoint = await _checkinPointRepository.GetDetailAsync(scanRecord.CheckinPointId);
            if (checkinPoint == null)
            {
                throw new OnsiteClientDomainException("无效的签到点信息");
            }

            // The online result wins unless it is null or NotFound; in either of those cases the
            // local search runs.
            if (NetConnectionMonitor.Instance.IsConnectedToInternet)
            {
                var inputDataResult = await OnlineAttendeeCheckinAsync(scanRecord, checkinPoint);
                if (inputDataResult != null &&
                    inputDataResult.CheckinMatchStatus != "NotFound")
                {
                    return inputDataResult;
                }
            }

            var searchResult = new SearchCheckinResult()
            {
                ScanRecord = scanRecord,
                SearchResult = new List<Attendee>()
            };

            // Only fields marked for search are used, excluding those prefixed "exhibition_", and
            // each is treated as a text box.
            var searchFields = checkinPoint?.FieldSettings?.Where(f => f.UseType == "Search" && !f.FieldName.StartsWith("exhibition_"))
                .Select(f => new BventField { FieldName = f.FieldName, FieldType = "Textbox" });
            var fields = searchFields?.ToList();
            // With no search fields, NotFound is returned without querying and without storing the
            // scan.
            if (fields.IsEmpty())
            {
                searchResult.CheckinMatchStatus = "NotFound";
                return searchResult;
            }
            //全名需要同时搜索拼音字段
            if (fields.Any(p => p.FieldName == "FullName"))
            {
                // Searching on full name also matches the pinyin column.
                fields.Add(new BventField { FieldName = "FullNamePY", FieldType = "Textbox" });
            }

            // The scan code is matched with LIKE against every field, and the field conditions are
            // joined with OR.
            var condition = fields.TransfCondition(scanRecord.ScanCode, "OR", "LIKE");

            // Only the first page, of size SearchReturnPageSize, is fetched; both the scan's own
            // event id and the resolved id are passed.
            var inputSearchResult = await _attendeeRepository.GetAttendeesByConditionAsync(1, SearchReturnPageSize, scanRecord.BventId,
                bventId, condition).ConfigureAwait(false);
            if (inputSearchResult.RecordCount > 0)
            {
                var attendees = CleanAttendee(inputSearchResult.List);
                searchResult.SearchResult = attendees;
                // Any hit, even a single attendee, is reported as FoundMultiple so the user picks
                // from the list.
                searchResult.CheckinMatchStatus = "FoundMultiple";

                // The scan record is inserted only when matches exist, and the new Id is written
                // back onto it.
                searchResult.ScanRecord.Id = await _scanRecordRepository.InsertAsync(searchResult.ScanRecord);
            }
            else
            {
                // A search with no matches is returned without storing the scan record.
                searchResult.CheckinMatchStatus = "NotFound";
            }

            return searchResult;
        }

        #endregion


    }
}
