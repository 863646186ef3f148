using Velraren.OnsiteClient.Infrastructure.Enums;

namespace Velraren.OnsiteClient.Infrastructure
{
    /// <summary>
    /// 应用设置
    /// </summary>
    public static class AppSettings
    {
        /// <summary>
        /// 本地数据库类型
        /// </summary>
        public static DataBaseType DataBaseType { get; set; } = DataBaseType.Sqlite;
    }
}
