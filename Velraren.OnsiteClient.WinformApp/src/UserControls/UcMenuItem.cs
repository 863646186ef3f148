/*
 * A menu item control that draws an icon and a caption and keeps three looks: a default look, a
 * hover look and a selected look. The overridden appearance setters record each value as the
 * default, while hover and selection styling write through the base setters or straight to the
 * child controls, so the defaults survive and can be restored later. Clicks and pointer events on
 * the icon and caption are passed on to the item's own handlers. Selecting an item first clears
 * every sibling under the same parent that shares its group name, and it raises SelectStateChanged
 * on each change.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using Velraren.OnsiteClient.WinformApp.Properties;

#endregion

namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    /// <summary>
    ///     顶级菜单项控件
    /// </summary>
    public class UcMenuItem : UcBase, ISupportSelectControl, ISupportFoldControl, IMenuItemView
    {
        /// <summary>
        ///     默认图片
        /// </summary>
        private Image _defaultImage;

        /// <summary>
        ///     默认背景图片
        /// </summary>
        private Image _defaultBackgroundImage;

        /// <summary>
        ///     默认背景颜色
        /// </summary>
        private Color _defaultBackColor;

        /// <summary>
        ///     默认字体
        /// </summary>
        private Font _defaultFont;

        /// <summary>
        ///     默认前景色
        /// </summary>
        private Color _defaultForeColor;

        /// <summary>
        ///     是否已选择了菜单项
        /// </summary>
        private bool _selected;

        private IContainer components;

        public UcMenuItem()
        {
            // InitializeComponent assigns BackColor and Font through the overridden setters, so
            // Transparent and the bold 14px font become the recorded defaults. That bold font also
            // replaces the regular font the designer gave the caption a few lines earlier.
            this.InitializeComponent();
        }


        /// <summary>
        ///     菜单图片
        /// </summary>
        public new Image Image
        {
            get => this.picIcon.BackgroundImage;
            set
            {
                // The value is also kept as the default icon, because clearing the selection
                // restores the icon from _defaultImage.
                this.picIcon.BackgroundImage = value;
                this._defaultImage = value;
            }
        }

        /// <summary>
        ///     标题
        /// </summary>
        public override string Title
        {
            // The caption text is also used as the tooltip on hover.
            get => this.lblMenuItem.Text;
            set => this.lblMenuItem.Text = value;
        }

        /// <summary>
        ///     鼠标经过时的背景图片
        /// </summary>
        public Image MouseEnterBackgroundImage { get; set; }

        /// <summary>
        ///     鼠标经过时的文本颜色
        /// </summary>
        [DefaultValue(typeof(Color), "Transparent")]
        public Color MouseEnterForeColor { get; set; }

        /// <summary>
        ///     鼠标经过时的字体
        /// </summary>
        public Font MouseEnterFont { get; set; }

        /// <summary>
        ///     鼠标经过时的背景色
        /// </summary>
        public Color MouseEnterBackColor { get; set; }

        /// <summary>
        /// The hover look is skipped while the item is selected, so the selected look stays when
        /// the pointer moves over it. Each hover property is applied only if it has been set: a
        /// null image or font, or Color.Empty, leaves that part unchanged. The base setters are
        /// used so the recorded defaults are not overwritten.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            // The tooltip is only set when UcBase supplies a DefaultToolTip.
            this.DefaultToolTip?.SetToolTip(this, this.Title);

            if (!this.IsSelected)
            {
                this.Cursor = Cursors.Hand;

                if (this.MouseEnterBackgroundImage != null)
                {
                    base.BackgroundImage = this.MouseEnterBackgroundImage;
                }

                if (this.MouseEnterFont != null)
                {
                    base.Font = this.MouseEnterFont;
                }

                if (this.MouseEnterForeColor != Color.Empty)
                {
                    base.ForeColor = this.MouseEnterForeColor;
                }

                if (this.MouseEnterBackColor != Color.Empty)
                {
                    base.BackColor = this.MouseEnterBackColor;
                    // The caption is kept transparent so the item's hover back color shows through
                    // it.
                    this.lblMenuItem.BackColor = Color.Transparent;
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // A selected item keeps its selected look when the pointer leaves. Otherwise every
            // recorded default is written back, even if hover changed none of them.
            if (!this.IsSelected)
            {
                base.BackgroundImage = this._defaultBackgroundImage;
                base.Font = this._defaultFont;
                base.ForeColor = this._defaultForeColor;
                base.BackColor = this._defaultBackColor;
                this.lblMenuItem.BackColor = Color.Transparent;
            }
        }

        private void LblMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // Forwarding this event makes the pointer over the caption or icon restyle the whole
            // item, not only the child control.
            this.OnMouseEnter(e);
        }

        private void LblMenuItem_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeave(e);
        }

        /// <summary>
        ///     选择状态图片
        /// </summary>
        public Image SelectedStateImage { get; set; }

        /// <summary>
        ///     选择状态背景图片
        /// </summary>
        public Image SelectedStateBackgroundImage { get; set; }

        /// <summary>
        ///     背景图片
        /// </summary>
        public override Image BackgroundImage
        {
            get => base.BackgroundImage;
            set
            {
                // Storing the value in _defaultBackgroundImage lets hover and deselection return
                // to it.
                base.BackgroundImage = value;
                this._defaultBackgroundImage = value;
            }
        }

        /// <summary>
        ///     选择状态的背景色
        /// </summary>
        public Color SelectedStateBackColor { get; set; }

        /// <summary>
        ///     背景色
        /// </summary>
        public override Color BackColor
        {
            get => base.BackColor;
            set
            {
                // Storing the value in _defaultBackColor lets hover and deselection return to it.
                base.BackColor = value;
                this._defaultBackColor = value;
            }
        }

        /// <summary>
        ///     选择状态的字体
        /// </summary>
        public Font SelectedStateFont { get; set; }

        /// <summary>
        ///     字体
        /// </summary>
        public override Font Font
        {
            // The getter returns the caption's font, so while the item is selected it returns
            // SelectedStateFont, not the default font.
            get => this.lblMenuItem.Font;
            set
            {
                // The font goes to the caption, not to the control itself, and it is recorded as
                // the default.
                this.lblMenuItem.Font = value;
                this._defaultFont = value;
            }
        }

        /// <summary>
        ///     选择状态的文本颜色
        /// </summary>
        public Color SelectedStateForeColor { get; set; }

        /// <summary>
        ///     前景色
        /// </summary>
        public override Color ForeColor
        {
            get => base.ForeColor;
            set
            {
                // Storing the value in _defaultForeColor lets hover and deselection return to it.
                base.ForeColor = value;
                this._defaultForeColor = value;
            }
        }

        /// <summary>
        ///     同一组名称
        /// </summary>
        public string SelectGroupName { get; set; }

        /// <summary>
        ///     是否已选择
        /// </summary>
        [DefaultValue(false),
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)]
        public bool IsSelected
        {
            get => this._selected;
            set
            {
                // When set to true, only the selected-state properties that have been set are
                // applied. When set to false, every recorded default is restored at once, along
                // with a transparent caption background.
                this._selected = value;
                if (value)
                {
                    if (this.SelectedStateBackgroundImage != null)
                    {
                        base.BackgroundImage = this.SelectedStateBackgroundImage;
                    }

                    if (this.SelectedStateBackColor != Color.Empty)
                    {
                        base.BackColor = this.SelectedStateBackColor;
                    }

                    if (this.SelectedStateFont != null)
                    {
                        this.lblMenuItem.Font = this.SelectedStateFont;
                    }

                    if (this.SelectedStateForeColor != Color.Empty)
                    {
                        this.lblMenuItem.ForeColor = this.SelectedStateForeColor;
                    }

                    if (this.SelectedStateImage != null)
                    {
                        this.picIcon.BackgroundImage = this.SelectedStateImage;
                    }
                }
                else
                {
                    base.BackgroundImage = this._defaultBackgroundImage;
                    base.BackColor = this._defaultBackColor;
                    this.lblMenuItem.Font = this._defaultFont;
                    this.lblMenuItem.ForeColor = this._defaultForeColor;
                    this.picIcon.BackgroundImage = this._defaultImage;
                    this.lblMenuItem.BackColor = Color.Transparent;
                }

                // The event is raised on every assignment, including one that does not change the
                // value. Clearing a group therefore raises it on each sibling, even on one that
                // was already unselected.
                this.OnSelectStateChanged(new SelectStateChangedEventArgs(value));
            }
        }

        /// <summary>
        ///     是否支持自动取消已选择的状态
        /// </summary>
        public bool SupportAutoCancelSelectState { get; set; }

        protected override void OnClick(EventArgs e)
        {
            // When no link is set, CanSelected shows a warning and returns false, so the selection
            // stays as it is. The Click event is still raised below.
            if (this.CanSelected())
            {
                if (!this.IsSelected)
                {
                    // Without a group name or a parent, only this item's state changes. Siblings
                    // are matched only among the parent's direct children. For example, if A, B
                    // and C share the group "menu" and B is selected, clicking A sets B and C to
                    // false and then sets A to true.
                    if (!string.IsNullOrEmpty(this.SelectGroupName) && this.Parent != null)
                    {
                        foreach (Control item in this.Parent.Controls)
                        {
                            if (item != this && item is ISupportSelectControl)
                            {
                                var target = (ISupportSelectControl) item;
                                if (target.SelectGroupName == this.SelectGroupName)
                                {
                                    target.IsSelected = false;
                                }
                            }
                        }
                    }

                    this.IsSelected = true;
                }
                else
                {
                    // Clicking an item that is already selected deselects it only when
                    // SupportAutoCancelSelectState is true. Otherwise the click leaves it
                    // selected.
                    if (this.SupportAutoCancelSelectState)
                    {
                        this.IsSelected = false;
                    }
                }
            }

            // Click handlers run after the selection has been updated, so they see the new
            // IsSelected value.
            base.OnClick(e);
        }

        /// <summary>
        ///     状态变化事件（PS：**与Load事件触发顺序不一定**）
        /// </summary>
        public event EventHandler<SelectStateChangedEventArgs> SelectStateChanged;

        /// <summary>
        ///     内部成员状态发生变化时触发
        /// </summary>
        /// <param name="e">事件参数</param>
        protected virtual void OnSelectStateChanged(SelectStateChangedEventArgs e)
        {
            this.SelectStateChanged?.Invoke(this, e);
        }

        private void LblMenuItem_Click(object sender, EventArgs e)
        {
            // Clicks on the caption and the icon are routed here, so they select the item just as
            // a click on its background does.
            this.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        ///     关联的链接控件
        /// </summary>
        public IMenuLinkView LinkControl { get; set; }

        /// <summary>
        ///     显示收缩样式
        /// </summary>
        public void ShowFoldStyle()
        {
            // Collapsed, the icon moves to x = 20 and the caption is hidden. The icon's vertical
            // position is kept.
            this.picIcon.Location = new Point(20, this.picIcon.Location.Y);
            this.lblMenuItem.Visible = false;
        }

        /// <summary>
        ///     显示展开样式
        /// </summary>
        public void ShowUnfoldStyle()
        {
            // Expanded, the icon returns to x = 15, the position the designer gave it.
            this.picIcon.Location = new Point(15, this.picIcon.Location.Y);
            this.lblMenuItem.Visible = true;
        }

        /// <summary>
        ///     是否可调至选择状态
        /// </summary>
        /// <returns></returns>
        public bool CanSelected()
        {
            // Every call made without a LinkControl shows a warning dialog, so each click on an
            // unlinked item shows it again.
            if (this.LinkControl == null)
            {
                this.ShowWarning("暂未实现...", "警告");
                return false;
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // The child controls are disposed by the base class. Only the components container is
            // disposed here, and only when disposing is true and the container exists.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        ///     设计器支持所需的方法 - 不要修改
        ///     使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblMenuItem = new MouseEnterStyleExLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.BackgroundImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_location_black;
            this.picIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picIcon.Location = new System.Drawing.Point(15, 12);
            this.picIcon.Margin = new System.Windows.Forms.Padding(0);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(16, 16);
            this.picIcon.TabIndex = 3;
            this.picIcon.TabStop = false;
            this.picIcon.Click += new System.EventHandler(this.LblMenuItem_Click);
            this.picIcon.MouseEnter += new System.EventHandler(this.LblMenuItem_MouseEnter);
            this.picIcon.MouseLeave += new System.EventHandler(this.LblMenuItem_MouseLeave);
            // 
            // lblMenuItem
            // 
            this.lblMenuItem.ActionBehavior = null;
            this.lblMenuItem.ActionDataType = null;
            this.lblMenuItem.ActionDescription = null;
            this.lblMenuItem.ActionName = null;
            this.lblMenuItem.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMenuItem.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.lblMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMenuItem.IsOnlineOperation = false;
            this.lblMenuItem.Location = new System.Drawing.Point(35, 0);
            this.lblMenuItem.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblMenuItem.MouseEnterBackgroundImage = null;
            this.lblMenuItem.MouseEnterFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblMenuItem.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblMenuItem.Name = "lblMenuItem";
            this.lblMenuItem.NotSupportBackgroundImage = null;
            this.lblMenuItem.NotSupportFont = null;
            this.lblMenuItem.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblMenuItem.NotSupportLanClientModel = false;
            this.lblMenuItem.NotSupportOfflineModel = false;
            this.lblMenuItem.NotSupportPartialClientModel = false;
            this.lblMenuItem.Size = new System.Drawing.Size(120, 40);
            this.lblMenuItem.TabIndex = 2;
            this.lblMenuItem.Text = "签到";
            this.lblMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMenuItem.ToolTipText = null;
            this.lblMenuItem.Click += new System.EventHandler(this.LblMenuItem_Click);
            this.lblMenuItem.MouseEnter += new System.EventHandler(this.LblMenuItem_MouseEnter);
            this.lblMenuItem.MouseLeave += new System.EventHandler(this.LblMenuItem_MouseLeave);
            // 
            // UcMenuItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblMenuItem);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcMenuItem";
            this.Size = new System.Drawing.Size(220, 40);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// 设备名称						 MouseEnterStyleExLabel	
        /// </summary>
        private MouseEnterStyleExLabel lblMenuItem;
        /// <summary>
        /// 设备图标						 PictureBox	
        /// </summary>
        private PictureBox picIcon;
    }
}
