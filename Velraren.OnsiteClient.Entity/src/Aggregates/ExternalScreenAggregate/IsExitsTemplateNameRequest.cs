namespace Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate
{
    /// <summary>
    /// 判断任务名是否已经存在
    /// </summary>
    public class IsExitsTemplateNameRequest
    {
        /// <summary>
        /// 任务名
        /// </summary>
        public string TemplateName { get; set; }

        /// <summary>
        /// 排除的任务id
        /// </summary>
        public string ExcludeTemplateId { get; set; }
    }
}
