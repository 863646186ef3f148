/*
 * Draws edit and delete icons over a template tile and raises Editing or Deleting when a single
 * left click lands on either icon. The icon rectangles are fixed only on the first paint, and both
 * hover and click tests use them. An application message filter watches mouse messages so the
 * cursor becomes a hand over the icons even before this control gets the message. The filter is
 * kept only while the control is visible and is removed when it is disposed.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.WinformApp.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.ExternalScreen
{
    public class UcScreenTemplateCellOperateLayer : UcTransparentControl, IMessageFilter
    {
        public event EventHandler Editing;
        public event EventHandler Deleting;

        /// <summary>
        /// 标签字体
        /// </summary>
        public Font LabelFont { get; set; } = new Font("微软雅黑", 12f, FontStyle.Regular,GraphicsUnit.Pixel);

        /// <summary>
        /// 标签字体颜色
        /// </summary>
        public Color LabelForeColor { get; set; }= Color.White;

        #region 资源图片所在的矩形

        /// <summary>
        /// 编辑所在的矩形
        /// </summary>
        private Rectangle _editRectangle;

        /// <summary>
        /// 删除所在的矩形
        /// </summary>
        private Rectangle _deleteRectangle;

        #endregion 资源图片所在的矩形

        private IContainer components = null;

        public UcScreenTemplateCellOperateLayer()
        {
            InitializeComponent();
            // The filter is removed again on Disposed and follows the visibility changes.
            Application.AddMessageFilter(this);
            this.Disposed += (s, e) => Application.RemoveMessageFilter(this);

        }

        #region Override

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            const int MarginTop = 10;
            if (pe == null)
            {
                return;
            }
            // For clerk users nothing is drawn, so the rectangles can stay empty and clicks and
            // hover never match an icon.
            if (ClientRuntimes.IsClerk())
            {
                return;
            }

            #region 绘制资源

            // The rectangles are empty until the first paint, so hover and click tests fail before
            // the control has been drawn.
            using (var deleteIcon = Resources.icon_delete_white)
            using (var editIcon = Resources.icon_editBadgeTemplate)
            {
                if (_deleteRectangle.IsEmpty)
                {
                    this._deleteRectangle = new Rectangle(new Point(228, MarginTop), deleteIcon.Size);
                }
                pe.Graphics.DrawImage(deleteIcon, this._deleteRectangle.Location);
                if (_editRectangle.IsEmpty)
                {
                    this._editRectangle = new Rectangle(new Point(76, 21), editIcon.Size);
                }
                pe.Graphics.DrawImage(editIcon, this._editRectangle.Location);
            }

            #endregion 绘制资源
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                // While hidden the filter is off, so the cursor is only updated while the overlay
                // can be seen.
                Application.RemoveMessageFilter(this);
                Application.AddMessageFilter(this);
            }
            else
            {
                Application.RemoveMessageFilter(this);
            }
        }

        #endregion Override

        #region IMessageFilter member

        public bool PreFilterMessage(ref Message m)
        {

            // Acts only on this one message id, and only when the cursor is inside this control's
            // screen bounds.
            if (!this.DesignMode && m.Msg == 0x0200 && this.Visible)
            {
                if (this.RectangleToScreen(this.ClientRectangle).Contains(Control.MousePosition))
                {
                    if (this.RectangleToScreen(_deleteRectangle).Contains(Control.MousePosition) || this.RectangleToScreen(_editRectangle).Contains(Control.MousePosition))
                    {
                        this.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            // Returning false lets every message go on to its normal target; the filter only sets
            // the cursor.
            return false;
        }

        #endregion IMessageFilter member

        #region mouse method

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // The delete icon is tested first, so a point inside both rectangles counts as a
                // delete.
                if (this._deleteRectangle.Contains(e.Location))
                {
                    Deleting?.Invoke(this, new EventArgs());
                }
                else if (this._editRectangle.Contains(e.Location))
                {
                    Editing?.Invoke(this, new EventArgs());
                }
            }
        }

        #endregion mouse method

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(9, 24, 64);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcScreenTemplateCellOperateLayer";
            this.Size = new System.Drawing.Size(252, 142);
            this.ResumeLayout(false);
        }
    }
}
