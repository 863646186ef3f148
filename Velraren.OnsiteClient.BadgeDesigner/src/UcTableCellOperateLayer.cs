/*
 * Dark semi-transparent cover laid over a template cell in edit mode, with an edit and a delete
 * label. A label turns red on hover; its click raises EditClick or DeleteClick with the layer as
 * sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velraren.OnsiteClient.BaseControls;

namespace Velraren.OnsiteClient.BadgeDesigner
{
    public class UcTableCellOperateLayer : UcTransparentControl
    {
        private readonly Label lblEdit;
        private readonly Label lblDelete;

        public UcTableCellOperateLayer()
        {
            BackColor = Color.Black;
            Alpha = 204;
            lblEdit = CreateLabel("编辑", 0);
            lblDelete = CreateLabel("删除", 1);
            lblEdit.Click += (s, e) => EditClick?.Invoke(this, e);
            lblDelete.Click += (s, e) => DeleteClick?.Invoke(this, e);
        }

        public event EventHandler EditClick;

        public event EventHandler DeleteClick;

        private Label CreateLabel(string text, int index)
        {
            var label = new Label
            {
                Text = text,
                AccessibleName = text,
                Cursor = Cursors.Hand,
                Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                BackColor = Color.FromArgb(Alpha, BackColor),
                TextAlign = ContentAlignment.MiddleCenter,
                Size = new Size(50, 23)
            };
            label.MouseEnter += (s, e) => label.ForeColor = Color.FromArgb(255, 63, 63);
            label.MouseLeave += (s, e) => label.ForeColor = Color.White;
            Controls.Add(label);
            PlaceLabel(label, index);
            return label;
        }

        /// <summary>
        /// 两个标签上下排在中间
        /// </summary>
        private void PlaceLabel(Label label, int index)
        {
            label.Location = new Point((Width - label.Width) / 2, Height / 2 - label.Height - 2 + index * (label.Height + 4));
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            if (lblEdit != null)
            {
                PlaceLabel(lblEdit, 0);
                PlaceLabel(lblDelete, 1);
            }
        }
    }
}
