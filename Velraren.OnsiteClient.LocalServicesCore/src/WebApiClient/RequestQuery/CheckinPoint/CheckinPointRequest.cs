/*
 * Builds the settings tree sent when creating or updating a checkin point. A root request holds
 * identity, login, status and requirement flags, plus eight nested setting objects. Constructors
 * create each nested setting object and list empty, and CheckinLimitSetting is the only one left
 * null. Two values are computed rather than stored: UseColumn from the right-hand display text,
 * and the ticket id and code split out of a checkin object's Id.
 */
using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.CheckinPoint
{
    public class CreateOrUpdateCheckinPointRequest
    {
        public string Id { get; set; }
        public string BventId { get; set; }
        public string LoginAccount { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string BindBventId { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// The six IsNeeded flags are independent booleans that all default to false.
        /// </summary>
        public bool IsNeededReceiveInfo { get; set; }
        public bool IsNeededReceiveName { get; set; }
        public bool IsNeededReceiveMobile { get; set; }
        public bool IsNeededCheckinInfo { get; set; }
        public bool IsNeededCheckinName { get; set; }
        public bool IsNeededCheckinPhone { get; set; }
        public bool UseReceiveCertificate { get; set; }
        public bool UseBatchCheckin { get; set; }
        public string Tag { get; set; }
        public OwnerSetting OwnerSetting { get; set; }

        public CheckinClerk CheckinClerkSetting { get; set; }

        public LocationSetting LocationSetting { get; set; }
        public CheckInVerifySetting CheckInVerifySetting { get; set; }
        public CheckInObjectSetting CheckInObjectSetting { get; set; }
        public SearchFieldSetting SearchFieldSetting { get; set; }
        public CheckInDisplaySetting CheckInDisplaySetting { get; set; }
        public AfterOperationSetting AfterOperationSetting { get; set; }

        /// <summary>
        /// Creating all eight settings here means code such as
        /// request.AfterOperationSetting.UsePrintBadge.Use never meets a null parent unless a
        /// caller assigns null.
        /// </summary>
        public CreateOrUpdateCheckinPointRequest()
        {
            this.OwnerSetting = new OwnerSetting();
            this.CheckinClerkSetting = new CheckinClerk();
            this.LocationSetting = new LocationSetting();
            this.CheckInVerifySetting = new CheckInVerifySetting();
            this.CheckInObjectSetting = new CheckInObjectSetting();
            this.SearchFieldSetting = new SearchFieldSetting();
            this.CheckInDisplaySetting = new CheckInDisplaySetting();
            this.AfterOperationSetting = new AfterOperationSetting();
        }
    }
    public class SearchFieldSetting
    {
        public List<string> Fields { get; set; }

        public bool SearchFieldsGlobalUse { get; set; }

        /// <summary>
        /// Fields starts empty so search fields can be added directly.
        /// </summary>
        public SearchFieldSetting()
        {
            Fields = new List<string>();
        }
    }

    public class CheckInDisplaySetting
    {
        public string LeftCheckInDisplay { get; set; }
        public string RightCheckInDisplay { get; set; }

        /// <summary>
        /// Read-only and derived on each access: true exactly when RightCheckInDisplay is non-null
        /// and non-empty. For example, null or "" gives false, while any text, even a single space,
        /// gives true, and LeftCheckInDisplay plays no part.
        /// </summary>
        public bool UseColumn
        {
            get
            {
                if (!string.IsNullOrEmpty(this.RightCheckInDisplay))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 是否使用全局设置
        /// </summary>
        public bool CheckinSuccessDisplayGlobalUse { get; set; }

    }

    public class CheckInVerifySetting
    {
        public bool UseCheckinTimes { get; set; }

        /// <summary>
        /// A plain int that starts at 0; UseCheckinTimes is a separate flag, so the two must be set
        /// together.
        /// </summary>
        public int CheckinTimes { get; set; }

        /// <summary>
        /// Unlike every other list in this tree, this one is not created by a constructor and stays
        /// null until assigned.
        /// </summary>
        public List<VerifyCheckinLimit> CheckinLimitSetting { get; set; }

        public bool CheckDirection { get; set; }

        /// <summary>
        /// A 验证码匹配人脸模式
        /// </summary>
        public UseVerifyAndSign UseVerifyAndSign { get; set; }

        /// <summary>
        /// D 二维码（实名码）
        /// </summary>
        public UseOnlyVerifySignCode UseOnlyVerifySignCode { get; set; }

        /// <summary>
        /// C 签到码匹配人脸模式
        /// </summary>
        public UseVerifyPeopleConsistentSignCode UseVerifyPeopleConsistentSignCode { get; set; }

        public bool CheckinCodeFacialMode { get; set; }

        public bool VerifySettingGlobalUse { get; set; }

        public bool CheckEpidemicPrevention { get; set; }

        public bool UseOfflineCheckIn { get; set; }
        
        /// <summary>
        /// Creates the three verification mode objects so their Use flags can be read at once and
        /// default to false.
        /// </summary>
        public CheckInVerifySetting()
        {
            this.UseVerifyAndSign = new UseVerifyAndSign();
            this.UseOnlyVerifySignCode = new UseOnlyVerifySignCode();
            this.UseVerifyPeopleConsistentSignCode = new UseVerifyPeopleConsistentSignCode();
        }
    }

    public class VerifyCheckinLimit
    {
        public string TicketId { get; set; }
        public string TicketCode { get; set; }
        /// <summary>
        /// Both dates are nullable, so a limit window can be open-ended; Limit starts at 0.
        /// </summary>
        public DateTime? CheckinRangDateFrom { get; set; }
        public DateTime? CheckinRangDateTo { get; set; }
        public int Limit { get; set; }
    }

    public class UseVerifyAndSign
    {
        public bool Use { get; set; }
        public List<Field> CertificateFields { get; set; }
        public UseVerifyAndSign()
        {
            // CertificateFields starts empty, so the mode can be switched on before any fields are
            // chosen.
            this.CertificateFields = new List<Field>();
        }
    }

    public class UseOnlyVerifySignCode
    {
        public bool Use { get; set; }
    }

    public class UseVerifyPeopleConsistentSignCode
    {
        public bool Use { get; set; }
        public string VerifyMode { get; set; }
        public string VerifyAttendee { get; set; }
        public string VerifyOnline { get; set; }
        public List<Field> FirstSignCode { get; set; }
        public List<Field> NextSignCode { get; set; }
        /// <summary>
        /// FirstSignCode and NextSignCode are kept as separate field lists, and both start empty.
        /// </summary>
        public UseVerifyPeopleConsistentSignCode()
        {
            this.FirstSignCode = new List<Field>();
            this.NextSignCode = new List<Field>();
        }
    }

    public class Field
    {
        public string FieldName { get; set; }
        public string FieldDisplayName { get; set; }
        public bool CustomField { get; set; }
        public string FieldType { get; set; }
    }

    public class LocationSetting
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public bool CustomLocation { get; set; }
    }

    public class OwnerSetting
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Mobile { get; set; }
    }

    public class CheckInObjectSetting
    {
        public string CheckInObjectType { get; set; }

        public List<CheckInObject> CheckInObjects { get; set; }

        public SelfCheckInObject SelfCheckInObjects { get; set; }

        public CheckInObjectSetting()
        {
            CheckInObjects = new List<CheckInObject>();
            SelfCheckInObjects = new SelfCheckInObject();
        }
    }

    public class CheckInObject
    {
        public string Name
        {
            get; set;
        }

        public string Id { get; set; }

        /// <summary>
        /// Splits Id on underscores, dropping empty pieces. Only when exactly two pieces remain
        /// does it return the first; otherwise it returns Id unchanged, including null or blank.
        /// Examples: "T1_C9" gives "T1", "T1__C9" also gives "T1", "T1" gives "T1", "A_B_C" gives
        /// "A_B_C", and "_T1" leaves one piece, so it returns "_T1".
        /// </summary>
        public string TicketId {

            get {

                if (!string.IsNullOrWhiteSpace(this.Id) && this.Id.Contains("_"))
                {
                    string[] arr = this.Id.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
                    if (arr.Length == 2) return arr[0];
                }
                return this.Id;

            }

        }

        /// <summary>
        /// Uses the same split as TicketId but returns the second piece. It returns "" and never
        /// null whenever Id is null, blank, lacks an underscore, or does not yield exactly two
        /// pieces. For example, "T1_C9" gives "C9" and "T1" gives "".
        /// </summary>
        public string TicketCode
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(this.Id) && this.Id.Contains("_"))
                {
                    string[] arr = this.Id.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
                    if(arr.Length== 2)
                     return arr[1];
                }
                return "";

            }
        }
    }

    public class AfterOperationSetting
    {
        public UseOwnerViewAllAttendees UseOwnerViewAllAttendees { get; set; }

        public UsePrintBadge UsePrintBadge { get; set; }

        public UseMatchRfId UseMatchRfId { get; set; }

        public UseCollectPhoto UseCollectPhoto { get; set; }

        public DeliveryItemSetting DeliveryItemSetting { get; set; }

        /// <summary>
        /// Creates every option object and the delivery setting up front, so each Use flag reads
        /// false until set.
        /// </summary>
        public AfterOperationSetting()
        {
            this.UseOwnerViewAllAttendees = new UseOwnerViewAllAttendees();
            this.UsePrintBadge = new UsePrintBadge();
            this.UseMatchRfId = new UseMatchRfId();
            this.UseCollectPhoto = new UseCollectPhoto();
            this.DeliveryItemSetting = new DeliveryItemSetting();
        }
    }

    public class UseOwnerViewAllAttendees
    {
        public bool Use { get; set; }
    }

    public class UsePrintBadge
    {
        public bool Use { get; set; }
        public string PrintMode { get; set; }
        public string TemplateType { get; set; }
        public string TemplateId { get; set; }
        public string Title { get; set; }
        public string CoverPath { get; set; }
    }

    public class UseMatchRfId
    {
        public bool Use { get; set; }
        public bool AutoMatchRfid { get; set; }
    }

    public class UseCollectPhoto
    {
        public bool Use { get; set; }
    }

    public class DeliveryItemSetting
    {
        public string DeliveryMode { get; set; }

        public List<DeliveryItem> DeliveryItems { get; set; }

        public DeliveryItemSetting()
        {
            // DeliveryItems starts empty, and each item's CustomQuantity is an int that starts at
            // 0.
            DeliveryItems = new List<DeliveryItem>();
        }
    }

    public class DeliveryItem
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string DeliveryQuantityType { get; set; }
        public int CustomQuantity { get; set; }
    }

    public class SelfCheckInObject
    {
        public string GroupAction { get; set; }

        public List<SelfCheckInObjectGroup> Group { get; set; }

        public SelfCheckInObject()
        {
            // Group starts empty; each group's FieldList is also created in its own constructor.
            Group = new List<SelfCheckInObjectGroup>();
        }
    }

    public class SelfCheckInObjectGroup
    {
        public SelfCheckInObjectGroup()
        {
            this.FieldList = new List<SelfCheckInFieldObject>();
        }
        public string GroupInAction { get; set; }
        /// <summary>
        /// An int with no default, so groups that are never given an order all share 0.
        /// </summary>
        public int GroupOrder { get; set; }
        public string GroupName { get; set; }

        public List<SelfCheckInFieldObject> FieldList { get; set; }
    }
}
