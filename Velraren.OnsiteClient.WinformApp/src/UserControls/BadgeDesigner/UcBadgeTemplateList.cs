/*
 * Shows badge templates as a grid of cards and sends each card's actions to a
 * BadgeTemplatePresenter. Whenever DoBindData receives templates, it clears the panel and fetches
 * attendee-type conditions and names once for the whole batch. It then builds one
 * UcBadgeTemplateTableCell per template, tagged with that template, and either loads the saved
 * cover image or asks the shared BadgeTemplateCoverGenerator to make one. The generator's
 * progress, success and failure events come back here, and the matching card is found by its Tag.
 * Create, edit, filter-condition and delete actions all end by calling MoveToFirstAsync to reload
 * the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Infrastructure;
using Newtonsoft.Json;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Entity.Aggregates;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.WinformApp.Properties;

namespace Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner
{
    [DesignTimeVisible(true)]
    public partial class UcBadgeTemplateList : TempUcChestCardDesignList
    {
        /// <summary>
        /// Built in the constructor with this control as its view; every load, save, delete and
        /// lookup on this screen goes through it.
        /// </summary>
        private readonly BadgeTemplatePresenter _presenter = null;
        private int _bindVersion = 0;
        #region Init

        public UcBadgeTemplateList()
        {
            InitializeComponent();
            // The presenter is created after InitializeComponent, so the designer controls already
            // exist when InitView runs.
            _presenter = new BadgeTemplatePresenter(this);
            _presenter.InitView();

            this.flowLayoutPanel.Paint += flowLayoutPanel_Paint;

            // DefaultGenerator is one shared instance, so these handlers hear about every template
            // it works on; a design with no card in this panel matches nothing in the loops below
            // and changes nothing.
            BadgeTemplateCoverGenerator.DefaultGenerator.GenerateSuccessed += DefaultGenerator_GenerateSuccessed;
            BadgeTemplateCoverGenerator.DefaultGenerator.Generating += DefaultGenerator_Generating;
            BadgeTemplateCoverGenerator.DefaultGenerator.GenerateFailed += DefaultGenerator_GenerateFailed;
        }

        /// <summary>
        /// Falls back to the no-photo image and restores the real title, which the Generating
        /// handler had replaced with progress text.
        /// </summary>
        private void DefaultGenerator_GenerateFailed(object sender, BadgeTemplateCoverGenerator.GenerateCoverImageFailedEventArgs e)
        {
            this.SafeRunMethod(() =>
            {
                foreach (Control control in this.flowLayoutPanel.Controls)
                {
                    if (control is UcBadgeTemplateTableCell cell)
                    {
                        // Tag and e.Design are compared as object references, so only the exact
                        // BadgeTemplate instance passed to GenerateCoverImage matches; after a
                        // reload builds new template objects, events for the old instances find no
                        // card. The first match ends the search.
                        if (control.Tag == e.Design)
                        {
                            cell.Thumb = Resources.SignIn_NotPhoto;
                            cell.Title = e.Design.Title;
                            break;
                        }
                    }
                }
            });
        }

        private void DefaultGenerator_Generating(object sender, BadgeTemplateCoverGenerator.GeneratingCoverImageEventArgs e)
        {
            this.SafeRunMethod(() =>
            {
                foreach (Control control in this.flowLayoutPanel.Controls)
                {
                    if (control is UcBadgeTemplateTableCell cell)
                    {
                        if (control.Tag == e.Design)
                        {
                            cell.Thumb = Resources.loading;
                            // Example: a Progress of 40 puts 40% at the end of the title, shown
                            // with the loading image until the success or failure handler replaces
                            // both.
                            cell.Title = $"正在生成...{e.Progress}%";
                            break;
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Shows the newly generated cover and puts back the template title that the progress text
        /// had replaced.
        /// </summary>
        private void DefaultGenerator_GenerateSuccessed(object sender, BadgeTemplateCoverGenerator.GenerateCoverImageSuccessedEventArgs e)
        {
            this.SafeRunMethod(() =>
            {
                foreach (Control control in this.flowLayoutPanel.Controls)
                {
                    if (control is UcBadgeTemplateTableCell cell)
                    {
                        if (control.Tag == e.Design)
                        {
                            cell.Thumb = e.CoverImage;
                            cell.Title = e.Design.Title;
                            break;
                        }
                    }
                }
            });
        }

        private void flowLayoutPanel_Paint(object sender, PaintEventArgs e)
        {
            // The centring measurement is done only for an empty panel; once any card is present
            // nothing is measured.
            if (this.flowLayoutPanel.Controls.Count <= 0)
            {
                using (Graphics g = this.flowLayoutPanel.CreateGraphics())
                {
                    Font font = Builtin.DefaultFont;
                    string drawString = "您还没有创建胸卡哟，快去新建一个吧~";

                    SizeF sizeF = g.MeasureString(drawString, font);

                    // Centres the message. For example, a 1024-wide panel and a 221-wide string
                    // give x = (1024 - 1 - 221) / 2 = 401.
                    float x = (this.flowLayoutPanel.Width - 1 - sizeF.Width) / 2;
                    float y = (this.flowLayoutPanel.Height - 1 - sizeF.Height) / 2;
                    g.DrawString(drawString, font, SystemBrushes.GrayText, x, y);
                }
            }
        }
        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // base.OnLoad runs first; the button caption is localized only after the first page of
            // templates has been requested and awaited.
            await _presenter.MoveToFirstAsync();
            btnCreateTemplate.Title = ResourceVisitor.GetString("Badge_Design_Create");
        }
        /// <summary>
        /// Runs as async void, so whoever calls it does not wait for the lookups below; the panel
        /// is cleared before them and stays empty while they run.
        /// </summary>
        protected override async void DoBindData(object entites)
        {
            var data = entites as List<BadgeTemplate>;
            var version = ++_bindVersion;
            var oldControls = this.flowLayoutPanel.Controls.Cast<Control>().ToList();
            this.flowLayoutPanel.Controls.Clear();
            foreach (var oldControl in oldControls)
            {
                oldControl.Dispose();
            }
            List<AttendeeFieldCondition> conditions = null;
            Dictionary<string, string> dicAttendeeTypes = null;
            // Conditions and attendee-type names are fetched once for all templates. When data is
            // null or empty both stay null, but then no cell is built to receive them.
            if (data != null && data.Any())
            {
                // Only templates with a non-blank ConditionId contribute; duplicate ids are passed
                // on as they are.
                var conditionIds = data.Where(t => !string.IsNullOrWhiteSpace(t.ConditionId)).Select(t => t.ConditionId).ToList();
                conditions = await _presenter.GetAttendeeTypeConditions(conditionIds);
                dicAttendeeTypes = await _presenter.GetBventAttendeeTypesAsync();
                if (version != _bindVersion)
                {
                    return;
                }
            }
            foreach (var design in data ?? new List<BadgeTemplate>())
            {
                // Front and side styles are forced onto the template's own BventId, changing the
                // BadgeTemplate objects in place before they reach the cells.
                if (design.FrontStyle != null && design.FrontStyle.BventId != design.BventId)
                {
                    design.FrontStyle.BventId = design.BventId;
                }
                if (design.SideStyle != null && design.SideStyle.BventId != design.BventId)
                {
                    design.SideStyle.BventId = design.BventId;
                }
                var ucCell = new UcBadgeTemplateTableCell(design, conditions, dicAttendeeTypes, true)
                {
                    Margin = new Padding(16, 10, 16, 20),
                    Title = design.Title,
                    Tag = design,
                    TextAlign = ContentAlignment.MiddleLeft,
                    BorderColor = Color.FromArgb(227, 227, 227)
                };
                var coverImagePath = design.GetDesignCoverImageFilePath();
                var hasCoverImage = File.Exists(coverImagePath);
                // A cover file that exists but fails to load is treated like a missing one, so it
                // will be regenerated.
                if (hasCoverImage)
                {
                    if (ImageHelper.SafeLoadImage(coverImagePath, out var image))
                    {
                        ucCell.Thumb = image;
                    }
                    else
                    {
                        hasCoverImage = false;
                    }
                }
                ucCell.Editing += ucCell_Editing;
                ucCell.Deleting += ucCell_DeletingAsync;
                ucCell.Copying += UcCell_Copying;
                ucCell.UpdateIsPersonCode += UpdateIsPersonCode;
                ucCell.Binding += UcCell_Binding;
                ucCell.UpdateAssociateAttendee += UcCell_UpdateAssociateAttendee;
                // Handlers are attached and the cell added to the panel before generation is
                // requested, so generator events, which look cards up in flowLayoutPanel.Controls,
                // can find it.
                this.flowLayoutPanel.Controls.Add(ucCell);

                if (!hasCoverImage)
                {
                    BadgeTemplateCoverGenerator.DefaultGenerator.GenerateCoverImage(design);
                }
            }

            // Repaints the panel, which runs the empty-state Paint handler again when no card was
            // added.
            this.flowLayoutPanel.Refresh();
        }
        #endregion

        /// <summary>
        /// 取消关联参会人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void UcCell_UpdateAssociateAttendee(object sender, CancelEventArgs e)
        {
            // Confirming flips UseFilterCondition on the card's own BadgeTemplate and saves it
            // while a loading layer covers this control; declining changes nothing.
            if (sender is UcBadgeTemplateTableCell cell && cell.Tag is BadgeTemplate design)
            {
                if (MessageBoxEx.ShowQuestion(ResourceVisitor.GetString("Badge_Design_Tips_Disabling_AssociateAttendee", "确认取消关联参会人？")) == DialogResult.OK)
                {
                    using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "正在取消关联参会人..."), this))
                    {
                        //取反
                        design.UseFilterCondition = !design.UseFilterCondition;
                        await _presenter.SaveBadgeTemplate(design);
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }

            // Set on every path, including a confirmed save, so the cell's own toggle is
            // suppressed whatever the user chose.
            e.Cancel = true; // Prevent toggle code
        }

        /// <summary>
        /// 证件筛选条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcCell_Binding(object sender, EventArgs e)
        {
            if (sender is UcBadgeTemplateTableCell cell && cell.Tag is BadgeTemplate design)
            {
                // Opens the filter-condition editor for this template; a successful save there
                // reloads the list through the same handler the add/update editor uses.
                var ucAddEdit = new UcSetBadgeTempFilterCondition(design);
                ucAddEdit.SaveSucceed += ucAddOrUpdate_SaveSucceedAsync;
                MainContainer.ShowView(ucAddEdit);
            }
        }

        private void UcCell_Copying(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// 更改一证一码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void UpdateIsPersonCode(object sender, CancelEventArgs e)
        {

            if (sender is UcBadgeTemplateTableCell cell && cell.Tag is BadgeTemplate design)
            {
                // A bar code blocks only switching the option on; switching it off is always
                // offered.
                if (!design.IsPersonCode && design.HasBarCode())
                {
                    ShowMessage("由于证件模板中包含条码，无法开启一证一码", "提示");
                    e.Cancel = true;
                    return;
                }
                var contentText = string.Empty;
                var titleText = string.Empty;
                // Dialog text is picked from the current state: IsPersonCode being true means the
                // user is turning it off.
                if (design.IsPersonCode)
                {
                    titleText = ResourceVisitor.GetString("Badge_Design_Tips_Disabling_RevocableBadge", "确定关闭？");
                    contentText = ResourceVisitor.GetString("Badge_Design_Remark_Disabling_RevocableBadge", "关闭后，后续通过此模板打印的证件将无法作废，不影响已打印的证件。");
                }
                else
                {
                    titleText = ResourceVisitor.GetString("Badge_Design_Tips_Enabling_RevocableBadge", "确定开启？");
                    contentText = ResourceVisitor.GetString("Badge_Design_Remark_Enabling_RevocableBadge", "开启后，多次打印同一个人的证件只有最新打印的才有效，可以避免参会人证件被他人滥用，不影响开启之前已打印的证件");
                }
                if (MessageBoxEx.ShowQuestion(titleText, contentText) == DialogResult.OK)
                {
                    using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "正在更新一证一码状态..."), this))
                    {
                        // The presenter is asked to store the opposite of the current flag. The
                        // local flag and the card's display change only if that call reports
                        // success; otherwise the card stays as it was.
                        if (await _presenter.UpdateBadgeTemplateIsPersonCodeAsync(design.Id, !design.IsPersonCode))
                        {
                            design.IsPersonCode = !design.IsPersonCode;
                            cell.ShowPersonCode();
                        }
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }

            e.Cancel = true; // Prevent toggle code
        }

        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            // Opens the add/update editor without a template Id, unlike ucCell_Editing, which
            // passes design.Id; a successful save reloads the list.
            var ucAddEdit = new UcAddOrUpdateBadgeTemplate("");
            ucAddEdit.SaveSucceed += ucAddOrUpdate_SaveSucceedAsync;
            MainContainer.ShowView(ucAddEdit);
        }

        private void ucCell_Editing(object sender, EventArgs e)
        {
            if (sender is UcBadgeTemplateTableCell cell && cell.Tag is BadgeTemplate design)
            {
                var ucAddEdit = new UcAddOrUpdateBadgeTemplate(design.Id);
                ucAddEdit.SaveSucceed += ucAddOrUpdate_SaveSucceedAsync;
                MainContainer.ShowView(ucAddEdit);
            }
        }

        private async void ucCell_DeletingAsync(object sender, EventArgs e)
        {
            if (sender is UcBadgeTemplateTableCell cell && cell.Tag is BadgeTemplate design)
            {
                if (MessageBoxEx.ShowQuestion(ResourceVisitor.GetString("Badge_Design_Tips_DeleteBadge", "确定要删除此胸卡吗？")) == DialogResult.OK)
                {
                    // The list is reloaded from the first page only when the presenter reports the
                    // delete succeeded; a failed delete leaves the cards untouched.
                    if (await _presenter.DeleteBadgeTemplate(design.Id))
                    {
                        await _presenter.MoveToFirstAsync();
                    }
                }
            }
        }

        private async void ucAddOrUpdate_SaveSucceedAsync(object sender, EventArgs e)
        {
            await _presenter.MoveToFirstAsync();
        }

        private void flowLayoutPanel_Click(object sender, EventArgs e)
        {
            this.flowLayoutPanel.Focus();
        }

        private async void lblRefresh_ClickAsync(object sender, EventArgs e)
        {
            await _presenter.MoveToFirstAsync();
        }
        /// <summary>
        /// Starts a reload without awaiting it, so this returns before the cards are rebuilt.
        /// </summary>
        public void RefreshList()
        {
            _presenter.MoveToFirstAsync().ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Base class hidden from the designer toolbox. It adds the IBadgeTemplateView properties as
    /// overridable auto-properties on top of UcSupportPagingBase, giving UcBadgeTemplateList paging
    /// support and the view contract in one parent.
    /// </summary>
    [DesignTimeVisible(false)]
    public class TempUcChestCardDesignList : UcSupportPagingBase, IBadgeTemplateView
    {
        public virtual BadgeTemplate CurrentEntity { get; set; }
        public virtual string BventId { get; set; }
        public virtual string KeyWords { get; set; }
        public virtual string SearchQuery { get; set; }
        public virtual string ScreenQuery { get; set; }
    }
}
