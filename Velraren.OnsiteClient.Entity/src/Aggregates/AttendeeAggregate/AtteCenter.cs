using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    /// <summary>
    /// 中间库参会人(推送来的参会人数据, 由 AttendeeService.IncBatchSaveAttesAsync 转为 Attendee)
    /// </summary>
    public class AtteCenter
    {
        public string Pkey { get; set; }

        public string RegistrationPathId { get; set; }

        public string CheckinCode { get; set; }

        public string TicketId { get; set; }

        public string TicketName { get; set; }

        public string OrderId { get; set; }

        public string OrderNo { get; set; }

        public string OrderStatus { get; set; }

        public string OrderAttendeeId { get; set; }

        public string OrderPayWay { get; set; }

        public DateTime? OrderCreateTime { get; set; }

        public DateTime? PayTime { get; set; }

        public string FullName { get; set; }

        public string NickName { get; set; }

        public string Gender { get; set; }

        public DateTime? Birthday { get; set; }

        public string AlternateMobile { get; set; }

        public string AlternateEmail { get; set; }

        public string PostalCode { get; set; }

        public string Department { get; set; }

        public string Phone { get; set; }

        public string Fax { get; set; }

        public string MemberNumber { get; set; }

        public string DistributionCode { get; set; }

        public string DistributionName { get; set; }

        public string Signature { get; set; }

        public string JobNumber { get; set; }

        public string SpeakerType { get; set; }

        public string MainCategory { get; set; }

        public string PurchasingCatalogue { get; set; }

        public object PurchaseIntention { get; set; }

        public string BankNo { get; set; }

        public string PositionalTitle { get; set; }

        public string Company { get; set; }

        public string Position { get; set; }

        public string Avatar { get; set; }

        public string AvatarFaceSyncStatus { get; set; }

        public string AvatarFaceSyncMessage { get; set; }

        public string IdType { get; set; }

        public string IdNumber { get; set; }

        public string IdCardAuthStatus { get; set; }

        public string ReceptionStatus { get; set; }

        public string Passport { get; set; }

        public string Prefix { get; set; }

        public string Title { get; set; }

        public string Address { get; set; }

        public string Country { get; set; }

        public string Nationality { get; set; }

        public string Nation { get; set; }

        public string Province { get; set; }

        public string City { get; set; }

        public string Area { get; set; }

        public string BusinessCard { get; set; }

        public string DataSources { get; set; }

        public string Remark { get; set; }

        public string OpenId { get; set; }

        public DateTime? LastApprovalTime { get; set; }

        public string SpeakerIdentity { get; set; }

        public string SpeakerNumber { get; set; }

        public string PostReviewerType { get; set; }

        public string WorkingPersonnelType { get; set; }

        public int? PrintCount { get; set; }

        public string RoomNumber { get; set; }

        public string ArrivalStation { get; set; }

        public string ReturnDepartureStation { get; set; }

        public string Hotel { get; set; }

        public string HotelAddress { get; set; }

        public string RoomType { get; set; }

        public DateTime? CheckinDate { get; set; }

        public DateTime? CheckoutDate { get; set; }

        public string ArrivalTransport { get; set; }

        public string ArrivalTransportNumber { get; set; }

        public DateTime? ArrivalDepartureTime { get; set; }

        public DateTime? ArrivalTime { get; set; }

        public string ReturnTransport { get; set; }

        public string ReturnTransportNumber { get; set; }

        public DateTime? ReturnDepartureTime { get; set; }

        public DateTime? ReturnArrivalTime { get; set; }

        public string NeedCateringService { get; set; }

        public string CateringTaboo { get; set; }

        public string HotelNote { get; set; }

        public string ArriveNote { get; set; }

        public string ReturnNote { get; set; }

        public string ArriveAtTheStation { get; set; }

        public string ReturnArrivalStation { get; set; }

        public string InboundDeparttureStation { get; set; }

        public string ReturnJourneyDepartureStation { get; set; }

        public bool? IsNeedStayDesignatedHotel { get; set; }

        public bool? IsNeedReceptionCome { get; set; }

        public bool? IsNeedReceptionReturn { get; set; }

        public string GroupIdentity { get; set; }

        public string CompanyName { get; set; }

        public string AttendMeetingsStatus { get; set; }

        public string BatchNo { get; set; }

        public string EpidemicPreventionStatus { get; set; }

        public string ExhibitionSubAttendeeId { get; set; }

        public int? IntField1 { get; set; }

        public int? IntField2 { get; set; }

        public int? IntField3 { get; set; }

        public int? IntField4 { get; set; }

        public int? IntField5 { get; set; }

        public int? IntField6 { get; set; }

        public int? IntField7 { get; set; }

        public int? IntField8 { get; set; }

        public int? IntField9 { get; set; }

        public int? IntField10 { get; set; }

        public DateTime? DateField1 { get; set; }

        public DateTime? DateField2 { get; set; }

        public DateTime? DateField3 { get; set; }

        public DateTime? DateField4 { get; set; }

        public DateTime? DateField5 { get; set; }

        public DateTime? DateField6 { get; set; }

        public DateTime? DateField7 { get; set; }

        public DateTime? DateField8 { get; set; }

        public DateTime? DateField9 { get; set; }

        public DateTime? DateField10 { get; set; }

        public bool? BoolField1 { get; set; }

        public bool? BoolField2 { get; set; }

        public bool? BoolField3 { get; set; }

        public bool? BoolField4 { get; set; }

        public bool? BoolField5 { get; set; }

        public bool? BoolField6 { get; set; }

        public bool? BoolField7 { get; set; }

        public bool? BoolField8 { get; set; }

        public bool? BoolField9 { get; set; }

        public bool? BoolField10 { get; set; }

        public bool? BoolField11 { get; set; }

        public bool? BoolField12 { get; set; }

        public bool? BoolField13 { get; set; }

        public bool? BoolField14 { get; set; }

        public bool? BoolField15 { get; set; }

        public bool? BoolField16 { get; set; }

        public bool? BoolField17 { get; set; }

        public bool? BoolField18 { get; set; }

        public decimal? DecimalField1 { get; set; }

        public decimal? DecimalField2 { get; set; }

        public decimal? DecimalField3 { get; set; }

        public decimal? DecimalField4 { get; set; }

        public decimal? DecimalField5 { get; set; }

        public decimal? DecimalField6 { get; set; }

        public decimal? DecimalField7 { get; set; }

        public decimal? DecimalField8 { get; set; }

        public decimal? DecimalField9 { get; set; }

        public decimal? DecimalField10 { get; set; }

        public object StringField1 { get; set; }

        public object StringField2 { get; set; }

        public object StringField3 { get; set; }

        public object StringField4 { get; set; }

        public object StringField5 { get; set; }

        public object StringField6 { get; set; }

        public object StringField7 { get; set; }

        public object StringField8 { get; set; }

        public object StringField9 { get; set; }

        public object StringField10 { get; set; }

        public object StringField11 { get; set; }

        public object StringField12 { get; set; }

        public object StringField13 { get; set; }

        public object StringField14 { get; set; }

        public object StringField15 { get; set; }

        public object StringField16 { get; set; }

        public object StringField17 { get; set; }

        public object StringField18 { get; set; }

        public object StringField19 { get; set; }

        public object StringField20 { get; set; }

        public object StringField21 { get; set; }

        public object StringField22 { get; set; }

        public object StringField23 { get; set; }

        public object StringField24 { get; set; }

        public object StringField25 { get; set; }

        public object StringField26 { get; set; }

        public object StringField27 { get; set; }

        public object StringField28 { get; set; }

        public object StringField29 { get; set; }

        public object StringField30 { get; set; }

        public object StringField31 { get; set; }

        public object StringField32 { get; set; }

        public object StringField33 { get; set; }

        public object StringField34 { get; set; }

        public object StringField35 { get; set; }

        public object StringField36 { get; set; }

        public object StringField37 { get; set; }

        public object StringField38 { get; set; }

        public object StringField39 { get; set; }

        public object StringField40 { get; set; }

        public object StringField41 { get; set; }

        public object StringField42 { get; set; }

        public object StringField43 { get; set; }

        public object StringField44 { get; set; }

        public object StringField45 { get; set; }

        public object StringField46 { get; set; }

        public object StringField47 { get; set; }

        public object StringField48 { get; set; }

        public object StringField49 { get; set; }

        public object StringField50 { get; set; }

        public object StringField51 { get; set; }

        public object StringField52 { get; set; }

        public object StringField53 { get; set; }

        public object StringField54 { get; set; }

        public object StringField55 { get; set; }

        public object StringField56 { get; set; }

        public object StringField57 { get; set; }

        public object StringField58 { get; set; }

        public object StringField59 { get; set; }

        public object StringField60 { get; set; }

        public object StringField61 { get; set; }

        public object StringField62 { get; set; }

        public object StringField63 { get; set; }

        public object StringField64 { get; set; }

        public object StringField65 { get; set; }

        public object StringField66 { get; set; }

        public object StringField67 { get; set; }

        public object StringField68 { get; set; }

        public object StringField69 { get; set; }

        public object StringField70 { get; set; }

        public object StringField71 { get; set; }

        public object StringField72 { get; set; }

        public object StringField73 { get; set; }

        public object StringField74 { get; set; }

        public object StringField75 { get; set; }

        public object StringField76 { get; set; }

        public object StringField77 { get; set; }

        public object StringField78 { get; set; }

        public object StringField79 { get; set; }

        public object StringField80 { get; set; }

        public object StringField81 { get; set; }

        public object TextField1 { get; set; }

        public object TextField2 { get; set; }

        public object TextField3 { get; set; }

        public object TextField4 { get; set; }

        public object TextField5 { get; set; }

        public object TextField6 { get; set; }

        public object TextField7 { get; set; }

        public object TextField8 { get; set; }

        public object TextField9 { get; set; }

        public object TextField10 { get; set; }

        public object TextField11 { get; set; }

        public object TextField12 { get; set; }

        public object TextField13 { get; set; }

        public object TextField14 { get; set; }

        public object TextField15 { get; set; }

        public object TextField16 { get; set; }

        public object TextField17 { get; set; }

        public object TextField18 { get; set; }

        public object TextField19 { get; set; }

        public object TextField20 { get; set; }

        public object TextField21 { get; set; }

        public object TextField22 { get; set; }

        public object TextField23 { get; set; }

        public object TextField24 { get; set; }

        public object TextField25 { get; set; }

        public object TextField26 { get; set; }

        public object TextField27 { get; set; }

        public object TextField28 { get; set; }

        public object TextField29 { get; set; }

        public object TextField30 { get; set; }

        public string CertificateId { get; set; }

        public string CertificateTypeId { get; set; }

        public string CertificateTypeName { get; set; }

        public string CertificateStatus { get; set; }

        public DateTime LatestUpdatedDate { get; set; }

        public string LatestUpdatedUserId { get; set; }

        public DateTime CreatedDate { get; set; }

        public string CreatedUserId { get; set; }

        public string TenantId { get; set; }

        public string TopOrgId { get; set; }

        public bool IsDeleted { get; set; }

        public object FullNamePY { get; set; }

        public object Agenda { get; set; }

        public object Sku { get; set; }

        public List<AttendeeTypeMerge> AttendeeType { get; set; }

        public List<AttendeeOrganizationMerge> AttendeeOrganizations { get; set; }

        public string Email { get; set; }

        public string RfidCode { get; set; }

        public string Mobile { get; set; }

        public string AttendeeId { get; set; }

        public string MainAttendeeId { get; set; }

        public string MainBventId { get; set; }

        public string MainCheckinStatus { get; set; }

        public string MainAttendStatus { get; set; }

        public List<BventMerge> Belongs { get; set; }
    }
}
