/*
 * 打印任务列表: the badge print tasks of the selected event, a page at a time, over
 * PrintTaskListPersenter. Double-clicking a task opens its details.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    /// <summary>
    /// Unlike the record pages, this view builds its own grid and pager instead of using
    /// UcRecordGridViewBase. It fills cells by position rather than by property name.
    /// </summary>
    public class UcPrintTaskListView : UcSupportPagingBase, IPrintTaskListView
    {
        private readonly PrintTaskListPersenter _persenter;
        /// <summary>
        /// Because AllowUserToAddRows is false there is no blank new-row, so every grid row is a
        /// bound task.
        /// </summary>
        private readonly DataGridViewEx _dgvTasks = new DataGridViewEx
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };

        public UcPrintTaskListView()
        {
            Title = "查看胸卡打印任务";
            // The order of these five columns must match the argument order of Rows.Add in
            // DoBindData, because cells are filled by position.
            _dgvTasks.Columns.Add("colName", "任务名称");
            _dgvTasks.Columns.Add("colStatus", "状态");
            _dgvTasks.Columns.Add("colCount", "人数");
            _dgvTasks.Columns.Add("colPrinted", "已打印");
            _dgvTasks.Columns.Add("colLastPrintTime", "最后打印时间");
            _dgvTasks.CellDoubleClick += DgvTasks_CellDoubleClick;
            // The pager points back at this view, and PageControl registers it with the paging
            // base class.
            var ucPageMove = new UcPageMove { CurrentView = this, Anchor = AnchorStyles.None };
            PageControl = ucPageMove;
            // The grid takes all the height left over, and the pager sits in a fixed 60-pixel row
            // below it.
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 2 };
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            layout.Controls.Add(_dgvTasks, 0, 0);
            layout.Controls.Add(ucPageMove, 0, 1);
            Controls.Add(layout);
            // The presenter is created last, after every control exists, and starts work only in
            // OnLoad.
            _persenter = new PrintTaskListPersenter(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _persenter.InitView();
        }

        /// <summary>
        /// The rows are always cleared. If the payload is not a PrintTask page, the grid stays
        /// empty and Total keeps its previous value. The base DoBindData runs in both cases.
        /// </summary>
        protected override void DoBindData(object entites)
        {
            _dgvTasks.Rows.Clear();
            if (entites is PaginatedItemsBody<PrintTask> page)
            {
                Total = page.TotalCount;
                foreach (var task in page.List)
                {
                    // The status code is shown as its name, and a null printed count shows as 0,
                    // so a new task with 120 attendees reads 120 and 0.
                    var index = _dgvTasks.Rows.Add(task.Name, PrintTaskStatus.GetName(task.Status), task.TotalAttendeeCount,
                        task.PrintedAttendeeCount ?? 0, task.LastPrintTime);
                    // The task stored in the row's Tag is what the double-click handler uses.
                    _dgvTasks.Rows[index].Tag = task;
                }
            }
            base.DoBindData(entites);
        }

        private void DgvTasks_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, and the Tag check skips any row that has no task.
            if (e.RowIndex >= 0 && _dgvTasks.Rows[e.RowIndex].Tag is PrintTask task)
            {
                MainContainer.ShowView(new UcPrintTaskDetailsView(task.Id));
            }
        }
    }
}
