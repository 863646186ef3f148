/*
 * 离线记录：按签到点、设备、日期分组的离线扫码记录分页列表，数据由 OfflineCheckinGroupPersenter 提供。
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    /// <summary>
    /// A paged list of offline scan records grouped by check-in point, device and date.
    /// OfflineCheckinGroupPersenter works with it through IOfflineCheckinGroupView.
    /// </summary>
    public class UcOfflineCheckinGroupView : UcRecordGridViewBase, IOfflineCheckinGroupView
    {
        private readonly OfflineCheckinGroupPersenter _persenter;

        /// <summary>
        /// The filter data is held on the view, so the presenter, which was given this view, can
        /// read and set it: the points, the scan dates and the current query.
        /// </summary>
        public List<CheckinPoint> CheckinPoints { get; set; }
        public List<string> ScanDates { get; set; }
        public OffLineCheckinGroupQuery OfflineCheckinGroupQuery { get; set; }

        public UcOfflineCheckinGroupView()
        {
            _persenter = new OfflineCheckinGroupPersenter(this);
            Title = "离线记录";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _persenter.InitView();
        }

        /// <summary>
        /// The columns are cleared before they are added, so each call leaves exactly three
        /// columns.
        /// </summary>
        public void RenderView()
        {
            dgv.Columns.Clear();
            // This column shows the raw CheckinPointId, not a point name, because BindRows copies
            // property values as they are.
            AddColumn<OffLineScanRecordGroup>(nameof(OffLineScanRecordGroup.CheckinPointId));
            AddColumn<OffLineScanRecordGroup>(nameof(OffLineScanRecordGroup.DeviceName));
            AddColumn<OffLineScanRecordGroup>(nameof(OffLineScanRecordGroup.ScanDate));
        }

        /// <summary>
        /// A payload of any other type casts to null and binds as an empty grid with a total of 0.
        /// </summary>
        protected override void DoBindData(object entites)
        {
            BindRows(entites as PaginatedItemsBody<OffLineScanRecordGroup>);
        }
    }
}
