/*
 * Shows the screen templates of one screen type as a grid of cells, and lets staff open, close,
 * create, edit and delete them. The presenter fills the list through the Entites setter, which
 * rebuilds every cell. Create, edit and delete all end by calling RefreshList so the presenter
 * reloads the list. Opening and closing go through the shared ExternalScreenMonitor singleton. The
 * monitor also raises a process-exited event, which this control subscribes to while it lives.
 * Only one screen may be active at a time, and edit and delete are refused while any screen is
 * active.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.BventImages;
using Velraren.OnsiteClient.AppInfrastructure.ExternalScreen;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.ExternalScreen
{
    /// <summary>
    /// 扩展屏模板列表
    /// </summary>
    [DesignTimeVisible(true)]
    public partial class UcScreenTemplateList : UcBase, IExtScreenTemplateListView
    {
        /// <summary>
        /// Create一个扩展屏模板列表
        /// </summary>
        /// <param name="screenType">扩展屏类型，详见ScreenTypes</param>
        public UcScreenTemplateList(string screenType)
        {
            // The check runs before any control is built, so a blank type never reaches the
            // no-data message or the create view.
            if (string.IsNullOrWhiteSpace(screenType))
            {
                throw new ArgumentNullException(nameof(screenType));
            }
            this.ScreenType = screenType;
            InitializeComponent();
            _presenter = new ExtScreenTemplateListPresenter(this);
            // The monitor is a singleton that outlives this control, so the handler is removed on
            // Disposed. Without that, the monitor would keep a disposed control alive and still
            // call into it.
            ExternalScreenMonitor.Instance.ExtScreenProcessExited += Instance_ExtScreenProcessExited;
            this.Disposed += (s, e) =>
            {
                ExternalScreenMonitor.Instance.ExtScreenProcessExited -= Instance_ExtScreenProcessExited;
            };

            // Clerks cannot create screens, so both create buttons are hidden: the one above the
            // grid and the one in the empty state.
            this.btnCreateNew.Visible = !ClientRuntimes.IsClerk();
            this.btnCreate.Visible = !ClientRuntimes.IsClerk();
        }

        /// <summary>
        /// 扩展屏类型
        /// <remarks>详见ScreenTypes</remarks>
        /// </summary>
        public string ScreenType { get; private set; }

        private readonly ExtScreenTemplateListPresenter _presenter;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Loading is triggered here rather than in the constructor, so the presenter fills
            // Entites once the control is being shown.
            this.RefreshList();

            var screenTypeDesc = ScreenTypes.GetName(this.ScreenType);
            lblNoDataMessage.Text = $"您还未创建{screenTypeDesc}";
        }

        #region IExtScreenTemplateListView

        private IList<ScreenStyleTemplate> _templates;
        /// <summary>
        /// 扩展屏模板列表
        /// </summary>
        public IList<ScreenStyleTemplate> Entites
        {
            get { return _templates; }
            set
            {
                // A null list becomes an empty one, so the getter and the Any() call in BindData
                // never see null.
                _templates = value ?? new List<ScreenStyleTemplate>();
                this.BindData();
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            // Every refresh discards all cells and builds new ones from the current list, so a
            // cell's state lives only until the next refresh.
            var oldCells = this.flowLayoutPanel.Controls.Cast<Control>().ToList();
            this.flowLayoutPanel.Controls.Clear();
            foreach (var oldCell in oldCells)
            {
                oldCell.Dispose();
            }

            if (this.Entites.Any())
            {
                foreach (var item in Entites)
                {
                    // IsDisplayed is taken from the monitor's current template id, so a screen
                    // that is still open keeps its displayed state across a rebuild.
                    var cell = new UcScreenTemplateTableCell(item, true)
                    {
                        Margin = new Padding(0, 10, 25, 15),
                        IsDisplayed = ExternalScreenMonitor.Instance.DisplayScreenTemplateId == item.Id,
                    };
                    cell.Editing += this.Cell_Editing;
                    cell.Deleting += this.Cell_Deleting;
                    cell.Displaying += this.Cell_Displaying;
                    this.flowLayoutPanel.Controls.Add(cell);
                }

                // tableLayoutPanelMain fills panelMain and lies over the empty-state picture,
                // label and "立即创建" button. Showing or hiding it switches between the grid and the
                // empty state.
                this.tableLayoutPanelMain.Visible = true;
            }
            else
            {
                this.tableLayoutPanelMain.Visible = false;
            }
        }

        /// <summary>
        /// Create扩展屏
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            var ucCreate = new UcCreateScreenTemplate(this._presenter, this.ScreenType);
            this.MainContainer.ShowView(ucCreate);

            // The create view has no result callback, so the list reloads when that view is
            // disposed.
            ucCreate.Disposed += UcCreate_Disposed;
        }

        private void UcCreate_Disposed(object sender, EventArgs e)
        {
            this.RefreshList();
        }


        /// <summary>
        /// 开启扩展屏
        /// </summary>
        private void Cell_Displaying(object sender, CancelEventArgs e)
        {
            var cell = (UcScreenTemplateTableCell)sender;
            // A displayed cell acts as a toggle and closes the screen. The checks below apply only
            // when opening a screen.
            if (cell.IsDisplayed)
            {
                ExternalScreenMonitor.Instance.CloseScreen();
            }
            else
            {
                // The checks run in order: linked check-in point, downloaded images, then one
                // active screen. Each sets e.Cancel so the cell is not marked displayed. A
                // self-help check-in screen passes the first check if either the attendee or the
                // exhibitor point id is set.
                if (cell.Template.ScreenType == "SelfHelpCheckin"
                    && string.IsNullOrWhiteSpace(cell.Template.CheckinSetting.CheckinPointIdOfAttendee)
                    && string.IsNullOrWhiteSpace(cell.Template.CheckinSetting.CheckinPointIdOfExhibitor))
                {
                    MessageBoxEx.ShowWarning("请先关联签到点，然后开启扩展屏");
                    e.Cancel = true;
                    return;
                }

                if (!this.IsScreenImageLoaded(cell.Template))
                {
                    MessageBoxEx.ShowWarning("扩展屏未下载完成");
                    e.Cancel = true;
                    return;
                }
                if (ExternalScreenMonitor.Instance.HasScreenActived)
                {
                    MessageBoxEx.ShowWarning("同时只能开启一个扩展屏");
                    e.Cancel = true;
                    return;
                }

                // The screen is opened with the check-in point currently selected in the client
                // settings.
                ExternalScreenMonitor.Instance.DisplayScreen(cell.Template, ClientRuntimes.Settings.SelectedCheckPointId);
            }
        }

        /// <summary>
        /// 扩展屏使用的资源文件是否已加载
        /// </summary>
        /// <param name="template"></param>
        /// <returns></returns>
        private bool IsScreenImageLoaded(ScreenStyleTemplate template)
        {
            // Returns false at the first image that is not yet present: the cover, then each page
            // background, then each element image. Blank paths and built-in images are skipped.
            // The IsDeleted test sits inside the element filter, so a deleted page's elements are
            // skipped while its background is still checked.
            var visitor = BventImageVisitorFactory.GetEventImageVisitor(template.BventId);
            if (!visitor.Exist(EventImageType.ExternalScreen, template.CoverPath))
            {
                return false;
            }

            if (!template.Pages.IsEmpty())
            {
                foreach (var page in template.Pages)
                {
                    if(!string.IsNullOrWhiteSpace(page.BackgroundImagePath) 
                        && !page.BackgroundImagePath.IsBuiltinImage()
                        && !visitor.Exist(EventImageType.ExternalScreen, page.BackgroundImagePath))
                    {
                        return false;
                    }

                    if (!page.Elements.IsEmpty())
                    {
                        foreach (var item in page.Elements.Where(t => !string.IsNullOrWhiteSpace(t.ImagePath) && !t.ImagePath.IsBuiltinImage() && !page.IsDeleted))
                        {
                            if (!visitor.Exist(EventImageType.ExternalScreen, item.ImagePath))
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 编辑扩展屏
        /// </summary>
        private void Cell_Editing(object sender, EventArgs e)
        {
            // Editing is refused while any screen is active, not only when this cell's screen is
            // the active one.
            if (ExternalScreenMonitor.Instance.HasScreenActived)
            {
                MessageBoxEx.ShowWarning("同时只能开启一个扩展屏");
                return;
            }
            var cell = (UcScreenTemplateTableCell)sender;

            // The dialog is modal. The list reloads after it closes whatever the result, because
            // the edit may already have saved changes.
            using(var frmUcUser = new FrmAddOrUpdateScreenWebView(cell.Template.Id))
            {
                frmUcUser.ShowDialog(this.ParentForm);
                this.RefreshList();
            }
        }

        /// <summary>
        /// 删除扩展屏
        /// </summary>
        private async void Cell_Deleting(object sender, EventArgs e)
        {
            var cell = (UcScreenTemplateTableCell)sender;
            // Deletion is refused while any screen is active, checked before the confirmation
            // dialog is shown.
            if (ExternalScreenMonitor.Instance.HasScreenActived)
            {
                MessageBoxEx.ShowWarning("扩展屏正在使用，无法删除！");
                return;
            }

            using (var frmMessageBox = new FrmQuestionMessageBox()
            {
                Descrption = "",
                Message = $"确定要删除 {cell.Template.Name} 吗？",
                OkButtonText = "确定删除",
            })
            {
                if (frmMessageBox.ShowDialog() == DialogResult.OK)
                {
                    // The loading layer stays up until the await finishes and is then disposed.
                    // The list reloads only when the presenter reports success.
                    using (var loading = new LoadingLayer("正在删除扩展屏模板...", this, false))
                    {
                        var success = await this._presenter.DeleteAsync(cell.Template.Id);
                        if (success)
                        {
                            this.RefreshList();
                        }
                    }
                }
            }
        }
        #endregion

        private void flowLayoutPanel_Click(object sender, EventArgs e)
        {
            this.flowLayoutPanel.Focus();
        }

        /// <summary>
        /// 刷新扩展屏模板列表
        /// </summary>
        public void RefreshList()
        {
            this._presenter.InitView();
        }

        private void Instance_ExtScreenProcessExited(object sender, ExtScreenProcessExitedArgs e)
        {
            this.SafeRunMethod(() =>
            {
                // Events without a start argument are ignored.
                if (e.StartArgument != null)
                {
                    // For the Round state, only the matching cell's displayed flag is cleared,
                    // without a round trip to the presenter. Any other state reloads the whole
                    // list.
                    if (e.StartArgument.State == ScreenState.Round)
                    {
                        foreach (Control item in this.flowLayoutPanel.Controls)
                        {
                            var ucTemplate = item as UcScreenTemplateTableCell;
                            if (ucTemplate != null)
                            {
                                if (ucTemplate.Template.Id == e.StartArgument.ScreenTemplateId)
                                {
                                    ucTemplate.IsDisplayed = false;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        RefreshList();
                    }
                }
            });
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Setting Dock to None and back to Fill makes the flow panel take the new size and lay
            // out its cells again. This is skipped while the parent form is minimized.
            if (this.ParentForm != null && this.ParentForm.WindowState != FormWindowState.Minimized)
            {
                this.flowLayoutPanel.Dock = DockStyle.None;
                this.flowLayoutPanel.Dock = DockStyle.Fill;
            }
        }
    }
}
