/*
 * Request and response shapes for attendee search re-sync, checkin ranges and point tags, single
 * checkin, batch uploads of scan, checkin and print data, paged queries, modify logs, offline
 * checkin, avatar sync and badge templates. None of them holds logic. Defaults set in initializers
 * or constructors are the only behaviour a caller can rely on, and they differ between the paged
 * queries.
 */
using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery
{
    public class ReSyncESAttendeeRequest
    {
        public string BventId { get; set; }
        /// <summary>
        /// A long with no range check here, so 0 or a negative value passes through unchanged.
        /// </summary>
        public long BatchSize { get; set; }
    }

    public class ReSyncESAttendeeResponse
    {
        /// <summary>
        /// Business and system outcomes are reported as separate code and message pairs beside
        /// IsSuccess, and ReturnObj stays a plain string that the caller must interpret.
        /// </summary>
        public long BusinessCode { get; set; }
        public long SysCode { get; set; }
        public bool IsSuccess { get; set; }
        public string BusinessMessage { get; set; }
        public string SysMessage { get; set; }
        public string ReturnObj { get; set; }
    }

    public class SearchExhibitorMemberRequest
    { 
        public string BventId { get; set; }
        public string OrgId { get; set; }

    }




    public class UpdateCheckinRangeRequest
    {
        public string BventId { get; set; }
        public string CheckInPointId { get; set; }
        /// <summary>
        /// Replaces or sets the range list for one checkin point in one bvent; a null list and an
        /// empty list are distinct values here.
        /// </summary>
        public List<CheckinRangeViewModel> CheckinRanges { get; set; }
    }

    public class CheckinRangeViewModel
    { 
        public string RangeName { get; set; }
        /// <summary>
        /// Both bounds are nullable, so a range can be open at either end, and nothing in this type
        /// checks that From comes before To.
        /// </summary>
        public DateTime? RangeTimeFrom { get; set; }
        public DateTime? RangeTimeTo { get; set; }
        public bool Activated { get; set; }
        public string RangeType { get; set; }

    }




    public class UpdateCheckinPointTagRequest
    {
        public string CheckInPointId { get; set; }
        public string Tag { get; set; }
    }


    public class SingleCheckinRequest
    {
        /// <summary>
        /// Carries a whole ScanRecord entity together with the attendee id, not just a scanned
        /// code.
        /// </summary>
        public Entity.Aggregates.DeliveryAggregate.ScanRecord ScanRecord { get; set; }
        public string AttendeeId { get; set; }
    }





    public class AttendeeTypeQuery
    {
        /// <summary>
        /// PageNo and PageSize have no initializer, so they start at 0 unless set; the same holds
        /// for AttendeesQuery and BventsQuery.
        /// </summary>
        public int PageNo { get; set; }
        public int PageSize { get; set; }
        public string BventId { get; set; }
        public string Keyword { get; set; }
        /// <summary>
        /// Nullable, so the query can be sent without a last-update tick value.
        /// </summary>
        public long? LastUpdateTimeTicks { get; set; }
    }

    public class AttendeesQuery
    {
        public DateTime? StartTime { get; set; }
        public int PageNo { get; set; }
        public int PageSize { get; set; }
        public string BventId { get; set; }
    }

    public class BatchUploadCheckinRecordsRequest
    {
        /// <summary>
        /// Each batch upload wraps a single list of entities; the list starts null until assigned.
        /// </summary>
        public List<Entity.Aggregates.DeliveryAggregate.CheckinRecord> CheckInRecords { get; set; }
    }
    public class BatchUploadPrintRecordsRequest
    {
        public List<Entity.Aggregates.DeliveryAggregate.PrintRecordDetail> PrintRecords { get; set; }
    }
    public class BatchUploadPrintTasksRequest
    {
        public List<Entity.Aggregates.PrintBadgeAggregate.PrintTask> PrintTasks { get; set; }
    }
    public class BatchUploadScanRecordsRequest
    {
        public List<Entity.Aggregates.DeliveryAggregate.ScanRecord> ScanRecords { get; set; }
    }
    public class BventsQuery
    {
        public DateTime? LatestUpdatedDate { get; set; }
        //是否包含会议的子会议,默认是包含的
        public bool ContainsChildren { get; set; } = true;
        public int PageNo { get; set; }
        public int PageSize { get; set; }
        public string TopOrgId { get; set; }
        public string BventId { get; set; }
    }

    public class FieldsQuery
    {
        /// <summary>
        /// Sets page 1 and a page size of 20, unlike the other paged queries in this file, whose
        /// page fields start at 0.
        /// </summary>
        public FieldsQuery()
        {
            PageNo = 1;
            PageSize = 20;
        }
        public DateTime? LatestUpdatedDate { get; set; }
        public bool IncludeDeleted { get; set; }
        public int PageNo { get; set; }
        public int PageSize { get; set; }
        public string BventId { get; set; }
        public string ProcessType { get; set; }
    }



    public class BatchUploadAttendeeModifyLogsRequest
    {
        public string BventId { get; set; }
        /// <summary>
        /// Starts as an empty list so entries can be added without a null check.
        /// </summary>
        public List<AttendeeModifyRequest> Attendees { get; set; } = new List<AttendeeModifyRequest>();
    }

    public class AttendeeModifyRequest
    {

        public string AttendeeId { get; set; }

        public string AttendeeRole { get; set; }

        public string CheckInCode { get; set; }

        public string FullName { get; set; }

        public string Pkey { get; set; }

        /// <summary>
        /// Modify-log entries for this one attendee; also starts empty, so a new entry has zero
        /// fields rather than null.
        /// </summary>
        public List<Entity.Aggregates.AttendeeAggregate.AttendeeModifyLog> Fields { get; set; }= new List<Entity.Aggregates.AttendeeAggregate.AttendeeModifyLog>();


    }

    public class SetOfflineCheckinRequest
    {
        public string CheckInPointId { get; set; }
        public bool UseOfflineCheckIn { get; set; }
    }

    public class SyncAvatarRequest
    {
        public string bventId { get; set; }
        //与会人ID,用于同步单条记录
        public string attendeeId { get; set; }
        public string createdUserId { get; set; }
    }




    public class UpdateBadgeTemplateIsPersonCodeRequest
    {
        public string Id { get; set; }
        //是否为个性化码名牌
        public bool IsPersonCode { get; set; }
    }
}
