/*
 * Shows a paged grid of exhibitor check-in and entry records, and lets staff search, filter,
 * export and open an exhibitor's details. The view owns a CheckinRecordListPersenter built with
 * itself and a UcPageMove pager in the layout's bottom row. Load asks the presenter to initialise,
 * RenderView builds the export menu and grid columns, and DoBindData fills rows from a paginated
 * result. The search, filter and reset handlers change the shared CheckinRecordQuery and then
 * return to the first page through the presenter. Each row keeps its CheckinRecordQueryResult in
 * Tag, and the link column reads it to open the exhibitor view.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.WinformApp.UserControls;
using Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints;
using Velraren.OnsiteClient.WinformApp.UserControls.Organization;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.WinformApp.Properties;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    public partial class UcOrgRecordListView : UcSupportPagingBase, ICheckinRecordListView
    {
        /// <summary>
        /// Holds the keyword and condition that the search, filter and reset handlers change. It
        /// must be non-null before any of those handlers run, because they dereference it without a
        /// check.
        /// </summary>
        public CheckinRecordQuery CheckinRecordQuery { get; set; }
        public List<CheckinPoint> CheckinPoints { get; set; }
        public List<AttendeeType> AttendeeTypes { get; set; }

        /// <summary>
        /// 导出类型列表
        /// </summary>
        public List<ExportType> ExportTypes { get; set; }
        public List<BventField> ShowFields { get; set; }
        /// <summary>
        /// Passed to the filter dialog so it builds organization conditions; the value is fixed.
        /// </summary>
        public string RecordType => "Organization";

        private readonly CheckinRecordListPersenter _persenter;
        /// <summary>
        /// Pager placed in row 2 of tableLayoutPanelMain, the 75-pixel row under the grid. It keeps
        /// this view as CurrentView.
        /// </summary>
        private readonly UcPageMove _ucPageMove;

        public UcOrgRecordListView()
        {
            InitializeComponent();
            // Hooked here rather than in the designer so that clearing the search box and leaving
            // it reloads the list; see UcSearchInput_LostFocus.
            ucSearchInput.LostFocus += UcSearchInput_LostFocus;
            _persenter = new CheckinRecordListPersenter(this);
            _ucPageMove = new UcPageMove
            {
                CurrentView = this,
                Anchor = AnchorStyles.None
            };
            // Refreshed once before it is added, so the pager starts in step with the view's
            // initial state.
            _ucPageMove.RefreshPageMove();
            this.tableLayoutPanelMain.Controls.Add(_ucPageMove, 0, 2);
            Title = "出入场记录";
        }

        private readonly IAttendeeModel AttendeeModel = ModelContainer.GetComponent<IAttendeeModel>();

        private void UcPrintTaskListView_Load(object sender, EventArgs e)
        {
            _persenter.InitView();
        }

        public void RenderView()
        {
            btnExport.Title = ResourceVisitor.GetString("System_Btn_Export", "导出");

            this.lblScreen.Text = ResourceVisitor.GetString("System_ListView_QueryFilter", "筛选");
            this.btnResetCondition.Text = ResourceVisitor.GetString("System_ListView_QueryReset", "清空");
            this.ucSearchInput.TipText = ResourceVisitor.GetString("CheckinRecordListView_SearchTips", "Search:");

            // Builds one menu item per export type. The item's Tag holds the type's Code, which
            // Item_Click passes to the export. The text is localised, with Name as the fallback.
            if (!ExportTypes.IsEmpty())
            {
                var itemList = new List<ToolStripItem>();
                foreach (var item in ExportTypes)
                {
                    var temp = new ToolStripMenuItem()
                    {
                        Text = ResourceVisitor.GetString(item.ResourceKey, item.Name),
                        Tag = item.Code
                    };
                    temp.Click += Item_Click;
                    itemList.Add(temp);
                }

                this.exportMenu.Items.AddRange(itemList.ToArray());
            }

            // Drops the designer columns and rebuilds the set in a fixed order. DoBindData adds
            // cell values by position, so the order here must match its two value arrays: 16
            // columns, with the link column first and CheckinCode and CreatedDate last. Adding,
            // removing or moving a column here without the same change there shifts every later
            // cell.
            dgv.Columns.Clear();
            dgv.Columns.Add(colOperation);
            dgv.Columns.Add(GetColumn<Exhibitor>(nameof(Exhibitor.Name), dgv.Columns.Count, 160));
            dgv.Columns.Add(GetColumn<CheckinRecord>(nameof(CheckinRecord.CurrentCheckinTime), dgv.Columns.Count, 180));
            dgv.Columns.Add(GetColumn<Exhibitor>(nameof(Exhibitor.CheckinName), dgv.Columns.Count, 160));
            dgv.Columns.Add(GetColumn<Exhibitor>(nameof(Exhibitor.CheckinPhone), dgv.Columns.Count, 160));
            dgv.Columns.Add(GetColumn<CheckinRecord>(nameof(CheckinRecord.CheckInPointName), dgv.Columns.Count, 160));
            dgv.Columns.Add(GetColumn<Exhibitor>(nameof(Exhibitor.OfflineBoothNumber), dgv.Columns.Count, 160));
            dgv.Columns.Add(GetColumn<Exhibitor>(nameof(Exhibitor.ContactsFullName), dgv.Columns.Count, 160));
            dgv.Columns.Add(GetColumn<Exhibitor>(nameof(Exhibitor.ContactsPhone), dgv.Columns.Count, 160));
            dgv.Columns.Add(GetColumn<CheckinRecord>(nameof(CheckinRecord.FromType), dgv.Columns.Count, 100));
            dgv.Columns.Add(GetColumn<CheckinRecord>(nameof(CheckinRecord.DeviceName), dgv.Columns.Count, 160));
            dgv.Columns.Add(GetColumn<CheckinRecord>(nameof(CheckinRecord.DeviceId), dgv.Columns.Count, 200));
            dgv.Columns.Add(GetColumn<CheckinRecord>(nameof(CheckinRecord.InputType), dgv.Columns.Count, 100));
            dgv.Columns.Add(GetColumn<CheckinRecord>(nameof(CheckinRecord.InputCode), dgv.Columns.Count, 100));
            dgv.Columns.Add(GetColumn(nameof(Exhibitor.CheckinCode), dgv.Columns.Count,160));
            dgv.Columns.Add(GetColumn(nameof(Exhibitor.CreatedDate), dgv.Columns.Count, 160));
        }

        /// <summary>
        /// Builds a read-only-width text column: Name is the field name, the header is the display
        /// text, the width is fixed at 200 and sorting is disabled.
        /// </summary>
        private DataGridViewTextBoxColumn GetColumn(string fieldName, string displayName)
        {
            return new DataGridViewTextBoxColumn()
            {
                Name = fieldName,
                HeaderText = displayName,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Width = 200
            };
        }


        /// <summary>
        /// Runs only when the clicked item has a non-blank Tag and the user confirms the save
        /// dialog. The export code comes from the Tag set in RenderView, and the path comes from
        /// the dialog, which filters to .xlsx.
        /// </summary>
        private async void Item_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem item && item.Tag != null &&
                !string.IsNullOrWhiteSpace(item.Tag.ToString()) && saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                bool isSuccessful;
                // The loading layer covers the parent form only while the export is awaited. It is
                // disposed before the result message appears, so the message is not hidden behind
                // it.
                using (new LoadingLayer( ResourceVisitor.GetString("System_Tips_Exporting", "正在导出展商签到记录..."), this.ParentForm))
                {
                    isSuccessful = await _persenter.ExportOrgCheckinRecordsAsync(saveFileDialog.FileName, item.Tag.ToString());
                }

                MessageBoxEx.ShowWarning(isSuccessful
                    ? ResourceVisitor.GetString("System_Tips_ExportSuccessful", "导出成功")
                    : ResourceVisitor.GetString("System_Tips_ExportFailed", "导出失败"));
            }
        }

        /// <summary>
        /// Clears the grid and refills it from a
        /// PaginatedItemsBody&lt;CheckinRecordQueryResult&gt;. Any other object, or null, gives an
        /// empty grid and a total of 0.
        /// </summary>
        protected override void DoBindData(object entites)
        {
            this.SafeRunMethod(async () =>
            {
                dgv.Rows.Clear();
                var pagedResult = entites as PaginatedItemsBody<CheckinRecordQueryResult>;
                var records = pagedResult?.List ?? new List<CheckinRecordQueryResult>();

                // Total is set before the pager refresh and the count label, so both show this
                // page's TotalCount, for example "共35条" when TotalCount is 35.
                Total = pagedResult?.TotalCount ?? 0;
                lblTotalCount.Text = string.Format(ResourceVisitor.GetString("System_ListView_TotalCount", "共{0}条"), Total);
                _ucPageMove.RefreshPageMove();
                var isMaster = ClientRuntimes.Settings.SelectedBvent.IsMaster;

                foreach (var item in records)
                {
                    var isSelectedPage = this.IsSelectedAllPage;
                    var temp = new List<object>();

                    string bvName = null;
                    // The sub-event title is looked up by BindBventId only when the selected event
                    // is the master event, the id is not blank and a sub-event list exists. When
                    // no sub-event matches, the title stays null.
                    if (isMaster && !item.BindBventId.IsNullOrWhiteSpace() && ClientRuntimes.Settings.SubBventList is var subs && subs != null)
                    {
                        bvName = subs.FirstOrDefault(p => p.Id == item.BindBventId)?.Title;
                    }
                    // These values are added by position and must follow the column order set in
                    // RenderView. When Exhibitor is null, the exhibitor cells are left empty
                    // instead of throwing.
                    var dataValueList = new object[]
                    {
                        ResourceVisitor.GetString("AttendeeList_Btn_View", "查看"),
                        item.Exhibitor?.GetFormatedFieldValue(nameof(Exhibitor.Name), item.Exhibitor?.Name),
                        item.CurrentCheckinTime.ToString("yyyy-MM-dd HH:mm:ss"),
                        item.CheckinName,
                        item.CheckinPhone,
                        item.CheckInPointName,
                        item.Exhibitor?.OfflineBoothNumber,
                        item.Exhibitor?.ContactsFullName,
                        item.Exhibitor?.ContactsPhone,
                        item.FromType,
                        item.DeviceName,
                        item.DeviceId,
                        item.InputType,
                        item.InputCode
                    };
                    temp.AddRange(dataValueList);
                    var dataValueList2 = new object[]
                    {
                        item.Exhibitor?.CheckinCode,
                        item.Exhibitor?.CreatedDate,
                    };
                    temp.AddRange(dataValueList2);
                    dgv.Rows.Add(temp.ToArray());
                    // The record is stored on the row so that the link-column click can recover
                    // the full result, including its Exhibitor.
                    dgv.Rows[dgv.Rows.Count - 1].Tag = item;
                }
            });
        }

        /// <summary>
        /// Returns the Name of the first attendee type whose Id equals typeId. It returns an empty
        /// string when the list is null or empty, when typeId is blank, or when nothing matches.
        /// </summary>
        private string StrAttendeeTypeName(string typeId)
        {
            var strname = "";
            if (!AttendeeTypes.IsEmpty() && !typeId.IsNullOrWhiteSpace())
            {
                var attendeeType = AttendeeTypes.Find(x => x.Id == typeId);
                if (attendeeType != null)
                {
                    return attendeeType.Name;
                }
            }

            return strname;
        }

        /// <summary>
        /// Only row 0 triggers the drawing, so the line is drawn once per paint pass. It runs along
        /// the bottom of the column headers at y = ColumnHeadersHeight (44 in the designer), from
        /// the header area's left edge to the grid's full width.
        /// </summary>
        private void DgvPrintTaskList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex == 0)
            {
                Graphics g = e.Graphics;
                using (Pen pen = new Pen(dgv.GridColor))
                {
                    Rectangle rowBounds = dgv.GetCellDisplayRectangle(-1, -1, true);
                    g.DrawLine(pen, new Point(rowBounds.Left, dgv.ColumnHeadersHeight),
                        new Point(dgv.Width, dgv.ColumnHeadersHeight));
                }
            }
        }

        private async void btnResetCondition_Click(object sender, EventArgs e)
        {
            // Replaces the condition with an empty one rather than null and hides the reset label.
            // The keyword is left as it is.
            CheckinRecordQuery.Condition = new CheckinRecordCondition();
            btnResetCondition.Visible = false;
            await _persenter.MoveToFirstAsync();
        }

        private async void ucSearchInput_Search(object sender, SearchEventArgs e)
        {
            // Any search, including one with the same text, stores the keyword and goes back to
            // page one. Results from a later page would not fit the new filter.
            CheckinRecordQuery.KeyWords = ucSearchInput.Text;
           await _persenter.MoveToFirstAsync();
        }

        private async void UcSearchInput_LostFocus(object sender, EventArgs e)
        {
            // Reloads only when the box is blank and differs from the stored keyword. For example,
            // clearing a previous keyword and leaving the box reloads everything, and leaving a
            // blank box with a null keyword also reloads, because "" differs from null. Non-blank
            // text waits for the Search event.
            if (string.IsNullOrWhiteSpace(ucSearchInput.Text) && ucSearchInput.Text != CheckinRecordQuery.KeyWords)
            {
                CheckinRecordQuery.KeyWords = ucSearchInput.Text;
               await _persenter.MoveToFirstAsync();
            }
        }

        private async void lblScreen_Click(object sender, EventArgs e)
        {
            using (FrmSearchOrgCheckinRecord frmSearchCheckinRecord = new FrmSearchOrgCheckinRecord(CheckinRecordQuery.Condition, RecordType))
            {
                if (frmSearchCheckinRecord.ShowDialog() == DialogResult.OK )
                {
                    // Nothing is reloaded only when both the old and the new condition are null.
                    // Otherwise the dialog's condition replaces the current one, and the reset
                    // label shows only while that condition is non-null.
                    if(CheckinRecordQuery.Condition != null || frmSearchCheckinRecord.RecordCondition != null)
                    {
                        CheckinRecordQuery.Condition = frmSearchCheckinRecord.RecordCondition;
                        btnResetCondition.Visible = CheckinRecordQuery.Condition != null;
                        await _persenter.MoveToFirstAsync();
                    }
                }
            }
        }

        private void dgvPrintTaskList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click has RowIndex -1, so it is ignored. Only the link column opens
            // details.
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex == this.colOperation.Index)
            {
                var item = dgv.Rows[e.RowIndex].Tag as CheckinRecordQueryResult;
                if (item == null) return;
            
                // Rows whose record has no Exhibitor have nothing to open, so the click does
                // nothing.
                if (item.Exhibitor == null)
                    return;
                
                using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "数据加载中..."), this))
                {
                    var view = new UcOrganizationBaseInfoView(item.Exhibitor);
                    MainContainer.ShowView(view);
                }
            }
        }

        /// <summary>
        /// Reloads the page the user is on and does not go back to page one, unlike the search and
        /// filter handlers.
        /// </summary>
        public void RefreshView()
        {
            RefreshCurrentPage();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The menu opens relative to btnExport, using the button's Location shifted 4 pixels
            // left and 24 pixels down. With the designer Location (0, 9), the point passed is (-4,
            // 33).
            this.exportMenu.Show(btnExport, new Point(btnExport.Location.X - 4, btnExport.Location.Y + 24));
        }
    }
}
