/*
 * Shows a warning dialog. Its title and button text come from resource lookups at construction,
 * and callers set the message and description text through two properties. The dialog closes with
 * OK from the confirm button or Cancel from the close label.
 */
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using System;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    public partial class FrmWarnMessageBox : BaseControls.FrmBase
    {
        public FrmWarnMessageBox()
        {
            InitializeComponent();
            this.btnEnter.Text = ResourceVisitor.GetString("BtnOk", "");
            this.lblTitle.Text = ResourceVisitor.GetString("System_Tips_Prompt", "提示");
        }

        public string Message
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        public string Descrption
        {
            get { return lblDescrption.Text; }
            set { lblDescrption.Text = value; }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, and ShowDialog then returns this
            // value to the caller.
            this.DialogResult = DialogResult.Cancel;
        }

        private void BtnEnter_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
