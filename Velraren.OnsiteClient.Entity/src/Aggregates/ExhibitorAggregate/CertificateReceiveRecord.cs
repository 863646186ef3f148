using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Attributes;
using System;

namespace Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate
{
    /// <summary>
    /// 代表证领取记录表
    /// </summary>
    public class CertificateReceiveRecord : BaseBventEntity
    {

        public CertificateReceiveRecord() { }

        /// <summary>
        /// 证件ID
        /// </summary>
        public string AttendeeId { get; set; }

        /// <summary>
        /// 代表证编号
        /// </summary>
        public string CertificateNo { get; set; }

        /// <summary>
        /// 领证人姓名
        /// </summary>
        public string ReceiveName { get; set; }

        /// <summary>
        /// 领证人手机号
        /// </summary>
        public string ReceiveMobile { get; set; }

        /// <summary>
        /// 领证人邮箱
        /// </summary>
        public string ReceiveEmail { get; set; }

        /// <summary>
        /// 领证时间
        /// </summary>
        public DateTime? ReceiveTime { get; set; }

        /// <summary>
        /// 删除状态 0:未删除 1:删除
        /// </summary>
        public string Deleted { get; set; }

        /// <summary>
        /// 是否代领   0：否  1：是(是否为代领记录)
        /// </summary>
        public string Instead { get; set; }


        #region 导航属性

        /// <summary>
        /// 参会证件信息
        /// </summary>
        [Ignore()]
        public Attendee Attendee { get; set; }

        #endregion

    }
}
