using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Velraren.OnsiteClient.Entity.Attributes;

namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    /// <summary>
    /// 参会人
    /// <para>存储列的顺序与 Attendee2Repository.BatchInsertAttendees 的 INSERT 一致; AttendeeType、Bvent、Agenda、Sku、AttendeeOrganizations 存JSON</para>
    /// </summary>
    public class Attendee : BaseBventEntity
    {
        public string AttendeeId { get; set; }

        public string MainBventId { get; set; }

        public string Pkey { get; set; }

        public string RegistrationPathId { get; set; }

        public string CheckinCode { get; set; }

        public string CheckinStatus { get; set; }

        public string MainCheckinStatus { get; set; }

        public DateTime? CheckinTime { get; set; }

        public string AttendeeTypeId { get; set; }

        public string AttendeeTypeName { get; set; }

        public long AttendeeRole { get; set; }

        public string TicketId { get; set; }

        public string TicketName { get; set; }

        public string OrderId { get; set; }

        public string OrderNo { get; set; }

        public string OrderStatus { get; set; }

        public string OrderAttendeeId { get; set; }

        public string OrderPayWay { get; set; }

        public DateTime? OrderCreateTime { get; set; }

        public string PayStatus { get; set; }

        public DateTime? PayTime { get; set; }

        public string Status { get; set; }

        public string AuditStatus { get; set; }

        public string FullName { get; set; }

        public string FullNamePY { get; set; }

        public string NickName { get; set; }

        public string Gender { get; set; }

        public DateTime? Birthday { get; set; }

        public string Mobile { get; set; }

        public string Email { get; set; }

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

        public string PurchaseIntention { get; set; }

        public string BankNo { get; set; }

        public string PositionalTitle { get; set; }

        public string WeChat { get; set; }

        public string WeChatName { get; set; }

        public string Weibo { get; set; }

        public string Qq { get; set; }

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

        public string MainAttendeeId { get; set; }

        public DateTime? LastApprovalTime { get; set; }

        public string SpeakerIdentity { get; set; }

        public string SpeakerNumber { get; set; }

        public string PostReviewerType { get; set; }

        public string WorkingPersonnelType { get; set; }

        public string RfidCode { get; set; }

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

        public string GroupIdentity { get; set; }

        public string CompanyName { get; set; }

        public string AttendMeetingsStatus { get; set; }

        public string InvitationCode { get; set; }

        public string InviteName { get; set; }

        public string BatchNo { get; set; }

        public string EpidemicPreventionStatus { get; set; }

        public string ExhibitionSubAttendeeId { get; set; }

        public string PromotionCampaignId { get; set; }

        public string PromotionCampaignName { get; set; }

        public string AttendeeOrganizationId { get; set; }

        public string AttendeeOrganizationName { get; set; }

        public string AttendeeOrganizationEnName { get; set; }

        public string BelongAttendeeOrgId { get; set; }

        public string BelongAttendeeOrgName { get; set; }

        public string AttendeeOrganizationCheckinCode { get; set; }

        public string AttendeeOrganizationBoothNumber { get; set; }

        public string AttendeeOrganizationContactsPhone { get; set; }

        public string AttendeeOrganizationContactsEmail { get; set; }

        public int BventCount { get; set; }

        public string AttendeeType { get; set; }

        public string Bvent { get; set; }

        public string Agenda { get; set; }

        public string Sku { get; set; }

        public string AttendeeOrganizations { get; set; }

        #region 扩展字段(不在INSERT的列中)

        [Ignore]
        public string AttendeeOrganizationTypeId { get; set; }

        /// <summary>
        /// 证件Id、证件状态(1、2 未制证, 3 已制证, 4 已领取)
        /// </summary>
        [Ignore]
        public string CertificateId { get; set; }

        [Ignore]
        public string CertificateStatus { get; set; }

        /// <summary>
        /// 微信卡片二维码图片(打印时取得)
        /// </summary>
        [Ignore]
        public string WeixinCardQrImage { get; set; }

        /// <summary>
        /// 报名的各会议(BventId、Status)
        /// </summary>
        [Ignore]
        public List<SimpleAttendee> BventList { get; set; }

        /// <summary>
        /// 背景审核状态(BgAuditStatus)
        /// </summary>
        [Ignore]
        public string BackgroundReviewStatus { get; set; }

        /// <summary>
        /// 证件状态文本
        /// </summary>
        [Ignore]
        public string CertificateStatusStr => CertificateStatus == "1" || CertificateStatus == "2" ? "未制证"
            : CertificateStatus == "3" ? "已制证" : CertificateStatus == "4" ? "已领取" : "";

        /// <summary>
        /// 可领取证件: 报名成功、已生成证件且未领取
        /// </summary>
        [Ignore]
        public bool CanCollectCertificate => Status == RegStatus.Registered.Code && !string.IsNullOrWhiteSpace(CertificateId) && CertificateStatus != "4";

        /// <summary>
        /// 证件已制证(含已领取)
        /// </summary>
        [Ignore]
        public bool CertificatePrinted => CertificateStatus == "3" || CertificateStatus == "4";

        /// <summary>
        /// 证件已领取
        /// </summary>
        [Ignore]
        public bool CertificateRecived => CertificateStatus == "4";

        [Ignore]
        public string StringField1 { get; set; }

        [Ignore]
        public string StringField2 { get; set; }

        [Ignore]
        public string StringField3 { get; set; }

        [Ignore]
        public string StringField4 { get; set; }

        [Ignore]
        public string StringField5 { get; set; }

        [Ignore]
        public string StringField6 { get; set; }

        [Ignore]
        public string StringField7 { get; set; }

        [Ignore]
        public string StringField8 { get; set; }

        [Ignore]
        public string StringField9 { get; set; }

        [Ignore]
        public string StringField10 { get; set; }

        [Ignore]
        public string StringField11 { get; set; }

        [Ignore]
        public string StringField12 { get; set; }

        [Ignore]
        public string StringField13 { get; set; }

        [Ignore]
        public string StringField14 { get; set; }

        [Ignore]
        public string StringField15 { get; set; }

        [Ignore]
        public string StringField16 { get; set; }

        [Ignore]
        public string StringField17 { get; set; }

        [Ignore]
        public string StringField18 { get; set; }

        [Ignore]
        public string StringField19 { get; set; }

        [Ignore]
        public string StringField20 { get; set; }

        [Ignore]
        public string StringField21 { get; set; }

        [Ignore]
        public string StringField22 { get; set; }

        [Ignore]
        public string StringField23 { get; set; }

        [Ignore]
        public string StringField24 { get; set; }

        [Ignore]
        public string StringField25 { get; set; }

        [Ignore]
        public string StringField26 { get; set; }

        [Ignore]
        public string StringField27 { get; set; }

        [Ignore]
        public string StringField28 { get; set; }

        [Ignore]
        public string StringField29 { get; set; }

        [Ignore]
        public string StringField30 { get; set; }

        [Ignore]
        public string StringField31 { get; set; }

        [Ignore]
        public string StringField32 { get; set; }

        [Ignore]
        public string StringField33 { get; set; }

        [Ignore]
        public string StringField34 { get; set; }

        [Ignore]
        public string StringField35 { get; set; }

        [Ignore]
        public string StringField36 { get; set; }

        [Ignore]
        public string StringField37 { get; set; }

        [Ignore]
        public string StringField38 { get; set; }

        [Ignore]
        public string StringField39 { get; set; }

        [Ignore]
        public string StringField40 { get; set; }

        [Ignore]
        public string StringField41 { get; set; }

        [Ignore]
        public string StringField42 { get; set; }

        [Ignore]
        public string StringField43 { get; set; }

        [Ignore]
        public string StringField44 { get; set; }

        [Ignore]
        public string StringField45 { get; set; }

        [Ignore]
        public string StringField46 { get; set; }

        [Ignore]
        public string StringField47 { get; set; }

        [Ignore]
        public string StringField48 { get; set; }

        [Ignore]
        public string StringField49 { get; set; }

        [Ignore]
        public string StringField50 { get; set; }

        [Ignore]
        public string StringField51 { get; set; }

        [Ignore]
        public string StringField52 { get; set; }

        [Ignore]
        public string StringField53 { get; set; }

        [Ignore]
        public string StringField54 { get; set; }

        [Ignore]
        public string StringField55 { get; set; }

        [Ignore]
        public string StringField56 { get; set; }

        [Ignore]
        public string StringField57 { get; set; }

        [Ignore]
        public string StringField58 { get; set; }

        [Ignore]
        public string StringField59 { get; set; }

        [Ignore]
        public string StringField60 { get; set; }

        [Ignore]
        public string StringField61 { get; set; }

        [Ignore]
        public string StringField62 { get; set; }

        [Ignore]
        public string StringField63 { get; set; }

        [Ignore]
        public string StringField64 { get; set; }

        [Ignore]
        public string StringField65 { get; set; }

        [Ignore]
        public string StringField66 { get; set; }

        [Ignore]
        public string StringField67 { get; set; }

        [Ignore]
        public string StringField68 { get; set; }

        [Ignore]
        public string StringField69 { get; set; }

        [Ignore]
        public string StringField70 { get; set; }

        [Ignore]
        public string StringField71 { get; set; }

        [Ignore]
        public string StringField72 { get; set; }

        [Ignore]
        public string StringField73 { get; set; }

        [Ignore]
        public string StringField74 { get; set; }

        [Ignore]
        public string StringField75 { get; set; }

        [Ignore]
        public string StringField76 { get; set; }

        [Ignore]
        public string StringField77 { get; set; }

        [Ignore]
        public string StringField78 { get; set; }

        [Ignore]
        public string StringField79 { get; set; }

        [Ignore]
        public string StringField80 { get; set; }

        [Ignore]
        public string StringField81 { get; set; }

        [Ignore]
        public int? IntField1 { get; set; }

        [Ignore]
        public int? IntField2 { get; set; }

        [Ignore]
        public int? IntField3 { get; set; }

        [Ignore]
        public int? IntField4 { get; set; }

        [Ignore]
        public int? IntField5 { get; set; }

        [Ignore]
        public int? IntField6 { get; set; }

        [Ignore]
        public int? IntField7 { get; set; }

        [Ignore]
        public int? IntField8 { get; set; }

        [Ignore]
        public int? IntField9 { get; set; }

        [Ignore]
        public int? IntField10 { get; set; }

        [Ignore]
        public DateTime? DateField1 { get; set; }

        [Ignore]
        public DateTime? DateField2 { get; set; }

        [Ignore]
        public DateTime? DateField3 { get; set; }

        [Ignore]
        public DateTime? DateField4 { get; set; }

        [Ignore]
        public DateTime? DateField5 { get; set; }

        [Ignore]
        public DateTime? DateField6 { get; set; }

        [Ignore]
        public DateTime? DateField7 { get; set; }

        [Ignore]
        public DateTime? DateField8 { get; set; }

        [Ignore]
        public DateTime? DateField9 { get; set; }

        [Ignore]
        public DateTime? DateField10 { get; set; }

        [Ignore]
        public bool? BoolField1 { get; set; }

        [Ignore]
        public bool? BoolField2 { get; set; }

        [Ignore]
        public bool? BoolField3 { get; set; }

        [Ignore]
        public bool? BoolField4 { get; set; }

        [Ignore]
        public bool? BoolField5 { get; set; }

        [Ignore]
        public bool? BoolField6 { get; set; }

        [Ignore]
        public bool? BoolField7 { get; set; }

        [Ignore]
        public bool? BoolField8 { get; set; }

        [Ignore]
        public bool? BoolField9 { get; set; }

        [Ignore]
        public bool? BoolField10 { get; set; }

        [Ignore]
        public bool? BoolField11 { get; set; }

        [Ignore]
        public bool? BoolField12 { get; set; }

        [Ignore]
        public bool? BoolField13 { get; set; }

        [Ignore]
        public bool? BoolField14 { get; set; }

        [Ignore]
        public bool? BoolField15 { get; set; }

        [Ignore]
        public bool? BoolField16 { get; set; }

        [Ignore]
        public bool? BoolField17 { get; set; }

        [Ignore]
        public bool? BoolField18 { get; set; }

        [Ignore]
        public decimal? DecimalField1 { get; set; }

        [Ignore]
        public decimal? DecimalField2 { get; set; }

        [Ignore]
        public decimal? DecimalField3 { get; set; }

        [Ignore]
        public decimal? DecimalField4 { get; set; }

        [Ignore]
        public decimal? DecimalField5 { get; set; }

        [Ignore]
        public decimal? DecimalField6 { get; set; }

        [Ignore]
        public decimal? DecimalField7 { get; set; }

        [Ignore]
        public decimal? DecimalField8 { get; set; }

        [Ignore]
        public decimal? DecimalField9 { get; set; }

        [Ignore]
        public decimal? DecimalField10 { get; set; }

        [Ignore]
        public string TextField1 { get; set; }

        [Ignore]
        public string TextField2 { get; set; }

        [Ignore]
        public string TextField3 { get; set; }

        [Ignore]
        public string TextField4 { get; set; }

        [Ignore]
        public string TextField5 { get; set; }

        [Ignore]
        public string TextField6 { get; set; }

        [Ignore]
        public string TextField7 { get; set; }

        [Ignore]
        public string TextField8 { get; set; }

        [Ignore]
        public string TextField9 { get; set; }

        [Ignore]
        public string TextField10 { get; set; }

        [Ignore]
        public string TextField11 { get; set; }

        [Ignore]
        public string TextField12 { get; set; }

        [Ignore]
        public string TextField13 { get; set; }

        [Ignore]
        public string TextField14 { get; set; }

        [Ignore]
        public string TextField15 { get; set; }

        [Ignore]
        public string TextField16 { get; set; }

        [Ignore]
        public string TextField17 { get; set; }

        [Ignore]
        public string TextField18 { get; set; }

        [Ignore]
        public string TextField19 { get; set; }

        [Ignore]
        public string TextField20 { get; set; }

        [Ignore]
        public string TextField21 { get; set; }

        [Ignore]
        public string TextField22 { get; set; }

        [Ignore]
        public string TextField23 { get; set; }

        [Ignore]
        public string TextField24 { get; set; }

        [Ignore]
        public string TextField25 { get; set; }

        [Ignore]
        public string TextField26 { get; set; }

        [Ignore]
        public string TextField27 { get; set; }

        [Ignore]
        public string TextField28 { get; set; }

        [Ignore]
        public string TextField29 { get; set; }

        [Ignore]
        public string TextField30 { get; set; }

        /// <summary>
        /// 姓、中间名、名(新增参会人时提交)
        /// </summary>
        [Ignore]
        public string FirstName { get; set; }

        [Ignore]
        public string MiddleName { get; set; }

        [Ignore]
        public string LastName { get; set; }

        /// <summary>
        /// 入场状态(AttendStatus)、入场时间、主会议入场状态
        /// </summary>
        [Ignore]
        public string AttendStatus { get; set; }

        [Ignore]
        public DateTime? AttendedTime { get; set; }

        [Ignore]
        public string AttendedTimeStr => AttendedTime?.ToString("yyyy-MM-dd HH:mm:ss");

        [Ignore]
        public string MainAttendStatus { get; set; }

        /// <summary>
        /// 证件类型
        /// </summary>
        [Ignore]
        public string CertificateTypeId { get; set; }

        [Ignore]
        public string CertificateTypeName { get; set; }

        /// <summary>
        /// 接送、住宿备注与站点
        /// </summary>
        [Ignore]
        public string HotelNote { get; set; }

        [Ignore]
        public string ArriveNote { get; set; }

        [Ignore]
        public string ReturnNote { get; set; }

        [Ignore]
        public string ArriveAtTheStation { get; set; }

        [Ignore]
        public string ReturnArrivalStation { get; set; }

        [Ignore]
        public string InboundDeparttureStation { get; set; }

        [Ignore]
        public string ReturnJourneyDepartureStation { get; set; }

        [Ignore]
        public bool? IsNeedStayDesignatedHotel { get; set; }

        [Ignore]
        public bool? IsNeedReceptionCome { get; set; }

        [Ignore]
        public bool? IsNeedReceptionReturn { get; set; }

        /// <summary>
        /// 制证收件人信息(JSON)及其领取人编号
        /// </summary>
        [Ignore]
        public string ApplyCardRecipientInfoStr { get; set; }

        [Ignore]
        public ApplyCardRecipientInfoMerge ApplyCardRecipientInfo => string.IsNullOrWhiteSpace(ApplyCardRecipientInfoStr)
            ? null : JsonConvert.DeserializeObject<ApplyCardRecipientInfoMerge>(ApplyCardRecipientInfoStr);

        [Ignore]
        public string RecipientNumber { get; set; }

        /// <summary>
        /// AttendeeType(JSON)中的人员类型
        /// </summary>
        [Ignore]
        public List<AttendeeTypeMerge> AttendeeTypeList => string.IsNullOrWhiteSpace(AttendeeType)
            ? new List<AttendeeTypeMerge>() : JsonConvert.DeserializeObject<List<AttendeeTypeMerge>>(AttendeeType);

        #endregion
    }
}
