/*
 * Builds one selectable cell per template, tags each cell with its BadgeTemplate object and asks
 * the shared cover generator to render a thumbnail for it. The generator's progress, success and
 * failure events come back through three handlers that find the matching cell by its Tag and
 * update its image and title. A selected cell deselects the others and records its template Id,
 * which the print button checks before closing with OK. Callers set Attendee, Entites and
 * CheckinStatus before the form loads, and read SelectedTemplateId once it returns OK.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using Velraren.OnsiteClient.WinformApp.Properties;
using Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    public partial class FrmSelectBadgeTemplate : FrmBase, IBadgeTemplateListView
    {
        public FrmSelectBadgeTemplate()
        {
            InitializeComponent();
            // These subscriptions are to the shared DefaultGenerator, so events for any template
            // arrive here, and each handler ignores those that match no cell of this form.
            BadgeTemplateCoverGenerator.DefaultGenerator.GenerateSuccessed += DefaultGenerator_GenerateSuccessed;
            BadgeTemplateCoverGenerator.DefaultGenerator.Generating += DefaultGenerator_Generating;
            BadgeTemplateCoverGenerator.DefaultGenerator.GenerateFailed += DefaultGenerator_GenerateFailed;
            Disposed += FrmSelectBadgeTemplate_Disposed;
        }

        private void FrmSelectBadgeTemplate_Disposed(object sender, EventArgs e)
        {
            BadgeTemplateCoverGenerator.DefaultGenerator.GenerateSuccessed -= DefaultGenerator_GenerateSuccessed;
            BadgeTemplateCoverGenerator.DefaultGenerator.Generating -= DefaultGenerator_Generating;
            BadgeTemplateCoverGenerator.DefaultGenerator.GenerateFailed -= DefaultGenerator_GenerateFailed;
        }

        private void DefaultGenerator_GenerateFailed(object sender, BadgeTemplateCoverGenerator.GenerateCoverImageFailedEventArgs e)
        {
            this.SafeRunMethod(new Action(() =>
            {
                foreach (Control control in flowLayoutPanelContainer.Controls)
                {
                    // Tag is an object, so == compares references: a cell matches only if the
                    // event carries the same BadgeTemplate instance that BindData passed in, not
                    // an equal copy.
                    if (control is UcBadgeTemplateCell && control.Tag == e.Design)
                    {
                        UcBadgeTemplateCell badgeTemplateCell = (UcBadgeTemplateCell)control;

                        // On failure a placeholder image is shown, and the real title is put back
                        // in place of the progress text.
                        badgeTemplateCell.Thumb = Resources.SignIn_NotPhoto;
                        badgeTemplateCell.Title = e.Design.Title;
                        break;
                    }
                }
            }));
        }

        private void DefaultGenerator_Generating(object sender, BadgeTemplateCoverGenerator.GeneratingCoverImageEventArgs e)
        {
            this.SafeRunMethod(new Action(() =>
            {
                foreach (Control control in flowLayoutPanelContainer.Controls)
                {
                    if (control is UcBadgeTemplateCell && control.Tag == e.Design)
                    {
                        UcBadgeTemplateCell badgeTemplateCell = (UcBadgeTemplateCell)control;

                        badgeTemplateCell.Thumb = Resources.loading;
                        // The title is replaced with a percentage while rendering runs, for
                        // example Progress 40 ends in "40%", and the success or failure handler
                        // puts the template title back.
                        badgeTemplateCell.Title = string.Format("正在生成...{0}%", e.Progress);
                        break;
                    }
                }
            }));
        }

        private void DefaultGenerator_GenerateSuccessed(object sender, BadgeTemplateCoverGenerator.GenerateCoverImageSuccessedEventArgs e)
        {
            this.SafeRunMethod(new Action(() =>
            {
                foreach (Control control in flowLayoutPanelContainer.Controls)
                {
                    if (control is UcBadgeTemplateCell && control.Tag == e.Design)
                    {
                        UcBadgeTemplateCell badgeTemplateCell = (UcBadgeTemplateCell)control;

                        badgeTemplateCell.Thumb = e.CoverImage;
                        badgeTemplateCell.Title = e.Design.Title;
                        break;
                    }
                }
            }));
        }

        /// <summary>
        /// Entites must not be null, because OrderByDescending throws on a null source; a null
        /// Attendee only leaves the name blank in lblInfo.
        /// </summary>
        public Attendee Attendee { get; set; }
        public IList<BadgeTemplate> Entites { get; set; }
        /// <summary>
        /// Only the exact, case-sensitive value "Repeat" shows the repeat status; null or any other
        /// value shows success.
        /// </summary>
        public string CheckinStatus { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            BindData();
        }

        private void BindData()
        {
            flowLayoutPanelContainer.Controls.Clear();
            foreach (var tpl in Entites.OrderByDescending(t => t.LatestUpdatedDate))
            {
                // Each style's BventId is copied from its template before the cover is requested.
                // This changes the caller's template objects in place.
                if (tpl.FrontStyle != null && tpl.FrontStyle.BventId != tpl.BventId)
                {
                    tpl.FrontStyle.BventId = tpl.BventId;
                }
                if (tpl.SideStyle != null && tpl.SideStyle.BventId != tpl.BventId)
                {
                    tpl.SideStyle.BventId = tpl.BventId;
                }
                UcBadgeTemplateCell ucCell = new UcBadgeTemplateCell()
                {
                    Margin = new Padding(20, 10, 20, 20),
                    Title = tpl.Title,
                    Tag = tpl,
                    TextAlign = ContentAlignment.MiddleCenter,
                    BorderColor = Color.FromArgb(227, 227, 227),
                    SelectedBorderColor = Color.FromArgb(75, 101, 175)
                };
                this.flowLayoutPanelContainer.Controls.Add(ucCell);
                ucCell.SelectStateChanged += UcCell_SelectStateChanged;

                // The cell is already in the panel when rendering is requested, so even an event
                // raised at once finds its cell.
                BadgeTemplateCoverGenerator.DefaultGenerator.GenerateCoverImage(tpl);

            }
            flowLayoutPanelContainer.Refresh();
            lblInfo.Text = "    当前待打印人员：" + Attendee?.FullName;
            if (CheckinStatus == "Repeat")
            {
                this.ShowRepeatStatus();
            }
            else
            {
                this.ShowSuccessStatus();
            }
        }

        private void ShowRepeatStatus()
        {
            // AutoSize is turned on briefly to measure the new text, then the width is fixed at
            // that size plus 48 while the old height is kept; a measured width of 82 gives 130 ×
            // the old height.
            var oldheight = lblStatus.Height;
            lblStatus.AutoSize = true;
            lblStatus.Text = "重复签到";
            lblStatus.Image = Resources.icon_checkin_status_repeat;
            lblStatus.ForeColor = Color.FromArgb(75, 101, 175);
            panelStatus.BackColor = Color.FromArgb(237, 242, 255);
            var width = lblStatus.Width;
            lblStatus.AutoSize = false;
            lblStatus.Size = new Size(width + 48, oldheight);
        }

        /// <summary>
        /// Same sizing steps as ShowRepeatStatus; these colours and text match the designer's
        /// defaults.
        /// </summary>
        private void ShowSuccessStatus()
        {
            var oldheight = lblStatus.Height;
            lblStatus.AutoSize = true;
            lblStatus.Text = "签到成功";
            lblStatus.Image = Resources.icon_checkin_status_success;
            lblStatus.ForeColor = Color.FromArgb(0, 132, 138);
            panelStatus.BackColor = Color.FromArgb(235, 248, 249);
            var width = lblStatus.Width;
            lblStatus.AutoSize = false;
            lblStatus.Size = new Size(width + 48, oldheight);
        }

        private void UcCell_SelectStateChanged(object sender, SelectStateChangedEventArgs e)
        {
            // Deselect events are ignored, so SelectedTemplateId keeps the last chosen template.
            if (e.Selected)
            {
                var tpl = ((sender as UcBadgeTemplateCell)).Tag as BadgeTemplate;
                SelectedTemplateId = tpl?.Id;
                // The loop casts every child to UcBadgeTemplateCell, which holds only while
                // BindData adds nothing but cells to the panel.
                foreach (UcBadgeTemplateCell control in flowLayoutPanelContainer.Controls)
                {
                    if (control != sender)
                    {
                        control.Selected = false;
                    }
                }
            }
        }

        /// <summary>
        /// Null until a cell is selected; only the selection handler sets it.
        /// </summary>
        public string SelectedTemplateId { get; private set; }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // A null or blank Id keeps the dialog open after the warning.
            if (string.IsNullOrWhiteSpace(SelectedTemplateId))
            {
                ShowWarning("请先选择一个要打印的胸卡模板", "警告");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
