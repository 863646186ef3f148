/*
 * Hosts the badge designer's editing surface and relays its user actions to whoever subscribes to
 * its events. Ready-made template cells in panelSystemDesigns show generation progress and
 * thumbnails, keep exactly one cell selected, and apply a template's front style to the front
 * canvas at a chosen overlay level. Save, save as, print test and join-template each capture the
 * front canvas, the optional back canvas, the duplex switch and the print offset as one
 * DesignerEventArgs and raise an event. Save, save as and join reset the baseline only when a
 * subscriber sets Handled. Scroll and resize handlers keep the rulers, the size panel and the
 * property tab control aligned with the canvas container.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.BadgeTemplateCoverGenerator;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.BadgeDesigner.EventArgs;
using Velraren.OnsiteClient.BadgeDesigner.Layers;
using Velraren.OnsiteClient.BadgeDesigner.Properties;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Views.EventArgs;
using System;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BadgeDesigner
{
    public partial class UcDesigner : System.Windows.Forms.UserControl
    {
        #region 获取系统风格事件处理

        /// <summary>
        /// 正在生成系统风格图片处理函数
        /// </summary>
        private void DefaultGenerator_Generating(object sender, GeneratingCoverImageEventArgs e)
        {
            // Finds the template cell whose Tag is the same object as e.Design and shows the
            // loading image with the percentage, for example "...45%" when Progress is 45.
            this.SafeRunMethod(() =>
            {
                foreach (Control control in panelSystemDesigns.Controls)
                {
                    // Tag is typed object, so == compares references: only the cell created for
                    // this exact BadgeTemplate instance matches, and break stops after the first
                    // hit.
                    if (control is UcChestCardDesignSmallCell && control.Tag == e.Design)
                    {
                        var ucControl = (UcChestCardDesignSmallCell)(control);
                        ucControl.Thumb = Resources.loading;
                        ucControl.Title = $"正在生成...{e.Progress}%";
                        break;
                    }
                }
            });
        }

        /// <summary>
        /// 获取系统风格成功！处理函数
        /// </summary>
        private void DefaultGenerator_GenerateSuccessed(object sender, GenerateCoverImageSuccessedEventArgs e)
        {
            // Replaces the loading placeholder on the matching cell with the generated cover and
            // restores the template's own title, using the same reference match as the progress
            // handler.
            this.SafeRunMethod(() =>
            {
                foreach (Control control in panelSystemDesigns.Controls)
                {
                    if (control is UcChestCardDesignSmallCell && control.Tag == e.Design)
                    {
                        var ucControl = (UcChestCardDesignSmallCell)(control);
                        ucControl.Thumb = e.CoverImage;
                        ucControl.Title = e.Design.Title;
                        break;
                    }
                }
            });
        }

        /// <summary>
        /// 刷新页面上系统风格的选中状态
        /// </summary>
        /// <param name="mustRefresh">是否强制刷新风格应用</param>
        private void RefreshSystemDesignSelectedState(bool mustRefresh = false)
        {
            // Stays null when the design has no source template id or no cell carries a template
            // with that id, which triggers the fallback to the empty cell below.
            UcChestCardDesignSmallCell ucSmallCell = null;
            if (!string.IsNullOrWhiteSpace(_cardDesign.FromSystemDesignId))
            {
                foreach (Control control in panelSystemDesigns.Controls)
                {
                    // The empty cell is skipped because its Tag is not a template. The as-cast
                    // then yields null for any other tag, and design?.Id can never equal a
                    // non-blank id.
                    if (control is UcChestCardDesignSmallCell && control != ucChestCardDesignSmallCellEmpty)
                    {
                        var design = (control.Tag as BadgeTemplate);
                        if (design?.Id == _cardDesign.FromSystemDesignId)
                        {
                            ucSmallCell = control as UcChestCardDesignSmallCell;
                            break;
                        }
                    }
                }
            }
            // Falls back to the empty cell, so some cell is always marked selected, for example
            // for a design built from scratch.
            ucSmallCell = ucSmallCell ?? ucChestCardDesignSmallCellEmpty;
            ucSmallCell.Selected = true;
            // A design without an Id gets the matched style applied fully. A saved design is only
            // re-applied when the caller forces it, so its edits are not overwritten just by
            // refreshing the selection.
            if (mustRefresh || string.IsNullOrWhiteSpace(_cardDesign.Id))
            {
                ApplySystemDesign(ucSmallCell, OverlayStyleLevel.Full);
            }
        }

        /// <summary>
        /// 选中风格改变事件处理
        /// </summary>
        private void ucChestCardDesignSmallCellEmpty_SelectStateChanged(object sender, SelectStateChangedEventArgs e)
        {
            // Acts only when a cell becomes selected, then clears Selected on every other cell so
            // at most one template cell remains selected. Deselection notifications fall through
            // without doing anything.
            if (e.Selected)
            {
                var senderUc = (UcChestCardDesignSmallCell)(sender);
                foreach (Control control in panelSystemDesigns.Controls)
                {
                    if (control != senderUc && control is UcChestCardDesignSmallCell)
                    {
                        var uc = (UcChestCardDesignSmallCell)(control);
                        // The handler is detached from the sender while a sibling is deselected,
                        // then reattached, so each sibling is cleared inside this single pass.
                        senderUc.SelectStateChanged -= ucChestCardDesignSmallCellEmpty_SelectStateChanged;
                        uc.Selected = false;
                        senderUc.SelectStateChanged += ucChestCardDesignSmallCellEmpty_SelectStateChanged;
                    }
                }
            }
        }

        /// <summary>
        /// 覆盖风格提诶器
        /// </summary>
        public OverlayStyleNoticer OverlayStyleNoticer { get; set; }

        /// <summary>
        /// 获取当前覆盖风格覆盖级别
        /// </summary>
        /// <returns></returns>
        private OverlayStyleLevel GetOverlayStyleLevel()
        {
            // The level is obtained by calling the delegate supplied by the host. With no delegate
            // assigned, None is returned, which means no overlay is applied.
            if (OverlayStyleNoticer != null)
            {
                return OverlayStyleNoticer();
            }
            return OverlayStyleLevel.None;
        }

        /// <summary>
        /// 选中系统风格事件处理
        /// </summary>
        private void ucChestCardDesignSmallCellEmpty_Click(object sender, System.EventArgs e)
        {
            var ucCell = sender as UcChestCardDesignSmallCell;
            if (ucCell != null)
            {
                // When the host answers None, the clicked template is not applied. Instead the
                // selection is refreshed with forcing, which reapplies the template recorded in
                // _cardDesign at Full level.
                var level = GetOverlayStyleLevel();
                if (level != OverlayStyleLevel.None)
                {
                    ApplySystemDesign(ucCell, level);
                }
                else
                {
                    RefreshSystemDesignSelectedState(true);
                }
            }
            // Focus moves to the template panel after either path, including when the sender is
            // not a cell.
            panelSystemDesigns.Focus();
        }

        /// <summary>
        /// 应用系统风格
        /// </summary>
        private void ApplySystemDesign(UcChestCardDesignSmallCell cell, OverlayStyleLevel level)
        {
            if (cell != null)
            {
                // The empty cell has no template tag, so design becomes null here and OverlayStyle
                // resets the front canvas with a null style.
                var design = cell.Tag as BadgeTemplate;
                OverlayStyle(design, level);

                // Applying a template always leaves the front canvas selected in the side switch,
                // because the template only defines a front style.
                btnChangeToSideCanvas.IsSelected = false;
                btnChangeToFrontCanvas.IsSelected = true;

                // Scrolls the panel so the applied cell is visible, for example after the
                // selection state was refreshed programmatically.
                panelSystemDesigns.ScrollControlIntoView(cell);
            }
        }

        /// <summary>
        /// 覆盖风格
        /// </summary>
        /// <param name="design">应用的风格</param>
        /// <param name="level">覆盖级别</param>
        private void OverlayStyle(BadgeTemplate design, OverlayStyleLevel level)
        {
            // With level None nothing changes, neither the canvases nor the recorded source
            // template.
            if (level != OverlayStyleLevel.None)
            {
                // Image paths in the template's front style are resolved against
                // _eventDesignImageDirBasePath. A null design passes a null canvas to the front
                // canvas's overlay.
                var canvas = (design == null ? null : CanvasConverter.ConvertFromBadgeStyle(design.FrontStyle, _eventDesignImageDirBasePath));
                _frontCanvas.OverlayStyle(canvas, level);
                // The back canvas, if one exists, is always overlaid with nothing at Full level,
                // whatever level was requested for the front.
                _sideCanvas?.OverlayStyle(null, OverlayStyleLevel.Full);
                // Records which template the design came from. RefreshSystemDesignSelectedState
                // later uses this id to reselect the cell. A null design clears the id and sets
                // the title to an empty string.
                _cardDesign.FromSystemDesignId = design?.Id;
                _cardDesign.FromSystemDesignTitle = (design != null ? design.Title : "");
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer-created components container when disposing is true, then lets the
        /// base UserControl release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    #region 关闭/返回 恢复上一个设计样式

    public partial class UcDesigner : UserControl
    {
        /// <summary>
        /// 要求关闭设计状态
        /// </summary>
        public event EventHandler Closing;

        /// <summary>
        /// 返回事件处理器
        /// </summary>
        private void lblGoback_Click(object sender, System.EventArgs e)
        {
            // Raises Closing with empty event arguments. What closing actually does is left to the
            // subscriber.
            this.Closing?.Invoke(this, new System.EventArgs());
        }
    }

    #endregion

    #region 改变标题

    public partial class UcDesigner : UserControl
    {
        /// <summary>
        /// 正要改变设计标题
        /// </summary>
        public event EventHandler TitleChanging;

        /// <summary>
        /// 标头点击事件
        /// </summary>
        private void lblTitle_Click(object sender, System.EventArgs e)
        {
            // The event is raised synchronously first, so a subscriber can change
            // _cardDesign.Title before the label is rebuilt on the next line.
            this.OnTitleChanging(new System.EventArgs());
            // Shows the title followed by TitleImageSpace, or an empty label when no design is
            // loaded.
            this.lblTitle.Text = _cardDesign != null ? _cardDesign.Title + TitleImageSpace : "";
        }

        /// <summary>
        /// 触发<see cref="TitleChanging"/>事件，请求改变设计胸卡标题
        /// </summary>
        protected virtual void OnTitleChanging(System.EventArgs e)
        {
            if (this.TitleChanging != null)
            {
                this.TitleChanging.Invoke(this, e);
            }
        }
    }

    #endregion

    #region 保存设计

    public partial class UcDesigner : UserControl
    {
        /// <summary>
        /// 获取设计器状态
        /// </summary>
        private DesignerEventArgs GetDesignerEventArgs()
        {
            // Captures the current front canvas and converts it to a BadgePaper tagged "Front".
            // The back canvas is converted the same way, tagged "Side", only when it exists.
            var frontCanvas = _frontCanvas.GetCanvas();
            var frontBadgePaper = CanvasConverter.ConvertToBadgeStyle(frontCanvas, "Front");
            BadgePaper sideBadgePaper = null;
            if (_sideCanvas != null)
            {
                sideBadgePaper = CanvasConverter.ConvertToBadgeStyle(_sideCanvas.GetCanvas(), "Side");
            }

            var duplex = switchButtonOpenDuplexPrint.Opened;
            // When duplex printing is on but no back canvas exists, a blank back paper is created
            // with the front canvas's height and width cast to decimal, so duplex output still has
            // a second page of matching size.
            if (duplex && sideBadgePaper == null)
            {
                sideBadgePaper = new BadgePaper
                {
                    Height = (decimal)frontCanvas.Size.Height,
                    Width = (decimal)frontCanvas.Size.Width
                };
            }

            // Both papers are stamped with the event id only when an event is loaded. Otherwise
            // their BventId keeps whatever the converter set.
            if (_event != null)
            {
                frontBadgePaper.BventId = _event.Id;
                if (sideBadgePaper != null)
                {
                    sideBadgePaper.BventId = _event.Id;
                }
            }

            // An empty offset box is sent as 0. Every save, save-as, join and print request is
            // built by this one method.
            return new DesignerEventArgs(frontBadgePaper
                                        , duplex, sideBadgePaper, ntbCorrectPrintOffsetX.Value.HasValue ? ntbCorrectPrintOffsetX.Value.Value : 0);
        }

        /// <summary>
        /// 正在保存设计状态
        /// </summary>
        public event EventHandler<DesignerEventArgs> Saving;

        /// <summary>
        /// 保存按钮点击事件
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Saving an empty design requires confirmation. Choosing No aborts before any state is
            // captured or any event is raised.
            if (IsEmpty)
            {
                if (MessageBox.Show("当前胸卡样式为空，是否继续保存？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
            }
            var args = GetDesignerEventArgs();
            this.OnSaving(args);
            // The baseline is reset only when a subscriber marks the request handled. Otherwise
            // the designer keeps treating the current state as unsaved.
            if (args.Handled)//已出来保存消息，标记胸卡已保存为当前状态
            {
                SaveSuccess();
            }
        }

        /// <summary>
        /// 触发<see cref="Saving"/>事件，请求保存设计胸卡
        /// </summary>
        protected virtual void OnSaving(DesignerEventArgs e)
        {
            if (this.Saving != null)
            {
                this.Saving(this, e);
            }
        }

        /// <summary>
        /// Runs InitDesigner, then takes the current title and print offset from _cardDesign as the
        /// new baseline values kept in _oldDesignTitle and _oldCorrectPrintOffsetX.
        /// </summary>
        private void SaveSuccess()
        {
            InitDesigner();
            _oldDesignTitle = _cardDesign.Title;
            _oldCorrectPrintOffsetX = _cardDesign.CorrectPrintOffsetX;
        }
    }

    #endregion

    #region 另存胸卡设计

    public partial class UcDesigner : UserControl
    {
        /// <summary>
        /// 正在另存为设计状态
        /// </summary>
        public event EventHandler<DesignerEventArgs> SaveAsing;

        /// <summary>
        /// Follows the same flow as btnSave_Click: confirm when empty, capture state, raise the
        /// event, and reset the baseline only if the request was handled.
        /// </summary>
        private void btnSaveAs_Click(object sender, System.EventArgs e)
        {
            if (IsEmpty)
            {
                if (System.Windows.Forms.MessageBox.Show("当前胸卡样式为空，是否继续保存？", "提示", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }
            var args = GetDesignerEventArgs();
            this.OnSaveAsing(args);
            if (args.Handled)//已出来另存消息，标记胸卡已保存为当前状态
            {
                this.SaveSuccess();
                // SaveSuccess has just copied _cardDesign.Title into _oldDesignTitle, so the label
                // shows the title as it stands after the subscriber handled the copy.
                lblTitle.Text = _oldDesignTitle + TitleImageSpace;
            }
        }

        /// <summary>
        /// 触发<see cref="SaveAsing"/> 事件
        /// </summary>
        protected virtual void OnSaveAsing(DesignerEventArgs e)
        {
            this.SaveAsing?.Invoke(this, e);
        }
    }

    #endregion

    #region 胸卡测试打印

    public partial class UcDesigner : UserControl
    {
        /// <summary>
        /// 测试打印按钮点击之间
        /// </summary>
        public event EventHandler<DesignerEventArgs> PrintTesting;

        /// <summary>
        /// 测试打印点击事件
        /// </summary>
        private void btnPrintTest_Click(object sender, System.EventArgs e)
        {
            // A test print captures the same state as a save but never checks Handled and never
            // touches the baseline, so printing leaves the design's saved state unchanged.
            var args = GetDesignerEventArgs();
            this.OnPrintTesting(args);
        }

        /// <summary>
        /// 触发<see cref="PrintTesting"/>事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnPrintTesting(DesignerEventArgs e)
        {
            if (this.PrintTesting != null)
            {
                this.PrintTesting.Invoke(this, e);
            }
        }
    }

    #endregion

    #region 胸卡应用于所有全部场地

    public partial class UcDesigner : UserControl
    {
        /// <summary>
        /// 胸卡已应用于所有场地
        /// </summary>
        private void applyToSpotsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Forwards the menu click's own arguments. No designer state is captured, so
            // subscribers must read whatever they need themselves.
            OnApplyingToSpots(e);
        }

        /// <summary>
        /// 胸卡正在被应用于所有场地！
        /// </summary>
        public event EventHandler ApplyingToSpots;

        /// <summary>
        /// 触发<see cref="ApplyingToSpots"/>事件
        /// </summary>
        protected virtual void OnApplyingToSpots(System.EventArgs e)
        {
            if (this.ApplyingToSpots != null)
            {
                this.ApplyingToSpots.Invoke(this, e);
            }
        }
    }

    #endregion

    #region 加入胸卡模板

    public partial class UcDesigner : UserControl
    {
        /// <summary>
        /// 胸卡加入模板点击事件
        /// </summary>
        private void applyToJoinsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Unlike save, there is no empty-design confirmation here. Handled still decides
            // whether the baseline is reset.
            DesignerEventArgs args = GetDesignerEventArgs();
            OnApplyingToJoins(args);
            if (args.Handled)
            {
                SaveSuccess();
            }
        }

        /// <summary>
        /// 胸卡正在被加入胸卡模板
        /// </summary>
        public event EventHandler<DesignerEventArgs> ApplyingToJoins;

        /// <summary>
        /// 触发<see cref="ApplyingToJoins"/>事件
        /// </summary>
        protected virtual void OnApplyingToJoins(DesignerEventArgs e)
        {
            if (this.ApplyingToJoins != null)
            {
                this.ApplyingToJoins.Invoke(this, e);
            }
        }
    }

    #endregion

    #region 处理滚动条、画布尺寸

    public partial class UcDesigner : UserControl
    {
        /// <summary>
        /// 初始化滚动条
        /// </summary>
        private void InitScrollLocation()
        {
            // Each scroll axis is reset only while its bar is visible. The matching ruler panel is
            // reset together with it, so the rulers start aligned with the container at zero.
            if (panelContainer.HorizontalScroll.Visible)
            {
                panelContainer.HorizontalScroll.Value = 0;
                this.panelTopScaleInner.HorizontalScroll.Value = 0;
            }
            if (panelContainer.VerticalScroll.Visible)
            {
                panelContainer.VerticalScroll.Value = 0;
                this.panelLeftScaleInner.VerticalScroll.Value = 0;
            }
        }

        /// <summary>
        /// 管理画布高度和宽度，以实现标尺绘制，控制属性面板位置等
        /// </summary>
        private void RefreshDesignerContianerSize()
        {
            // Positions the size panel 10 pixels below the active canvas. It is skipped when no
            // canvas is active, but the ruler sizing below still runs.
            if (_activedCanvas != null)
            {
                // The size panel is treated as 350 pixels wide. A narrower canvas gets the panel
                // centred under it: a canvas at Left 100 and Width 200 gives x = 100 - 150/2 = 25.
                // Integer division drops odd halves, so width 201 gives an offset of 74.
                if (_activedCanvas.Width < 350)
                {
                    tableLayoutPanelSize.Location = new System.Drawing.Point(_activedCanvas.Left - (350 - _activedCanvas.Width) / 2
                        , _activedCanvas.Bottom + 10);
                }
                else
                {
                    tableLayoutPanelSize.Location = new System.Drawing.Point(_activedCanvas.Left
                        , _activedCanvas.Bottom + 10);
                }
            }
            tableLayoutPanelSize.BringToFront();
            // Scans every child of the container, including the size panel, for the furthest right
            // and bottom edges so the rulers cover all content.
            int maxWidth = 0;
            int maxHeight = 0;
            foreach (Control control in panelContainer.Controls)
            {
                maxWidth = control.Right > maxWidth ? control.Right : maxWidth;
                maxHeight = control.Bottom > maxHeight ? control.Bottom : maxHeight;
            }
            // Each ruler is at least as long as the visible container: with a container 800 pixels
            // wide and content ending at 600, the top ruler is 800 wide. Content ending at 1200
            // makes it 1200 wide.
            leftScaleRuler.Height = maxHeight < panelContainer.Height ? panelContainer.Height : maxHeight;
            topScaleRuler.Width = maxWidth < panelContainer.Width ? panelContainer.Width : maxWidth;

            //画布位置变化时需要刷新属性栏显示位置
            ResetTabControlLocation();
        }

        /// <summary>
        /// 设计器容器尺寸改变事件
        /// </summary>
        private void panelContainer_SizeChanged(object sender, System.EventArgs e)
        {
            this.RefreshDesignerContianerSize();
        }

        /// <summary>
        /// panelMain控件尺寸改变事件
        /// 为了解决当属性面板与panelMain大小相同时，属性面板中 tabpage有时会被遮挡 的问题
        /// </summary>
        private void panelMain_SizeChanged(object sender, System.EventArgs e)
        {
            this.RefreshDesignerContianerSize();
        }

        /// <summary>
        /// 设计器容器点击事件
        /// </summary>
        private void panelContainer_Click(object sender, System.EventArgs e)
        {
            this.panelContainer.Focus();
        }

        /// <summary>
        /// 设计器容器滚轮事件
        /// </summary>
        private void panelContainer_MouseWheel(object sender, MouseEventArgs e)
        {
            if (panelContainer.HorizontalScroll.Visible)
            {
                // Copies the container's horizontal position to the top ruler, clamped to the
                // ruler's Maximum. A container value of 500 against a ruler maximum of 400 sets
                // the ruler to 400.
                int value = this.panelTopScaleInner.HorizontalScroll.Maximum > panelContainer.HorizontalScroll.Value
                              ? panelContainer.HorizontalScroll.Value : this.panelTopScaleInner.HorizontalScroll.Maximum;
                this.panelTopScaleInner.HorizontalScroll.Value = value;
            }
            if (panelContainer.VerticalScroll.Visible)
            {
                // Applies the same clamp vertically, so the left ruler follows the container
                // without exceeding its own Maximum.
                int value = panelContainer.VerticalScroll.Value > this.panelLeftScaleInner.VerticalScroll.Maximum
                                ? this.panelLeftScaleInner.VerticalScroll.Maximum : panelContainer.VerticalScroll.Value;
                this.panelLeftScaleInner.VerticalScroll.Value = value;
            }

            //画布位置变化时需要刷新属性栏显示位置
            ResetTabControlLocation();
        }

        /// <summary>
        /// 设计器容器滚动事件
        /// </summary>
        private void panelContainer_Scroll(object sender, ScrollEventArgs e)
        {
            // Uses NewValue from the event. Any orientation other than horizontal is handled as
            // vertical.
            if (e.ScrollOrientation == System.Windows.Forms.ScrollOrientation.HorizontalScroll)
            {
                int value = e.NewValue > this.panelTopScaleInner.HorizontalScroll.Maximum
                              ? this.panelTopScaleInner.HorizontalScroll.Maximum : e.NewValue;
                this.panelTopScaleInner.HorizontalScroll.Value = value;
            }
            else
            {
                // Clamps the vertical value to the left ruler's Maximum before applying it, in the
                // same way as the wheel handler.
                int value = e.NewValue > this.panelLeftScaleInner.VerticalScroll.Maximum
                                ? this.panelLeftScaleInner.VerticalScroll.Maximum : e.NewValue;
                this.panelLeftScaleInner.VerticalScroll.Value = value;
            }

            //画布位置变化时需要刷新属性栏显示位置
            ResetTabControlLocation();
        }

        /// <summary>
        /// 设置属性栏位置
        /// </summary>
        private void ResetTabControlLocation()
        {

            // Places the property tab control 20 pixels from the container's right edge, minus the
            // system scrollbar width when the vertical bar shows. A 1000-wide container, a
            // 300-wide tab control and a 17-pixel bar give x = 663.
            int x = panelContainer.Width - TabControl.Width - 20 - (panelContainer.VerticalScroll.Visible ? SystemInformation.VerticalScrollBarWidth : 0);
            int y = 20;
            if (panelContainer.HorizontalScroll.Visible)
            {
                x += panelContainer.HorizontalScroll.Value / panelContainer.HorizontalScroll.Maximum * panelContainer.Width;
            }
            if (panelContainer.VerticalScroll.Visible)
            {
                y += panelContainer.VerticalScroll.Value / panelContainer.VerticalScroll.Maximum * panelContainer.Height;
            }
            TabControl.Location = new System.Drawing.Point(x, y);
            TabControl.BringToFront();
        }
    }

    #endregion

    #region 设置矫正横向打印偏移量

    public partial class UcDesigner : UserControl
    {
        /// <summary>
        /// 矫正横向偏移量文本框值已改变事件
        /// </summary>
        private void ntbCorrectPrintOffsetX_TextChanged(object sender, System.EventArgs e)
        {
            // Writes the offset into the design on every text change, with an empty box giving 0.
            // SaveSuccess later records this value as the baseline.
            _cardDesign.CorrectPrintOffsetX = ntbCorrectPrintOffsetX.Value.HasValue ? ntbCorrectPrintOffsetX.Value.Value : 0;
        }

    }

    #endregion
}
