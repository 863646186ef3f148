/*
 * 一条核销记录的物品明细（由核销记录列表的操作列打开），只列出构造时给的明细。
 */
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    public class UcDeliveryRecordView : UcRecordGridViewBase
    {
        /// <summary>
        /// There is no presenter: the columns are added and the rows bound once, in the
        /// constructor. A null list binds no rows and shows a total of 0.
        /// </summary>
        public UcDeliveryRecordView(List<DeliveryRecordDetail> details)
        {
            Title = "核销明细";
            AddColumn<DeliveryRecordDetail>(nameof(DeliveryRecordDetail.ItemName));
            AddColumn<DeliveryRecordDetail>(nameof(DeliveryRecordDetail.Quantity));
            AddColumn<DeliveryRecordDetail>(nameof(DeliveryRecordDetail.Remark));
            BindRows(details, details?.Count ?? 0);
        }
    }
}
