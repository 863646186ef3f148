using Velraren.OnsiteClient.Entity.Attributes;
using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    public class DeliveryRecord : BaseBventEntity
    {
        /// <summary>
        /// 订单Id
        /// </summary>
        public string OrderId { get; set; }

        /// <summary>
        /// 观众Id
        /// </summary>
        [Index(false, "")]
        public string AttendeeId { get; set; }

        /// <summary>
        /// 发放方式
        /// MSSP_DeliveryMode
        /// 手机发放/二维码发放/RFID卡发放/代领发放/系统自动发放
        /// </summary>
        public string DeliveryMode { get; set; }

        public string DeviceId { get; set; }

        /// <summary>
        /// 领取地点
        /// </summary>
        public string CheckinPointId { get; set; }

        /// <summary>
        /// 验证记录Id
        /// </summary>
        public string CheckinRecordId { get; set; }

        /// <summary>
        /// 领取人验证码
        /// </summary>
        public string CheckinCode { get; set; }

        public string Remark { get; set; }

        /// <summary>
        /// 领取物品种类数量
        /// </summary>
        public int ItemSpeciesCount { get; set; }

        /// <summary>
        /// 物品数量
        /// 如果每种物品数量为1，则这里是物品种类的统计
        /// </summary>
        public decimal ItemQuantity { get; set; }


        [Ignore]
        public List<DeliveryRecordDetail> Details { get; set; }
    }

    public class DeliveryRecordDetail : BaseBventEntity
    {
        [Index(false, "")]
        public string RecordId { get; set; }

        /// <summary>
        /// 物品Id
        /// </summary>
        [Index(false, "")]
        public string ItemId { get; set; }

        /// <summary>
        /// 物品名称
        /// </summary>
        public string ItemName { get; set; }

        /// <summary>
        /// 物品数量
        /// </summary>
        public decimal Quantity { get; set; }

        public string Remark { get; set; }
    }
}
