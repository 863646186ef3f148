/*
 * Defines the value sets and data shapes used around check-in and badge printing: code-and-name
 * enumeration classes built on BaseEnumerationV2 or BaseEnumeration, CheckinCodeInfo describing
 * one scanned check-in code, and CheckinResViewModel returned to the device after attendees are
 * matched. Each enumeration exposes its values as static readonly instances created once per type,
 * and its constructor only forwards to the base class. Members are compared and stored through
 * their code strings.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    /// <summary>
    /// Each member's code is a digit string from "1" to "6" rather than its member name, so a
    /// stored code maps back to a member only through that digit.
    /// </summary>
    public class CertificatePreparationMethod : BaseEnumerationV2
    {
        public static readonly CertificatePreparationMethod Auoto = new CertificatePreparationMethod("1", "签到后自动打印", "System_Enum_CertificatePreparationMethod_Auoto");

        public static readonly CertificatePreparationMethod Hand = new CertificatePreparationMethod("2", "签到后手动打印", "System_Enum_CertificatePreparationMethod_Hand");

        public static readonly CertificatePreparationMethod Batch = new CertificatePreparationMethod("3", "批量打印", "System_Enum_CertificatePreparationMethod_Batch");

        public static readonly CertificatePreparationMethod CheckinRfid = new CertificatePreparationMethod("4", "签到后匹配RFID", "System_Enum_CertificatePreparationMethod_CheckinRfid");

        public static readonly CertificatePreparationMethod BatchRfid = new CertificatePreparationMethod("5", "批量匹配RFID", "System_Enum_CertificatePreparationMethod_BatchRfid");

        public static readonly CertificatePreparationMethod CreateAndPrint = new CertificatePreparationMethod("6", "新建参会人后打印", "System_Enum_CertificatePreparationMethod_CreateAndPrint");

        /// <summary>
        /// Only forwards code, display name and resource key to BaseEnumerationV2; the six static
        /// members above are the values this file defines.
        /// </summary>
        public CertificatePreparationMethod(string code, string name, string resourceKey) : base(code, name, resourceKey)
        {
        }
    }


    /// <summary>
    /// Two members, Attended and UnAttended, whose codes equal their member names, each with its
    /// own resource key.
    /// </summary>
    public class AttendStatus : BaseEnumerationV2
    {
        public static readonly AttendStatus Attended = new AttendStatus("Attended", "已入场", "System_Enum_AttendStatus_Attended");

        public static readonly AttendStatus UnAttended = new AttendStatus("UnAttended", "未入场", "System_Enum_AttendStatus_UnAttended");

        public AttendStatus(string code, string name, string resourceKey) : base(code, name, resourceKey)
        {
        }
    }


    #region 签到结果对象

    /// <summary>
    /// Holds what is known about one scanned check-in code: the code itself, whether it passed
    /// validation, and the attendee type, ticket code, random number and role tied to it.
    /// </summary>
    public class CheckinCodeInfo
    {
        public string AttendeeTypeId { get; set; }

        public string CheckinCode { get; set; }

        public bool IsValidCheckinCode { get; set; }

        public string RandomNumber { get; set; }

        public string TicketCode { get; set; }
        public AttendeeRole Role { get; set; }

        /// <summary>
        /// True only when the code is valid and its text begins with "49"; the &amp;&amp;
        /// short-circuits, so an invalid code never reads CheckinCode. For example a valid
        /// "4901234" gives true and a valid "5901234" gives false. When IsValidCheckinCode is true,
        /// CheckinCode must be non-null or StartsWith throws NullReferenceException.
        /// </summary>
        public bool IsBackUpSystemCode
        {
            get
            {
                return IsValidCheckinCode && CheckinCode.StartsWith("49");
            }
        }
    }

    //不同编码的规则枚举值
    public class CheckinCodeType : BaseEnumeration
    {
        //签到方式和编码类型的枚举值需要统一管理,因为签到浏览器中的鼠标模式也需要类似的功能
        public static readonly CheckinCodeType Eticket = new CheckinCodeType("Eticket", "动态二维码");
        public static readonly CheckinCodeType AcCode = new CheckinCodeType("AcCode", "一证一码");
        public static readonly CheckinCodeType Email = new CheckinCodeType("Email", "邮箱");
        public static readonly CheckinCodeType Pinyin = new CheckinCodeType("Pinyin", "字母或者拼音");
        public static readonly CheckinCodeType Hanzi = new CheckinCodeType("Hanzi", "中文");
        public static readonly CheckinCodeType RfidCode = new CheckinCodeType("RfidCode", "芯片卡");
        public static readonly CheckinCodeType IdNumber = new CheckinCodeType("IdNumber", "身份证");
        public static readonly CheckinCodeType LD4 = new CheckinCodeType("LD4", "4位数字");
        public static readonly CheckinCodeType ChinaMobile = new CheckinCodeType("ChinaMobile", "11位手机号码");
        public static readonly CheckinCodeType CheckinCode = new CheckinCodeType("CheckinCode", "数字签到码");

        public static readonly CheckinCodeType UnKnown = new CheckinCodeType("UnKnown", "未知");

        /// <summary>
        /// Unlike the types built on BaseEnumerationV2, this one uses the two-argument
        /// BaseEnumeration and carries no resource key.
        /// </summary>
        public CheckinCodeType(string code, string name) : base(code, name)
        {
        }
    }


    #endregion 签到结果对象

    //用于定义门卫端在匹配到参会人后给小机返回的参会人对象
    public class CheckinResViewModel
    {
        //用于人脸识别确认匹配。确保返回的编码，不是人脸匹配到的编码
        public string CheckinMatchStatus { get; set; }

        //用于PostEvent是否开门
        public bool OpenDoor { get; set; }

        //用于显示是否签到失败
        public string CheckinMsg { get; set; }

        /// <summary>
        /// Matched attendees as entity objects, with DicAttendees below holding them as
        /// string-keyed dictionaries; neither list has an initializer, so both are null until a
        /// caller assigns them.
        /// </summary>
        public List<Attendee> Attendees { get; set; }
        public List<Dictionary<string, string>> DicAttendees { get; set; }
    }

    /// <summary>
    /// Where a scan came from: the PC client, the Android app or an access gate, each code matching
    /// its member name.
    /// </summary>
    public class ScanFromTypes : BaseEnumerationV2
    {
        public static readonly ScanFromTypes PC = new ScanFromTypes("PC", "PC客户端", "System_Enum_ScanFromTypes_PC");

        public static readonly ScanFromTypes App = new ScanFromTypes("App", "Android App", "System_Enum_ScanFromTypes_App");

        public static readonly ScanFromTypes Access = new ScanFromTypes("Access", "闸机门禁", "System_Enum_ScanFromTypes_Access");

        public ScanFromTypes(string code, string name, string resourceKey) : base(code, name, resourceKey)
        {
        }
    }


    //扫码枪的模式
    public class ScanModes : BaseEnumerationV2
    {
        /// <summary>
        /// Scanner modes run from plain search through QR code, ID card, RFID and face recognition
        /// to IdAndFace, which combines the ID card and face checks.
        /// </summary>
        public static readonly ScanModes Search = new ScanModes("Search", "搜索", "System_Enum_ScanModes_Search");

        public static readonly ScanModes QrCode = new ScanModes("QrCode", "扫码", "System_Enum_ScanModes_QrCode");

        public static readonly ScanModes IdCard = new ScanModes("IdCard", "刷身份证", "System_Enum_ScanModes_IdCard");

        public static readonly ScanModes Rfid = new ScanModes("Rfid", "RFID", "System_Enum_ScanModes_Rfid");

        public static readonly ScanModes FaceIdentify = new ScanModes("FaceIdentify", "人脸识别", "System_Enum_ScanModes_FaceIdentify");

        public static readonly ScanModes IdAndFace = new ScanModes("IdAndFace", "双重校验", "System_Enum_ScanModes_IdAndFace");

        public ScanModes(string code, string name, string resourceKey) : base(code, name, resourceKey)
        {
        }
    }


    //闸机模式在枚举中添加两种,闸机入场和闸机出场,即进来和出去两个方向
    public class CheckInModes : BaseEnumerationV2
    {
        public static readonly CheckInModes PrintBadge = new CheckInModes("PrintBadge", "制证", "System_Enum_CheckInMode_PrintBadge");

        public static readonly CheckInModes CheckIn = new CheckInModes("CheckIn", "签到", "System_Enum_CheckInMode_CheckIn");

        public static readonly CheckInModes CheckOut = new CheckInModes("CheckOut", "签出", "System_Enum_CheckInMode_CheckOut");

        public static readonly CheckInModes Access_Enter = new CheckInModes("Access_Enter", "入场", "System_Enum_CheckInMode_AccessInAccess_Enter");

        public static readonly CheckInModes Access_Leave = new CheckInModes("Access_Leave", "出场", "System_Enum_CheckInMode_Access_Leave");

        public CheckInModes(string code, string name, string resourceKey) : base(code, name, resourceKey)
        {
        }
    }
}
