/*
 * Exhibiting organization of an event: names, card quotas, contacts, check-in code and state,
 * registration, audit and payment codes, booth and location data, generic typed extension slots
 * and address. The computed text properties combine the raw Status and AuditStatus codes into one
 * registration state through GetStatus, and map CheckinStatus to a check-in label. Chinese labels
 * come from the enumeration Name, and English labels are fixed strings.
 */
using System;
using System.Collections.Generic;
using Velraren.OnsiteClient.Entity.Attributes;

namespace Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate
{
    /// <summary>
    /// 展商
    /// <para>属性名与 ConstDictionarys.ExhibitorColumns 的值一致, 拉取时按名称赋值</para>
    /// </summary>
    public class Exhibitor : BaseBventEntity
    {
        public string Name { get; set; }

        public string EnglishName { get; set; }

        /// <summary>
        /// Quotas are nullable, so an unset quota stays distinct from zero.
        /// </summary>
        public int? FreeCardQuota { get; set; }

        public int? ApplyCardQuota { get; set; }

        public string ContactsPhone { get; set; }

        public string ContactsFullName { get; set; }

        public string Email { get; set; }

        public string CheckinCode { get; set; }

        public string IndustryType { get; set; }

        public int? MemberCount { get; set; }

        public string AttendeeOrganizationTypeId { get; set; }

        /// <summary>
        /// 单位报名记录的参会人Id (查看单位的打印、签到记录时用)
        /// </summary>
        public string AttendeeId { get; set; }

        /// <summary>
        /// Raw registration code. GetStatus tests it before AuditStatus, so it decides the status
        /// text whenever it is Registered or Cancelled.
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// An int, unlike the other status fields, which are code strings. None of the computed
        /// properties here read it.
        /// </summary>
        public int DisabledStatus { get; set; }

        /// <summary>
        /// Affects the status text only when Status is neither Registered nor Cancelled.
        /// </summary>
        public string AuditStatus { get; set; }

        public string PayStatus { get; set; }

        public string BelongOrgid { get; set; }

        public string AgencyCode { get; set; }

        public string AgencyName { get; set; }

        public string ExhibitionArea { get; set; }

        public string BoothArea { get; set; }

        public string ExhibitionHall { get; set; }

        public string OfflineBoothNumber { get; set; }

        public string GroupOrganizationCode { get; set; }

        /// <summary>
        /// Compared against CheckinStatus.SignedIn.Code. Any other value, null included, reads as
        /// not checked in.
        /// </summary>
        public string CheckinStatus { get; set; }

        /// <summary>
        /// Nullable, so it can stay unset while CheckinStatus holds a value.
        /// </summary>
        public DateTime? CheckinTime { get; set; }

        public string CheckinName { get; set; }

        public string CheckinPhone { get; set; }

        /// <summary>
        /// Twenty string slots followed by ten slots each for int, date, bool, decimal and text.
        /// Values are assigned by property name when pulled, so renaming a slot breaks that
        /// assignment.
        /// </summary>
        public string StringField1 { get; set; }

        public string StringField2 { get; set; }

        public string StringField3 { get; set; }

        public string StringField4 { get; set; }

        public string StringField5 { get; set; }

        public string StringField6 { get; set; }

        public string StringField7 { get; set; }

        public string StringField8 { get; set; }

        public string StringField9 { get; set; }

        public string StringField10 { get; set; }

        public string StringField11 { get; set; }

        public string StringField12 { get; set; }

        public string StringField13 { get; set; }

        public string StringField14 { get; set; }

        public string StringField15 { get; set; }

        public string StringField16 { get; set; }

        public string StringField17 { get; set; }

        public string StringField18 { get; set; }

        public string StringField19 { get; set; }

        public string StringField20 { get; set; }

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

        /// <summary>
        /// Text slots are strings just like the StringField slots, and this class treats the two
        /// sets no differently.
        /// </summary>
        public string TextField1 { get; set; }

        public string TextField2 { get; set; }

        public string TextField3 { get; set; }

        public string TextField4 { get; set; }

        public string TextField5 { get; set; }

        public string TextField6 { get; set; }

        public string TextField7 { get; set; }

        public string TextField8 { get; set; }

        public string TextField9 { get; set; }

        public string TextField10 { get; set; }

        public string BusinessRemark { get; set; }

        public string AttendeeTypeId { get; set; }

        public string AttendeeTypeName { get; set; }

        public string Country { get; set; }

        public string Province { get; set; }

        public string City { get; set; }

        public string Area { get; set; }

        public string Address { get; set; }

        /// <summary>
        /// 证件统计
        /// </summary>
        [Ignore]
        public List<CertificateStatistics> CertificateStatistics { get; set; }

        /// <summary>
        /// 报名状态文本(中/英): 已报名为报名成功; 未报名时为已取消、待审核、需修改信息、审核拒绝或未注册
        /// </summary>
        [Ignore]
        public string StatusStr => GetStatus().Name;

        /// <summary>
        /// Calls GetStatus once per comparison, up to five times, and compares against the same
        /// static instances it returns. For example, with Status neither Registered nor Cancelled
        /// and AuditStatus equal to NeedEditInfo.Code, the result is "Information to be modified".
        /// UnApproved needs no branch because GetStatus already folds it into PendingApproval.
        /// </summary>
        [Ignore]
        public string StatusStrEn => GetStatus() == AttendeeAggregate.RegStatus.Registered ? "Registered"
            : GetStatus() == AttendeeAggregate.RegStatus.Cancelled ? "Cancelled"
            : GetStatus() == AttendeeAggregate.AuditStatus.PendingApproval ? "Pending approval"
            : GetStatus() == AttendeeAggregate.AuditStatus.NeedEditInfo ? "Information to be modified"
            : GetStatus() == AttendeeAggregate.AuditStatus.Denied ? "Denied" : "Unregistered";

        /// <summary>
        /// 签到状态文本(中/英)
        /// </summary>
        [Ignore]
        public string CheckinStatusStr => CheckinStatus == DeliveryAggregate.CheckinStatus.SignedIn.Code
            ? DeliveryAggregate.CheckinStatus.SignedIn.Name : DeliveryAggregate.CheckinStatus.UnSignedIn.Name;

        /// <summary>
        /// English counterpart of CheckinStatusStr using the same test, so null or any unknown code
        /// reads "Not checked in".
        /// </summary>
        [Ignore]
        public string CheckinStatusStrEn => CheckinStatus == DeliveryAggregate.CheckinStatus.SignedIn.Code ? "Checked in" : "Not checked in";

        /// <summary>
        /// Chooses one registration state in a fixed priority: Registered, then Cancelled, then the
        /// audit states, then Unregistered. Status outranks AuditStatus, so a Registered exhibitor
        /// whose audit is Denied still reads as registered.
        /// </summary>
        private BaseEnumerationV2 GetStatus()
        {
            if (Status == AttendeeAggregate.RegStatus.Registered.Code)
            {
                return AttendeeAggregate.RegStatus.Registered;
            }
            if (Status == AttendeeAggregate.RegStatus.Cancelled.Code)
            {
                return AttendeeAggregate.RegStatus.Cancelled;
            }
            // UnApproved and PendingApproval both map to PendingApproval, so neither text property
            // ever shows UnApproved.
            if (AuditStatus == AttendeeAggregate.AuditStatus.UnApproved.Code || AuditStatus == AttendeeAggregate.AuditStatus.PendingApproval.Code)
            {
                return AttendeeAggregate.AuditStatus.PendingApproval;
            }
            if (AuditStatus == AttendeeAggregate.AuditStatus.NeedEditInfo.Code)
            {
                return AttendeeAggregate.AuditStatus.NeedEditInfo;
            }
            if (AuditStatus == AttendeeAggregate.AuditStatus.Denied.Code)
            {
                return AttendeeAggregate.AuditStatus.Denied;
            }
            // Reached when no branch above matches, for example when Status and AuditStatus hold
            // codes other than the ones tested.
            return AttendeeAggregate.RegStatus.Unregistered;
        }
    }
}
