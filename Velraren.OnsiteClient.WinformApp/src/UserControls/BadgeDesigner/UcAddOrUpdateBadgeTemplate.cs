/*
 * Lets staff name a badge template, choose its card size and the revocable flag, and then hands
 * the template to FrmDesigner, which calls back into the public view methods to save, save as a
 * copy or test print. With a design id, OnLoad fetches the template through the presenter and
 * opens the designer at once; with no id it builds an empty template and waits for a size. Every
 * size panel event goes through RefreshSelectedSize, which stores _selectedSize and enables Next
 * only when that size is not empty. Next validates, writes the name, flag and size into
 * DataContext, then opens the designer. The presenter and the designer both receive this control,
 * and SaveSuccessed assumes ShowDesigner has already run.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.BadgeDesigner;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;

namespace Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner
{
    public partial class UcAddOrUpdateBadgeTemplate : BaseControls.UcBase, IAddOrUpdateBadgeTemplateView
    {
        /// <summary>
        /// Empty means a new template; a non-blank id means edit mode, which skips the size step
        /// and changes what an Abort from the designer does.
        /// </summary>
        private string _designId;
        private readonly AddOrUpdateBadgeTemplatePresenter _presenter;
        /// <summary>
        /// Kept only so SaveSuccessed can dispose the designer; it is set in ShowDesigner and
        /// nowhere else.
        /// </summary>
        private FrmDesigner _frmDesigner;
        /// <summary>
        /// 选择的胸卡尺寸
        /// </summary>
        private Size _selectedSize;

        /// <summary>
        /// 初始化<see cref="UcAddOrUpdateBadgeTemplate"/>类的新实例。构造函数
        /// </summary>
        ///  <param name="designId">胸卡设计Id</param>
        public UcAddOrUpdateBadgeTemplate(string designId = "")
        {
            _designId = designId;
            InitializeComponent();
            // Created after InitializeComponent, so the presenter receives a view whose child
            // controls already exist.
            _presenter = new AddOrUpdateBadgeTemplatePresenter(this);
        }

        /// <summary>
        /// 加载完成后，处理逻辑
        /// </summary>
        /// <param name="e">一个System.EventArgs包含事件数据。</param>
        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // 编辑胸卡设计
            if (!string.IsNullOrWhiteSpace(_designId))
            {
                // After the await, OnLoad resumes on the UI thread. In edit mode no size panel is
                // preselected, so _selectedSize stays empty here.
                DataContext = await _presenter.GetBadgeTemplate(_designId);
                if (!_designId.IsNullOrWhiteSpace())
                {
                    tbName.Text = DataContext.Title;
                    cbIsPersonCode.Checked = DataContext.IsPersonCode;
                    // ShowDialog is modal, so the tooltip and text setup below runs only after the
                    // designer closes.
                    ShowDesigner();
                }
            }
            else // 新建胸卡设计
            {
                // Papers starts as an empty list so the Next handler can Add the front paper. Next
                // stays disabled until a size panel reports a selection.
                DataContext = new BadgeTemplate { Papers = new List<BadgePaper>() };
                btnToNext.Enabled = false;
                if (DataContext.FrontStyle != null)
                {
                    // The (int) cast drops any fraction of the stored width and height before they
                    // are compared with the panels' whole-millimetre PageSize.
                    var size = new Size((int)DataContext.FrontStyle.Width, (int)DataContext.FrontStyle.Height);
                    PanelSelectSize selectPanel = null;
                    foreach (var container in this.flowLayoutPanelSizeContainer.Controls)
                    {
                        // Only preset panels are matched by PageSize. For example, a FrontStyle of
                        // 85 by 120 selects ucSelectSizePanel85x120 and the loop stops.
                        if (container != ucSelectSizePanelUserDefined && container is PanelSelectSize)
                        {
                            var containerPanel = (PanelSelectSize)container;
                            if (containerPanel.PageSize == size)
                            {
                                selectPanel = containerPanel;
                                selectPanel.Selected = true;
                                break;
                            }
                        }
                    }
                    // No preset matched, so the custom panel is selected and given the stored
                    // size.
                    if (selectPanel == null)
                    {
                        ucSelectSizePanelUserDefined.Selected = true;
                        ucSelectSizePanelUserDefined.IsSupportUserDefined = true;
                        ucSelectSizePanelUserDefined.UserDefinedSize = size;
                    }
                }
                tbName.Focus();
            }

            var tooltip = new ToolTip();
            tooltip.SetToolTip(pbPersonCode, ResourceVisitor.GetString("Badge_Design_Remark_Enabling_RevocableBadge", "开启后仅最新打印的证件有效"));

            lblName.Text = ResourceVisitor.GetString("Badge_Name", "胸卡名称");
            tbName.TipText = ResourceVisitor.GetString("Badge_Design_Tips_EmptyBadgeName", "请输入胸卡名称");
            lblSelectSize.Text = ResourceVisitor.GetString("Badge_Design_SelectSize", "选择胸卡尺寸(mm)");

            cbIsPersonCode.Text = ResourceVisitor.GetString("Badge_Design_RevocableBadge", "一证一码");


            // Written after the preselection above, so the label reads 0 by 0 until the next
            // RefreshSelectedSize call.
            lblSize.Text = string.Format(ResourceVisitor.GetString("Badge_Design_SelectedSize", "当前选择尺寸：宽{0}mm 高{1}mm"), 0, 0);
            btnCancel.Text = ResourceVisitor.GetString("System_Btn_Cancel", "");
            btnToNext.Text = ResourceVisitor.GetString("System_Btn_Next", "");
        }
        /// <summary>
        /// 为参会者类型绑定内容。
        /// </summary>
        private async Task BindAttendeeTypesAsync()
        {
            var attendeeTypes = await _presenter.GetBventAttendeeTypesAsync();
            var bindingSource = new BindingSource { DataSource = attendeeTypes };
        }
        /// <summary>
        /// 刷新选择胸卡尺寸
        /// </summary>
        /// <param name="selectedPanel">The selected panel.</param>
        private void RefreshSelectedSize(PanelSelectSize selectedPanel)
        {
            // A null or deselected panel leaves _selectedSize unchanged but still refreshes the
            // button and label. The custom panel reports UserDefinedSize and presets report
            // PageSize. Picking the 95x120 preset gives "95, 120" and enables Next; a custom size
            // of 0 by 0 is empty and disables Next.
            if (selectedPanel != null && selectedPanel.Selected)
            {
                _selectedSize = selectedPanel.IsSupportUserDefined ? selectedPanel.UserDefinedSize : selectedPanel.PageSize;
            }
            var enable = !_selectedSize.IsEmpty;
            btnToNext.Enabled = enable;
            lblSize.Text = string.Format(ResourceVisitor.GetString("Badge_Design_SelectedSize", "当前选择尺寸：宽{0}mm 高{1}mm"), _selectedSize.Width, _selectedSize.Height);
        }
        /// <summary>
        /// 尺寸发生改变时处理逻辑。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">包含有关AF大小的数据选择状态的时候发生变化。</param>
        private void ucSelectSizePanel95x130_SelectStateChanged(object sender, Views.EventArgs.SelectStateChangedEventArgs e)
        {
            // Shared by all five panels. Deselection events are ignored because the newly selected
            // panel raises its own event.
            if (e.Selected)
            {
                var panel = sender as PanelSelectSize;
                this.SafeRunMethod(delegate
                {
                    RefreshSelectedSize(panel);
                });
            }
        }
        /// <summary>
        /// 自定义尺寸改变时，刷新选择的胸卡尺寸
        /// </summary>
        private void ucSelectSizePanelUserDefined_UserDefinedSizeChanged(object sender, EventArgs e)
        {
            // Custom size edits count only while the custom panel is the selected one.
            if (ucSelectSizePanelUserDefined.Selected)
            {
                RefreshSelectedSize(ucSelectSizePanelUserDefined);
            }
        }
        /// <summary>
        /// 处理Control.EnabledChanged事件。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">包含事件数据。</param>
        private void btnToNext_EnabledChanged(object sender, EventArgs e)
        {
            // The disabled color matches the lblSize text color.
            this.btnToNext.ForeColor = this.btnToNext.Enabled ? Color.White : Color.FromArgb(75, 96, 107);
        }
        /// <summary>
        /// 验证属性设置
        /// </summary>
        /// <returns>true 属性验证通过，否则为false。</returns>
        private async Task<bool> CanToNextStep()
        {
            // Checks run in a fixed order: blank name, then empty size, then the asynchronous
            // title lookup. The first failure shows an error and returns false.
            if (string.IsNullOrEmpty(tbName.Text.Trim()))
            {
                ShowError("请输入一个有效的胸卡名称！", "错误");
                tbName.Focus();
                return false;
            }
            if (_selectedSize.IsEmpty)
            {
                ShowError("请选择一个有效的胸卡尺寸！", "错误");
                return false;
            }
            var title = tbName.Text.Trim();
            // Whitespace is trimmed before the lookup, the same way the title is trimmed when it
            // is stored.
            if (await CheckTitleIsExistedAsync(title))
            {
                ShowError(ResourceVisitor.GetString("Badge_Design_Tips_ExitsBadgeName", "当前胸卡名称已经存在，请重新输入！"), "错误");
                tbName.Focus();
                return false;
            }

            return true;
        }

        private async void btnEnter_ClickAsync(object sender, EventArgs e)
        {
            if (!await CanToNextStep())
            {
                return;
            }
            // Only reached after validation, so Title is never blank here.
            DataContext.Title = tbName.Text.Trim();
            DataContext.IsPersonCode = cbIsPersonCode.Checked;

            // An existing front style is resized in place; otherwise a new "Front" paper carrying
            // the chosen size is added to Papers.
            if (DataContext.FrontStyle != null)
            {
                DataContext.FrontStyle.Height = _selectedSize.Height;
                DataContext.FrontStyle.Width = _selectedSize.Width;
            }
            else
            {
                DataContext.Papers.Add(new BadgePaper
                {
                    Height = _selectedSize.Height,
                    Width = _selectedSize.Width,
                    Type = "Front"
                });
            }
            //保存属性设置
            var conditionId = await SaveAttendeeCondition(DataContext.ConditionId);
            // ConditionId is replaced only by a non-blank result, so a blank return keeps the
            // existing value.
            if (!conditionId.IsNullOrWhiteSpace())
            {
                DataContext.ConditionId = conditionId;
            }
            ShowDesigner();
        }
        private void ShowDesigner()
        {
            // The field list is read from the presenter each time the designer opens.
            var fields = _presenter.GetBadegeFields();

            _frmDesigner = new FrmDesigner(this, fields);
            // An Abort in edit mode leaves this screen. In create mode the screen stays, so the
            // name and size can be changed and Next pressed again.
            if (_frmDesigner.ShowDialog(this) == DialogResult.Abort && !string.IsNullOrWhiteSpace(_designId))
            {
                MainContainer.GoBack(false);
                Dispose();
            }
        }
        private async Task<string> SaveAttendeeCondition(string conditionId)
        {
           
            return "";
        }
        /// <summary>
        /// 检查名称是否已经存在 
        /// </summary>
        /// <param name="title">The title.</param>
        /// <returns>true如果“名称是已经存在，否则为false。</returns>
        public async Task<bool> CheckTitleIsExistedAsync(string title)
        {
            // A match on the template's own Id is ignored, so editing template A and keeping its
            // title X does not count as a duplicate.
            var designs = await _presenter.GetDesignByTitleAsync(title);
            return designs.Any(t => t.Id != DataContext.Id);
        }
        public BadgeTemplate DataContext { get; set; }
        /// <summary>
        /// 保存属性设置
        /// </summary>
        /// <returns>一个执行异步操作后的返回值</returns>
        public async Task<bool> DoSaveAsync()
        {
            // Stamps the event id and edit time before the presenter saves.
            RefreshDesignData();
            return await _presenter.SaveAsync(true);
        }
        /// <summary>
        /// 刷新最后编辑时间和 BventId
        /// </summary>
        private void RefreshDesignData()
        {
            DataContext.BventId = Settings.SelectedBventId;
            DataContext.LatestUpdatedDate = DateTime.Now;
        }
        /// <summary>
        /// 另存为新模版
        /// </summary>
        /// <returns>一个执行异步操作后的返回值</returns>
        public async Task<bool> DoSaveAsAsync()
        {
            RefreshDesignData();
            // Save-as edits DataContext in place. Clearing the template, paper and layer ids makes
            // the save create new records, and afterwards this screen holds the copy. FrontStyle
            // must be non-null here.
            DataContext.Id = "";
            DataContext.FrontStyle.Version = "0";
            DataContext.CreatedDate = DateTime.Now;
            // One timestamp is used for every date, so the copy's created and updated times are
            // equal.
            DataContext.LatestUpdatedDate = DataContext.CreatedDate;
            DataContext.FrontStyle.CreateTime = DataContext.CreatedDate;
            DataContext.FrontStyle.UpdateTime = DataContext.CreatedDate;
            DataContext.ApplyJoinPriority = null;
            if (DataContext.Papers.Any())
            {
                foreach (var p in DataContext.Papers)
                {
                    p.Id = "";
                    p.TemplateId = "";
                    // Each paper's Layers must be non-null here.
                    if (p.Layers.Any())
                    {
                        foreach (var d in p.Layers)
                        {
                            d.Id = "";
                            d.PaperId = "";
                        }
                    }
                }
            }
            return await _presenter.SaveAsync(true);
        }
        /// <summary>
        /// 设计者视图接口保存成功的意见。
        /// </summary>
        public void SaveSuccessed()
        {
            // The message is shown before SaveSucceed is raised; navigation and disposal of the
            // designer and then this control follow in that order.
            ShowMessage(ResourceVisitor.GetString("System_Tips_SaveSuccessful", "保存成功！"), "提示");
            SaveSucceed?.Invoke(this, new EventArgs());
            MainContainer.GoBack(false);
            // Mono: a modal form disposed without closing leaves its owner disabled
            _frmDesigner.DialogResult = DialogResult.OK;
            _frmDesigner.Dispose();
            Dispose();
        }
        /// <summary>
        /// 处理完设计后逻辑
        /// </summary>
        public event EventHandler SaveSucceed;
        /// <summary>
        /// 打印试印
        /// </summary>
        /// <param name="design">当前胸卡设计</param>
        public void PrintTest(BadgeTemplate design)
        {
            // The attendee picker is disposed when the block exits, whether or not a print
            // happens.
            using (var frm = new FrmSelectPrintTestAttendee())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Prints the design passed in by the designer, not DataContext.
                    _presenter.PrintTest(frm.SelectedAttendee, design);
                }
            }
        }
        /// <summary>
        /// 选择的签到。
        /// </summary>
        /// <returns>一个执行异步操作后的返回值</returns>
        public async Task<IList<CheckinPoint>> GetBventCheckinPointsAsync()
        {
            return await _presenter.GetEventAllSpotsAsync();
        }
        /// <summary>
        /// 返回上一页。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">包含事件数据。</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves without saving and disposes this control after navigating away.
            MainContainer.GoBack(false);
            Dispose();
        }
    }
}
