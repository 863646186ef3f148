using System;

namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    public class SkuItem:BaseBventEntity
    {
        /// <summary>
        /// 多选项SKU所属的类型
        /// </summary>
        public String Type { get; set; }

        /// <summary>
        /// SKU名称
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// 该项目对应的子会
        /// </summary>
        public String AgandaRelationBventId { get; set; }
        /// <summary>
        /// 该项目的库存
        /// </summary>
        public long StockNumber { get; set; }
        /// <summary>
        /// 该项目总共销售出去的数量
        /// </summary>
        public long TotalDecreaseNumber { get; set; }

        /// <summary>
        /// 容量：用于酒店、会议室等
        /// </summary>
        public long Capacity { get; set; }
   
    }
}
