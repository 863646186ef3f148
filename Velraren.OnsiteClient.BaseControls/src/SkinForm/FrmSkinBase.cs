/*
 * Gives forms a borderless, shadowed look. The border style is always forced to None, and the
 * window region is rebuilt from the form's size on creation and on every resize. Showing the form
 * animates it and attaches one companion FrmShadow window that carries the shadow thickness and
 * image. Hiding and closing animate it again, and closing also closes the shadow. A mouse press
 * anywhere on the form starts a window move. Every shadow step is skipped when EnableShadowStyle
 * is false or in the designer.
 */
using Velraren.OnsiteClient.AppInfrastructure.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls.SkinForm
{
    public class FrmSkinBase : Form
    {
        /// <summary>
        /// Created on the first show and reused for later shows; it stays null until then.
        /// </summary>
        private FrmShadow skin = null;

        #region ShadowStyle

        /// <summary>
        /// Copied to the shadow window only when that window is created, so later changes to this
        /// or to ShadowStyleImage don't reach an existing shadow.
        /// </summary>
        public int ShadowThickness { get; set; } = 32;

        public Bitmap ShadowStyleImage { get; set; } = BaseControls.Properties.Resources.bg_shadow_big;

        public bool EnableShadowStyle { get; set; } = true;

        #endregion

        #region 窗口增加阴影

        public FrmSkinBase()
        {
            if (!this.DesignMode)
            {
                this.SetStyles();
            }
        }

        private void SetStyles()
        {
            // Sets up double-buffered user painting that repaints on resize. AutoScaleMode None
            // turns off automatic scaling, so the form keeps its pixel size.
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.ResizeRedraw |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.DoubleBuffer |
                          ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            this.AutoScaleMode = AutoScaleMode.None;
        }

        /// <summary>
        /// 窗体边框样式
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new FormBorderStyle FormBorderStyle // 重写为无边框
        {
            get
            {
                return base.FormBorderStyle;
            }
            // The assigned value is ignored: the base border style is always set to None.
            set
            {
                base.FormBorderStyle = FormBorderStyle.None;
            }
        }

        bool _skinmobile = true;
        /// <summary>
        /// 窗体是否允许移动
        /// </summary>
        [Category("Skin")]
        [Description("窗体是否可以移动")]
        [DefaultValue(typeof(bool), "true")]
        public bool SkinMobile
        {
            get
            {
                return _skinmobile;
            }
            set
            {
                if (_skinmobile != value)
                    _skinmobile = value;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (!this.DesignMode && EnableShadowStyle)
            {
                if (this.Visible)
                {
                    // When showing, the animation runs before the base handler. The hide branch
                    // makes the same call with a different second flag, after the base handler.
                    Win32Methods.AnimateWindow(this.Handle, 150, 0x80000 | 0x20000); //窗体动画
                    // The null check ensures the shadow is created only once and is shown with
                    // this form as its owner.
                    if (this.skin == null)
                    {
                        skin = new FrmShadow(this)
                        {
                            ShadowThickness = this.ShadowThickness,
                            ShadowStyleImage = this.ShadowStyleImage
                        };
                        skin.Show(this);
                    }
                    base.OnVisibleChanged(e);
                }
                else
                {
                    base.OnVisibleChanged(e);
                    Win32Methods.AnimateWindow(this.Handle, 150, 0x80000 | 0x10000); //窗体动画
                }
            }
            else
            {
                base.OnVisibleChanged(e);
            }
        }

        /// <summary>
        /// A form shown minimized (the launcher, the device manager) stays off screen on Windows. X11 without a
        /// window manager (Xvfb) cannot iconify, so there the form is loaded and then hidden.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            // read before the show: once mapped there, the state reads back as Normal
            bool minimized = WindowState == FormWindowState.Minimized;
            base.SetVisibleCore(value);
            if (value && minimized && Environment.OSVersion.Platform != PlatformID.Win32NT)
                base.SetVisibleCore(false);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The base handler runs first. Errors from closing the shadow or from the animation
            // are caught and dropped, so they never interrupt the close.
            base.OnClosing(e);
            if (EnableShadowStyle && !e.Cancel)
            {
                try
                {
                    if (this.skin != null)
                        this.skin.Close();
                    Win32Methods.AnimateWindow(this.Handle, 150, 0x80000 | 0x10000); //窗体动画
                }
                catch (Exception) { }
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!this.DesignMode && EnableShadowStyle)
            {
                this.SetReion();
            }
        }

        private void SetReion()
        {
            // Example: a 300x200 form gets the rectangle path (0,0,300,200). Widening that path
            // with the 1-pixel white pen and uniting the outline with the filled area extends the
            // region by half a pixel beyond the path on every side.
            using (GraphicsPath p = GraphicsPathHelper.CreatePath(new Rectangle(Point.Empty, this.Size), 6, RoundStyle.None, true))
            {
                Region rg = new Region(p);
                p.Widen(Pens.White);
                rg.Union(p);
                this.Region = rg;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (!this.DesignMode && EnableShadowStyle)
            {
                this.SetReion();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!this.DesignMode && EnableShadowStyle && this.SkinMobile)
            {
                // Releasing mouse capture first lets the sent system command take over the press,
                // so the drag moves the window.
                Win32Methods.ReleaseCapture();
                Win32Methods.SendMessage(this.Handle, 0x0112, 0xF011, 0); // WM_SYSCOMMAND

                base.OnMouseDown(e);
                return;
            }

            base.OnMouseDown(e);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams parameters = base.CreateParams;
                // Adds one extra window style bit to whatever the base form requests.
                parameters.Style |= 0x20000;

                return parameters;
            }
        }
        #endregion
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmSkinBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "FrmSkinBase";
            this.ResumeLayout(false);

        }


    }
}
