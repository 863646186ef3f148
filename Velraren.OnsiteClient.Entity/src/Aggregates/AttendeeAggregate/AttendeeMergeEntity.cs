using System;

namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    /// <summary>
    /// 人员类型合并数据模型
    /// </summary>
    public class AttendeeTypeMerge
    {
        /// <summary>
        /// 类型名称
        /// </summary>
        public string AttendeeTypeName { get; set; }

        /// <summary>
        /// 类型ID
        /// </summary>
        public string AttendeeTypeId { get; set; }

        /// <summary>
        /// 注册流程
        /// </summary>
        public string RegPathId { get; set; }

        /// <summary>
        /// 角色类型
        /// </summary>
        public long? RolesType { get; set; }
    }


    /// <summary>
    /// 会议合并数据模型
    /// </summary>
    public class BventMerge
    {
        /// <summary>
        /// 会议ID
        /// </summary>
        public string BventId { get; set; }

        /// <summary>
        /// 审批状态
        /// </summary>
        public string AuditStatus { get; set; }

        /// <summary>
        /// 签到状态
        /// </summary>
        public string CheckinStatus { get; set; }        

        /// <summary>
        /// 支付状态
        /// </summary>
        public string PayStatus { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 签到时间
        /// </summary>
        public DateTime? CheckinTime { get; set; }

        /// <summary>
        /// 出席状态
        /// </summary>
        public string AttendStatus { get; set; }

        /// <summary>
        /// 出席时间
        /// </summary>
        public DateTime? AttendedTime { get; set; }

        /// <summary>
        /// 邀请人姓名
        /// </summary>
        public string InviteName { get; set; }

        /// <summary>
        /// 邀请码
        /// </summary>
        public string InvitationCode { get; set; }

        /// <summary>
        /// 推广活动ID
        /// </summary>
        public string PromotionCampaignId { get; set; }

        /// <summary>
        /// 推广活动名称
        /// </summary>
        public string PromotionCampaignName { get; set; }

        /// <summary>
        /// 参会人ID
        /// </summary>
        public string AttendeeId { get; set; }
    }


    /// <summary>
    /// 议程合并数据模型
    /// </summary>
    public class AgendaMerge
    {
        /// <summary>
        /// 议程ID
        /// </summary>
        public string AgendaId { get; set; }

        /// <summary>
        /// 主题
        /// </summary>
        public string AgendaTopic { get; set; }
    }


    /// <summary>
    /// 通票合并数据模型
    /// </summary>
    public class SkuMerge
    {
        /// <summary>
        /// 通票名称
        /// </summary>
        public string SkuName { get; set; }

        /// <summary>
        /// 通票ID
        /// </summary>
        public string SkuId { get; set; }
    }


    /// <summary>
    /// 参会人组织合并数据模型
    /// </summary>
    public class AttendeeOrganizationMerge
    {
        /// <summary>
        /// 组织ID
        /// </summary>
        public string OrgId { get; set; }

        /// <summary>
        /// 参会人组织类型ID
        /// </summary>
        public string AttendeeOrganizationTypeId { get; set; }

        /// <summary>
        /// 组织名名称
        /// </summary>
        public string OrgName { get; set; }

        /// <summary>
        /// 组织状态
        /// </summary>
        public string OrgStatus { get; set; }

        /// <summary>
        /// 组织签到码
        /// </summary>
        public string OrgCheckinCode { get; set; }

        /// <summary>
        /// 展位号
        /// </summary>
        public string BoothNumber { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string OrgContactsPhone { get; set; }

        /// <summary>
        /// Email
        /// </summary>
        public string OrgEmail { get; set; }
    }

    /// <summary>
    /// 制证收件人信息合并数据模型
    /// </summary>
    public class ApplyCardRecipientInfoMerge
    {
        /// <summary>
        /// 领取方式
        /// </summary>
        public string CollectionMethod { get; set; }

        /// <summary>
        /// 顺丰柜领取时间
        /// </summary>
        public string ContainerTime { get; set; }

        /// <summary>
        /// 顺丰柜子柜编号
        /// </summary>
        public string ContainerNumber { get; set; }

        /// <summary>
        /// 顺丰柜领取状态
        /// </summary>
        public string ContainerStatus { get; set; }

        /// <summary>
        /// 领取人编号/运单号
        /// </summary>
        public string RecipientNumber { get; set; }

        /// <summary>
        /// 领取人手机号
        /// </summary>
        public string RecipientMobile { get; set; }

        /// <summary>
        /// 领取人证件类型
        /// </summary>
        public string RecipientIdType { get; set; }

        /// <summary>
        /// 参会人证件制证收件人信息ID
        /// </summary>
        public string ApplyCardRecipientInfoId { get; set; }

        /// <summary>
        /// 领取人领取时间
        /// </summary>
        public string RecipientReceivingTime { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string RecipientName { get; set; }

        /// <summary>
        /// 领取人证件号码
        /// </summary>
        public string RecipientIdNumber { get; set; }

        /// <summary>
        /// 快递状态
        /// </summary>
        //状态
        public string ExpressStatus { get; set; }

        /// <summary>
        /// 快递号
        /// </summary>
        public string ExpressNumber { get; set; }

        /// <summary>
        /// 国家
        /// </summary>
        public string ExpressCountry { get; set; }

        /// <summary>
        /// 省份
        /// </summary>
        public string ExpressProvince { get; set; }
        
        /// <summary>
        /// 城市
        /// </summary>
        public string ExpressCity { get; set; }
        
        /// <summary>
        /// 区域
        /// </summary>
        public string ExpressArea { get; set; }
        

        /// <summary>
        /// 地址
        /// </summary>
        public string ExpressAddress { get; set; }
    }

    

}
