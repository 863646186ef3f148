/*
 * Lets staff pick one attendee from a combo box whose items are fetched by name through the
 * presenter, ten at most per request. On load it fetches with an empty name; after that, each user
 * edit fetches again only when no cached attendee's FullName contains the typed text. Every
 * fetched attendee is cached in _attendees by AttendeeId, and only attendees not yet cached are
 * appended, so the list grows without repeats. The print button resolves the chosen attendee and
 * raises AttendeeSelected, while cancel and the close label cancel the parent form.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;

namespace Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner
{
    public class UcSelectPrintTestAttendeeView : UcSupportPagingBase, IAttendeeListView
    {
        public string SearchQuery { get; set; }

        public string ScreenQuery { get; set; }

        /// <summary>
        /// Set only in btnPrint_Click, just before AttendeeSelected is raised, so handlers can also
        /// read it from the view.
        /// </summary>
        public Attendee SelectedAttendee { get; private set; }

        public Dictionary<string, string> AttendeeTypes { get; set; }

        public Dictionary<string, string> Tickets { get; set; }


        public List<BventField> ShowFields { get; set; }

        public string SelectedSubBventId { get; set; }
        public string AttendeeRole { get; set; }
        public AttendeeExhibitionFilters ExhibitionAttendeeFilter { get; set; }

        public void ShowOrHidePrintTaskStatusView(bool show)
        {

        }

        public UcSelectPrintTestAttendeeView()
        {
            InitializeComponent();

            // The presenter gets this view and is used by RefreshSearchAttendees, so it must exist
            // before OnLoad runs.
            _persenter = new AttendeeListPersenter(this);

            // Items are Attendee objects; showing FullName lets the SuggestAppend autocomplete
            // over ListItems match on names.
            cbSource.DisplayMember = "FullName";
            cbSource.ValueMember = "AttendeeId";

            // TextUpdate fires on user edits, not on programmatic Text changes, so filling Items
            // does not start another search.
            cbSource.TextUpdate += CbSource_TextUpdate;
            cbSource.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cbSource.AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            lblTitle.Text = ResourceVisitor.GetString("PrintTestView_Title_SelectAttendee", "选择打印测试的参会人");
            lblSearchTips.Text = ResourceVisitor.GetString("PrintTestView_Tips_SearchAttendee", "输入姓名（支持模糊匹配）：");
            btnCancel.Text = ResourceVisitor.GetString("System_Btn_Cancel");
            btnPrint.Text = ResourceVisitor.GetString("Badge_PrintBadge");


            // The empty name gives the first batch of up to ten attendees before anything is
            // typed.
            await RefreshSearchAttendees("");
        }


        /// <summary>
        /// The continuation after the await runs on the UI thread, so Items can be changed here.
        /// Example: a first fetch returns A and B, a second returns B and C; only C is appended.
        /// </summary>
        private async Task RefreshSearchAttendees(string text)
        {
            var attendees = await _persenter.GetTop10AttendeesByNameAsync(text);

        
            List<Attendee> attendees2Show = new List<Attendee>();
            foreach (var attendee in attendees)
            {
                // TryAdd returns false for an AttendeeId already cached, which also drops a
                // repeated id within one batch.
                if (_attendees.TryAdd(attendee.AttendeeId, attendee))
                {
                    attendees2Show.Add(attendee);
                }
            }
    

            // The control can be disposed while the fetch is pending, for example when the dialog
            // closes.
            if (cbSource != null && !cbSource.IsDisposed)
            {
                // 添加新的匹配项
                if (attendees2Show.Any())
                {
                    cbSource.Items.AddRange(attendees2Show.Cast<object>().ToArray());
                }

                // 强制光标移动到末尾
                cbSource.Select(text.Length, 0);

                this.Cursor = Cursors.Default;
                // Sends the End key to the focused control, keeping the caret after the typed
                // text.
                SendKeys.Send("{END}");
            }
        }

        //数据加载后，方便下次直接判断出选中，不需要重新创建Dictionary
        private readonly ConcurrentDictionary<string, Attendee> _attendees = new ConcurrentDictionary<string, Attendee>();

        private async void CbSource_TextUpdate(object sender, EventArgs e)
        {
            // Clearing the box never starts a search, and the list keeps its items.
            if (!string.IsNullOrEmpty(cbSource.Text))
            {
                // Contains is an ordinal, case-sensitive test. With "Zhang Wei" cached, typing
                // "Zhang" fetches nothing; typing "Li" fetches when no cached name contains it.
                var text = cbSource.Text;
                //重复检查内存中有没有匹配的，如果没有过滤器
                if (!_attendees.Values.Any(t => (t.FullName ?? "").Contains(text)))
                {
                    await RefreshSearchAttendees(text);
                }
            }
        }

        /// <summary>
        /// 确认选择打印测试的用户
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when the user typed a name without picking from the list.
            var curSel = cbSource.SelectedItem as Attendee;
            if (curSel == null)
            {
                if (!string.IsNullOrEmpty(cbSource.Text))
                {
                    // This needs exact, case-sensitive equality with a cached FullName. If two
                    // cached attendees share that name, the first in dictionary enumeration order
                    // is taken.
                    curSel = _attendees.Values.FirstOrDefault(t => t.FullName == cbSource.Text);
                }

                if (curSel == null)
                {
                    ShowWarning(ResourceVisitor.GetString("PrintTestView_Warning_SelectAttendee", "请选择一个要打印的参会者！"), "警告");
                    return;
                }
            }

            SelectedAttendee = curSel;
            // Handlers run synchronously on the UI thread; with no subscriber only
            // SelectedAttendee changes.
            AttendeeSelected?.Invoke(this, new AttendeeSelectedEventArgs(SelectedAttendee));
        }


        public event EventHandler<AttendeeSelectedEventArgs> AttendeeSelected;


        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modally shown parent form; ParentForm must not be null
            // here.
            ParentForm.DialogResult = DialogResult.Cancel;
        }

        private readonly AttendeeListPersenter _persenter;

        private void cbSource_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true; // 会禁止换行动作，但如果用户在换行后失去焦点，cbSource_TextUpdate事件将也不会触发
            }
        }

        public AttendeeConditionGroup BuildCondition()
        {
            return null;
        }

        public Task<List<Attendee>> GetSelectedAttendeesAsync()
        {
            return null;
        }

        #region Designer
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are released here; _attendees and the presenter are left to
            // the garbage collector.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbSource = new System.Windows.Forms.ComboBox();
            this.lblSearchTips = new Velraren.OnsiteClient.BaseControls.UserActionLabel();
            this.btnClose = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.lblTitle = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.btnPrint = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnCancel = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.SuspendLayout();
            // 
            // cbSource
            // 
            this.cbSource.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(1)));
            this.cbSource.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(96)))), ((int)(((byte)(107)))));
            this.cbSource.FormattingEnabled = true;
            this.cbSource.Location = new System.Drawing.Point(16, 95);
            this.cbSource.Margin = new System.Windows.Forms.Padding(0);
            this.cbSource.MaxDropDownItems = 5;
            this.cbSource.Name = "cbSource";
            this.cbSource.Size = new System.Drawing.Size(324, 27);
            this.cbSource.TabIndex = 47;
            this.cbSource.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbSource_KeyPress);
            // 
            // lblSearchTips
            // 
            this.lblSearchTips.ActionBehavior = null;
            this.lblSearchTips.ActionDataType = null;
            this.lblSearchTips.ActionDescription = null;
            this.lblSearchTips.ActionName = null;
            this.lblSearchTips.AutoSize = true;
            this.lblSearchTips.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(1)));
            this.lblSearchTips.IsOnlineOperation = false;
            this.lblSearchTips.Location = new System.Drawing.Point(14, 68);
            this.lblSearchTips.Margin = new System.Windows.Forms.Padding(0);
            this.lblSearchTips.Name = "lblSearchTips";
            this.lblSearchTips.Size = new System.Drawing.Size(191, 20);
            this.lblSearchTips.TabIndex = 46;
            this.lblSearchTips.Text = "输入姓名（支持模糊匹配）：";
            // 
            // btnClose
            // 
            this.btnClose.ActionBehavior = null;
            this.btnClose.ActionDataType = null;
            this.btnClose.ActionDescription = null;
            this.btnClose.ActionName = null;
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_close;
            this.btnClose.IsOnlineOperation = false;
            this.btnClose.Location = new System.Drawing.Point(335, 20);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnClose.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnClose.MouseEnterBackgroundImage = null;
            this.btnClose.MouseEnterFont = null;
            this.btnClose.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnClose.Name = "btnClose";
            this.btnClose.NotSupportBackgroundImage = null;
            this.btnClose.NotSupportFont = null;
            this.btnClose.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnClose.NotSupportLanClientModel = false;
            this.btnClose.NotSupportOfflineModel = false;
            this.btnClose.NotSupportPartialClientModel = false;
            this.btnClose.Size = new System.Drawing.Size(14, 14);
            this.btnClose.TabIndex = 45;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.ActionBehavior = null;
            this.lblTitle.ActionDataType = null;
            this.lblTitle.ActionDescription = null;
            this.lblTitle.ActionName = null;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(1)));
            this.lblTitle.IsOnlineOperation = false;
            this.lblTitle.Location = new System.Drawing.Point(12, 19);
            this.lblTitle.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblTitle.MouseEnterBackgroundImage = null;
            this.lblTitle.MouseEnterFont = null;
            this.lblTitle.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.NotSupportBackgroundImage = null;
            this.lblTitle.NotSupportFont = null;
            this.lblTitle.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblTitle.NotSupportLanClientModel = false;
            this.lblTitle.NotSupportOfflineModel = false;
            this.lblTitle.NotSupportPartialClientModel = false;
            this.lblTitle.Size = new System.Drawing.Size(149, 19);
            this.lblTitle.TabIndex = 42;
            this.lblTitle.Text = "选择打印测试的参会人";
            this.lblTitle.ToolTipText = null;
            // 
            // btnPrint
            // 
            this.btnPrint.ActionBehavior = null;
            this.btnPrint.ActionDataType = null;
            this.btnPrint.ActionDescription = null;
            this.btnPrint.ActionName = null;
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(175)))));
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(1)));
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.IsOnlineOperation = false;
            this.btnPrint.Location = new System.Drawing.Point(255, 152);
            this.btnPrint.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnPrint.MouseEnterBackgroundImage = null;
            this.btnPrint.MouseEnterFont = null;
            this.btnPrint.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.NotSupportBackgroundImage = null;
            this.btnPrint.NotSupportFont = null;
            this.btnPrint.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnPrint.NotSupportLanClientModel = false;
            this.btnPrint.NotSupportOfflineModel = false;
            this.btnPrint.NotSupportPartialClientModel = false;
            this.btnPrint.Selectable = false;
            this.btnPrint.Size = new System.Drawing.Size(85, 32);
            this.btnPrint.TabIndex = 43;
            this.btnPrint.Text = "开始打印";
            this.btnPrint.ToolTipText = null;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ActionBehavior = null;
            this.btnCancel.ActionDataType = null;
            this.btnCancel.ActionDescription = null;
            this.btnCancel.ActionName = null;
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(1)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.IsOnlineOperation = false;
            this.btnCancel.Location = new System.Drawing.Point(155, 152);
            this.btnCancel.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnCancel.MouseEnterBackgroundImage = null;
            this.btnCancel.MouseEnterFont = null;
            this.btnCancel.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NotSupportBackgroundImage = null;
            this.btnCancel.NotSupportFont = null;
            this.btnCancel.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnCancel.NotSupportLanClientModel = false;
            this.btnCancel.NotSupportOfflineModel = false;
            this.btnCancel.NotSupportPartialClientModel = false;
            this.btnCancel.Selectable = false;
            this.btnCancel.Size = new System.Drawing.Size(85, 32);
            this.btnCancel.TabIndex = 48;
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // UcSelectPrintTestAttendeeView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cbSource);
            this.Controls.Add(this.lblSearchTips);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "UcSelectPrintTestAttendeeView";
            this.Size = new System.Drawing.Size(360, 200);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        private ComboBox cbSource;

        private UserActionLabel lblSearchTips;
        private MouseEnterStyleExLabel btnClose;
        private MouseEnterStyleExLabel lblTitle;
        private MouseEnterStyleExButton btnPrint;
        private MouseEnterStyleExButton btnCancel;
    }

    /// <summary>
    /// Carries the chosen attendee to AttendeeSelected subscribers; Attendee is fixed at
    /// construction.
    /// </summary>
    public class AttendeeSelectedEventArgs : EventArgs
    {
        public AttendeeSelectedEventArgs(Attendee attendee)
        {
            Attendee = attendee;
        }

        public Attendee Attendee { get; }
    }
}
