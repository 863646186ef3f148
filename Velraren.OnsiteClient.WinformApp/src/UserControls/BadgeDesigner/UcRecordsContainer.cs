/*
 * Builds a records screen whose tabs each host one record list view, and reloads only the list in
 * the selected tab. The constructor first attaches views to the tabs every event has, then removes
 * tabs or creates their views according to the two event-type flags in ClientRuntimes.Settings. It
 * finally replaces the designer captions with localized strings. Selecting a tab raises
 * SelectedIndexChanged, which calls RefreshView; RefreshView compares the selected tab with each
 * page and asks the matching view to reload its current page. Any tab left in the control needs
 * its view created here, because RefreshView dereferences the view of whichever tab is selected.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner
{
    public class UcRecordsContainer : UcBase, IMenuLinkView
    {
        /// <summary>
        /// Each view is created in the constructor only for the event types whose tab is kept, so a
        /// view field can stay null for the life of the control.
        /// </summary>
        private readonly UcCheckinRecordListView ucCheckinRecordListView;
        private readonly UcDeliveryRecordListView ucDeliveryRecordListView;
        private readonly UcTemperatureRecordListView ucTemperatureRecordListView;
        private readonly UcOfflineCheckinGroupView ucOfflineCheckinGroupView;
        private readonly UcAccessRecordListView ucAccessRecordListView;
        private readonly UcOrgRecordListView ucOrgRecordListView;
        private readonly UcCertificateReceiveRecordView ucCertificateReceiveRecordView;
        private readonly UcPrintCertificateRecordView ucPrintCertificateRecordView;
        private IContainer components;
        private BaseControls.AutoDrawBorderTableLayoutPanel tableLayoutPanelContainer;
        private BaseControls.TabControlEx tabControl;
        private TabPage tabCheckinRecords;
        private TabPage tabOrgCheckinRecords;
        private TabPage tabDeliveryRecords;
        private TabPage tabTemperatureRecords;
        private TabPage tabPageOfflineCheckInGroup;
        private TabPage tabAccessRecords;
        private TabPage tabCertificateReceiveRecord;
        private TabPage tabPrintCertificateRecord;

        public UcRecordsContainer()
        {
            this.InitializeComponent();
            this.Title = "记录";

            ucCheckinRecordListView = new UcCheckinRecordListView { Dock = DockStyle.Fill };
            tabCheckinRecords.Controls.Add(ucCheckinRecordListView);
            ucDeliveryRecordListView = new UcDeliveryRecordListView { Dock = DockStyle.Fill };
            tabDeliveryRecords.Controls.Add(ucDeliveryRecordListView);
            // The temperature tab is removed unconditionally, before any flag is checked, so it is
            // never shown for any event type.
            this.tabControl.Controls.Remove(tabTemperatureRecords);
            ucOfflineCheckinGroupView = new UcOfflineCheckinGroupView { Dock = DockStyle.Fill };
            tabPageOfflineCheckInGroup.Controls.Add(ucOfflineCheckinGroupView);

            // Exhibitor check-in and printing tabs, and their views, are kept only for exhibition
            // events, light or not.
            if (!ClientRuntimes.Settings.IsExhibitionBvent)
            {
                this.tabControl.Controls.Remove(tabOrgCheckinRecords);
                this.tabControl.Controls.Remove(tabPrintCertificateRecord);
            }
            else
            {
                ucOrgRecordListView = new UcOrgRecordListView { Dock = DockStyle.Fill };
                tabOrgCheckinRecords.Controls.Add(ucOrgRecordListView);
                ucPrintCertificateRecordView = new UcPrintCertificateRecordView { Dock = DockStyle.Fill };
                tabPrintCertificateRecord.Controls.Add(ucPrintCertificateRecordView);
            }

            // Light events drop the access and collection tabs. Otherwise those two views are
            // created. Example: a non-light exhibition event keeps seven tabs (check-in,
            // exhibitor, verification, offline, access, printing, collection), while a light
            // non-exhibition event keeps three.
            if (ClientRuntimes.Settings.IsLightBvent)
            {
                this.tabControl.Controls.Remove(tabAccessRecords);
                this.tabControl.Controls.Remove(tabCertificateReceiveRecord);
            }
            else
            {
                ucAccessRecordListView = new UcAccessRecordListView { Dock = DockStyle.Fill };
                tabAccessRecords.Controls.Add(ucAccessRecordListView);
                ucCertificateReceiveRecordView = new UcCertificateReceiveRecordView { Dock = DockStyle.Fill };
                tabCertificateReceiveRecord.Controls.Add(ucCertificateReceiveRecordView);
            }



            // These captions overwrite the ones set in InitializeComponent, so the localized text
            // is what appears on each header. They are assigned to removed pages too, since the
            // page objects still exist after removal.
            tabCheckinRecords.Text = ResourceVisitor.GetString("DataRecord_Tab_Attendee_check-in", "参会人签到");
            tabOrgCheckinRecords.Text = ResourceVisitor.GetString("DataRecord_Tab_Exhibitor_check-in", "展商签到");
            tabDeliveryRecords.Text = ResourceVisitor.GetString("DataRecord_Tab_Verification_records", "核销记录");
            tabPageOfflineCheckInGroup.Text = ResourceVisitor.GetString("DataRecord_Tab_Offline_records", "离线记录");
            tabAccessRecords.Text = ResourceVisitor.GetString("DataRecord_Tab_Access_records", "门禁记录");
            tabPrintCertificateRecord.Text = ResourceVisitor.GetString("DataRecord_Tab_Printing_records", "制证记录");
            tabCertificateReceiveRecord.Text = ResourceVisitor.GetString("DataRecord_Tab_Collection_records", "领证记录");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);


        }

        /// <summary>
        /// SelectedTab is null when the control holds no pages, and in that case the refresh is
        /// skipped.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab != null)
            {
                this.RefreshView();
            }
        }

        /// <summary>
        /// At most one branch matches, because each comparison is against a distinct TabPage. Only
        /// the visible view reloads its current page; hidden views keep whatever they last loaded
        /// until their tab is selected.
        /// </summary>
        public void RefreshView()
        {
            if (tabControl.SelectedTab == tabCheckinRecords)
            {
                ucCheckinRecordListView.RefreshCurrentPage();
            }

            if (tabControl.SelectedTab == tabDeliveryRecords)
            {
                ucDeliveryRecordListView.RefreshCurrentPage();
            }

            if (tabControl.SelectedTab == tabTemperatureRecords)
            {
                ucTemperatureRecordListView.RefreshCurrentPage();
            }

            if (tabControl.SelectedTab == tabPageOfflineCheckInGroup)
            {
                ucOfflineCheckinGroupView.RefreshCurrentPage();
            }

            if (tabControl.SelectedTab == tabAccessRecords)
            {
                ucAccessRecordListView.RefreshCurrentPage();
            }

            if (tabControl.SelectedTab == tabOrgCheckinRecords)
            {
                ucOrgRecordListView.RefreshCurrentPage();
            }

            if (tabControl.SelectedTab == tabCertificateReceiveRecord)
            {
                ucCertificateReceiveRecordView.RefreshCurrentPage();
            }

            if (tabControl.SelectedTab == tabPrintCertificateRecord)
            {
                ucPrintCertificateRecordView.RefreshCurrentPage();
            }
        }

        /// <summary>
        /// Only the designer component container is disposed here; child controls, including the
        /// tab views, are disposed by the base class through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a one-cell table fills the control and holds the tab control, which is
        /// offset 24 px from the left by its margin. All eight pages are added here in display
        /// order before the constructor removes some. Headers are owner-drawn at a fixed 120 x 48
        /// px.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanelContainer = new BaseControls.AutoDrawBorderTableLayoutPanel();
            this.tabControl = new BaseControls.TabControlEx();
            this.tabCheckinRecords = new System.Windows.Forms.TabPage();
            this.tabOrgCheckinRecords = new System.Windows.Forms.TabPage();
            this.tabDeliveryRecords = new System.Windows.Forms.TabPage();
            this.tabTemperatureRecords = new System.Windows.Forms.TabPage();
            this.tabPageOfflineCheckInGroup = new System.Windows.Forms.TabPage();
            this.tabAccessRecords = new System.Windows.Forms.TabPage();
            this.tabPrintCertificateRecord = new System.Windows.Forms.TabPage();
            this.tabCertificateReceiveRecord = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelContainer.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelContainer
            // 
            this.tableLayoutPanelContainer.ColumnCount = 1;
            this.tableLayoutPanelContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelContainer.Controls.Add(this.tabControl, 0, 0);
            this.tableLayoutPanelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelContainer.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelContainer.Name = "tableLayoutPanelContainer";
            this.tableLayoutPanelContainer.RowCount = 1;
            this.tableLayoutPanelContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelContainer.Size = new System.Drawing.Size(1024, 604);
            this.tableLayoutPanelContainer.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabCheckinRecords);
            this.tabControl.Controls.Add(this.tabOrgCheckinRecords);
            this.tabControl.Controls.Add(this.tabDeliveryRecords);
            this.tabControl.Controls.Add(this.tabTemperatureRecords);
            this.tabControl.Controls.Add(this.tabPageOfflineCheckInGroup);
            this.tabControl.Controls.Add(this.tabAccessRecords);
            this.tabControl.Controls.Add(this.tabPrintCertificateRecord);
            this.tabControl.Controls.Add(this.tabCertificateReceiveRecord);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tabControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabControl.InactiveItemBackColor = System.Drawing.Color.Transparent;
            this.tabControl.IsBottomHighlight = true;
            this.tabControl.ItemSize = new System.Drawing.Size(120, 48);
            this.tabControl.Location = new System.Drawing.Point(24, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(24, 0, 0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedItemBackColor = System.Drawing.Color.Transparent;
            this.tabControl.SelectedItemForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(34)))), ((int)(((byte)(44)))));
            this.tabControl.SelectedItemHighlightHeight = 3;
            this.tabControl.SelectedItemHighlightWidthSameAsTextWidth = true;
            this.tabControl.Size = new System.Drawing.Size(1000, 604);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.TabIndex = 1;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabCheckinRecords
            // 
            this.tabCheckinRecords.BackColor = System.Drawing.Color.Transparent;
            this.tabCheckinRecords.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tabCheckinRecords.Location = new System.Drawing.Point(4, 52);
            this.tabCheckinRecords.Margin = new System.Windows.Forms.Padding(0);
            this.tabCheckinRecords.Name = "tabCheckinRecords";
            this.tabCheckinRecords.Size = new System.Drawing.Size(992, 548);
            this.tabCheckinRecords.TabIndex = 0;
            this.tabCheckinRecords.Text = "参会人签到";
            // 
            // tabOrgCheckinRecords
            // 
            this.tabOrgCheckinRecords.Location = new System.Drawing.Point(4, 52);
            this.tabOrgCheckinRecords.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.tabOrgCheckinRecords.Name = "tabOrgCheckinRecords";
            this.tabOrgCheckinRecords.Size = new System.Drawing.Size(992, 548);
            this.tabOrgCheckinRecords.TabIndex = 5;
            this.tabOrgCheckinRecords.Text = "展商签到";
            this.tabOrgCheckinRecords.UseVisualStyleBackColor = true;
            // 
            // tabDeliveryRecords
            // 
            this.tabDeliveryRecords.BackColor = System.Drawing.Color.Transparent;
            this.tabDeliveryRecords.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tabDeliveryRecords.Location = new System.Drawing.Point(4, 52);
            this.tabDeliveryRecords.Name = "tabDeliveryRecords";
            this.tabDeliveryRecords.Size = new System.Drawing.Size(992, 548);
            this.tabDeliveryRecords.TabIndex = 1;
            this.tabDeliveryRecords.Text = "核销记录";
            // 
            // tabTemperatureRecords
            // 
            this.tabTemperatureRecords.BackColor = System.Drawing.Color.Transparent;
            this.tabTemperatureRecords.Location = new System.Drawing.Point(4, 52);
            this.tabTemperatureRecords.Margin = new System.Windows.Forms.Padding(0);
            this.tabTemperatureRecords.Name = "tabTemperatureRecords";
            this.tabTemperatureRecords.Size = new System.Drawing.Size(992, 548);
            this.tabTemperatureRecords.TabIndex = 2;
            this.tabTemperatureRecords.Text = "测温记录";
            // 
            // tabPageOfflineCheckInGroup
            // 
            this.tabPageOfflineCheckInGroup.BackColor = System.Drawing.Color.Transparent;
            this.tabPageOfflineCheckInGroup.ForeColor = System.Drawing.SystemColors.Control;
            this.tabPageOfflineCheckInGroup.Location = new System.Drawing.Point(4, 52);
            this.tabPageOfflineCheckInGroup.Name = "tabPageOfflineCheckInGroup";
            this.tabPageOfflineCheckInGroup.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOfflineCheckInGroup.Size = new System.Drawing.Size(992, 548);
            this.tabPageOfflineCheckInGroup.TabIndex = 3;
            this.tabPageOfflineCheckInGroup.Text = "离线记录";
            // 
            // tabAccessRecords
            // 
            this.tabAccessRecords.Location = new System.Drawing.Point(4, 52);
            this.tabAccessRecords.Name = "tabAccessRecords";
            this.tabAccessRecords.Size = new System.Drawing.Size(992, 548);
            this.tabAccessRecords.TabIndex = 4;
            this.tabAccessRecords.Text = "出入场记录";
            this.tabAccessRecords.UseVisualStyleBackColor = true;
            // 
            // tabPrintCertificateRecord
            // 
            this.tabPrintCertificateRecord.Location = new System.Drawing.Point(4, 52);
            this.tabPrintCertificateRecord.Name = "tabPrintCertificateRecord";
            this.tabPrintCertificateRecord.Size = new System.Drawing.Size(992, 548);
            this.tabPrintCertificateRecord.TabIndex = 7;
            this.tabPrintCertificateRecord.Text = "制证记录";
            this.tabPrintCertificateRecord.UseVisualStyleBackColor = true;
            // 
            // tabCertificateReceiveRecord
            // 
            this.tabCertificateReceiveRecord.Location = new System.Drawing.Point(4, 52);
            this.tabCertificateReceiveRecord.Name = "tabCertificateReceiveRecord";
            this.tabCertificateReceiveRecord.Size = new System.Drawing.Size(992, 548);
            this.tabCertificateReceiveRecord.TabIndex = 6;
            this.tabCertificateReceiveRecord.Text = "领证记录";
            this.tabCertificateReceiveRecord.UseVisualStyleBackColor = true;
            // 
            // UcRecordsContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanelContainer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcRecordsContainer";
            this.Size = new System.Drawing.Size(1024, 604);
            this.tableLayoutPanelContainer.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
