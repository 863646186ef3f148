/*
 * Application-wide constants: folder names for stored images, logos, sounds and web files, a temp
 * folder under the application base directory, a default button colour and a redirect URL format.
 * The class also builds lookup tables, once at type initialisation, that map stored code values to
 * localised display text; most are generated from enums through ResourceVisitor. A further table
 * maps field names to those lookups. Static fields initialise in textual order, so that table must
 * stay below the tables it references, or it would capture nulls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;

namespace Velraren.OnsiteClient.AppInfrastructure.Constants
{
    public static class DefaultConstant
    {

        /// <summary>
        /// The placeholders are out of order: argument {3} opens the URL. Example: Format(fmt, "a",
        /// "c", "u", "b") gives b/a/Redirect/gotourl?cookie=c&amp;gotourl=u.
        /// </summary>
        public const string ApiServerGotoUrlFormater = "{3}/{0}/Redirect/gotourl?cookie={1}&gotourl={2}";
        public const string UserLogoDir = "CustomeLogs";
        /// <summary>
        /// 网页流程，上传到服务器上的文件，存放目录为：WebFiles
        /// </summary>
        public const string WebFileDirectoryName = "WebFiles";
        /// <summary>
        /// 自定义播报声音的保存路径，存放目录为：CustomeSounds
        /// </summary>
        public const string CustomeSoundFileDirectory = "CustomeSounds";

        /// <summary>
        /// 胸牌设计图片存在存储目录
        /// </summary>
        public const string BadgeTemplateImageDirectoryName = "BadgeTemplate";
        /// <summary>
        /// 胸牌设计背景和封面图片存储目录
        /// </summary>
        public const string CoverImageDirectoryName = "Cover";

        /// <summary>
        /// 大屏模板图片存储目录
        /// </summary>
        public const string ScreenTemplateImageDirectoryName = "ScreenTemplate";

        /// <summary>
        /// Resolved once, when the class is first initialised, from the current AppDomain's base
        /// directory.
        /// </summary>
        public static readonly string TempDirectoryPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "Temps");

        public static readonly string EventImageBaseDirectoryName = "avatar";
        public static readonly Color DefultButtonBackColor = Color.FromArgb(32, 97, 230);

        #region "Dictionary"

        /// <summary>
        /// These initialisers run on first use of the class, so an exception from a resource lookup
        /// surfaces there as a TypeInitializationException.
        /// </summary>
        public static Dictionary<string, string> AttendeeRoles = ResourceVisitor.ReplaceEnumResourceString<AttendeeRole>();

        /// <summary>
        /// Keys are the stored status codes written as strings: "1", "0" and "100". Only the "100"
        /// lookup passes a second argument to GetString.
        /// </summary>
        public static Dictionary<string, string> PrintCountStatus = new Dictionary<string, string>()
        {
            {"1",ResourceVisitor.GetString("System_Enum_PrintStatus_Printed")},
            {"0",ResourceVisitor.GetString("System_Enum_PrintStatus_NotPrinted")},
            {"100",ResourceVisitor.GetString("System_Enum_PrintStatus_Reprinted","重复打印")}
        };
        public static Dictionary<string, string> RfidCodeStatus = new Dictionary<string, string>()
        {
            {"1",ResourceVisitor.GetString("System_Enum_RfidStatus_Matched")},
            {"0",ResourceVisitor.GetString("System_Enum_RfidStatus_NotMatched")}
        };

        public static Dictionary<string, string> ReceptionStatus = ResourceVisitor.ReplaceEnumResourceString<ReceptionStatus>();
        public static Dictionary<string, string> DataSources = ResourceVisitor.ReplaceEnumResourceString<DataSource>();
        public static Dictionary<string, string> CheckinStatus = ResourceVisitor.ReplaceEnumResourceString<Entity.Aggregates.DeliveryAggregate.CheckinStatus>();
        public static Dictionary<string, string> FaceSyncStatus = ResourceVisitor.ReplaceEnumResourceString<FaceSyncStatus>();
        public static Dictionary<string, string> OrderPayWay = ResourceVisitor.ReplaceEnumResourceString<PaymentType>();
        public static Dictionary<string, string> TransportType = ResourceVisitor.ReplaceEnumResourceString<TransportType>();
        public static Dictionary<string, string> AuditStatus = ResourceVisitor.ReplaceEnumResourceString<AuditStatus>();
        public static Dictionary<string, string> PayStatus = ResourceVisitor.ReplaceEnumResourceString<PayStatus>();
        /// <summary>
        /// The field-name table below holds these same instances, not copies, so a change through
        /// either name shows in both. Some of its keys differ from the field names: IdType points
        /// at IdTypes and ArrivalTransport at TransportType.
        /// </summary>
        public static Dictionary<string, string> IdTypes = ResourceVisitor.ReplaceEnumResourceString<IdType>();

        /// <summary>
        /// 保存字段名称和下拉框数据字典的映射关系
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> FieldNameWithDictionnarys =
            new Dictionary<string, Dictionary<string, string>>
            {
                {"AttendeeRole",AttendeeRoles},
                {"PrintCountStatus",PrintCountStatus},
                {"RfidCodeStatus",RfidCodeStatus},
                {"ReceptionStatus",ReceptionStatus},
                {"DataSources",DataSources},
                {"CheckinStatus",CheckinStatus},
                {"IdType", IdTypes },
                {"AvatarFaceSyncStatus",FaceSyncStatus},
                {"OrderPayWay",OrderPayWay},
                {"ArrivalTransport",TransportType},
                {"AuditStatus",AuditStatus},
                {"PayStatus",PayStatus}
            };

        #endregion

    }
}
