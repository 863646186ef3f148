namespace Velraren.OnsiteClient.AppInfrastructure.Constants
{
    /// <summary>
    /// 会议相关常量。
    /// </summary>
    public static class BventConstans
    {
        /// <summary>
        /// 电子票类型：动态码。
        /// </summary>
        public const string EtticketTypeDynamic = "Dynamic";
    }
}
