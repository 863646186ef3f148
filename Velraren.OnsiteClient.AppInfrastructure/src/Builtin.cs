/*
 * Holds process-wide constants and settings: formats, paging and size limits, colours, fonts and
 * sample attendee data. The nested Application class adds endpoints and keys, read from app.config
 * AppSettings; some fall back to ResourceVisitor when the config entry is empty. Static fields are
 * read once, on first access, so a missing key stays null until restart. Methods such as
 * GetBatchPrintCount, GetFileSiteUri and ClerkFullPermissionBventIds read on every call.
 * Confidence, FaceMinWidth and MinNeighbors use Parse, so a non-numeric value in both sources
 * makes the type initializer throw, and every later access to Application fails with
 * TypeInitializationException.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Text;
using Velraren.OnsiteClient.AppInfrastructure.Resource;

namespace Velraren.OnsiteClient.AppInfrastructure
{
    /// <summary>
    /// 全局变量。
    /// </summary>
    public static class Builtin
    {
        /// <summary>
        /// 默认的页码起始值。
        /// </summary>
        public const int DefaultPageStartIndex = 1;

        /// <summary>
        /// 默认的最小分页大小。
        /// </summary>
        public const int DefaultMinPageSize = 10;

        /// <summary>
        /// 默认的最大纸张打印列数。
        /// </summary>
        public static readonly int DefaultMaxPrintBatchSize = 100;

        /// <summary>
        /// 默认的日期格式化字符串。
        /// </summary>
        public const string DefaultDateStringFormater = "yyyy-MM-dd";

        /// <summary>
        /// 默认的时间格式化字符串。
        /// </summary>
        public const string DefaultTimeStringFormater = "HH:mm:ss";

        /// <summary>
        /// 默认的日期时间格式化字符串。
        /// </summary>
        public const string DefaultDateTimeStringFormater = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// 搜索用日期时间格式化字符串
        /// </summary>
        public const string SearchDateTimeStringFormater = "yyyy-MM-dd HH:mm";

        /// <summary>
        /// 调试输出的日期时间格式化字符串。
        /// </summary>
        public static readonly string DebugDateTimeStringFormater = "yyyy-MM-dd HH:mm:ss.fff";

        /// <summary>
        /// 系统设置文件的本地完全路径。
        /// </summary>
        public static readonly string SystemDesignsConfigFullPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SystemDesigns.xml");

        /// <summary>
        /// 默认的签到码。
        /// </summary>
        public const string DefaultCheckinCode = "00000000000";

        /// <summary>
        /// 默认的签到码字符长度下限。
        /// </summary>
        public static readonly int DefaultCheckinCodeMinLength = 4;

        /// <summary>
        /// 默认的签到码字符长度上限。
        /// </summary>
        public static readonly int DefaultCheckinCodeMaxLength = 100;

        /// <summary>
        /// 导入数据源文件时，默认的最大允许空列数。
        /// </summary>
        public static readonly int ImportSourceFileDefaultMaxEmptyColumnCount = 2;

        /// <summary>
        /// 导入数据源文件时，默认的最大允许空行数。
        /// </summary>
        public static readonly int ImportSourceFileDefaultMaxEmptyRowCount = 2;

        /// <summary>
        /// 天行参会记录显示列表中，默认展示数据总列数。
        /// </summary>
        public static readonly int DefaultSignInDisplayTableColumnCount = 8;

        /// <summary>
        /// 默认的下载参会人照片图片的最大高度。
        /// </summary>
        public static readonly int DefaultDownAttendeeAvatarImageMaxHeight = 800;

        /// <summary>
        /// 默认的下载参会人照片图片的最大宽度。
        /// </summary>
        public static readonly int DefaultDownAttendeeAvatarImageMaxWidth = 800;

        /// <summary>
        /// 默认的下载签名图片的最大高度。
        /// </summary>
        public static readonly int DefaultDownSignImageMaxHeight = 400;

        /// <summary>
        /// 默认的下载签名图片的最大宽度。
        /// </summary>
        public static readonly int DefaultDownSignImageMaxWidth = 400;

        /// <summary>
        /// 描述突出显示的颜色。
        /// </summary>
        public static Color HighlightColor = Color.FromArgb(69, 191, 17);

        /// <summary>
        /// 默认按钮的背景颜色。
        /// </summary>
        public static Color DefaultButtonBgColor = Color.FromArgb(32, 97, 230);

        /// <summary>
        /// 默认的面板边框颜色。
        /// </summary>
        public static Color DefaultPanelBorderColor = Color.FromArgb(227, 227, 227);

        /// <summary>
        /// 默认的文字字体。
        /// </summary>
        public static readonly Font DefaultFont = new Font("微软雅黑", 14, GraphicsUnit.Pixel);

        /// <summary>
        /// 列表表头的文字字体。
        /// </summary>
        public static readonly Font GridHeaderFont = new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel, 134);

        /// <summary>
        /// 参会人员数据示例。
        /// </summary>
        public static Entity.Aggregates.AttendeeAggregate.Attendee AttendeeExample = new Entity.Aggregates.AttendeeAggregate.Attendee
        {
            Address = "地址",
            Company = "公司名称",
            Country = "国家",
            Department = "部门",
            Email = "email@host.com",
            Mobile = "13800000000",
            FullName = "姓名",
            CheckinCode = "00000000000"
        };

        /// <summary>
        /// 默认的系统编码。
        /// </summary>
        public static readonly Encoding DefaultEncoding = Encoding.UTF8;

        /// <summary>
        /// 默认的最小日期时间。
        /// </summary>
        public static readonly DateTime DefaultMinDateTime = new DateTime(1900, 1, 1);

        /// <summary>
        /// 应用程序参数设置。
        /// </summary>
        public static class Application
        {
            /// <summary>
            /// 默认的DNS服务器IP.
            /// </summary>
            public const string DefaultDnsServerIp = "114.114.114.114";

            /// <summary>
            /// 默认应用标识。
            /// </summary>
            public static readonly string AppKey = ResourceVisitor.GetString("AppKey", "");

            /// <summary>
            /// 默认应用的安全密钥。
            /// </summary>
            public static readonly string AppSecret = ResourceVisitor.GetString("AppSecret", "");

            /// <summary>
            /// 提升参会条件类型(不需要数据库中配置，有需要在app.config配置)
            /// </summary>
            public static readonly string ImproveAtteTypeId = ConfigurationManager.AppSettings["ImproveAtteTypeId"];

            /// <summary>
            /// 站点基础URI。
            /// </summary>
            public static readonly string HostBase = ConfigurationManager.AppSettings["ApiSiteUri"];

            /// <summary>
            /// SSO站点URI。
            /// </summary>
            public static string SsoSiteUri = ConfigurationManager.AppSettings["SsoSiteUri"];

            /// <summary>
            /// Overseas counterpart of SsoSiteUri. Like SsoSiteUri it is not readonly and can be
            /// reassigned at runtime. Callers choose between the two; in this file only
            /// GetFileSiteUri picks by ClientRuntimes.IsOverseas.
            /// </summary>
            public static string Overseas_SsoSiteUri = ConfigurationManager.AppSettings["Overseas_SsoSiteUri"];

            /// <summary>
            /// 活动站点URI。
            /// </summary>
            public static readonly string EventSiteUri = ConfigurationManager.AppSettings["EventSiteUri"];

            /// <summary>
            /// Fixed at type initialization like EventSiteUri. It does not switch with the
            /// logged-in user, so the caller must pick which of the pair to use.
            /// </summary>
            public static readonly string Overseas_EventSiteUri = ConfigurationManager.AppSettings["Overseas_EventSiteUri"];

            /// <summary>
            /// 打卡机登录站点URI。
            /// </summary>
            public static readonly string EventLightSiteUri = ConfigurationManager.AppSettings["EventLightSiteUri"];

            /// <summary>
            /// Overseas value paired with EventLightSiteUri; it stays null if the key is absent
            /// from app.config.
            /// </summary>
            public static readonly string Overseas_EventLightSiteUri = ConfigurationManager.AppSettings["Overseas_EventLightSiteUri"];

            /// <summary>
            /// 活动小展会打卡登录接口地址
            /// </summary>
            public static readonly string EventExpoSiteUri = ConfigurationManager.AppSettings["EventExpoSiteUri"];

            /// <summary>
            /// Overseas value paired with EventExpoSiteUri. It is read once, so changing app.config
            /// needs a restart to take effect.
            /// </summary>
            public static readonly string Overseas_EventExpoSiteUri = ConfigurationManager.AppSettings["Overseas_EventExpoSiteUri"];

            /// <summary>
            /// 活动登录站点URI。
            /// </summary>
            public static readonly string EventMyboothSiteUri = ConfigurationManager.AppSettings["EventMyboothSiteUri"];

            /// <summary>
            /// Overseas value paired with EventMyboothSiteUri, with the same null-if-missing
            /// behaviour as the other AppSettings fields.
            /// </summary>
            public static readonly string Overseas_EventMyboothSiteUri = ConfigurationManager.AppSettings["Overseas_EventMyboothSiteUri"];

            /// <summary>
            /// 活动报告上传URI。
            /// </summary>
            public static readonly string EventReportUri = ConfigurationManager.AppSettings["EventReportUri"];

            /// <summary>
            /// 数据库管理站点URI。
            /// </summary>
            public static readonly string DbmsSiteUri = ConfigurationManager.AppSettings["DbmsSiteUri"];

            /// <summary>
            /// Overseas value paired with DbmsSiteUri. EventReportUri above has no overseas
            /// counterpart here.
            /// </summary>
            public static readonly string Overseas_DbmsSiteUri = ConfigurationManager.AppSettings["Overseas_DbmsSiteUri"];

            /// <summary>
            /// 打印参会人员的默认数量。
            /// </summary>
            public static int GetBatchPrintCount()
            {
                // Read from app.config on every call, so the value is not cached.
                int count;
                // TryParse leaves count at 0 when the entry is missing, empty or not a number, and
                // that 0 is then handled by the check below.
                int.TryParse(ConfigurationManager.AppSettings["BatchPrintCount"], out count);

                // Values of zero or less fall back to DefaultMinPageSize: a missing key, "abc",
                // "0" and "-5" all return 10, while "25" returns 25.
                if (count <= 0)
                {
                    return Builtin.DefaultMinPageSize;
                }
                return count;
            }

            /// <summary>
            /// 短信平台用私钥。
            /// </summary>
            public static readonly string SmsPriKey = ResourceVisitor.GetString("SmsPriKey", "");

            /// <summary>
            /// 系统设置文件的本地完全路径。
            /// </summary>
            public static readonly string SystemDesignsConfigFullPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SystemDesigns.xml");

            /// <summary>获取图片站点</summary>
            public static string GetFileSiteUri()
            {
                // Evaluated on every call, so the result follows the current login. Before
                // Settings is loaded, or with no logged-in user, IsOverseas is false and the
                // domestic FileSiteUri entry is returned.
                if (ClientRuntimes.IsOverseas())
                {
                    return ConfigurationManager.AppSettings["Overseas_FileSiteUri"];
                }
                return ConfigurationManager.AppSettings["FileSiteUri"];
            }

            /// <summary>
            /// 微信自动登录参数
            /// </summary>
            public static readonly string WxAppId = ConfigurationManager.AppSettings["WxAppId"];

            /// <summary>
            /// Read alongside WxAppId for automatic login; null if the key is missing.
            /// </summary>
            public static readonly string WxPage = ConfigurationManager.AppSettings["WxPage"];

            /// <summary>
            /// 是否禁用Ping服务器
            /// </summary>
            public static bool DisablePingServer = ConfigurationManager.AppSettings["DisablePingServer"] == "1";

            /// <summary>
            /// ws 服务器地址
            /// </summary>
            public static readonly string SocketUri = ConfigurationManager.AppSettings["SocketUri"];

            /// <summary>
            /// 人脸对比相似度阀值
            /// </summary>
            public static readonly string FaceCompareSecond = ConfigurationManager.AppSettings["FaceCompareSecond"];

            /// <summary>
            /// 优图appid
            /// </summary>
            public static readonly string YoutuAppId =
                string.IsNullOrEmpty(ConfigurationManager.AppSettings["YoutuAppId"]) ? ResourceVisitor.GetString("YoutuAppId", "") : ConfigurationManager.AppSettings["YoutuAppId"];

            /// <summary>
            /// 优图secret_id
            /// </summary>
            public static readonly string YoutuSecretId =
                string.IsNullOrEmpty(ConfigurationManager.AppSettings["YoutuSecretId"]) ? ResourceVisitor.GetString("YoutuSecretId", "") : ConfigurationManager.AppSettings["YoutuSecretId"];

            /// <summary>
            /// 优图secret_key
            /// </summary>
            public static readonly string YoutuSecretKey =
                string.IsNullOrEmpty(ConfigurationManager.AppSettings["YoutuSecretKey"]) ? ResourceVisitor.GetString("YoutuSecretKey", "") : ConfigurationManager.AppSettings["YoutuSecretKey"];

            /// <summary>
            /// 置信度
            /// </summary>
            public static readonly float Confidence =
                string.IsNullOrEmpty(ConfigurationManager.AppSettings["Confidence"]) ? float.Parse(ResourceVisitor.GetString("Confidence", "")) : float.Parse(ConfigurationManager.AppSettings["Confidence"]);

            /// <summary>
            /// 人像区域最小尺寸
            /// </summary>
            public static readonly int FaceMinWidth =
                string.IsNullOrEmpty(ConfigurationManager.AppSettings["FaceMinWidth"]) ? int.Parse(ResourceVisitor.GetString("FaceMinWidth", "")) : int.Parse(ConfigurationManager.AppSettings["FaceMinWidth"]);

            /// <summary>
            /// 判断是否为人脸的宽高最小值
            /// </summary>
            public static readonly int MinNeighbors =
                string.IsNullOrEmpty(ConfigurationManager.AppSettings["MinNeighbors"]) ? int.Parse(ResourceVisitor.GetString("MinNeighbors", "")) : int.Parse(ConfigurationManager.AppSettings["MinNeighbors"]);

            /// <summary>
            /// 使用哪种人脸识别api类型(值：youtu或advertise)
            /// </summary>
            public static readonly string UsedFaceApiType =
                string.IsNullOrEmpty(ConfigurationManager.AppSettings["UsedFaceApiType"]) ? ResourceVisitor.GetString("UsedFaceApiType", "") : ConfigurationManager.AppSettings["UsedFaceApiType"];

            /// <summary>
            /// 人脸识别代理接口地址
            /// </summary>
            public static readonly string FaceProxyApiUrl =
                string.IsNullOrEmpty(ConfigurationManager.AppSettings["FaceProxyApiUrl"]) ? ResourceVisitor.GetString("FaceProxyApiUrl", "") : ConfigurationManager.AppSettings["FaceProxyApiUrl"];

            /// <summary>
            /// 是否启用人脸识别服务代理
            /// </summary>
            public static readonly bool EnableFaceProxy = (string.IsNullOrEmpty(ConfigurationManager.AppSettings["EnableFaceProxy"]) ? ResourceVisitor.GetString("EnableFaceProxy", "") : ConfigurationManager.AppSettings["EnableFaceProxy"]) == "1";

            /// <summary>
            /// 安检门客户端用户可以完全访问的活动ID集合,用户逗号分隔的活动ID。
            /// </summary>
            public static System.Collections.Generic.List<string> ClerkFullPermissionBventIds()
            {
                // Read from app.config on every call, and a new list is built each time, so
                // callers can change it freely.
                var idstring = ConfigurationManager.AppSettings["ClerkFullPermissionBventIds"];

                if (!string.IsNullOrWhiteSpace(idstring))
                {
                    // RemoveEmptyEntries drops the blanks left by repeated commas, but entries are
                    // not trimmed: "a,,b" gives ["a","b"], while "a, b" gives ["a"," b"].
                    return new System.Collections.Generic.List<string>(idstring.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                }

                // A missing or blank setting yields an empty list, never null.
                return new System.Collections.Generic.List<string>();
            }
        }
    }
}
