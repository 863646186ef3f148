/*
 * Hosts the attendee-management screen. It is a tab control with an attendee tab, an exhibitor tab
 * kept only for exhibition events, and an emergency-pass tab kept only when the UseOfflineAttendee
 * app setting parses above zero. Toolbar clicks are forwarded to the embedded sub-views, which do
 * the listing, printing, binding and check-in work. Certificate pickup is the one flow run here:
 * it filters the selection, collects receiver details in a dialog and passes the list to
 * MainAttendeeListPersenter. A print-status strip sits in row 0 of both the attendee and
 * emergency-pass layouts. The two strips are shown or collapsed together, driven by the print job
 * scheduler's task count and the badge-print-started message.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.LocalServices;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Presenters.Print;
using Velraren.OnsiteClient.Presenters.Print.EventArgs;
using Velraren.OnsiteClient.Repository;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.WinformApp.Properties;
using Velraren.OnsiteClient.WinformApp.UserControls.Delivery;
using Velraren.OnsiteClient.WinformApp.UserControls.Organization;
using Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
    public partial class UcAttendeeList : UcBase, IMenuLinkView, IMainAttendeeListView
    {
        /// <summary>
        /// Read once from ClientRuntimes.Settings in the constructor. It decides whether the
        /// exhibitor tab, the import button and the exhibition add flow exist, so later changes to
        /// the setting have no effect on this instance.
        /// </summary>
        private readonly bool _isExhibition;
        /// <summary> 小型活动 </summary>
        private readonly bool _isLightEvent;
        /// <summary>
        /// There are two separate status views, one per tab layout, because a WinForms control can
        /// have only one parent. ShowOrHidePrintTaskStatusView always toggles them as a pair.
        /// </summary>
        private readonly UcPrintTaskStatusView _statusView;
        private readonly UcPrintTaskStatusView _printTaskStatusOfflineAttendeesView;
        private readonly SubUcAttendeeListView _attendeeListView;

        /// <summary>
        /// Created in both constructor branches, so every toolbar handler that checks it first
        /// routes its work to this sub-view.
        /// </summary>
        private readonly SubUcAttendeeView _attendeeView;

        /// <summary>
        /// Created only for exhibition events and left null otherwise, which is why RefreshView
        /// null-checks it.
        /// </summary>
        private readonly SubUcExhibitorListView _subUcExhibitorListView;

        /// <summary>
        /// Always created and docked into its panel, even when the emergency-pass tab is removed,
        /// so the two emergency-pass button handlers never see null.
        /// </summary>
        private readonly SubUcOfflineAttendeeListView _offlineAttendeeListView;

        /// <summary>
        /// Constructed with this view as its argument; here it is used only for the batch
        /// certificate-record call.
        /// </summary>
        private readonly MainAttendeeListPersenter _persenter;

        /// <summary>
        /// Receiver details from the pickup dialog persist between batches.
        /// SetCertificatRecieveInfo overwrites a value only when the dialog returns a non-blank
        /// one, so a blank field keeps the previous batch's value.
        /// </summary>
        private string _receiveName;
        public string ReceiveName
        {
            get => _receiveName;
            set => _receiveName = value;
        }

        private string _receiveMobile;
        public string ReceiveMobile
        {
            get => _receiveMobile;
            set => _receiveMobile = value;
        }


        private string _receiveCompany;
        public string ReceiveCompany
        {
            get { return _receiveCompany; }
            set { _receiveCompany = value; }
        }

        public UcAttendeeList()
        {
            // InitializeComponent must run first, because the lines below insert views into
            // tableLayoutPanelMain and panelMainOfflineAttendees and retitle tabs and buttons that
            // it creates.
            InitializeComponent();

            _persenter = new MainAttendeeListPersenter(this);
            _statusView = new UcPrintTaskStatusView(true, true) { Dock = DockStyle.Fill };
            _printTaskStatusOfflineAttendeesView = new UcPrintTaskStatusView(true, true) { Dock = DockStyle.Fill };

            // Row 0 of both layouts is reserved for the status strip and is 70 px in the designer.
            // Row 1 holds the buttons and row 2 the list, which is where the sub-views below are
            // placed.
            tableLayoutPanelMain.Controls.Add(_statusView, 0, 0);
            // The designer's empty panelTable holds row 2; taken out, it leaves that cell to the sub-views below
            // (Mono's layout moves a second control given an occupied cell to the next row, hidden or not).
            tableLayoutPanelMain.Controls.Remove(panelTable);

            panelMainOfflineAttendees.Controls.Add(_printTaskStatusOfflineAttendeesView, 0, 0);
            // Both strips share one Closing handler, so closing either strip hides both.
            _statusView.Closing += _statusView_Closing;
            _printTaskStatusOfflineAttendeesView.Closing += _statusView_Closing;
            _isExhibition = ClientRuntimes.Settings.IsExhibitionBvent;
            _isLightEvent = ClientRuntimes.Settings.IsLightBvent;
            //设置标题
            tabAttendees.Text = ResourceVisitor.GetString("DataManage_Tab_Attendees", "参会人管理");
            tabExhibitors.Text = ResourceVisitor.GetString("DataManage_Tab_Exhibitors", "展商数据管理");
            tabOfflineAttendee.Text = ResourceVisitor.GetString("DataManage_Tab_OfflinAttendees", "应急证管理");
            btnCreateCheckinCode.Title = ResourceVisitor.GetString("DataManage_Btn_CreateCheckinCode", "生成签到码");
            btnPrintOfflineAttendee.Title = ResourceVisitor.GetString("DataManage_Btn_PrintOfflineAttendee", "打印应急证");

            btnPrintBadge.Title = ResourceVisitor.GetString("DataManage_Btn_PrintBadge", "打印胸卡");
            btnBindRfid.Title = ResourceVisitor.GetString("DataManage_Btn_BindRfid", "匹配/解绑RFID卡");
            btnBatchCheckin.Title = ResourceVisitor.GetString("DataManage_Btn_BatchCheckin", "批量签到");
            btnBatchReceiveCertificate.Title = ResourceVisitor.GetString("DataManage_Btn_ReceiveCertificate", "领证登记");
            btnAddAttendee.Title = ResourceVisitor.GetString("DataManage_Btn_AddAttendee", "新增参会人");
            btnSyncAvatar.Title = ResourceVisitor.GetString("DataManage_Btn_SyncAvatar", "同步头像");
            btn_importAttendee.Title = ResourceVisitor.GetString("DataManage_Btn_ImportAttendee", "导入"); ;

            // Exhibition mode relabels the add button and shifts its title, reveals the import
            // button at x = 515, and adds the exhibitor list. Other events drop the exhibitor tab
            // entirely.
            if (_isExhibition)
            {
                btnAddAttendee.Title = ResourceVisitor.GetString("DataManage_Btn_AddFromDbms", "新增人员");
                btnAddAttendee.TitleLocation = new System.Drawing.Point(16, 6);
                _attendeeView = new SubUcAttendeeView()
                {
                    Dock = DockStyle.Fill,
                    Margin = new Padding(30, 0, 30, 0)
                };
                this.tableLayoutPanelMain.Controls.Add(_attendeeView, 0, 2);


                btn_importAttendee.Visible = true;
                btn_importAttendee.Location = new System.Drawing.Point(515, btn_importAttendee.Location.Y);
                _subUcExhibitorListView = new SubUcExhibitorListView()
                {
                    Dock = DockStyle.Fill
                };
                this.panelTableExhibitorList.Controls.Add(_subUcExhibitorListView);
            }
            else
            {
                _attendeeView = new SubUcAttendeeView()
                {
                    Dock = DockStyle.Fill,
                    Margin = new Padding(30, 0, 30, 0)
                };
                this.tableLayoutPanelMain.Controls.Add(_attendeeView, 0, 2);
                this.tabControlAll.TabPages.Remove(this.tabExhibitors);
            }


            // TryParse leaves 0 when the key is missing or not an integer. A value such as "1"
            // keeps the emergency-pass tab; "0", "-1", "yes" or no entry at all removes it.
            int.TryParse(System.Configuration.ConfigurationManager.AppSettings["UseOfflineAttendee"], out int userOfflineAttendee);
            _offlineAttendeeListView = new SubUcOfflineAttendeeListView()
            {
                Dock = DockStyle.Fill
            };

            this.panelOfflineAttendee.Controls.Add(_offlineAttendeeListView);
            if (userOfflineAttendee <= 0)
            {
                this.tabControlAll.TabPages.Remove(this.tabOfflineAttendee);  //应急证管理
            }


            // Listens for the badge-print-started message so the status strip can appear whenever
            // that message is published.
            this.Subscribe<PrintAttendeeBadgeStartedEventArgs>("PrintAttendeeBadgeStarted", OnPrintAttendeeBadgeStarted);
        }
        protected override void OnLoad(System.EventArgs e)
        {
            // Starts with the strip collapsed regardless of pending jobs. RefreshView or the
            // started message later reveals it when the scheduler still holds tasks.
            ShowOrHidePrintTaskStatusView(false);
            base.OnLoad(e);
        }


        public override void ShowMessage(string message, string description = "")
        {
            // Shows only the message, owned by ParentForm, and does not display the description
            // argument. ShowWarning below passes both texts but no owner.
            MessageBoxEx.ShowMessage(ParentForm, message);
        }

        public override void ShowWarning(string warning, string description = "")
        {
            MessageBoxEx.ShowWarning(warning, description);
        }

        private async void btnPrintBadge_Click(object sender, EventArgs e)
        {
            // Each toolbar handler like this one forwards to the first non-null sub-view, checking
            // _attendeeView first, and does nothing when both are null.
            if (_attendeeView != null)
            {
                await _attendeeView.BatchPrintBadgeAsync();
            }
            else if (_attendeeListView != null)
            {
                await _attendeeListView.BatchPrintBadgeAsync();
            }
        }

        private async void btnBindRfid_Click(object sender, EventArgs e)
        {
            if (_attendeeView != null)
            {
                await _attendeeView.BatchBindRfidAsync();
            }
            else if (_attendeeListView != null)
            {
                await _attendeeListView.BatchBindRfidAsync();
            }
        }

        private async void btnExport_Click(object sender, EventArgs e)
        {
            if (_attendeeView != null)
            {
                await _attendeeView.ExportAsync();
            }
            else if (_attendeeListView != null)
            {
                await _attendeeListView.ExportAsync();
            }
        }

        public void RefreshView()
        {
            // Recomputes strip visibility from the scheduler's task count, queried with true, then
            // refreshes only the selected tab. For example, with 2 pending tasks on the attendee
            // tab, the strip is shown and _attendeeView reloads. The emergency-pass tab has no
            // refresh branch.
            ShowOrHidePrintTaskStatusView(PrintJobScheduler.Instance.GetPrintTaskCount(true) > 0);

            if (tabControlAll.SelectedTab == tabAttendees)
            {
                if (_attendeeView != null)
                {
                    _attendeeView.RefreshView();
                }
                else if (_attendeeListView != null)
                {
                    _attendeeListView.RefreshCurrentPage();
                }
            }
            else if (tabControlAll.SelectedTab == tabExhibitors)
            {
                if (_subUcExhibitorListView != null)
                {
                    _subUcExhibitorListView.RefreshCurrentPage();
                }
            }
        }

        public void ShowOrHidePrintTaskStatusView(bool show)
        {
            // Collapsing sets row 0's absolute height to 0 as well as hiding the controls. An
            // absolute row keeps its size when its control is hidden, so hiding alone would leave
            // a blank 70 px band above the buttons.
            if (show)
            {
                tableLayoutPanelMain.RowStyles[0].Height = 70;
                panelMainOfflineAttendees.RowStyles[0].Height = 70;
                _printTaskStatusOfflineAttendeesView.Visible = true;
                _statusView.Visible = true;
            }
            else
            {
                tableLayoutPanelMain.RowStyles[0].Height = 0;
                panelMainOfflineAttendees.RowStyles[0].Height = 0;
                _statusView.Visible = false;
                _printTaskStatusOfflineAttendeesView.Visible = false;
            }
        }

        private void _statusView_Closing(object sender, EventArgs e)
        {
            // Hides both strips, whichever one raised Closing.
            this.SafeRunMethod(() =>
            {
                ShowOrHidePrintTaskStatusView(false);
            });
        }

        private void OnPrintAttendeeBadgeStarted(object sender, PrintAttendeeBadgeStartedEventArgs e)
        {
            this.SafeRunMethod(() =>
            {
                // Does not simply show the strip. It rechecks the scheduler, so if the count is
                // already back to 0 the strip stays collapsed.
                ShowOrHidePrintTaskStatusView(PrintJobScheduler.Instance.GetPrintTaskCount(true) > 0);
            });
        }

        private void OnPrintTaskCompleted(object sender, PrintTaskCompletedEventArgs args)
        {
            // Unlike the started handler, this hides the strips without consulting the remaining
            // task count.
            this.SafeRunMethod(() =>
            {
                ShowOrHidePrintTaskStatusView(false);
            });
        }

        private async void btnBatchCheckin_Click(object sender, EventArgs e)
        {
            if (_attendeeView != null)
            {
                await _attendeeView.BatchCheckinAsync();
            }
            else if (_attendeeListView != null)
            {
                await _attendeeListView.BatchCheckinAsync();
            }
        }

        private async void btnAddAttendee_Click(object sender, EventArgs e)
        {
            // There are three exclusive paths, checked in order. Exhibition events use the
            // sub-view's own add flow, light events open the quick-create view, and all others
            // open the web-based add view. An event flagged as both exhibition and light takes the
            // exhibition path.
            if (_isExhibition && _attendeeView != null)
            {
                await _attendeeView.AddExhibitionAttendeeAsync();
                return;
            }
            //小型活动
            if (this._isLightEvent)
            {
                UcQuickyCreateAttendee view = new UcQuickyCreateAttendee("UcAttendeeList");
                // A new view and subscription are created on each click; only this path leads to
                // View_CreateAttendeeSuccessed.
                view.CreateAttendeeSuccessed += View_CreateAttendeeSuccessed;

                MainContainer.ShowView(view);
                return;
            }
            var userControl = new UcAddAttendeeWebView(this);
            MainContainer.ShowView(userControl);
        }

        private void View_CreateAttendeeSuccessed(object sender, EventArgs e)
        {
            // Defers the refresh by 500 ms through SetTimeout, then runs RefreshView inside
            // SafeRunMethod behind a loading layer scoped to this control. The layer ends with the
            // using block.
            Infrastructure.Extensions.CommonHelper.SetTimeout(500, () =>
            {
                this.SafeRunMethod(() =>
                {
                    using (new LoadingLayer("正在刷新参会人...", this))
                    {
                        this.RefreshView();
                    }
                });
            });
        }


        private async void btn_importAttendee_Click(object sender, EventArgs e)
        {
            // Acts only in exhibition mode, the only mode in which the constructor makes this
            // button visible.
            if (_isExhibition)
            {
                await this._attendeeView.ImportExhibitionAttendees();
            }
        }


        //全量加载，快捷键shift+F5
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Shift+F5 asks for confirmation. On OK it starts a full refresh with true without
            // awaiting it, then returns true so the key is consumed. If the user cancels, the key
            // falls through to the base handling.
            if (keyData == (Keys.F5 | Keys.Shift))
            {
                if (MessageBoxEx.ShowQuestion("此操作会全量重新同步参会人数据，请谨慎操作！") == DialogResult.OK)
                {
                    if (_attendeeView != null)
                    {
                        _attendeeView.FullRefreshAsync(true).ConfigureAwait(false);
                    }
                    else if (_attendeeListView != null)
                    {
                        _attendeeListView.FullRefreshAsync(true).ConfigureAwait(false);
                    }
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private async void btnRefresh_Click(object sender, EventArgs e)
        {
            if (_attendeeView != null)
            {
                // This path passes false, whereas the Shift+F5 shortcut passes true.
                await _attendeeView.FullRefreshAsync(false);
            }
            else if (_attendeeListView != null)
            {
                await _attendeeListView.FullRefreshAsync(false);
            }
        }

        private async void btnSyncAvatar_Click(object sender, EventArgs e)
        {
            if (_attendeeView != null)
            {
                await _attendeeView.BatchSyncAvatarAsync();
            }
            else if (_attendeeListView != null)
            {
                await _attendeeListView.BatchSyncAvatarAsync();
            }
        }

        private async void btnBatchReceiveCertificate_Click(object sender, EventArgs e)
        {
            // The pickup flow collects the selection, narrows it to eligible attendees with
            // dialogs, then creates records through the presenter behind a loading layer. An empty
            // selection returns silently here, so the filter's "none selected" warning is never
            // reached from this handler.
            List<Attendee> selectedAttendees = null;
            if (_attendeeView != null)
            {
                selectedAttendees = await _attendeeView.GetSelectedAttendeesAsync();
            }
            else if (_attendeeListView != null)
            {
                selectedAttendees = await _attendeeListView.GetSelectedAttendeesAsync();
            }
            if (selectedAttendees == null || !selectedAttendees.Any())
            {
                return;
            }

            // A null result means the user was warned or cancelled a dialog, so the check below
            // stops without any further message.
            selectedAttendees = _getCanReceiveCertificateAttendeesAsync(selectedAttendees);
            if (selectedAttendees == null || !selectedAttendees.Any())
            {
                return;
            }

            bool isAllSuccess = false;
            using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", ""), this.ParentForm))
            {
                // The presenter's single boolean chooses between one success message and one
                // failure warning; no per-attendee result is shown.
                isAllSuccess = await _persenter.BatchCreateCertificateRecordAsync(selectedAttendees);
            }
            if (isAllSuccess)
            {
                MessageBoxEx.ShowMessage(this.ParentForm, ResourceVisitor.GetString("System_Tips_Successful", ""));
            }
            else
            {
                MessageBoxEx.ShowWarning(ResourceVisitor.GetString("System_Tips_Failed", ""));
            }
        }

        /// <summary>
        /// 获取可领证人员
        /// </summary>
        /// <param name="selectedAttendees"></param>
        /// <returns></returns>
        public List<Attendee> _getCanReceiveCertificateAttendeesAsync(List<Attendee> selectedAttendees)
        {
            // Returns null whenever the batch should stop, after showing the relevant warning or
            // dialog.
            if (selectedAttendees == null || !selectedAttendees.Any())
            {
                MessageBoxEx.ShowWarning(ResourceVisitor.GetString("BatchCollectBadges_Tips_NoAttendeeSelected", "请选择需要领证的人员"));
                return null;
            }

            // An attendee is eligible only with a non-blank CertificateId and a CertificateStatus
            // exactly equal to the string "3". For example, if 5 are selected and 3 pass, the
            // counts differ and the confirm dialog appears. On OK the 3 are returned and the other
            // 2 are dropped from the batch.
            List<Attendee> newSelectedAttendees = selectedAttendees.Where(p => !string.IsNullOrWhiteSpace(p.CertificateId) && p.CertificateStatus == "3").ToList();
            if (newSelectedAttendees.Count <= 0)
            {
                ShowWarning(ResourceVisitor.GetString("BatchCollectBadges_Tips_CanNotCollectAll", "您选择的人员无法领取证件"), ResourceVisitor.GetString("BatchCollectBadges_Tips_CanNotCollectAll_Remark", "只有已制证并且未领取的人员才可以领取证件"));
                return null;
            }

            if (selectedAttendees.Count != newSelectedAttendees.Count)
            {
                var result = ShowCannotReceiveCertificateWarning(selectedAttendees.Count, newSelectedAttendees.Count);
                if (!result)
                {
                    return null;
                }
            }

            // The receiver dialog comes last, so it opens only when at least one attendee is
            // eligible and any partial-selection dialog was confirmed. Cancelling it aborts the
            // whole batch with null.
            if (!SetCertificatRecieveInfo())
            {
                return null;
            }

            return newSelectedAttendees;
        }

        /// <summary>
        /// 设置领取人信息
        /// </summary>
        /// <returns></returns>
        public bool SetCertificatRecieveInfo()
        {
            // The form is disposed by the using block after its values are copied. The method
            // returns true only when the dialog ends with OK.
            using (var frmSetCertificateReceiveUserInfo = new FrmSetCertificateReceiveUserInfo_new())
            {
                if (frmSetCertificateReceiveUserInfo.ShowDialog() == DialogResult.OK)
                {
                    if (!string.IsNullOrWhiteSpace(frmSetCertificateReceiveUserInfo.ReceiveName))
                    {
                        ReceiveName = frmSetCertificateReceiveUserInfo.ReceiveName;
                    }

                    // The mobile is taken from ReceiveMobile, but only when FullReceiveMobile is
                    // non-blank.
                    if (!string.IsNullOrWhiteSpace(frmSetCertificateReceiveUserInfo.FullReceiveMobile))
                    {
                        ReceiveMobile = frmSetCertificateReceiveUserInfo.ReceiveMobile;
                    }


                    if (!string.IsNullOrWhiteSpace(frmSetCertificateReceiveUserInfo.ReceiveCompany))
                    {
                        ReceiveCompany = frmSetCertificateReceiveUserInfo.ReceiveCompany;
                    }

                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <returns></returns>
        public bool ShowCannotReceiveCertificateWarning(long allSelectedAttendeeCount, long hasCertificateAttendeeCount)
        {
            // The dialog uses localized fixed texts with a confirm button. It returns true only
            // for DialogResult.OK, which lets the caller continue with the eligible subset.
            using (FrmQuestionMessageBox frmQuestionMessageBox = new FrmQuestionMessageBox())
            {
                frmQuestionMessageBox.Message = ResourceVisitor.GetString("BatchCollectBadges_Tips_CanNotCollectAll", "您选择的人员无法领取证件");
                frmQuestionMessageBox.Descrption = ResourceVisitor.GetString("BatchCollectBadges_Tips_CanNotCollectAll_Remark", "只有已制证并且未领取的人员才可以领取证件");
                frmQuestionMessageBox.OkButtonText = ResourceVisitor.GetString("System_Btn_Confirm", "确认领取");
                return frmQuestionMessageBox.ShowDialog() == DialogResult.OK;
            }
        }


        private async void btnCreateCheckinCode_Click(object sender, EventArgs e)
        {
            // Both emergency-pass buttons go straight to _offlineAttendeeListView, which the
            // constructor creates unconditionally.
            await _offlineAttendeeListView.CreateOfflineAttendeeAsync();
        }

        private async void btnPrintOfflineAttendee_Click(object sender, EventArgs e)
        {
            await _offlineAttendeeListView.BatchPrintBadgeAsync();
        }
    }
}
