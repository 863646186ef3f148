/*
 * Dims the area behind a modal dialog with a borderless black window at 40% opacity. ShowAnyForm
 * places one such layer over the interceptor form when it is set, or else over the owner form. It
 * then shows the dialog modally on top of the layer and brings the owner back afterwards. Each
 * layer closes as soon as its dialog has closed. A static dictionary keyed by each layer's Id
 * holds the open layers, and HasLayer reports whether any is open.
 */
using Velraren.OnsiteClient.AppInfrastructure.Win32;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    public class FrmProgress : Form
    {
        private FrmProgress(Form ownerForm)
        {
            if (ownerForm == null) throw new ArgumentNullException(nameof(ownerForm));
            this.Id = Guid.NewGuid();
            this.OwnerForm = ownerForm;
            // The layer follows the dialog it covers, not the window beneath it.
            this.OwnerForm.FormClosed += (s, a) => OwnerForm_Closing(s, new CancelEventArgs());
            InitializeComponent();
        }
        public Guid Id { get; private set; }

        private void OwnerForm_Closing(object sender, CancelEventArgs e)
        {
            this.Close();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Each layer is registered on load and removed on closing, under a lock because all
            // layers share the dictionary.
            lock (Counter) { Counter[this.Id] = this; }
            base.OnLoad(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // The key check lets a layer close more than once without error.
            lock (Counter) { if (Counter.ContainsKey(this.Id)) { Counter.Remove(this.Id); } }
        }

        public Form OwnerForm { get; private set; }

        public static DialogResult ShowAnyForm(Form ownerForm, Form form, DialogResult notShowOwnerFormResult = DialogResult.None)
        {
            // The dialog, not ownerForm, becomes the layer's OwnerForm.
            var progressForm = new FrmProgress(form);
            var parent = InterceptorForm ?? ownerForm;
            if (parent != null)
            {
                progressForm.Width = parent.Width;
                progressForm.Height = parent.Height;
                progressForm.Show(ownerForm);
                // The layer is positioned after Show so the CenterParent start position applied on
                // showing does not replace this location.
                progressForm.SetDesktopLocation(parent.DesktopLocation.X, parent.DesktopLocation.Y);
            }
            else
            {
                progressForm.Show();
            }

            // Blocks until the dialog closes, and the dialog's FormClosed event has already closed
            // the layer by then.
            var res = form.ShowDialog(progressForm);

            // With the default None the owner is always reshown. Passing, say, Cancel skips the
            // reshow only when the dialog returns Cancel.
            if ((notShowOwnerFormResult == DialogResult.None) || (notShowOwnerFormResult != res))
            {
                if (ownerForm != null)
                {
                    try
                    {
                        // Reading Handle throws if the owner was disposed while the dialog was
                        // open, and that case is ignored.
                        Win32Methods.ShowWindowByHandle(ownerForm.Handle);
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                }
            }

            return res;
        }
        internal static Form InterceptorForm { get; set; }
        private static readonly System.Collections.Generic.IDictionary<Guid, FrmProgress> Counter = new System.Collections.Generic.Dictionary<Guid, FrmProgress>();
        public static bool HasLayer
        {
            get
            {
                lock (Counter) { return Counter.Any(); }
            }
        }

        #region 设计器的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmProgress
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(477, 407);
            this.Cursor = System.Windows.Forms.Cursors.No;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmProgress";
            this.Opacity = 0.4D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmProgress";
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
