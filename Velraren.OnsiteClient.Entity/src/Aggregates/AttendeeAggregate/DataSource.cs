/*
 * Enumerates where an attendee record came from: PC web, the on-site assistant, mobile web, admin
 * add, admin import, and 2.0 check-in add or import. Each entry has a code, a display name and a
 * resource key.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    public class DataSource : BaseEnumerationV2
    {
        public static readonly DataSource PCWebJoin = new DataSource("PCWebJoin", "电脑Web端", "System_Enum_DataSource_PCWebJoin");
        public static readonly DataSource OnSite_Add = new DataSource("OnSite_Add", "签到助手添加", "System_Enum_DataSource_OnSite_Add");
        public static readonly DataSource MobileWebJoin = new DataSource("MobileWebJoin", "手机web端", "System_Enum_DataSource_MobileWebJoin");
        public static readonly DataSource AdminAdd = new DataSource("AdminAdd", "后台添加", "System_Enum_DataSource_AdminAdd");
        /// <summary>
        /// The code here is "AdminImport", not the field name "WebImport", so code comparisons must
        /// use that string.
        /// </summary>
        public static readonly DataSource WebImport = new DataSource("AdminImport", "后台导入", "System_Enum_DataSource_WebImport");
        public static readonly DataSource CheckIn2_0Add = new DataSource("CheckIn2_0Add", "2.0签到添加", "");
        public static readonly DataSource CheckIn2_0Import = new DataSource("CheckIn2_0Import", "2.0签到导入", "");
        public DataSource(string code, string name, string resourceKey) : base(code, name, resourceKey)
        {
        }
    }
}
