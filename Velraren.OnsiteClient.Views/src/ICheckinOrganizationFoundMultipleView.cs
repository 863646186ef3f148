/*
 * Lists Exhibitor entities next to a ScanRecord and the current CheckinPoint. It raises
 * ClickContinue or SelectOrganizationCheckin, and the latter delivers the picked exhibitor
 * together with that scan record.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
    using Velraren.OnsiteClient.Views.EventArgs;
    using System;

    /// <summary>
    /// 参展商扫码签到时，找到多个参展商
    /// 服务端管理
    /// </summary>
    public interface ICheckinOrganizationFoundMultipleView : IEntityListOperationView<Exhibitor>, IViewBase
    {
        ScanRecord ScanRecord { get; set; }

        /// <summary>
        /// Unlike the attendee variant, this view also carries the check-in point in use.
        /// </summary>
        CheckinPoint CurrentCheckInPoint { get; set; }

        event EventHandler ClickContinue;

        /// <summary>
        /// 点击了签到参会者
        /// </summary>
        event EventHandler<SelectOrganizationCheckinEventArgs> SelectOrganizationCheckin;

    }

    

}
