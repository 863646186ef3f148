using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate.SelfCheckin
{
    /// <summary>
    /// 展商展示
    /// </summary>
    public class ExhibitorView
    {
        public ExhibitorView() { }
        /// <summary>
        /// 展商Id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 展商名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 展商名称(英文)
        /// </summary>
        public string EnglishName { get; set; }
        /// <summary>
        /// 报名状态
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// 审核状态
        /// </summary>
        public string AuditStatus { get; set; }
        /// <summary>
        /// 支付状态
        /// </summary>
        public string PayStatus { get; set; }
        /// <summary>
        /// 签到状态
        /// </summary>
        public string CheckinStatus { get; set; }
        /// <summary>
        /// 代办方名称
        /// </summary>
        public string AgencyName { get; set; }
        /// <summary>
        /// 线下展位号
        /// </summary>
        public string OfflineBoothNumber { get; set; }
        /// <summary>
        /// 报名状态文本
        /// </summary>
        public string StatusStr { get; set; }
        /// <summary>
        /// 签到状态文本
        /// </summary>
        public string CheckinStatusStr { get; set; }

        /// <summary>
        /// 报名状态文案
        /// </summary>
        public string StatusStrEn { get; set; }
        /// <summary>
        /// 签到状态文案
        /// </summary>
        public string CheckinStatusStrEn { get; set; }

        /// <summary>
        /// 领证未签到的提示文案-英文版
        /// </summary>
        public string NotRegisteredTipsEn
        {
            get
            {
                var tipsEn = "";
                if (Status != RegStatus.Registered.Code)
                {
                    tipsEn = "Your badge(s) is unavailable for collcetion now, please check in at exhibitor registration counter first!";
                    if (Status == RegStatus.Cancelled.Code)
                    {
                        return tipsEn;
                    }
                    else if (AuditStatus == AttendeeAggregate.AuditStatus.UnApproved.Code || AuditStatus == AttendeeAggregate.AuditStatus.PendingApproval.Code)
                    {
                        return $"Your badge(s) is unavailable for collcetion now, please check in at exhibitor registration counter first!";
                    }
                    else if (AuditStatus == AttendeeAggregate.AuditStatus.NeedEditInfo.Code)
                    {
                        return $"Your badge(s) is unavailable for collcetion now, please check in at exhibitor registration counter first!";
                    }
                    else if (AuditStatus == AttendeeAggregate.AuditStatus.Denied.Code)
                    {
                        return $"Your badge(s) is unavailable for collcetion now, please check in at exhibitor registration counter first!";
                    }
                    else if (PayStatus == AttendeeAggregate.PayStatus.Unpaid.Code)
                    {
                        return "All / some of the badges are unavailable for printing now, please complete the payment first.";
                    }
                }
                return tipsEn;
            }
        }

    }

    /// <summary>
    /// 找到多个候选人的列表数据
    /// </summary>
    public class FoundMultipleListView
    {
        /// <summary>
        /// Id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 用户类型
        /// </summary>
        public string DataType { get; set; }

        /// <summary>
        /// 用户类型名称
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// 签到码
        /// </summary>
        public string CheckinCode { get; set; }

        /// <summary>
        /// 线下展位号
        /// </summary>
        public string OfflineBoothNumber { get; set; }

        /// <summary>
        /// 是否已登记
        /// </summary>
        public bool IsRegistered { get; set; }

        /// <summary>
        /// 角色类别
        /// </summary>
        public long AttendeeRole { get; set; }

        /// <summary>
        /// 是否已签到
        /// </summary>
        public bool IsSignedIn { get; set; }
    }


    /// <summary>
    /// 展商代表展示
    /// </summary>
    public class ExhibitorMemberListView
    {
        public ExhibitorMemberListView() { }

        /// <summary>
        /// 展商ID
        /// </summary>
        public string ExhibitorId { get; set; }
        /// <summary>
        /// 展商名称
        /// </summary>
        public string ExhibitorName { get; set; }
        /// <summary>
        /// 展商的展位号
        /// </summary>
        public string ExhibitorOfflineBoothNumber { get; set; }


        /// <summary>
        /// 代表证张数合计 = 已打印张数+待打印张数
        /// </summary>
        public long TotalCertificateCount { get; set; }
        /// <summary>
        /// 已打印张数
        /// </summary>
        public long TotalPrintCertificateCount { get; set; }
        /// <summary>
        /// 已领取张数
        /// </summary>
        public long TotalReceiveCertificateCount { get; set; }


        /// <summary>
        /// 列表数据总条数
        /// </summary>
        public long TotalCount
        {
            get
            {
                int tempTotalCount = 0;
                if (this.IsPrindCertificates != null && this.IsPrindCertificates.Count > 0)
                {
                    tempTotalCount += this.IsPrindCertificates.Count;
                }
                if (this.NotPrindCertificates != null && this.NotPrindCertificates.Count > 0)
                {
                    tempTotalCount += this.NotPrindCertificates.Count;
                }
                return tempTotalCount;
            }
        }

        /// <summary>
        /// 已打印部分
        /// </summary>
        public List<ExhibitorMember> IsPrindCertificates { get; set; }
        /// <summary>
        /// 未打印部分
        /// </summary>
        public List<ExhibitorMember> NotPrindCertificates { get; set; }
    }

    /// <summary>
    /// 展商代表
    /// </summary>
    public class ExhibitorMember
    {
        public ExhibitorMember() { }

        /// <summary>
        /// 展商代表ID
        /// </summary>
        public string AttendeeId { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// 电子邮箱
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 签到码
        /// </summary>
        public string CheckinCode { get; set; }

        /// <summary>
        /// 证件状态(原始状态)
        /// </summary>
        public string CertificateStatus { get; set; }
        /// <summary>
        /// 证件状态(新状态)
        /// </summary>
        public string CertificateStatusStr { get; set; }
    }


    /// <summary>
    /// 打印任务进度
    /// </summary>
    public class PrintTaskProgress
    {
        /// <summary>
        /// 任务状态
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// 任务总数
        /// </summary>
        public long TotalCount { get; set; }

        /// <summary>
        /// 已打印数
        /// </summary>
        public long PrintedAttendeeCount { get; set; }

        /// <summary>
        /// 当前进度
        /// </summary>
        public double Progress
        {
            get
            {
                if (PrintedAttendeeCount > 0)
                {
                    return ((float)PrintedAttendeeCount / (float)TotalCount) * 100;
                }
                else return 0;
            }
        }

        /// <summary>
        /// 是否成功
        /// </summary>
        public bool IsSucceed => Status == "Completed" || Progress >= 100;
    }
}
