/*
 * 测温记录：测温记录分页列表，数据由 TemperatureRecordListPersenter 提供。
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    /// <summary>
    /// A paged list of temperature readings. TemperatureRecordListPersenter drives it through
    /// ITemperatureRecordListView.
    /// </summary>
    public class UcTemperatureRecordListView : UcRecordGridViewBase, ITemperatureRecordListView
    {
        private readonly TemperatureRecordListPersenter _persenter;

        /// <summary>
        /// The query, the attendee types and the fields to show are held on the view, where the
        /// presenter, which has this view, can reach them.
        /// </summary>
        public TemperatureRecordQuery TemperatureRecordQuery { get; set; }
        public List<AttendeeType> AttendeeTypes { get; set; }
        public List<BventField> ShowFields { get; set; }

        public UcTemperatureRecordListView()
        {
            _persenter = new TemperatureRecordListPersenter(this);
            Title = "测温记录";
        }

        /// <summary>
        /// The presenter starts on load, once the base control and its grid are created.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _persenter.InitView();
        }

        /// <summary>
        /// The columns are cleared first, so calling this again leaves the same five columns rather
        /// than adding more.
        /// </summary>
        public void RenderView()
        {
            dgv.Columns.Clear();
            AddColumn<TemperatureRecordQueryResult>(nameof(TemperatureRecordQueryResult.CheckInPointName));
            AddColumn<TemperatureRecordQueryResult>(nameof(TemperatureRecordQueryResult.Temperature));
            AddColumn<TemperatureRecordQueryResult>(nameof(TemperatureRecordQueryResult.TemperatureTime));
            AddColumn<TemperatureRecordQueryResult>(nameof(TemperatureRecordQueryResult.DeviceName));
            // InputType is shown as the raw property value, because BindRows copies values without
            // any formatting.
            AddColumn<TemperatureRecordQueryResult>(nameof(TemperatureRecordQueryResult.InputType));
        }

        /// <summary>
        /// A payload that is not a TemperatureRecordQueryResult page casts to null and shows an
        /// empty grid with a total of 0.
        /// </summary>
        protected override void DoBindData(object entites)
        {
            BindRows(entites as PaginatedItemsBody<TemperatureRecordQueryResult>);
        }
    }
}
