using System;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery
{
    public class OnsiteStatisticsRequest
    {
        /// <summary>
        /// 活动ID
        /// </summary>
        public string BventId { get; set; }
        /// <summary>
        /// 时间范围开始时间
        /// </summary>
        public DateTime? TimeFrom { get; set; }
        /// <summary>
        /// 时间范围结束时间
        /// </summary>
        public DateTime? TimeTo { get; set; }
    }
}
