/*
 * Carries the data of ICheckinOrganizationFoundMultipleView.SelectOrganizationCheckin: the picked
 * Exhibitor together with a ScanRecord, both fixed once the object is built.
 */
namespace Velraren.OnsiteClient.Views.EventArgs
{
    using System;
    using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;

    /// <summary>
    /// 服务管理，选中要现场签到的参展商
    /// </summary>
    public class SelectOrganizationCheckinEventArgs : EventArgs
    {
        /// <summary>
        /// As in the attendee variant, the scan record comes first in the parameter list; neither
        /// argument is null-checked.
        /// </summary>
        public SelectOrganizationCheckinEventArgs(ScanRecord scanRecord, Exhibitor exhibitor)
        {
            SelectedExhibitor = exhibitor;
            ScanRecord = scanRecord;
        }

        /// <summary>
        /// 当前选择的参展商
        /// </summary>
        public Exhibitor SelectedExhibitor { get; private set; }

        /// <summary>
        /// 扫码记录
        /// </summary>
        public ScanRecord ScanRecord { get; private set; }
    }
}
