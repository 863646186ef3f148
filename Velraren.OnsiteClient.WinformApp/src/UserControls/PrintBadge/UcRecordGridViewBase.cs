/*
 * 记录页共用的分页表格：上方总数，中间表格，下方分页条。子类加列（列的 Tag 是实体属性名）并
 * 在 DoBindData 里交给 BindRows，每行的 Tag 保存该行实体。
 */
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    public partial class UcRecordGridViewBase : UcSupportPagingBase
    {
        /// <summary>
        /// The pager goes into the third row of the main table, the fixed 75-pixel row below the
        /// grid.
        /// </summary>
        private readonly UcPageMove _ucPageMove;

        public UcRecordGridViewBase()
        {
            InitializeComponent();
            _ucPageMove = new UcPageMove
            {
                CurrentView = this,
                Anchor = AnchorStyles.None
            };
            // The pager is refreshed once before any data arrives, so it reflects the starting
            // Total.
            _ucPageMove.RefreshPageMove();
            this.tableLayoutPanelMain.Controls.Add(_ucPageMove, 0, 2);
        }

        /// <summary>
        /// The current column count is passed as the index, so columns appear in the order
        /// subclasses add them. Each column is 160 wide unless a width is given.
        /// </summary>
        protected void AddColumn<T>(string fieldName, int width = 160)
        {
            dgv.Columns.Add(GetColumn<T>(fieldName, dgv.Columns.Count, width));
        }

        /// <summary>
        /// 按列的 Tag（属性名）取值填表，并刷新总数与分页条
        /// </summary>
        protected void BindRows<T>(IEnumerable<T> items, long total)
        {
            // Each column's Tag must be a property name, because GetProperty rejects a null name.
            // A name that matches no property on T leaves that cell null.
            this.SafeRunMethod(() =>
            {
                dgv.Rows.Clear();
                // Total is set before the label is formatted. With the default format, a total of
                // 37 reads 共37条, whatever number of rows this page holds.
                Total = total;
                lblTotalCount.Text = string.Format(ResourceVisitor.GetString("System_ListView_TotalCount", "共{0}条"), Total);
                foreach (var item in items ?? Enumerable.Empty<T>())
                {
                    var values = dgv.Columns.Cast<DataGridViewColumn>()
                        .Select(c => typeof(T).GetProperty((string)c.Tag)?.GetValue(item, null))
                        .ToArray();
                    var index = dgv.Rows.Add(values);
                    // Each row's Tag keeps the source item, so handlers can reach the entity, not
                    // just the shown values.
                    dgv.Rows[index].Tag = item;
                }
                _ucPageMove.RefreshPageMove();
            });
        }

        protected void BindRows<T>(PaginatedItemsBody<T> result)
        {
            // A null result binds no rows and a total of 0.
            BindRows(result?.List, result?.TotalCount ?? 0);
        }
    }
}
