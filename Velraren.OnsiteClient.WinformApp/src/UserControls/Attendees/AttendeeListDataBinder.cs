/*
 * Fills a WinForms DataGridView with one row per attendee, with one read-only text column per
 * event field plus extra columns that the caller registers at fixed positions. Bind remembers the
 * current cell and clears the rows. It rebuilds the columns only when the field list differs from
 * the one stored in View.Tag, then adds the rows. After that it restores the current cell if that
 * cell still exists and is visible, and resets column order and visibility. Extra columns must be
 * registered through AddSpecColumn before Bind. Each row's Tag holds its attendee, and cells for
 * positive states get green text.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Presenters;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velraren.OnsiteClient.WinformApp.UserControls.Attendees;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Constants;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
    internal class AttendeeListDataBinder
    {
        /// <summary>
        /// Pairs an extra column with the value put into that column for every row. DoBindData
        /// treats the default values "FullName", "Attendee110Audit" and "CheckinStatus" as keys and
        /// replaces them with a value taken from each attendee; any other value is inserted as it
        /// is.
        /// </summary>
        protected class DefaultValueColumn
        {
            public DefaultValueColumn(DataGridViewColumn column, object defaultValue)
            {
                this.Column = column;
                this.DefaultValue = defaultValue;
            }
            public DataGridViewColumn Column { get; private set; }
            public object DefaultValue { get; private set; }
        }
        protected List<Attendee> Attendees { get; private set; }
        protected List<BventField> BventFields { get; private set; }
        /// <summary>
        /// The model is resolved once, when the binder is constructed. DoBindData uses it for
        /// exhibitor lookups, purchase-intention paths and uploaded-file info.
        /// </summary>
        protected IAttendeeModel AttendeeModel = ModelContainer.GetComponent<IAttendeeModel>();
        /// <summary>
        /// Keys are column positions. The sorted order makes both BuildDisplayView and DoBindData
        /// insert from the lowest index upward. Spec columns are inserted while no field column
        /// exists yet, so they always come first. The keys should run 0, 1, 2… without gaps; a key
        /// larger than the number of columns already inserted is out of range for Columns.Insert.
        /// </summary>
        protected SortedDictionary<int, DefaultValueColumn> SpecColumns { get; private set; }

        public DataGridView View { get; private set; }


        /// <summary>
        /// Each null argument raises ArgumentNullException. The two lists are stored by reference,
        /// so later changes the caller makes to them show up on the next Bind.
        /// </summary>
        public AttendeeListDataBinder(DataGridView view, List<Attendee> attendees, List<BventField> bventFields)
        {
            this.View = view ?? throw new ArgumentNullException("view");
            this.Attendees = attendees ?? throw new ArgumentNullException("attendees");
            this.BventFields = bventFields ?? throw new ArgumentNullException("bventFields");
            this.SpecColumns = new SortedDictionary<int, AttendeeListDataBinder.DefaultValueColumn>();
        }
        /// <summary>
        /// Registering the same index again replaces the earlier entry; SortedDictionary.Add would
        /// throw on a duplicate key. Columns are only inserted when BuildDisplayView rebuilds the
        /// table, while DoBindData inserts a value for every registered entry on every Bind.
        /// </summary>
        public void AddSpecColumn(int colIndex, DataGridViewColumn column, object defaultValue)
        {
            if (this.SpecColumns.ContainsKey(colIndex))
            {
                this.SpecColumns[colIndex] = new AttendeeListDataBinder.DefaultValueColumn(column, defaultValue);
                return;
            }
            this.SpecColumns.Add(colIndex, new AttendeeListDataBinder.DefaultValueColumn(column, defaultValue));
        }


        /// <summary>
        /// supportOrder only takes effect when the columns are rebuilt. When there is no current
        /// cell, the saved position defaults to row 0, column 0.
        /// </summary>
        public async Task Bind(bool supportOrder = true, bool spotLoginUserHideMobileMiddle4 = false)
        {
            var currentColIndex = View.CurrentCell != null ? View.CurrentCell.ColumnIndex : 0;
            var currentRowIndex = View.CurrentCell != null ? View.CurrentCell.RowIndex : 0;
            this.BuildDisplayView(supportOrder);
            await this.DoBindData(spotLoginUserHideMobileMiddle4);
            // The position is restored only if that row and column still exist and the column is
            // visible, because WinForms refuses a current cell in a hidden column. The restore
            // runs before DisplayTableColumns, so it sees the visibility left by the previous Bind
            // or the default for new columns.
            if (View.Rows.Count > currentRowIndex && View.Columns.Count > currentColIndex && View.Columns[currentColIndex].Visible)
            {
                var curCell = View.Rows[currentRowIndex].Cells[currentColIndex];
                if (curCell != null)
                {
                    View.CurrentCell = curCell;
                }
            }
            this.DisplayTableColumns();
        }
        /// <summary>
        /// A rebuild is needed when View.Tag holds no field list, when the counts differ, or when
        /// any position has a different DisplayName or FieldName. For example, swapping two fields
        /// forces a rebuild, while a change only to another property does not. Tag holds the same
        /// list instance that was bound, so this detects a change only when a different list is
        /// passed in.
        /// </summary>
        protected bool IsNeedRebuildTable()
        {
            var tagFileds = View.Tag as List<BventField>;
            if (tagFileds == null)
            {
                return true;
            }
            if (BventFields.Count != tagFileds.Count)
            {
                return true;
            }
            for (int i = 0; i < BventFields.Count; i++)
            {
                if (BventFields[i].DisplayName != tagFileds[i].DisplayName || BventFields[i].FieldName != tagFileds[i].FieldName)
                {
                    return true;
                }
            }
            return false;
        }
        protected virtual void BuildDisplayView(bool supportOrder = true)
        {
            // DataSource is cleared first because WinForms rejects Rows.Clear on a data-bound
            // grid. Rows are always emptied, even when the columns are kept.
            View.DataSource = null;
            View.Rows.Clear();
            if (IsNeedRebuildTable())
            {
                // The columns are cleared only when the field list changed. Otherwise the existing
                // columns, their widths and the user's sort glyphs stay in place.
                View.Columns.Clear();
                foreach (var col in SpecColumns.Keys)
                {
                    this.ApplyColumnStyle(this.SpecColumns[col].Column);
                    this.View.Columns.Insert(col, this.SpecColumns[col].Column);
                }
                foreach (var field in BventFields)
                {
                    var column = this.CreateColumn(field, supportOrder);
                    this.ApplyColumnStyle(column);
                    // Only field columns are forced read-only; spec columns keep whatever ReadOnly
                    // setting the caller gave them.
                    column.ReadOnly = true;
                    this.View.Columns.Add(column);
                }
                // Stores the bound list so the next IsNeedRebuildTable call can compare against
                // it.
                View.Tag = BventFields;
            }
        }
        /// <summary>
        /// Columns are named by FieldName so DisplayEventTableColumns can find them with
        /// Columns[name]. Tag keeps the field object. Every field column is a text box column,
        /// whatever its field type.
        /// </summary>
        private DataGridViewColumn CreateColumn(BventField field, bool supportOrder = true)
        {
            DataGridViewColumn column = new DataGridViewTextBoxColumn();
            column.Name = field.FieldName;
            column.HeaderText = GetHeaderText(field.DisplayName);
            column.Tag = field;
            column.MinimumWidth = 100;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

            if (supportOrder)
            {
                column.SortMode = DataGridViewColumnSortMode.Automatic;
            }
            else
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Only the field named exactly "Company" gets the wider 200-pixel width.
            if (field.FieldName == "Company")
            {
                column.Width = 200;
            }
            return column;
        }
        /// <summary>
        /// Seven fixed names map to resource strings, each with a built-in fallback text; matching
        /// is exact and case-sensitive. Note that "AttendeeTypeId" uses the resource key for the
        /// type name. Any other name goes to the GetAttendeeFieldDisplayName extension.
        /// </summary>
        private string GetHeaderText(string displayName)
        {

            if (displayName == "CreatedDate")
                return ResourceVisitor.GetString("EventFields_CreatedDate", "报名时间");
            else if (displayName == "TicketName")
                return ResourceVisitor.GetString("EventFields_TicketName", "门票名称");
            else if (displayName == "InvitationCode")
                return ResourceVisitor.GetString("EventFields_InvitationCode", "邀约码");
            else if (displayName == "AttendeeTypeId")
                return ResourceVisitor.GetString("EventFields_AttendeeTypeName", "人群类别");
            else if (displayName == "DistributionCode")
                return ResourceVisitor.GetString("EventFields_DistributionCode", "渠道码");
            else if (displayName == "DistributionName")
                return ResourceVisitor.GetString("EventFields_DistributionName", "渠道名称");
            else if (displayName == "BelongAttendeeOrgName")
                return ResourceVisitor.GetString("EventFields_BelongAttendeeOrgName", "团体名称");

            return displayName.GetAttendeeFieldDisplayName();
        }
        /// <summary>
        /// Only checkbox and link columns are restyled. Text columns, including every field column,
        /// pass through unchanged.
        /// </summary>
        protected virtual void ApplyColumnStyle(DataGridViewColumn column)
        {
            if (column is DataGridViewCheckBoxColumn)
            {
                ((DataGridViewCheckBoxColumn)column).FlatStyle = FlatStyle.Popup;
            }
            else if (column is DataGridViewLinkColumn)
            {
                ApplyLinkColumnStyle((DataGridViewLinkColumn)column);
            }
        }

        /// <summary>
        /// Link columns get a fixed 40-pixel width and are frozen, so they stay in view when the
        /// grid scrolls sideways. The same color is used for the normal, active and visited states,
        /// so clicking a link does not change its look.
        /// </summary>
        protected virtual void ApplyLinkColumnStyle(DataGridViewLinkColumn linkColumn)
        {
            linkColumn.Width = 40;
            linkColumn.ReadOnly = true;
            linkColumn.LinkBehavior = LinkBehavior.NeverUnderline;
            linkColumn.Frozen = true;
            Color linkColor = Color.FromArgb(75, 101, 175);
            linkColumn.LinkColor = linkColor;
            linkColumn.ActiveLinkColor = linkColor;
            linkColumn.VisitedLinkColor = linkColor;
            linkColumn.DefaultCellStyle.ForeColor = linkColor;
            linkColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// For each attendee this builds a value list in field order, inserts the spec values, adds
        /// the row and then colors status cells. Lookups are awaited one field at a time, so
        /// exhibitor data is fetched once per exhibition field per attendee. An empty attendee list
        /// adds no rows.
        /// </summary>
        protected virtual async Task DoBindData(bool spotLoginUserHideMobileMiddle4 = false)
        {
            if (this.Attendees != null && Attendees.Any<Attendee>())
            {
                var treeRowCnt = 0;
                foreach (var attendee in this.Attendees)
                {
                    var cnt = treeRowCnt++;
                    var row = new List<object>();
                    // A value of -1 means the field is not among the bound columns; the coloring
                    // code further down skips those.
                    var isPaidColIndex = -1;
                    var isSignInColIndex = -1;
                    var colIndex = -1;
                    var colAuditColIndex = -1;
                    var colPrintStatusIndex = -1;
                    var colStatusIndex = -1;
                    var colCertificateReceiveStatusIndex = -1;
                    var colRFIDIndex = -1;
                    bool isPaid = false;
                    bool isCheckin = false;
                    foreach (var field in BventFields)
                    {
                        colIndex++;
                        // An exhibition field takes its value from the attendee's exhibitor
                        // record. If there is no organization id or no exhibitor, it falls through
                        // to the attendee's own value. The continue also skips the status tracking
                        // below.
                        if (field.IsExhibitionField() && !string.IsNullOrWhiteSpace(attendee.AttendeeOrganizationId))
                        {
                            var exhibitor = await AttendeeModel.GetAttendeeExhibitorAsync(attendee.BventId, attendee.AttendeeOrganizationId);
                            if (exhibitor != null)
                            {
                                var exhibitorFieldValue = exhibitor.GetExhibitorFieldValue(field);
                                row.Add(exhibitorFieldValue?.ToString());
                                continue;
                            }
                        }
                        var displayValue = attendee.GetAttendeeFieldValue(field);
                        StringBuilder valueDisplay = new StringBuilder();
                        // The status branches record the column position of their field so the
                        // matching cell can be colored after the row is added.
                        if (field.FieldName == "PayStatus")
                        {
                            isPaidColIndex = colIndex;
                            // isPaid compares the raw attendee code, not the formatted text that
                            // is shown.
                            isPaid = attendee.PayStatus == Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.PayStatus.Paid.Code;
                            displayValue = attendee.GetFormatedFieldValue(field, displayValue);
                            valueDisplay.Append(displayValue?.ToString());
                        }
                        else if (field.FieldName == "CheckinStatus")
                        {
                            isSignInColIndex = colIndex;
                            isCheckin = attendee.CheckinStatus == Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.CheckinStatus.SignedIn.Code;
                            displayValue = attendee.GetFormatedFieldValue(field, displayValue);
                            valueDisplay.Append(displayValue?.ToString());
                        }
                        else if (field.FieldName == "Status")
                        {
                            colStatusIndex = colIndex;
                            displayValue = attendee.GetFormatedFieldValue(field, displayValue);
                            valueDisplay.Append(displayValue?.ToString());
                        }
                        else if (field.FieldName == "PrintStatus")
                        {
                            colPrintStatusIndex = colIndex;
                            displayValue = attendee.GetFormatedFieldValue(field, displayValue);
                            valueDisplay.Append(displayValue?.ToString());
                        }
                        else if (field.FieldName == "CertificateReceiveStatus")
                        {
                            colCertificateReceiveStatusIndex = colIndex;
                            displayValue = attendee.GetFormatedFieldValue(field, displayValue);
                            valueDisplay.Append(displayValue?.ToString());
                        }
                        else if (field.FieldName == "RFIDStatus")
                        {
                            displayValue = attendee.GetFormatedFieldValue(field, displayValue);
                            valueDisplay.Append(displayValue?.ToString());
                            colRFIDIndex = colIndex;
                        }
                        else if (field.FieldName == "AttendeeRole")
                        {
                            valueDisplay.Append(attendee.GetFormatedFieldValue(field.FieldName, displayValue, false, false));
                        }
                        else if (field.FieldName == "PurchaseIntention")
                        {
                            // The stored purchase-intention value is shown as the path text
                            // returned by the model.
                            valueDisplay.Append(await AttendeeModel.GetPurchaseIntentionFriendlyPath(displayValue));
                        }
                        else if (field.FieldType == "UploadFile")
                        {
                            // string.Format turns a null value into an empty string before the
                            // lookup. If no file info is found, the cell is left empty.
                            var fileInfo = AttendeeModel.GetFileInfo(string.Format("{0}", displayValue));
                            if (fileInfo != null)
                            {
                                valueDisplay.Append(fileInfo.FileName + fileInfo.Extension);
                            }
                        }
                        else
                        {
                            displayValue = attendee.GetFormatedFieldValue(field, displayValue);
                            valueDisplay.Append(displayValue?.ToString());
                        }

                        // Every field adds exactly one value, so before spec insertion the row
                        // index equals the field index.
                        row.Add(valueDisplay.ToString());
                    }
                    // Inserting a value shifts every tracked index at or after the insertion point
                    // by one. For example, with PayStatus as field 2 and a spec column at 0, the
                    // row becomes [spec, f0, f1, PayStatus…] and isPaidColIndex moves from 2 to 3.
                    // colAuditColIndex is the spec key itself. Keys come in ascending order, so no
                    // later insert lands before it.
                    foreach (int specColIndex in SpecColumns.Keys)
                    {
                        object specValue = SpecColumns[specColIndex].DefaultValue;
                        // DefaultValue must not be null, because ToString is called on it to
                        // choose the case.
                        if (SpecColumns[specColIndex].DefaultValue.ToString() == "FullName")
                        {
                            specValue = attendee.FullName == null ? "" : attendee.FullName;
                        }
                        else if (SpecColumns[specColIndex].DefaultValue.ToString() == "Attendee110Audit")
                        {
                            colAuditColIndex = specColIndex;
                            specValue = attendee.GetAttendee110AuditStr();
                        }
                        else if (SpecColumns[specColIndex].DefaultValue.ToString() == "CheckinStatus")
                        {
                            specValue = attendee.CheckinStatus ?? "";
                        }

                        row.Insert(specColIndex, specValue);
                        if (specColIndex <= isSignInColIndex)
                        {
                            isSignInColIndex++;
                        }
                        if (specColIndex <= isPaidColIndex)
                        {
                            isPaidColIndex++;
                        }
                        if (specColIndex <= colPrintStatusIndex)
                        {
                            colPrintStatusIndex++;
                        }
                        if (specColIndex <= colCertificateReceiveStatusIndex)
                        {
                            colCertificateReceiveStatusIndex++;
                        }
                        if (specColIndex <= colRFIDIndex)
                        {
                            colRFIDIndex++;
                        }
                        if (specColIndex <= colStatusIndex)
                        {
                            colStatusIndex++;
                        }
                    }
                    this.View.Rows.Add(row.ToArray());
                    DataGridViewRow dataGridViewRow = this.View.Rows[this.View.Rows.Count - 1];
                    dataGridViewRow.Tag = attendee;
                    // Cell 1 is expected to be a check-in button cell, which requires at least two
                    // columns. For an attendee who cannot check in, it is swapped for a plain text
                    // cell so no button is drawn in that row.
                    DataGridViewButtonCellEx dataGridViewButtonCellEx = dataGridViewRow.Cells[1] as DataGridViewButtonCellEx;
                    if (dataGridViewButtonCellEx != null && dataGridViewButtonCellEx.OwningColumnEx != null)
                    {
                        if (!attendee.CanCheckin())
                        {
                            DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                            dataGridViewRow.Cells[1] = cell;
                        }
                        else
                        {
                            dataGridViewButtonCellEx.OwningColumnEx.ButtonBackColor = DefaultConstant.DefultButtonBackColor;
                        }
                    }
                    var color = Color.FromArgb(31, 185, 74);
                    // Paid and signed-in cells turn green, both normally and when selected.
                    if (isPaidColIndex > -1 & isPaid)
                    {
                        dataGridViewRow.Cells[isPaidColIndex].Style.ForeColor = color;
                        dataGridViewRow.Cells[isPaidColIndex].Style.SelectionForeColor = color;
                    }
                    if (isSignInColIndex > -1 & isCheckin)
                    {
                        dataGridViewRow.Cells[isSignInColIndex].Style.ForeColor = color;
                        dataGridViewRow.Cells[isSignInColIndex].Style.SelectionForeColor = color;
                    }
                    // The status cell is green only when the attendee's status equals the
                    // Registered code.
                    if (colStatusIndex > -1 && attendee.Status == Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.RegStatus.Registered.Code)
                    {
                        dataGridViewRow.Cells[colStatusIndex].Style.ForeColor = color;
                        dataGridViewRow.Cells[colStatusIndex].Style.SelectionForeColor = color;
                    }
                    // The audit cell is green when approved and red when denied. Any other review
                    // status keeps the default color.
                    if (colAuditColIndex > -1)
                    {
                        if (attendee.BackgroundReviewStatus == Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.BgAuditStatus.Approved.Code)
                        {
                            dataGridViewRow.Cells[colAuditColIndex].Style.ForeColor = color;
                            dataGridViewRow.Cells[colAuditColIndex].Style.SelectionForeColor = color;
                        }
                        else if (attendee.BackgroundReviewStatus == Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.BgAuditStatus.Denied.Code)
                        {
                            dataGridViewRow.Cells[colAuditColIndex].Style.ForeColor = Color.Red;
                            dataGridViewRow.Cells[colAuditColIndex].Style.SelectionForeColor = Color.Red;
                        }
                    }
                    // The print-status, RFID and certificate-receipt cells turn green when the
                    // certificate was printed, an RFID code is present, or the certificate was
                    // received.
                    if (colPrintStatusIndex > -1 && attendee.CertificatePrinted)
                    {
                        dataGridViewRow.Cells[colPrintStatusIndex].Style.ForeColor = color;
                        dataGridViewRow.Cells[colPrintStatusIndex].Style.SelectionForeColor = color;
                    }
                    if (colRFIDIndex > -1 && !string.IsNullOrWhiteSpace(attendee.RfidCode))
                    {
                        dataGridViewRow.Cells[colRFIDIndex].Style.ForeColor = color;
                        dataGridViewRow.Cells[colRFIDIndex].Style.SelectionForeColor = color;
                    }
                    if (colCertificateReceiveStatusIndex > -1 && attendee.CertificateRecived)
                    {
                        dataGridViewRow.Cells[colCertificateReceiveStatusIndex].Style.ForeColor = color;
                        dataGridViewRow.Cells[colCertificateReceiveStatusIndex].Style.SelectionForeColor = color;

                    }
                }
            }
        }

        protected bool AuthCanShowField(BventField field)
        {
            return this.AuthCanShowField(field.FieldName);
        }
        /// <summary>
        /// Returns true for every field name, so DisplayEventTableColumns makes all field columns
        /// visible.
        /// </summary>
        protected bool AuthCanShowField(string fieldName)
        {
            return true;
        }
        protected virtual void DisplayTableColumns()
        {
            this.DisplayEventTableColumns(this.BventFields);
        }
        /// <summary>
        /// Setting DisplayIndex back to Index undoes any columns the user dragged into a new order.
        /// Columns[name] gives null for a field without a column, and that field is skipped. Spec
        /// columns are not touched here.
        /// </summary>
        protected virtual void DisplayEventTableColumns(IList<BventField> fields)
        {
            foreach (var field in fields)
            {
                var col = View.Columns[field.FieldName];

                if (col != null)
                {
                    col.DisplayIndex = col.Index;
                    col.Visible = this.AuthCanShowField(field);
                }
            }
        }
    }
}
