using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    /// <summary>
    /// A clickable icon label that toggles a fold state on each click. After every toggle it raises
    /// FoldStateChanged and then switches between the fold and unfold images.
    /// </summary>
    public class UcMenuFoldLabel:Label
    {
        public UcMenuFoldLabel()
        {
            this.AutoSize = false;
            this.Size = new Size(12, 40);
            this.BackColor = Color.Transparent;
            this.Cursor = Cursors.Hand;

            this.Image = Properties.Resources.icon_fold;
        }

        public bool IsFoldState { get; private set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // The state flips after base.OnClick, so Click handlers see the old state and
            // FoldStateChanged handlers see the new one.
            this.IsFoldState = !this.IsFoldState;
            OnFoldStateChanged(e);
        }

        public event EventHandler FoldStateChanged;

        protected virtual void OnFoldStateChanged(EventArgs args)
        {
            FoldStateChanged?.Invoke(this, args);


            // The image is swapped after the event handlers return.
            Image = IsFoldState ? Properties.Resources.icon_unfold : Properties.Resources.icon_fold;
        }
    }
}
