using System;
using System.Linq;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;

namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    /// <summary>
    /// 中间库(AtteCenter.Belongs)的状态值转为本地存储的状态代码
    /// <para>已是本地代码(不区分大小写)的取该代码; 报名状态 "7" 为已取消(见 AttendeeService.IncBatchSaveAttesAsync); 其余原样保留</para>
    /// </summary>
    public static class EsStatusExtensions
    {
        public static string ChangeEsAuditStatus(this string status) => ToCode<AuditStatus>(status);

        public static string ChangeEsCheckinStatus(this string status) => ToCode<CheckinStatus>(status);

        public static string ChangeEsPayStatus(this string status) => ToCode<PayStatus>(status);

        public static string ChangeEsRegStatus(this string status) => status == "7" ? RegStatus.Cancelled.Code : ToCode<RegStatus>(status);

        private static string ToCode<T>(string status) where T : BaseEnumerationV2
        {
            var item = BaseEnumerationV2.GetAll<T>().FirstOrDefault(x => string.Equals(x.Code, status, StringComparison.OrdinalIgnoreCase));
            return item != null ? item.Code : status;
        }
    }
}
