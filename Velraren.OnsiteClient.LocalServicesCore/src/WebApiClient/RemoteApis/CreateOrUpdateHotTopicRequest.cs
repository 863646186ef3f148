namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis
{
    public class CreateOrUpdateHotTopicRequest
    {
        /// <summary>
        /// 不为空时，表示修改
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 会议ID
        /// </summary>
        public string BventId { get; set; }
        /// <summary>
        /// 分析主题ID
        /// </summary>
        public string AnalysisTaskId { get; set; }
        /// <summary>
        /// AI会议ID
        /// </summary>
        public string AiBventId { get; set; }
        /// <summary>
        /// 热点话题标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 热点话题摘要
        /// </summary>
        public string Summary { get; set; }
        /// <summary>
        /// 发布状态，1-未发布，2-已发布
        /// </summary>
        public int PublishStatus { get; set; }
        /// <summary>
        /// 话题标签
        /// </summary>
        public string Tag { get; set; }
        /// <summary>
        /// 热度值
        /// </summary>
        public int HeatValue { get; set; }
        /// <summary>
        /// 来源类型名称
        /// </summary>
        public string FromType { get; set; }
        /// <summary>
        /// 分析主题信息
        /// </summary>
        public string AnalysisTaskRemarks { get; set; }
        /// <summary>
        /// 组织ID
        /// </summary>
        public string TopOrgId { get; set; }
    }
    public class HotTopicAnalysisViewPointViewModel
    {
        /// <summary>
        /// 观点类型（观点、场景讨论、参会者问题、大厅新闻等）
        /// </summary>
        public string ViewPointType { get; set; }
        /// <summary>
        /// 观点标题
        /// </summary>
        public string ViewPointTitle { get; set; }
        /// <summary>
        /// 观点描述
        /// </summary>
        public string ViewPointPrompt { get; set; }
    }
}
