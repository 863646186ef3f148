using System.Collections.Generic;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery
{
    public class EsAttendeeQuery
    {
        /// <summary>
        /// 当前页
        /// </summary>
        public int pageIndex { get; set; }
        /// <summary>
        /// 每页数量
        /// </summary>
        public int pageSize { get; set; }
        /// <summary>
        /// 活动Id
        /// </summary>
        public string bventId { get; set; }
        /// <summary>
        /// 按哪个字段排序
        /// </summary>
        public string sortField { get; set; }
        /// <summary>
        /// 升序 asc 降序 desc
        /// </summary>
        public string sortOrder { get; set; }
        /// <summary>
        /// andOr 字段为 and 或者 or，表述各个条件之前的关系，如果各个条件之前是 and 的关系则传 and，如果各个条件之间是 or 的关系，则传 or。
        /// </summary>
        public string andOr { get; set; }

        /// <summary>
        /// 定义的清单包含的字段， 例如 ["姓名"，"电话"]，响应结果将只返回这两个字段。
        /// </summary>
        public List<string>  returnFields{ get; set; }

        /// <summary>
        /// conditionGroups各个表达式关系 关系为or
        /// </summary>
        public List<ConditionGroups> conditionGroups { get; set; } = new List<ConditionGroups>();

        
    }
    public class ConditionGroups
    {
        /// <summary>
        /// andOr 字段为 and 或者 or，表述各个条件之前的关系，如果各个条件之前是 and 的关系则传 and，如果各个条件之间是 or 的关系，则传 or。
        /// </summary>
        public string andOr { get; set; }

        public List<EsCondition>  conditions { get; set; }=new List<EsCondition>();

    }
    /// <summary>
    /// conditions 下有相应条件，条件关系为and
    /// </summary>
    public class EsCondition
    {
        public string fieldName { get; set; }
        public string fieldType { get; set; }
        public object fieldValue { get; set; }
        public string fieldAction { get; set; }
    }
    /// <summary>
    /// 转为es结构要求的格式
    /// </summary>
    public class EsDate
    {
        public string startTime { get; set; }
        public string endTime { get; set; }
    }
}
