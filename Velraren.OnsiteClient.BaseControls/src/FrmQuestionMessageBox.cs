/*
 * Wraps the designer-built confirmation form. Callers set the message, description and button
 * texts through the properties, show the form modally, then read DialogResult. The close label and
 * cancel button set it to Cancel and the confirm button sets it to OK. At load the form hides an
 * empty description, moves the buttons up, and reloads the title and, unless a caller set it, the
 * cancel text from resources.
 */
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using System;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls {
    public partial class FrmQuestionMessageBox : BaseControls.FrmBase {
        public FrmQuestionMessageBox() {
            InitializeComponent();
        }

        public string Message { get { return lblMessage.Text; } set { lblMessage.Text = value; } }
        public string Descrption { get { return lblDescrption.Text; } set { lblDescrption.Text = value; } }
        public string OkButtonText { get { return btnEnter.Text; } set { btnEnter.Text = value; } }
        public string CancelButtonText { get { return btnCancel.Text; } set { btnCancel.Text = value; cancelButtonTextSet = true; } }

        private bool cancelButtonTextSet;

        public System.Drawing.Size OKButtonSize { get { return btnEnter.Size; } set { btnEnter.Size = value; } }

        /// <summary>
        /// The designer wires both the close label and the cancel button to this handler. Setting
        /// DialogResult closes a form shown with ShowDialog.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }

        private void BtnEnter_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // Whitespace-only text counts as empty. The form's outer size becomes 400x180 and the
            // button row moves up 20 pixels, from Y 150 to 130 in the designer layout.
            if (String.IsNullOrWhiteSpace(Descrption)) {
                lblDescrption.Visible = false;
                this.Size = new System.Drawing.Size(400, 180);
                flow_btns.Location = new System.Drawing.Point(flow_btns.Location.X, flow_btns.Location.Y - 20);
            }
            // This runs after the caller's setters; a CancelButtonText assigned before
            // showing is kept.
            lblTitle.Text = ResourceVisitor.GetString("System_Tips_Prompt", "提示");
            if (!cancelButtonTextSet)
                btnCancel.Text = ResourceVisitor.GetString("System_Btn_Cancel", "取消");
        }
    }
}
