/*
 * Hosts a maximized badge-design canvas (UcDesigner) and turns its events into actions on the
 * owning template control. The designer raises save, save-as, test-print, title and close events
 * that carry front and back papers. The handlers copy those papers into the owner's DataContext,
 * validate it, then call the owner's async save methods. The DataContext is the shared state: both
 * save paths clear and refill its Papers before validation, so validation sees the latest design.
 * Check-in points for the selected event are fetched once on a background worker started by the
 * constructor, and a first-use guide is shown when the form appears.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BadgeDesigner;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.LocalServices;
using Velraren.OnsiteClient.WinformApp.Properties;
using Newtonsoft.Json.Linq;

namespace Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner
{
    /// <summary>
    /// 胸卡设计器
    /// <remarks>2018.08.15 做为独立的窗体存在，可利于用于本地设计器和在线设计器两种模式。</remarks>
    /// </summary>
    public partial class FrmDesigner : Form
    {
        /// <summary>
        /// Owning control that supplies the DataContext template every handler edits, and that
        /// performs saving, title checks and test printing.
        /// </summary>
        private readonly UcAddOrUpdateBadgeTemplate _ownerDesign;
        private readonly UcDesigner _ucDesigner;
        private readonly List<CheckinPoint> _allSpots = new List<CheckinPoint>();
        /// <summary>
        /// Together with the worker's IsBusy flag, this keeps LoadEventSpots from starting a second
        /// fetch.
        /// </summary>
        private bool _spotLoaded = false;
        private readonly BackgroundWorker _loadSpotsWorker = new BackgroundWorker();

        public FrmDesigner(UcAddOrUpdateBadgeTemplate ownerDesign, List<BventField> bventFields)
        {
            InitializeComponent();
            _ownerDesign = ownerDesign;
            WindowState = FormWindowState.Maximized;

            // The designer gets an empty template array and goes into row 1 of the layout table,
            // under the 30-pixel top bar in row 0 that holds the close button.
            _ucDesigner = new UcDesigner(_ownerDesign.DataContext, ClientRuntimes.Settings.SelectedBvent, bventFields, new BadgeTemplate[] { }) { Dock = DockStyle.Fill };
            tableLayoutPanelAll.Controls.Add(_ucDesigner, 0, 1);
            // Closing reuses the close button handler, so closing from inside the designer gets
            // the same unsaved-changes prompt.
            _ucDesigner.Closing += btnClose_Click;
            _ucDesigner.Saving += _ucDesigner_SavingAsync;
            _ucDesigner.SaveAsing += _ucDesigner_SaveAsing;
            _ucDesigner.PrintTesting += _ucDesigner_PrintTesting;
            _ucDesigner.ApplyingToSpots += _ucDesigner_ApplyingToSpots;
            _ucDesigner.ApplyingToJoins += _ucDesigner_ApplyingToJoins;
            _ucDesigner.TitleChanging += _ucDesigner_TitleChanging;

            // The designer calls these synchronously: one for QR code extended URLs, and one that
            // asks the user for an overlay style level.
            _ucDesigner.ExtendUrlProcesser = GetQrcodeExtendUrl;
            _ucDesigner.OverlayStyleNoticer = GetOverlayStyleLevel;

            // The handler appends to _allSpots without clearing it first, so it depends on
            // LoadEventSpots starting only one fetch.
            _loadSpotsWorker.DoWork += (sender, args) =>
            {
                _allSpots.AddRange(_ownerDesign.GetBventCheckinPointsAsync().GetAwaiter().GetResult());
                _spotLoaded = true;
            };
            LoadEventSpots();
        }

        /// <summary>
        /// Declines the extension: returns false and leaves both ref arguments as they were passed.
        /// </summary>
        private bool GetQrcodeExtendUrl(ref bool enable, ref string url)
        {
            return false;
        }

        private void LoadEventSpots()
        {
            // Starts the fetch only when nothing has been loaded yet and no fetch is running.
            if (!_spotLoaded && !_loadSpotsWorker.IsBusy)
            {
                _loadSpotsWorker.RunWorkerAsync();
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // Each time the form becomes visible it is forced back to maximized, so it fills the
            // screen whatever state it was hidden in.
            if (this.Visible)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            base.OnVisibleChanged(e);
        }

        private void _ucDesigner_TitleChanging(object sender, EventArgs e)
        {
            // Only an OK result writes the new title into DataContext; any other result leaves the
            // title unchanged.
            using (var frm = new FrmEditTemplateTitle(_ownerDesign))
            {
                if (FrmProgress.ShowAnyForm(this, frm) == DialogResult.OK)
                {
                    _ownerDesign.DataContext.Title = frm.Title;
                }
            }
        }

        /// <summary>
        /// Setting DialogResult to Abort closes the modal form and reports Abort to the caller;
        /// answering Cancel to the unsaved prompt returns early and keeps the form open.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (_ucDesigner.HasChange)
            {
                if (MessageBoxEx.ShowQuestion(ResourceVisitor.GetString("Badge_Design_Tips_NotSaved", "当前胸卡还没有保存，确定要离开吗？"), "", ResourceVisitor.GetString("System_Btn_Confirm", "确定")) == DialogResult.Cancel)
                {
                    return;
                }
            }
            this.DialogResult = System.Windows.Forms.DialogResult.Abort;
        }

        private async void _ucDesigner_SavingAsync(object sender, Velraren.OnsiteClient.BadgeDesigner.EventArgs.DesignerEventArgs e)
        {
            // IsValid checks the DataContext rather than the event args, so the designer's current
            // papers are copied in first.
            GetDataFromDesignerEventArgs(e);

            string errMessage;
            if (!IsValid(_ownerDesign.DataContext, out errMessage))
            {
                MessageBox.Show(errMessage);
                return;
            }

            // The loading layer is disposed as soon as the save await returns, before the success
            // or failure message appears.
            using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading_SavingBadge", "正在保存胸卡模板..."), this, false))
            {
                // The save result is stored in e.Handled, where the designer can read it back.
                e.Handled = await _ownerDesign.DoSaveAsync();
            }
            if (e.Handled)
            {
                _ownerDesign.SaveSuccessed();
            }
            else
            {
                MessageBox.Show("保存失败，请重试！");
            }
        }

        private void GetDataFromDesignerEventArgs(Velraren.OnsiteClient.BadgeDesigner.EventArgs.DesignerEventArgs e)
        {
            // Rebuilds Papers from scratch with the front first and the back second, skipping
            // either one when it is null. The list therefore holds zero, one or two papers in that
            // order; a front-only design yields one paper.
            _ownerDesign.DataContext.Papers.Clear();
            if (e.FrontStyle != null)
            {
                _ownerDesign.DataContext.Papers.Add(e.FrontStyle);
            }

            // The duplex flag is copied even when SideStyle is null; IsValid then rejects duplex
            // printing with no back.
            _ownerDesign.DataContext.IsOpenDuplexPrint = e.IsOpenDuplexPrint;
            if (e.SideStyle != null)
            {
                _ownerDesign.DataContext.Papers.Add(e.SideStyle);
            }

            _ownerDesign.DataContext.CorrectPrintOffsetX = e.CorrectPrintOffsetX;
        }

        private async void _ucDesigner_SaveAsing(object sender, Velraren.OnsiteClient.BadgeDesigner.EventArgs.DesignerEventArgs e)
        {
            // All copying happens inside the OK branch, so cancelling this title dialog leaves
            // DataContext untouched.
            using (var frm = new FrmEditTemplateTitle(_ownerDesign, true))
            {
                if (FrmProgress.ShowAnyForm(this, frm) == DialogResult.OK)
                {
                    // Image files are copied to new names before the papers go into DataContext,
                    // so the new template references fresh copies rather than the source
                    // template's files.
                    var oldTitle = _ownerDesign.DataContext.Title;
                    var oldPapers = new List<BadgePaper>(_ownerDesign.DataContext.Papers);
                    SaveAdImage(e);
                    GetDataFromDesignerEventArgs(e);

                    _ownerDesign.DataContext.Title = frm.Title;
                    // The name must be unique. A clash puts the previous title and papers back
                    // into DataContext before returning.
                    if (await _ownerDesign.CheckTitleIsExistedAsync(_ownerDesign.DataContext.Title))
                    {
                        RestoreTemplate(oldTitle, oldPapers);
                        MessageBox.Show(ResourceVisitor.GetString("Badge_Design_Tips_ExitsBadgeName", "当前胸卡名称已经存在，请重新输入！"));
                        return;
                    }

                    string errMessage;
                    if (!IsValid(_ownerDesign.DataContext, out errMessage))
                    {
                        RestoreTemplate(oldTitle, oldPapers);
                        MessageBox.Show(errMessage);
                        return;
                    }
                    // Only success calls SaveSuccessed; a failed save-as shows no message here.
                    e.Handled = await _ownerDesign.DoSaveAsAsync();
                    if (e.Handled)
                    {
                        _ownerDesign.SaveSuccessed();
                    }
                }
            }
        }

        private void RestoreTemplate(string title, List<BadgePaper> papers)
        {
            _ownerDesign.DataContext.Title = title;
            _ownerDesign.DataContext.Papers.Clear();
            foreach (var paper in papers)
            {
                _ownerDesign.DataContext.Papers.Add(paper);
            }
        }

        private void SaveAdImage(Velraren.OnsiteClient.BadgeDesigner.EventArgs.DesignerEventArgs e)
        {
            // Creates the temp directory so that the File.Copy calls below have a destination.
            var saveDir = DefaultConstant.TempDirectoryPath;
            if (!Directory.Exists(saveDir))
            {
                Directory.CreateDirectory(saveDir);
            }

            if (e.FrontStyle != null)
            {
                SaveAdImage(e.FrontStyle);
            }

            if (e.SideStyle != null)
            {
                SaveAdImage(e.SideStyle);
            }
        }

        /// <summary>
        /// Rewrites the background image path and every layer image path in place so they point at
        /// the copies; blank paths are skipped.
        /// </summary>
        private void SaveAdImage(BadgePaper e)
        {
            if (!e.BgImagePath.IsNullOrWhiteSpace())
            {
                e.BgImagePath = SaveAdImage(e.BgImagePath);
            }

            if (!e.Layers.IsEmpty())
            {
                foreach (var detail in e.Layers)
                {
                    if (!detail.ImagePath.IsNullOrWhiteSpace())
                    {
                        detail.ImagePath = SaveAdImage(detail.ImagePath);
                    }
                }
            }
        }

        private string SaveAdImage(string path)
        {
            // The new GUID name keeps the original extension, so logo.png becomes a GUID plus .png
            // in the temp directory and never collides with an earlier copy. File.Copy throws if
            // the source file is missing.
            var saveFileName = Guid.NewGuid().ToString() + Path.GetExtension(path);
            var destinationFileName = Path.Combine(DefaultConstant.TempDirectoryPath, saveFileName);
            File.Copy(path, destinationFileName);
            return destinationFileName;
        }

        /// <summary>
        /// Checks run in order and the first failure wins: a missing title, then no front and no
        /// back, then duplex printing with no back.
        /// </summary>
        private bool IsValid(BadgeTemplate template, out string errMessage)
        {
            errMessage = "";
            var tmpl = template;
            if (string.IsNullOrEmpty(tmpl.Title))
            {
                errMessage = "胸卡名称不能为空！";
                return false;
            }

            if (tmpl.FrontStyle == null
                && tmpl.SideStyle == null)
            {
                errMessage = "无效的胸卡！";
                return false;
            }

            if (tmpl.IsOpenDuplexPrint
                && tmpl.SideStyle == null)
            {
                errMessage = "胸卡反面没有任何内容！";
                return false;
            }
            return true;
        }

        private void _ucDesigner_PrintTesting(object sender, Velraren.OnsiteClient.BadgeDesigner.EventArgs.DesignerEventArgs e)
        {
            // Test printing builds a throwaway template from the event args alone, so the owner's
            // DataContext, including its title, is left untouched.
            var template = new BadgeTemplate();
            template.BventId = ClientRuntimes.Settings.SelectedBventId;
            template.IsOpenDuplexPrint = e.IsOpenDuplexPrint;
            template.CorrectPrintOffsetX = e.CorrectPrintOffsetX;
            template.Papers = new List<BadgePaper>();
            var template1 = template;
            if (e.FrontStyle != null)
            {
                template1.Papers.Add(e.FrontStyle);
            }
            if (e.SideStyle != null)
            {
                template1.Papers.Add(e.SideStyle);
            }
            _ownerDesign.PrintTest(template1);
        }

        private void _ucDesigner_ApplyingToSpots(object sender, EventArgs e)
        {
            // Applying to check-in points needs a saved template. Any unsaved change or an empty
            // Id shows a warning and stops.
            if (_ucDesigner.HasChange
                || string.IsNullOrWhiteSpace(_ownerDesign.DataContext.Id))
            {
                MessageBox.Show("当前胸卡还没有保存，请先保存！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        private void _ucDesigner_ApplyingToJoins(object sender, Velraren.OnsiteClient.BadgeDesigner.EventArgs.DesignerEventArgs e)
        {
        }

        private void FrmDesigner_Shown(object sender, EventArgs e)
        {
            // The guide appears on every showing until the user closes it with OK, which persists
            // the flag through Settings.
            if (!ClientRuntimes.Settings.IsShowedCardDesignNoviceBoot)
            {
                var screen = Screen.FromControl(this);
                // The canvas size editor's position is relative to the designer, so adding the
                // designer's Left and Top converts it to form coordinates for the guide.
                var bootLoc = new Point(_ucDesigner.CavansSizeEditorClientLocation.X + _ucDesigner.Left, _ucDesigner.CavansSizeEditorClientLocation.Y + _ucDesigner.Top);
                using (var frm = new FrmCardDesignNoviceBoot(bootLoc)
                {
                    Size = screen.Bounds.Size,
                    WindowState = FormWindowState.Maximized
                })
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        ClientRuntimes.Settings.IsShowedCardDesignNoviceBoot = true;
                        ClientRuntimes.Settings.SaveCurrentSettings();
                    }
                }
            }
        }

        /// <summary>
        /// Asks the user for an overlay style level; any result other than OK falls back to
        /// Warning.
        /// </summary>
        private Velraren.OnsiteClient.BadgeDesigner.OverlayStyleLevel GetOverlayStyleLevel()
        {
            using (var frm = new FrmOverlayStyleNoticer())
            {
                if (FrmProgress.ShowAnyForm(this, frm) == DialogResult.OK)
                {
                    return frm.Level;
                }
            }
            return OverlayStyleLevel.Warning;//警示
        }
    }
}
