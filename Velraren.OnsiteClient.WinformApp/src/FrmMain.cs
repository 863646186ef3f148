/*
 * Hosts the client's main shell: a left column with logo, menu and status bar, a top bar with
 * settings, account and sync actions, and a content panel where pages are stacked. Startup runs
 * OnLoad and then InitView. InitView routes to a full-window check-in point picker, an event list,
 * or the main layout, depending on the saved settings. The pickers' completion handlers pass
 * control to the presenter and reveal the layout. Inside the content panel, ShowView pushes pages
 * to the front and GoBack pops them, and both keep _lastActiveControl in step with the panel's
 * first child. Event-bus, external-screen and version-monitor callbacks, plus two designer timers,
 * update status indicators in the background.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.EventArgs;
using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;
using Velraren.OnsiteClient.AppInfrastructure.ExternalScreen;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Cef;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using BventAggregate = Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Infrastructure.EventDispatch;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Presenters.Monitors;
using Velraren.OnsiteClient.Presenters.Print;
using Velraren.OnsiteClient.Repository;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using Velraren.OnsiteClient.WinformApp.UserControls;
using Velraren.OnsiteClient.WinformApp.UserControls.Attendees;
using Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints;
using Velraren.OnsiteClient.WinformApp.UserControls.Delivery;
using Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp
{
    public partial class FrmMain : FrmMainView, ISupportFoldControl
    {
        /// <summary>
        /// Presenter built with this form as its view; every event-level action here (switching,
        /// printing certificates, refreshing, web auth codes) goes through it.
        /// </summary>
        private readonly BventDetailPersenter _presenter;
        /// <summary>
        /// Built with a null argument and used only by the upload timer to count check-in records
        /// still waiting to be uploaded.
        /// </summary>
        private readonly DataSyncPersenter _dataSyncPersenter;

        public EventHandler BtnRefreshClick;
        /// <summary>
        /// Time of the most recent attendee-sync progress event. The delayed hide check compares
        /// against it to decide whether sync has gone quiet.
        /// </summary>
        private DateTime? _latestPullAttendeeTime;

        /// <summary>
        /// Drag state for moving the borderless window by its top bar. It is set on mouse down,
        /// read on mouse move and cleared on mouse up.
        /// </summary>
        private bool _holdTitleBar;
        /// <summary>
        /// Grab offset from the window's left edge, taken at mouse down, so the window keeps the
        /// same point under the cursor while dragging.
        /// </summary>
        private Point _movingPoint;
        private UcMenuFoldLabel menuFoldButton;
        /// <summary>
        /// The page currently shown in the content panel. ShowView, GoBack, the background image,
        /// refresh and sync all decide their behaviour from it, so it must be updated whenever the
        /// top page changes.
        /// </summary>
        private UcBase _lastActiveControl;
        /// <summary>
        /// These references are never reset to null after their page is disposed, so every use
        /// checks IsDisposed first.
        /// </summary>
        private UcEventList _ucEventList;
        private UcCheckinPointLists _ucCheckinPointLists;

        public FrmMain()
        {
            // The CEF cache is cleared before the designer builds any controls, and CEF is
            // initialised right after. Any browser-based controls created later therefore start
            // from an empty cache.
            CefConfig.ClearCache();
            InitializeComponent();
            CefConfig.InitCef();

            _presenter = new BventDetailPersenter(this);
            // The presenter is wired first. The three subscriptions below can then fire at any
            // time after construction, including before the window is shown.
            _dataSyncPersenter = new DataSyncPersenter(null);
            AppVerionMonitor.Default.DetectNewVersionCompleted += Default_DetectNewVersionCompleted;
            ExternalScreenMonitor.Instance.PrintCertificateMessage += Instance_PrintCertificateMessage;
            EventBus.Subscribe<DiffAttendeeDataProgressEventArgs>("DiffAttendeeDataProgress", OnDiffAttendeeDataProgressChanged);
            // Any resize of the right panel drops its background image. ShowMaxState and
            // ShowOrHideCheckinBackgroundImage put back the right one for the scan page
            // afterwards.
            this.tableLayoutPanelRight.Resize += (s, e) => {
                this.tableLayoutPanelRight.BackgroundImage = null;
            };
            // The culture from settings is applied to the UI thread after the designer has built
            // the controls. Designer texts keep their built-in values until OnLoad replaces them
            // with resource strings.
            CultureInfo cultureInfo = new CultureInfo(ClientRuntimes.Settings.Language);
            Thread.CurrentThread.CurrentCulture = cultureInfo;
            Thread.CurrentThread.CurrentUICulture = cultureInfo;
        }
        /// <summary>
        /// Serves both as the delay before the hide check runs and as the required quiet period.
        /// With 10, the check runs 10000 ms after a completion and hides only if no progress event
        /// arrived during those 10 seconds.
        /// </summary>
        int _hideDownloadingTipsSec = 10;
        void OnDiffAttendeeDataProgressChanged(object sender, DiffAttendeeDataProgressEventArgs args)
        {
            // The time is stamped for every event, even one with null args. Any activity therefore
            // postpones a pending hide.
            _latestPullAttendeeTime = DateTime.Now;
            if (args != null)
            {
                this.SafeRunMethod(() => 
                {
                    //1、开始显示“参会人员同步中...” 显示标签。
                    if (args.ProgressType == DiffAttendeeProgressEnum.DiffProcessing.Code)
                    {
                        this.ucDiffAttendeeProgress.Visible = true;
                        // The status bar is moved sideways while the progress label is shown and
                        // moved back when it is hidden; the two x positions must stay paired.
                        this.ucStatusBar.Location = new Point(410, 0);
                    }

                    //2、“参会人员同步中...” 显示大于10秒 && 同步进度显示进度为100% 则隐藏“参会人员同步中...” 标签。
                    if(args.ProgressType == DiffAttendeeProgressEnum.SaveStoreCompleted.Code)
                    {
                        // Only a visible label schedules a hide. A completion that arrives while
                        // the label is hidden does nothing.
                        if (this.ucDiffAttendeeProgress.Visible)
                        {
                            CommonHelper.SetTimeout(_hideDownloadingTipsSec * 1000,()=> 
                            {
                                // Example: a completion at t=0 schedules a check at t=10. If
                                // another progress event arrived at t=4, the gap is 6 s and the
                                // label stays. A later completion then schedules its own check at
                                // t=14. If only a processing event came at t=4, the label stays
                                // until the next completion.
                                if((DateTime.Now - _latestPullAttendeeTime.Value).TotalSeconds >= _hideDownloadingTipsSec)
                                {
                                    this.SafeRunMethod(() => 
                                    {
                                        this.ucDiffAttendeeProgress.Visible = false;
                                        this.ucStatusBar.Location = new Point(475, 0);
                                    });
                                }
                            });
                        }
                    }
                });
            }

        }


        /// <summary>
        /// Prints a certificate when the external screen reports a print task. A missing message or
        /// a blank task id is ignored.
        /// </summary>
        private async void Instance_PrintCertificateMessage(object sender, PrintCertificateEventArgs e)
        {
            string taskId = e.Message?.PrintTaskId;
            if (!string.IsNullOrWhiteSpace(taskId))
            {
                await _presenter.PrintCertificateAsync(taskId);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The static Instance is published only here, so it stays null until the form has
            // loaded.
            Instance = this;
            // The fold button is created before InitView so that its visibility already follows
            // the main layout when InitView shows or hides it.
            this.InitMenuFoldButton();
            #region Multi Language
            lblSystemSetting.Text = ResourceVisitor.GetString("System_TopMenu_Settings_Title", "设置");
            // Each top-bar label is measured with its localized text, then frozen at that width
            // plus padding. Longer translations widen the label instead of clipping. The progress
            // label, which carries an icon, gets 30 pixels of padding instead of 20.
            int intLableWidth = UIHelper.GetLableWidth(lblSystemSetting);
            lblSystemSetting.AutoSize = false;
            lblSystemSetting.Width = intLableWidth + 20;

            
            lblSync.Text = ResourceVisitor.GetString("System_TopMenu_SyncData_Title", "同步数据");
            int intSyncLabelWidth = UIHelper.GetLableWidth(lblSync);
            lblSync.AutoSize = false;
            lblSync.Width = intSyncLabelWidth + 20;

           
            lblUser.Text = ResourceVisitor.GetString("System_TopMenu_Account_Title", "账号");
            int intAccountLabelWidth = UIHelper.GetLableWidth(lblUser);
            lblUser.AutoSize = false;
            lblUser.Width = intAccountLabelWidth + 20;

            ucDiffAttendeeProgress.Text = ResourceVisitor.GetString("System_TopMenu_DiffAttendeeProgress_Title", "参会人数据同步中...");
            int intucDiffAttendeeProgressWidth = UIHelper.GetLableWidth(ucDiffAttendeeProgress);
            ucDiffAttendeeProgress.AutoSize = false;
            ucDiffAttendeeProgress.Width = intucDiffAttendeeProgressWidth + 30;

            aboutUsToolStripMenuItem.Text = ResourceVisitor.GetString("System_Settings_Menu_AboutUs", "关于我们");

            lkAttendee.Text = ResourceVisitor.GetString("DataManage_Menu_WebLink_Attendees","管理参会人");
            lkExhibitionAttendee.Text = ResourceVisitor.GetString("DataManage_Menu_WebLink_ExhibitorMembers", "管理展商证件");
            #endregion

            // the device manager, with the ID card reader that the add-attendee page and the screens take cards from
            ExternalDeviceMonitor.Instance.StartExternalDevice(new DeviceStartArgument { DeviceType = Velraren.OnsiteClient.AppInfrastructure.Enums.DeviceType.IdCardReader, DeviceName = "身份证读卡器" });
            // Chooses the first screen: check-in point picker, event list, or the main layout.
            InitView();
        }
        private void PanelTop_MouseDown(object sender, MouseEventArgs e)
        {
            // Dragging is only allowed in the normal state. A maximized or minimized window
            // ignores the press, and MouseMove then does nothing because the flag stays false.
            if (this.WindowState == FormWindowState.Normal)
            {
                _holdTitleBar = true;
                // The top bar sits in the right-hand column, so the logo width is added to turn
                // the panel-relative x into a form-relative offset.
                _movingPoint.X = e.X + this.ucLogo.Width;
                _movingPoint.Y = e.Y;
            }
        }

        private void PanelTop_MouseUp(object sender, MouseEventArgs e)
        {
            _holdTitleBar = false;
            this.Cursor = Cursors.Default;
        }

        private void PanelTop_MouseMove(object sender, MouseEventArgs e)
        {
            if (_holdTitleBar)
            {
                if (e.Button == MouseButtons.Left)
                {
                    Point pTo = Control.MousePosition;
                    Panel pan = (Panel)sender;
                    // Example: a press at e.X=100 with a 220-wide logo stores 320. With pan.Left 0
                    // and the cursor at screen x 900, the window's left edge moves to 580.
                    pTo.Offset(-_movingPoint.X - pan.Left, -_movingPoint.Y - pan.Top);
                    this.DesktopLocation = pTo;
                    this.Cursor = Cursors.SizeAll;
                }
            }
        }

        /// <summary>
        /// Toggles between maximized and normal. The background is cleared before the size change
        /// and then recomputed for the current page, so the scan page gets the image that matches
        /// the new state.
        /// </summary>
        public override void ShowMaxState()
        {
            this.SafeRunMethod(() =>
            {
                var img = this.tableLayoutPanelRight.BackgroundImage;
                this.tableLayoutPanelRight.BackgroundImage = null;
                if (this.WindowState == FormWindowState.Maximized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
                else
                {
                    this.WindowState = FormWindowState.Maximized;
                }
                this.ShowOrHideCheckinBackgroundImage(_lastActiveControl);
            });
        }

        public override void ShowMinState()
        {
            this.SafeRunMethod(() =>
            {
                // Already minimized windows are left alone.
                if (this.WindowState != FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Minimized;
                }
            });
        }

        /// <summary>
        /// Opens the account dialog. Clerks can only sign out. Other users can sign out or change
        /// organisation. Any other dialog result or operation type does nothing.
        /// </summary>
        public override void ShowLoginUserInfo()
        {
            this.SafeRunMethod(() =>
            {
                //添加登录用户信息
                if (ClientRuntimes.IsClerk())
                {
                    var frm = new FrmUserInfoClerk();
                    var dr = frm.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        // Signing out first tries a full application restart. Only when that
                        // reports failure is the in-process login screen shown instead.
                        var restartResult = Program.RestartApp();

                        if (!restartResult)
                        {
                            //切换登录
                            this.ShowLoginView();
                        }
                    }
                }
                else
                {
                    var frm = new FrmUserInfo();
                    var dr = frm.ShowDialog();

                    if (dr == DialogResult.OK)
                    {
                        if (frm.OperateType == "Logout")
                        {
                            var result = Program.RestartApp();

                            if (!result)
                            {
                                //切换登录
                                this.ShowLoginView();
                            }

                        }
                        else if (frm.OperateType == "ChangeOrg")
                        {
                            //切换组织
                            this.ShowChangeOrg();
                        }
                    }
                }
            });

        }

        /// <summary>
        /// Hides the main window while a modal login runs with this form as owner. On success
        /// InitView rebuilds the pages for the new account and the window reappears. On cancel the
        /// main window closes.
        /// </summary>
        public override void ShowLoginView()
        {
            var frm = new FrmLogin();

            //当重新登录时禁止自检升级
            frm.IsDisableDectectNewVersion = true;

            this.Hide();
            DialogResult dr = frm.ShowDialog(this);
            if (dr == DialogResult.OK)
            {
                //切换登录--->重置开始页UI
                this.InitView();
                this.Show();
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Changes organisation. The method returns without any change when the picker is cancelled
        /// or the same organisation is picked, and in those cases the event list is not shown.
        /// </summary>
        public async void ShowChangeOrg()
        {
            using (var frm = new FrmSelectOrganizations())
            {
                if (frm.ShowDialog() != DialogResult.OK) return;
                if (ClientRuntimes.Settings.TopOrgId == frm.SelectOrganization.Id) return;
                if (!ClientRuntimes.Settings.SelectedBventId.IsNullOrWhiteSpace())
                {
                    // The current event is left before any settings are cleared, while its id is
                    // still stored.
                    await _presenter.SwitchOutBventAsync().ConfigureAwait(true);
                }
                // Both the check-in point and the event are cleared, so later routing, such as
                // InitView after a login, lands on the event list for the new organisation. The
                // settings are saved before the presenter switches.
                ClientRuntimes.Settings.SelectedCheckPointId = "";
                ClientRuntimes.Settings.SelectedBventId = "";
                ClientRuntimes.Settings.TopOrgId = frm.SelectOrganization.Id;
                ClientRuntimes.Settings.CurrentOrganization = frm.SelectOrganization;
                ClientRuntimes.SaveCurrentSettings();
                await _presenter.SwitchOrganizationAsync(frm.SelectOrganization.Id);
            }
            ShowSelectBventView();
        }

        /// <summary>
        /// Closes after confirmation. The external screen and the external device manager are
        /// stopped first, each only when active. FormClosed then shuts CEF down.
        /// </summary>
        public override void CloseApp()
        {
            DialogResult dr = MessageBoxEx.ShowQuestion(ResourceVisitor.GetString("System_QuitApp", "您确定要关闭会议助手吗？"), "", ResourceVisitor.GetString("System_QuitApp_Ok", "关闭会议助手"), new Size(112, 30));
            if (dr == DialogResult.OK)
            {
                if (ExternalScreenMonitor.Instance.HasScreenActived)
                {
                    ExternalScreenMonitor.Instance.CloseScreen();
                }
                if (ExternalDeviceMonitor.Instance.EdmProcessIsActived)
                {
                    ExternalDeviceMonitor.Instance.StopExternalDeviceManager();
                }
                this.Close();
            }
        }

        public override void ShowSetting()
        {
            this.SafeRunMethod(() =>
            {
                // With the main layout visible, the menu drops below the settings label. Otherwise
                // a full-window picker is showing, and the menu is anchored 144 pixels left of its
                // right edge and 22 down. ClearOldSelectView disposes any earlier picker before a
                // new one is created, so at most one of the two checks below matches.
                if (tableLayoutPanelAll.Visible)
                {
                    contextMenuStripSetting.Show(this.lblSystemSetting, new Point(0, this.lblSystemSetting.Height));
                }
                else
                {
                    //会议列表页
                    if (_ucEventList != null && !_ucEventList.IsDisposed )
                    {
                        contextMenuStripSetting.Show(_ucEventList, new Point(_ucEventList.Width - 144, 22));
                    }
                    //签到点选择页
                    if(_ucCheckinPointLists != null && !_ucCheckinPointLists.IsDisposed)
                    {
                        contextMenuStripSetting.Show(_ucCheckinPointLists, new Point(_ucCheckinPointLists.Width - 144, 22));
                    }
                }
            });
        }

        /// <summary>
        /// 页面返回
        /// </summary>
        public override void GoBack(bool disposeLast = true)
        {
            //触发子页面重新加载页面初始化部分
            if (_lastActiveControl != null && !this.ucMenu.IsMenuLinkControl(_lastActiveControl))
            {
                //关闭上一页面释放资源
                if (ucMenu.CanGoBack())
                {
                    // Removing the page raises ControlRemoved, which resets the back button and
                    // title from the page now on top.
                    this.attendeDownloading.Controls.Remove(_lastActiveControl);
                    _lastActiveControl.IsCloseByGoBack = true;
                    // With disposeLast false, the caller keeps ownership of the removed page and
                    // must dispose it.
                    if (disposeLast)
                    {
                        _lastActiveControl.Dispose();
                    }
                    // ShowView brings every page to the front, which puts it at index 0. The first
                    // remaining child is therefore the page shown before the one just removed.
                    _lastActiveControl = this.attendeDownloading.Controls[0] as UcBase;
                    _lastActiveControl.Visible = true;
                    //打开最新页选择引会按钮
                    if(_lastActiveControl is UcAttendeeList)
                    {
                        if (ClientRuntimes.Settings.SelectedBvent.IndustryType == BventAggregate.IndustryType.Exhibition.Code)
                        {
                            lkExhibitionAttendee.Visible = true;
                            // Example: a 48-wide title and a 90-wide attendee link put the
                            // attendee link at x=78 and the exhibition link at x=178.
                            lkExhibitionAttendee.Location = new Point(30 + (lblNavigationTitle.Width + lkAttendee.Width + 10), 5);
                        }

                        lkAttendee.Visible = true;
                        lkAttendee.Location = new Point(lblNavigationTitle.Width + 30, 5);
                    }
                    else
                    {
                        lkExhibitionAttendee.Visible = false;
                        lkAttendee.Visible = false;
                    }
                    //打开上一页面时，如果签到点分组有更新，刷新签到点数据
                    if (CheckinPointGroup.HasUpdate)
                    {
                        using (new LoadingLayer("正在刷新签到点分组数据...", this.ParentForm, false))
                        {
                            try
                            {
                                _presenter.DiffRefreshCheckinPointGroupAsync();
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    CheckinPointGroup.HasUpdate = false;
                }
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            CloseApp();
        }

        private void BtnMax_Click(object sender, EventArgs e)
        {
            ShowMaxState();
        }

        private void BtnMin_Click(object sender, EventArgs e)
        {
            ShowMinState();
        }

        private void lblSystemSetting_Click(object sender, EventArgs e)
        {
            ShowSetting();
        }

        private void aboutUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FrmAboutUs frm = new FrmAboutUs())
            {
                frm.ShowDialog();
            }
        }

        private void deviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FrmDevice frm = new FrmDevice())
            {
                frm.ShowDialog();
            }
        }

        private void clerkInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FrmClerkInfo frm = new FrmClerkInfo())
            {
                frm.ShowDialog();
            }
        }

        private void lblUser_Click(object sender, EventArgs e)
        {
            ShowLoginUserInfo();
        }

        public override void SetNavSubTitle(string subTitle)
        {
            SubTitle = subTitle;
        }

        public override void SetRefreshBtnVisible(bool visible)
        {
            btnRefresh.Visible = visible;
        }

        /// <summary>
        /// Narrows the left column to 56 pixels and switches logo, menu and status bar to their
        /// folded look. The background image is put back afterwards, so the scan page keeps
        /// whichever image it had.
        /// </summary>
        public void ShowFoldStyle()
        {
            //权衡操作时因BackgroundImage所带来的闪屏问题，所以使用SuspendLayout，使之变换前后不闪屏。
            this.SuspendLayout();
            var bgImage = tableLayoutPanelRight.BackgroundImage;
            this.tableLayoutPanelRight.BackgroundImage = null;
            this.tableLayoutPanelAll.ColumnStyles[0].Width = 56;
            this.ucLogo.ShowFoldStyle();
            this.ucMenu.ShowFoldStyle();
            this.ucStatusBar.ShowFoldStyle();
            this.tableLayoutPanelRight.BackgroundImage = bgImage;
            this.ResumeLayout(true);
        }

        public void ShowUnfoldStyle()
        {
            //权衡操作时因BackgroundImage所带来的闪屏问题，所以使用SuspendLayout，使之变换前后不闪屏。
            this.SuspendLayout();
            var bgImage = tableLayoutPanelRight.BackgroundImage;
            this.tableLayoutPanelRight.BackgroundImage = null;
            // Restores the 220-pixel width, which matches the designer's initial column width.
            this.tableLayoutPanelAll.ColumnStyles[0].Width = 220;
            this.ucLogo.ShowUnfoldStyle();
            this.ucMenu.ShowUnfoldStyle();
            this.ucStatusBar.ShowUnfoldStyle();
            this.tableLayoutPanelRight.BackgroundImage = bgImage;
            this.ResumeLayout(true);
        }

        /// <summary>
        /// Builds the fold toggle as a direct child of the form rather than of the layout, so it
        /// floats over the menu column's right edge.
        /// </summary>
        private void InitMenuFoldButton()
        {
            this.menuFoldButton = new UcMenuFoldLabel
            {
                Font = this.Font,
                ForeColor = this.ForeColor
            };
            // The vertical position is centred on the form height at load time and set only here.
            // Later moves follow only changes to the menu's width.
            this.menuFoldButton.Location = new System.Drawing.Point(this.ucMenu.Width, (this.Height - this.menuFoldButton.Height) / 2);
            this.menuFoldButton.FoldStateChanged += MenuFoldButton_FoldStateChanged;
            this.Controls.Add(this.menuFoldButton);
            this.ucMenu.SizeChanged += UcMenu_SizeChanged;
            this.tableLayoutPanelAll.VisibleChanged += TableLayoutPanelAll_VisibleChanged;
            this.menuFoldButton.BringToFront();
        }

        private void TableLayoutPanelAll_VisibleChanged(object sender, EventArgs e)
        {
            // The toggle is shown exactly when the main layout is, so it disappears behind
            // full-window pickers and comes back when a picker completes.
            this.menuFoldButton.Visible = this.tableLayoutPanelAll.Visible;
            if (this.menuFoldButton.Visible)
            {
                this.menuFoldButton.BringToFront();
            }
        }

        private void UcMenu_SizeChanged(object sender, EventArgs e)
        {
            this.menuFoldButton.Location = new System.Drawing.Point(this.ucMenu.Width, this.menuFoldButton.Location.Y);
        }

        private void MenuFoldButton_FoldStateChanged(object sender, EventArgs e)
        {
            if (this.menuFoldButton.IsFoldState)
            {
                this.ShowFoldStyle();
            }
            else
            {
                this.ShowUnfoldStyle();
            }
        }

        /// <summary>
        /// Every menu switch clears the subtitle and hides the refresh button. A page that needs
        /// them sets them again when shown.
        /// </summary>
        private void UcMenu_SelectedMenuChanged(object sender, SelectedMenuChangedEventArgs e)
        {
            this.SetNavSubTitle("");
            this.SetRefreshBtnVisible(false);
            if (e.SelectedMenuItem != null &&
                e.SelectedMenuItem.LinkControl != null)
            {
                // Loaded is read before the page is shown. A page shown for the first time is
                // therefore not also refreshed; only a page that had already loaded gets
                // RefreshView.
                var loaded = e.SelectedMenuItem.LinkControl.Loaded;
                this.SafeRunMethod(() =>
                {
                    this.ShowView(e.SelectedMenuItem.LinkControl);
                });
                //只有当自身控件加载完毕后们才进行调用自身控件的刷新函数
                if (loaded)
                {
                    e.SelectedMenuItem.LinkControl.RefreshView();
                }
            }
        }

        /// <summary>
        /// For a clerk with a stored check-in point, the point's type is fetched to choose which
        /// menu items appear. Without one, the type stays empty.
        /// </summary>
        private async Task InitView()
        {
            bool isClerk = ClientRuntimes.IsClerk();
            //判断签到点権限
            string checkPointType = "";
            if (isClerk && !string.IsNullOrWhiteSpace(ClientRuntimes.Settings.SelectedCheckPointId))
            {
                // ConfigureAwait(true) keeps the rest of the method on the UI thread, because
                // every following line touches controls.
                var checkpoint = await _presenter.GetCheckinPointById(ClientRuntimes.Settings.SelectedCheckPointId).ConfigureAwait(true);
                if (checkpoint != null)
                {
                    checkPointType = checkpoint.Type;
                }
            }
            this.ucLogo.ResetSwitchBvent(isClerk);
            this.ucMenu.ResetMenuItems(isClerk, checkPointType);
            this.clerkInfoToolStripMenuItem.Visible = isClerk;
            // Routing order: a clerk without a check-in point must pick one first. Then anyone
            // without an event gets the event list. Only with both settled is the stored event
            // loaded into the main layout.
            if (isClerk && ClientRuntimes.Settings.SelectedCheckPointId.IsNullOrWhiteSpace())
            {
                this.ShowSelectCheckinPointView();
            }
            else if (ClientRuntimes.Settings.SelectedBventId.IsNullOrWhiteSpace())
            {
                //切换会议 或 切换组织，第一次登录，上一次会议为会议列表页
                this.ShowSelectBventView();
            }
            else
            {
                this._presenter.InitView(new string[] { ClientRuntimes.Settings.SelectedBventId });
                this.tableLayoutPanelAll.Visible = true;
                // The remembered event is switched into as entering it from the list does, which
                // starts its data syncs.
                await _presenter.SwitchInBventAsync().ConfigureAwait(true);
            }
        }

        /// <summary>
        /// Pushes a page into the content panel. Only UcBase views are handled, and any other view
        /// is ignored.
        /// </summary>
        public override void ShowView(IViewBase view)
        {
            if (view is UcBase c)
            {
                c.Dock = DockStyle.Fill;
                // Adding raises ControlAdded, which hides the check-in list button and sets the
                // back button and background. Button changes below therefore come after the Add so
                // they are not undone.
                this.attendeDownloading.Controls.Add(c);
                c.Visible = true;
                // Bringing the page to the front puts it at index 0, which GoBack and
                // ControlRemoved use as "current page".
                c.BringToFront();
                foreach (Control item in this.attendeDownloading.Controls)
                {
                    if (c != item)
                    {
                        item.Visible = false;//打开新页面隐藏旧页面。
                    }
                }

                // The title is written after the Add, so it replaces whatever ControlAdded put in
                // the label.
                UIHelper.SafeShowText(this.lblNavigationTitle, c.Title, 270, this.DefaultToolTip, c.Title);

                //签到页的「选点」按钮
                if (view is UcScanView)
                {
                    //重复打开签到界面时释放旧的签到页
                    if (_lastActiveControl is UcScanView)
                    {
                        _lastActiveControl.Dispose();
                    }
                    this.btnCheckinList.Visible = true;
                    // The point-picker button sits 60 pixels right of the title's current width.
                    this.btnCheckinList.Location = new Point(lblNavigationTitle.Width + 60, 3);
                }

                //展览会的参会人「链接」按钮
                //管理展商证件链接
                if (view is UcAttendeeList)
                {
                    if (ClientRuntimes.Settings.IsExhibitionBvent)
                    {
                        this.spiltLine.Visible = true;
                        this.lkExhibitionAttendee.Visible = true;
                        this.lkExhibitionAttendee.Location = new Point(lblNavigationTitle.Width + lkAttendee.Width + 10 + 30, 5);
                    }
                    else
                    {
                        this.spiltLine.Visible = false;
                    }
                        
                    this.lkAttendee.Visible = true;
                    this.lkAttendee.Location = new Point(lblNavigationTitle.Width + 30, 5);
                }
                else
                {
                    this.lkExhibitionAttendee.Visible = false;
                    this.lkAttendee.Visible = false;
                    this.spiltLine.Visible = false;
                }

                // Returning to a menu root page releases the sub-page being left. Root pages are
                // only hidden, so they are reused on the next menu switch.
                if (this.ucMenu.IsMenuLinkControl(c) && _lastActiveControl != null && !this.ucMenu.IsMenuLinkControl(_lastActiveControl))
                {
                    //关闭上一页面释放资源
                    _lastActiveControl.Dispose();
                }
                _lastActiveControl = c;
                c.Invalidate();
            }
        }

        /// <summary>
        /// Only the scan page has a background image: the large variant when maximized, the small
        /// one otherwise. Every other page clears it.
        /// </summary>
        private void ShowOrHideCheckinBackgroundImage(UcBase activeControl)
        {
            if (activeControl is UcScanView)
            {
                //设计要求最大化=>=> 背景图更大
                this.tableLayoutPanelRight.BackgroundImage = this.WindowState == FormWindowState.Maximized ? Properties.Resources.bg_checkin_big : Properties.Resources.bg_checkin_small;
            }
            else
            {
                this.tableLayoutPanelRight.BackgroundImage = null;
            }
        }

        /// <summary>
        /// Recomputes the header for the page that is now on top. Menu root pages and the
        /// add-attendee web page have no back button, while sub-pages do. Clerks never see the back
        /// button.
        /// </summary>
        private void ShowOrHideGobackButton(UcBase c)
        {
            if (c != null)
            {
                this.ShowOrHideCheckinBackgroundImage(c);
                // The check-in list button is hidden for every page here. ShowView shows it again
                // only for the scan page.
                this.btnCheckinList.Visible = false;
                if (this.ucMenu.IsMenuLinkControl(c) || (c is UcAddAttendeeWebView))
                {
                    btnGoback.Visible = false;
                    // Both callers write the title again right after this method (ShowView after
                    // adding, ControlRemoved on the next line). The text set here does not persist
                    // on those paths.
                    lblNavigationTitle.Text = "新增参会人";
                    lblNavigationTitle.Location = new Point(26,1);
                }
                else
                {
                    btnGoback.Visible = true;
                    lblNavigationTitle.Location = new Point(60, 1);
                }
                if (ClientRuntimes.IsClerk())
                {
                    btnGoback.Visible = false;
                }
            }
        }

        private void PanelUcContainer_ControlAdded(object sender, ControlEventArgs e)
        {
            this.ShowOrHideGobackButton(e.Control as UcBase);
        }

        private void PanelUcContainer_ControlRemoved(object sender, ControlEventArgs e)
        {
            // When the panel becomes empty, the header is left unchanged.
            if (this.attendeDownloading.Controls.Count > 0)
            {
                var c = this.attendeDownloading.Controls[0] as UcBase; //第一个控件
               
                if (c != null)
                {
                    this.ShowOrHideGobackButton(c);
                    lblNavigationTitle.Text = c.Title;
                }
            }
        }

        private void BtnGoback_Click(object sender, EventArgs e)
        {
            GoBack();
        }

        /// <summary>
        /// Opens or closes the scan page's point picker below the button, shifted 232 pixels to the
        /// left but never left of x=50. Example: a button at x=300 gives 68; a button at x=200
        /// gives -32, so 50 is kept.
        /// </summary>
        private async void btnCheckinList_Click(object sender, EventArgs e)
        {
            if (_lastActiveControl != null && _lastActiveControl is UcScanView)
            {
                var location = new Point(50, 1);
                if (this.btnCheckinList.Location.X - 232 > 50)
                {
                    location.X = this.btnCheckinList.Location.X - 232;
                }
                await (_lastActiveControl as UcScanView).ShowOrCloseSelectSpotView(location);
            }
        }

        /// <summary>
        /// 链接跳转 参会人管理页面
        /// </summary>
        private async void lkAttendee_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the web attendee management page in the default browser. The path depends on
            // the event: light events use the light-site redirect, and all others use the main
            // site, with exhibitions adding the Expo source type. Any failure, including getting
            // the auth code, is shown as an error.
            try
            {
                var webAuthCode = await _presenter.GetWebAuthCodeAsync().ConfigureAwait(true);
                var orgId = ClientRuntimes.Settings.TopOrgId;
                var relationType = ClientRuntimes.Settings.SelectedBvent.RelationType;
                var industryType = ClientRuntimes.Settings.SelectedBvent.IndustryType;
                var gotoUrl = "";
                var redirectUrl = "";

                //光会议
                if (relationType == "LightEvent")
                {
                    gotoUrl = "home/manage/event/" + ClientRuntimes.Settings.SelectedBventId + "/attendees/list?isEdit=1&backHomeType=manage.eventList";
                    redirectUrl = HttpHelper.BuildEventLightSiteRedirectUrl(webAuthCode, gotoUrl ?? "");
                }
                else
                {
                    //正式会议
                    if (industryType == "Exhibition")
                    {
                        gotoUrl = "home/bventManage/bvent/" + ClientRuntimes.Settings.SelectedBventId + "/attendees/list?srcType=" + "Expo"+ "&orgId=" + orgId + "&language=" + ClientRuntimes.Settings.Language;
                    }
                    else
                    {
                        gotoUrl = "home/bventManage/bvent/" + ClientRuntimes.Settings.SelectedBventId + "/attendees/list?orgId=" + orgId + "&language=" + ClientRuntimes.Settings.Language;
                    }
                    
                    redirectUrl = HttpHelper.BuildBventSiteRedirectUrl(webAuthCode, gotoUrl ?? "");
                }

                // OpenUrl returning false is taken to mean no default browser is set, and the user
                // is asked to set one.
                bool openUrl = HttpHelper.OpenUrl(redirectUrl);
                if (!openUrl)
                {
                    MessageBoxEx.ShowWarning("请设置默认浏览器", "");
                }

            }
            catch (Exception ex)
            {
                ShowError(ex.Message, "");
            }
        }

        /// <summary>
        /// Leaves the current event after confirmation. Pending badge print tasks block the switch
        /// entirely, and the user is told to cancel them first.
        /// </summary>
        private async void UcLogo_BventSwitchOut(object sender, EventArgs e)
        {
            if (MessageBoxEx.ShowQuestion(ResourceVisitor.GetString("TopMenu_Tips_SwitchOutBvent", "确定要退出当前会议吗？"), "", ResourceVisitor.GetString("System_Btn_Confirm", "确定")) == DialogResult.OK)
            {
                if (PrintJobScheduler.Instance.GetPrintTaskCount(true) > 0)
                {
                    using(var frm = new FrmPrintJobRunningWarn()
                    {
                        Message = "胸卡打印任务正在进行中，请等待打印任务结束",
                        Descrption = "如需切换会议，请先取消胸卡打印任务"
                    })
                    {
                        frm.ShowDialog();
                    }
                    return;
                }
                using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "正在切换会议..."), this, false))
                {
                    // On success the settings are saved and the event list shown. On failure the
                    // user stays in the current event. The loading layer covers the whole switch.
                    if (await _presenter.SwitchOutBventAsync())
                    {
                        //添加切换 重新加载相关信息
                        this.SaveRuntimeSettings();
                        this.ShowSelectBventView();
                    }
                    else
                    {
                        ShowWarning("切换会议失败", "警告");
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the main layout with a full-window event list added straight to the form. The
        /// list stays until its completion handler disposes it.
        /// </summary>
        private void ShowSelectBventView()
        {
            this.ClearOldSelectView();
            this.tableLayoutPanelAll.Visible = false;
            this.menuFoldButton.Visible = false;
            _ucEventList = new UcEventList()
            {
                Dock = DockStyle.Fill,
                Name = "Select"
            };
            this.Controls.Add(_ucEventList);
            _ucEventList.SelectBventCompleted += UcSelectEvent_SelectBventCompleted;

        }

        /// <summary>
        /// Runs when an event has been picked. The presenter loads it before the layout becomes
        /// visible, and making the layout visible also brings back the fold toggle.
        /// </summary>
        private void UcSelectEvent_SelectBventCompleted(object sender, EventArgs e)
        {
            this.SafeRunMethod(() =>
            {
                this._presenter.InitView(new string[] { ClientRuntimes.Settings.SelectedBventId });
                if (ClientRuntimes.Settings.SelectedBvent?.IndustryType == "Exhibition")
                {
                    // Exhibition events reuse the same resource key but fall back to a different
                    // default text.
                    lkAttendee.Text = ResourceVisitor.GetString("DataManage_Menu_WebLink_Attendees", "管理观众");
                }

                // The menu is reset for a non-clerk with no check-in point type, since clerks
                // reach the layout through the check-in point picker instead.
                this.ucMenu.ResetMenuItems(false, "");
                this.tableLayoutPanelAll.Visible = true;
                (sender as UcBase).Dispose();
            });
        }

        /// <summary>
        /// Same pattern as the event list, for clerks who must choose a check-in point. The picker
        /// fills the form until its completion handler disposes it.
        /// </summary>
        public void ShowSelectCheckinPointView()
        {
            this.ClearOldSelectView();
            this.tableLayoutPanelAll.Visible = false;
            this.menuFoldButton.Visible = false;
            this._ucCheckinPointLists = new UcCheckinPointLists()
            {
                Dock = DockStyle.Fill,
            };
            this.Controls.Add(this._ucCheckinPointLists);
            this._ucCheckinPointLists.SelectCheckinPointCompleted += _ucCheckinPointLists_SelectCheckinPointCompleted;
        }

        private void _ucCheckinPointLists_SelectCheckinPointCompleted(object sender, EventArgs e)
        {
            this.SafeRunMethod(() =>
            {
                // The stored event is loaded under a loading layer. The menu is then reset with
                // the clerk flag and an empty check-in point type before the layout is revealed.
                using (new LoadingLayer("正在加载数据...", this, false))
                {
                    this._presenter.InitView(new string[] { ClientRuntimes.Settings.SelectedBventId });
                    this.ucMenu.ResetMenuItems(ClientRuntimes.IsClerk(), "");
                    this.tableLayoutPanelAll.Visible = true;
                    (sender as UcBase).Dispose();
                }
            });
        }

        /// <summary>
        /// Removes and disposes every picker page left on the form. Matches are collected first
        /// because removing children inside the first loop would change the collection being
        /// enumerated.
        /// </summary>
        private void ClearOldSelectView()
        {
            List<UcEventList> ucEventLists = new List<UcEventList>();
            List<UcCheckinPointLists> ucCheckinPointLists = new List<UcCheckinPointLists>();
            foreach (Control item in this.Controls)
            {
                if (item is UcEventList ucEventList)
                {
                    ucEventLists.Add(ucEventList);
                }

                if (item is UcCheckinPointLists ucCheckinPointList)
                {
                    ucCheckinPointLists.Add(ucCheckinPointList);
                }
            }

            foreach (var ctrl in ucEventLists)
            {
                this.Controls.Remove(ctrl);
                ctrl.Dispose();
            }

            foreach (var ctrl in ucCheckinPointLists)
            {
                this.Controls.Remove(ctrl);
                ctrl.Dispose();
            }
        }

        /// <summary>
        /// Runs a manual sync only when the sync dialog returns OK. Afterwards the active page is
        /// refreshed, but only if it is a menu root page.
        /// </summary>
        private async void lblSync_Click(object sender, EventArgs e)
        {
            var dr = new FrmDataSync().ShowDialog();
            if (dr != DialogResult.OK) return;
            using (new LoadingLayer(ResourceVisitor.GetString("SyncAvatar_Tips_Synchronizing", "同步数据中，请稍后..."), this, true))
            {
                await this._presenter.ExecuteActivedBventDataSyncAsync();
            }
            if (_lastActiveControl != null && this.ucMenu.IsMenuLinkControl(_lastActiveControl))
            {
                this.SafeRunMethod(() =>
                {
                    (_lastActiveControl as IMenuLinkView).RefreshView();
                });
            }
        }

        /// <summary>
        /// Runs every 5 seconds. The red dot is hidden first and shown again only when at least one
        /// check-in record still waits for upload.
        /// </summary>
        private async void timerNeedUploadCheckinRecord_Tick(object sender, EventArgs e)
        {
            this.lblHasSync.Visible = false;
            if (_dataSyncPersenter != null)
            {
                long checkinCount = await _dataSyncPersenter.GetNeedUploadCheckinRecordCountAsync().ConfigureAwait(true);
                if (checkinCount > 0 )
                {
                    this.lblHasSync.Visible = true;
                }
            }
        }

        /// <summary>
        /// Every 10 seconds the presenter refreshes the current event.
        /// </summary>
        private void timerUpdateBvent_Tick(object sender, EventArgs e)
        {
            _presenter.RefreshCurrentBvent();
        }

        /// <summary>
        /// Checked once in OnShown. When true, this form never starts the new-version check.
        /// </summary>
        public bool IsDisableDectectNewVersion { get; set; }

        /// <summary>
        /// Set when the user declines the upgrade dialog.
        /// </summary>
        public bool IsCancelUpgrade { get; private set; }

        /// <summary>
        /// Version detection starts only after the window is first shown. A completed detection
        /// comes back through Default_DetectNewVersionCompleted.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (!IsDisableDectectNewVersion)
            {
                AppVerionMonitor.Default.StartDetectNewVersion();
            }
        }
        public static FrmMain Instance { get; private set; }
        public override ToolTip DefaultToolTip => this.toolTipDefault;
        /// <summary>
        /// The setter goes through SafeRunMethod, so callers outside the form's own handlers can
        /// set the subtitle too.
        /// </summary>
        public string SubTitle
        {
            get => this.lblNavigationSubTitle.Text;
            set
            {
                this.SafeRunMethod(() => {
                    this.lblNavigationSubTitle.Text = value;
                });
            }
        }

        /// <summary>
        /// Mirrors the event title into the logo whenever the event changes. A null event clears
        /// the logo title.
        /// </summary>
        public override BventAggregate.Bvent DataContext
        {
            get
            {
                return base.DataContext;
            }
            set
            {
                base.DataContext = value;
                ucLogo.Title = value?.Title;
            }
        }

        /// <summary>
        /// Accepting the upgrade logs whether it is required, shuts CEF down and exits the
        /// application. Declining only records the choice in IsCancelUpgrade.
        /// </summary>
        private void Default_DetectNewVersionCompleted(object sender, DetecteNewVersionCompletedEventArgs e)
        {
            this.SafeRunMethod(() =>
            {
                FrmCheckUpgrader frmCheckUpgrader = new FrmCheckUpgrader(e.AppNewVersion);
                DialogResult dr = frmCheckUpgrader.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    Console.Out.WriteLine($"Start Upgrade：{e.AppNewVersion.IsRequired}");
                    CefConfig.Shutdown();
                    Application.Exit();
                }
                else
                {
                    IsCancelUpgrade = true;
                }
            });
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Every close path, including CloseApp and a cancelled re-login, shuts CEF down here.
            this.SafeRunMethod(CefConfig.Shutdown);
        }

        /// <summary>
        /// Opens the exhibitor documents page for exhibition events only, through the expo-site
        /// redirect with the current language. Other event types return at once. Errors are shown
        /// the same way as for the attendee link.
        /// </summary>
        private async void lkExhibitionAttendee_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (ClientRuntimes.Settings.SelectedBvent.IndustryType != BventAggregate.IndustryType.Exhibition.Code) return;
                var webAuthCode = await _presenter.GetWebAuthCodeAsync().ConfigureAwait(true);
                var orgId = ClientRuntimes.Settings.TopOrgId;
                var relationType = ClientRuntimes.Settings.SelectedBvent.RelationType;
                var gotoUrl = "";
                var redirectUrl = "";

                gotoUrl = "bventManage/bvent/" + ClientRuntimes.Settings.SelectedBventId + $"/documentsManage/list?language={ClientRuntimes.Settings.Language}";
                redirectUrl = HttpHelper.BuildEventExpoSiteRedirectUrl(webAuthCode, gotoUrl ?? "");
                bool openUrl = HttpHelper.OpenUrl(redirectUrl);
                if (!openUrl)
                {
                    MessageBoxEx.ShowWarning("请设置默认浏览器", "");
                }

            }
            catch (Exception ex)
            {
                ShowError(ex.Message, "");
            }
        }

        /// <summary>
        /// Refreshes the active page when it supports IMenuLinkView. Other pages ignore the click.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (_lastActiveControl != null && _lastActiveControl is IMenuLinkView)
            {
                var location = new Point(50, 1);
                if (this.btnCheckinList.Location.X - 232 > 50)
                {
                    location.X = this.btnCheckinList.Location.X - 232;
                }
                (_lastActiveControl as IMenuLinkView).RefreshView();
            }
        }
    }
}
