namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery
{
    public class GenerateRuleCodeRequest
    {
        /// <summary>
        /// 生成数量
        /// </summary>
        public long Count { get; set; } = 1;

        public string CodePrefix { get; set; } = "31";

        /// <summary>
        /// 可以使用次数
        /// </summary>
        public int AvailableTimes { get; set; } = 1;

        /// <summary>
        /// 业务主键
        /// </summary>
        public string BusinessId { get; set; }

        /// <summary>
        /// 参会证件类型
        /// </summary>
        public int IdentityType { get; set; }

        /// <summary>
        /// 参会人员分类码
        /// </summary>
        public string BusinessCode { get; set; }
    }
}
