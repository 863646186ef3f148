/*
 * 出入场记录：闸机日志分页列表，数据由 DeviceGateLogPersenter 提供（它在翻页时取数，InitView 不取）。
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using System;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    /// <summary>
    /// A read-only page of gate logs built on the shared record grid. It shows GateLog rows and has
    /// no RenderView, because its columns are fixed.
    /// </summary>
    public class UcAccessRecordListView : UcRecordGridViewBase, IDeviceGateLogView
    {
        private readonly DeviceGateLogPersenter _persenter;

        public UcAccessRecordListView()
        {
            // The presenter receives this view when it is constructed and lives as long as the
            // control.
            _persenter = new DeviceGateLogPersenter(this);
            Title = "出入场记录";
        }

        // 列在加载时加：构造时表格尚未创建，DataGridViewEx 随尺寸缩放列宽会把先加的列缩到最小
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            AddColumn<GateLog>(nameof(GateLog.GateName));
            AddColumn<GateLog>(nameof(GateLog.AttendeeName));
            AddColumn<GateLog>(nameof(GateLog.Direction));
            AddColumn<GateLog>(nameof(GateLog.Result));
            AddColumn<GateLog>(nameof(GateLog.RecordDateTime));
        }

        /// <summary>
        /// Any payload that is not a GateLog page casts to null. BindRows turns that null into an
        /// empty grid with a total of 0.
        /// </summary>
        protected override void DoBindData(object entites)
        {
            BindRows(entites as PaginatedItemsBody<GateLog>);
        }
    }
}
