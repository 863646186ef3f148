/*
 * Shows one selectable page-size option as a dashed outline scaled to fit the panel, with the
 * width label centred on its top edge and the height label on its right edge. Clicking the panel,
 * outline or labels selects this panel and clears selection on sibling panels of the same type, so
 * a parent holds them as an exclusive group. When custom sizes are supported and the panel is
 * selected, the labels are swapped for numeric editors. Editor changes update the stored custom
 * size and raise UserDefinedSizeChanged. Setting PageSize, IsSupportUserDefined or UserDefinedSize
 * re-runs the layout.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Views.EventArgs;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner
{
    public class PanelSelectSize : RoundPanel
    {
        private AutoDrawBorderPanel _sizePanel;
        private Label _widthLabel;
        private Label _heightLabel;
        private NumericUpDown ntbWidth;
        private NumericUpDown ntbHeight;

        /// <summary>
        /// When true, labels show the editor values or the custom-size text instead of the page
        /// size, and selection reveals the editors.
        /// </summary>
        private bool _isSupportUserDefined = false;
        private Size _pageSize = new Size(75, 110);
        private Size _userDefineSize = new Size(0, 0);

        public PanelSelectSize()
        {
            InitializeComponent();
            ResetSizeAndLocation();
        }

        private void InitializeComponent()
        {
            this.Size = new Size(170, 170);
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Curvature = 5;
            this.BorderColor = Color.White;
            this.Margin = new Padding(10, 15, 0, 0);
            this.SelectedBorderColor = Color.FromArgb(255, 63, 63);
            this.Cursor = Cursors.Hand;
            this.Click += UcSelectSizePanel_Click;

            //用户自定义宽度选择框
            ntbWidth = new NumericUpDown()
            {
                Visible = false,
                Maximum = 500,
                Size = new Size(60, 23),
                Font = new Font("微软雅黑", 12, GraphicsUnit.Pixel),
            };
            this.Controls.Add(ntbWidth);
            ntbWidth.TextChanged += ntbWidth_TextChanged;

            //用户自定义高度选择框
            ntbHeight = new NumericUpDown()
            {
                Visible = false,
                Maximum = 500,
                Size = new Size(60, 23),
                Font = new Font("微软雅黑", 12, GraphicsUnit.Pixel),
            };
            this.Controls.Add(ntbHeight);
            ntbHeight.TextChanged += ntbWidth_TextChanged;

            //选中的尺寸宽高度框
            _sizePanel = new AutoDrawBorderPanel()
            {
                BorderType = BorderType.Bottom | BorderType.Right | BorderType.Left | BorderType.Top,
                AutoDrawBorderStyle = ButtonBorderStyle.Dashed,
                BorderColor = Color.FromArgb(75, 96, 107),
                Size = GetShowSize()
            };
            this.Controls.Add(_sizePanel);
            _sizePanel.Click += UcSelectSizePanel_Click;

            //尺寸宽度标签
            _widthLabel = new Label()
            {
                ForeColor = Color.FromArgb(193, 0, 0),
                Font = new Font("微软雅黑", 12, GraphicsUnit.Pixel),
                AutoSize = true,
                Text = _sizePanel.Width.ToString(),
                Margin = new Padding(5, 0, 5, 0)
            };
            this.Controls.Add(_widthLabel);
            _widthLabel.Click += UcSelectSizePanel_Click;

            //尺寸高度标签
            _heightLabel = new Label()
            {
                ForeColor = Color.FromArgb(193, 0, 0),
                Font = new Font("微软雅黑", 12, GraphicsUnit.Pixel),
                AutoSize = true,
                Text = _sizePanel.Height.ToString(),
                Margin = new Padding(5, 0, 5, 0)
            };
            this.Controls.Add(_heightLabel);
            _heightLabel.Click += UcSelectSizePanel_Click;
        }

        /// <summary>
        /// Only acts when not already selected, so repeated clicks do not re-run the group reset;
        /// every sibling of this type is cleared first, then this one is selected.
        /// </summary>
        private void UcSelectSizePanel_Click(object sender, EventArgs e)
        {
            if (!base.Selected)
            {
                foreach (Control item in Parent.Controls)
                {
                    PanelSelectSize badgeSizeControl = item as PanelSelectSize;
                    if (badgeSizeControl != null)
                    {
                        badgeSizeControl.Selected = false;
                    }
                }

                base.Selected = true;
            }
        }

        /// <summary>
        /// 重置尺寸和位置
        /// </summary>
        private void ResetSizeAndLocation()
        {
            //自定义
            string customSizeText = ResourceVisitor.GetString("Badge_Design_CustomSize", "自定义");

            //获取尺寸绘制框大小
            _sizePanel.Size = GetShowSize();

            //以尺寸绘制框为基础居中绘制
            _sizePanel.Location = new Point((Size.Width - _sizePanel.Width) / 2, (Size.Height - _sizePanel.Height) / 2);

            // With custom sizes, a zero editor value shows the localized custom-size text;
            // otherwise the value is shown without decimals. Without custom sizes the raw page
            // width is shown.
            _widthLabel.Text = IsSupportUserDefined
                ? (ntbWidth.Value > 0) ? ntbWidth.Value.ToString("N0") : customSizeText
                : _pageSize.Width.ToString();
            _widthLabel.ForeColor = IsSupportUserDefined ? Color.FromArgb(75, 96, 107) : Color.FromArgb(193, 0, 0);

            //宽度标签基于自定义区域(_sizePanel)定位
            _widthLabel.Location = new Point(_sizePanel.Left + _sizePanel.Width / 2 - _widthLabel.Width / 2,
                _sizePanel.Top - _widthLabel.Height / 2);
            // Brought forward so the label sits over the outline's dashed border where they
            // overlap.
            _widthLabel.BringToFront();
            // 设置文本框宽度位置
            ntbWidth.Location = new Point(_sizePanel.Left + _sizePanel.Width / 2 - ntbWidth.Width / 2,
                _sizePanel.Top - ntbWidth.Height / 2);

            _heightLabel.Text = IsSupportUserDefined
                ? (ntbHeight.Value > 0) ? ntbHeight.Value.ToString("N0") : customSizeText
                : _pageSize.Height.ToString();
            _heightLabel.ForeColor = IsSupportUserDefined ? Color.FromArgb(75, 96, 107) : Color.FromArgb(193, 0, 0);

            //高度标签基于自定义区域(_sizePanel)定位
            _heightLabel.Location = new Point(_sizePanel.Right - _heightLabel.Width / 2,
                _sizePanel.Top + _sizePanel.Height / 2 - _heightLabel.Height / 2);
            _heightLabel.BringToFront();
            // 设置文本框高度位置
            ntbHeight.Location = new Point(_sizePanel.Right - ntbHeight.Width / 2,
                _sizePanel.Top + _sizePanel.Height / 2 - ntbHeight.Height / 2);
        }

        /// <summary>
        /// Keeps a 20-pixel allowance inside the panel and shrinks the page size only when it does
        /// not fit, preserving its aspect ratio. For example, on a 170x170 panel a 75x110 page fits
        /// inside 150x150 and is returned unchanged. A 210x297 page gives scale 0.707, which is
        /// below 150/150, so the height limits and the result is 106x150.
        /// </summary>
        private Size GetShowSize()
        {
            // Too small to leave any room, so the unscaled page size is used rather than dividing
            // by a zero or negative height.
            if (Width <= 20 || Height <= 20)
            {
                return _pageSize;
            }

            if (_pageSize.Width > Width - 20 || _pageSize.Height > Height - 20)
            {
                int wTemp = Width - 20;
                int hTemp = Height - 20;
                float scale = (float)_pageSize.Width / _pageSize.Height;

                // A page wider in proportion than the free area is limited by width; otherwise by
                // height.
                if (scale >= (float)wTemp / hTemp)
                {
                    float h = wTemp / scale;
                    return new Size(wTemp, (int)(h));
                }
                else
                {
                    return new Size((int)(hTemp * scale), hTemp);
                }
            }
            else
            {
                return _pageSize;
            }
        }

        /// <summary>
        /// 页面尺寸
        /// </summary>
        public Size PageSize
        {
            get => _pageSize;
            set
            {
                _pageSize = value;
                this.SafeRunMethod(ResetSizeAndLocation);
            }
        }

        /// <summary>
        /// 选中
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectStateChanged(SelectStateChangedEventArgs e)
        {
            base.OnSelectStateChanged(e);
            this.SafeRunMethod(() =>
            {
                // Refreshing on deselection puts any edited values into the labels before they are
                // shown again.
                if (!base.Selected)
                {
                    ResetSizeAndLocation();
                }

                // e.Selected decides whether editors or labels are visible; editors appear only
                // when custom sizes are supported.
                if (e.Selected && IsSupportUserDefined)
                {
                    _widthLabel.Visible = false;
                    ntbWidth.Visible = true;
                    ntbWidth.BringToFront();

                    _heightLabel.Visible = false;
                    ntbHeight.Visible = true;
                    ntbHeight.BringToFront();
                }
                else
                {
                    ntbWidth.Visible = false;
                    ntbHeight.Visible = false;

                    _widthLabel.Visible = true;
                    _widthLabel.BringToFront();

                    _heightLabel.Visible = true;
                    _heightLabel.BringToFront();
                }
            });

        }

        /// <summary>
        /// 是否支持用户定义
        /// </summary>
        public bool IsSupportUserDefined
        {
            get => _isSupportUserDefined;
            set
            {
                _isSupportUserDefined = value;
                this.SafeRunMethod(ResetSizeAndLocation);
            }
        }

        /// <summary>
        /// 用户定义尺寸
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Size UserDefinedSize
        {
            get => _userDefineSize;
            set
            {
                _userDefineSize = value;
                this.SafeRunMethod(() =>
                {
                    // Handlers are detached so assigning the two values does not run the handler
                    // midway and pair the new width with the old height. It is then called once
                    // with both values set.
                    ntbWidth.TextChanged -= ntbWidth_TextChanged;
                    ntbHeight.TextChanged -= ntbWidth_TextChanged;
                    ntbWidth.Value = _userDefineSize.Width;
                    ntbHeight.Value = _userDefineSize.Height;
                    ResetSizeAndLocation();
                    ntbWidth.TextChanged += ntbWidth_TextChanged;
                    ntbHeight.TextChanged += ntbWidth_TextChanged;
                    ntbWidth_TextChanged(null, null);
                });
            }
        }

        public event EventHandler UserDefinedSizeChanged;

        /// <summary>
        /// Shared by both editors; rebuilds the whole size from both current values so either edit
        /// yields a consistent pair.
        /// </summary>
        private void ntbWidth_TextChanged(object sender, EventArgs e)
        {
            _userDefineSize = new Size((int)ntbWidth.Value, (int)ntbHeight.Value);
            UserDefinedSizeChanged?.Invoke(this, new EventArgs());
        }
    }
}
