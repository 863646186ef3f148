/*
 * Dialog that selects a radio button from the nullable IsOpen when loaded, then rewrites IsOpen
 * from whichever button is checked.
 */
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using System;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints
{
    public partial class FrmScreen : BaseControls.FrmBase
    {
        public FrmScreen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null means all points, true only open ones, false only closed ones; set it before
        /// showing to preselect a button.
        /// </summary>
        public bool? IsOpen { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if(IsOpen == null)
            {
                this.rbAll.Checked = true;
                return;
            }
            if (IsOpen.Value == true)
            {
                this.rbOpen.Checked = true;
                return;
            }
            else
            {
                this.rbClose.Checked = true;
                return;
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void BtnEnter_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// All three buttons share this handler, so one switch fires it twice, but each call reads
        /// the current checks and the last one leaves the right value.
        /// </summary>
        private void RbOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbAll.Checked == true)
            {
                this.IsOpen = null;
            }
            else if (this.rbOpen.Checked == true)
            {
                this.IsOpen = true;
            }
            else
            {
                this.IsOpen = false;
            }
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // The handler then sets IsOpen to null; the dialog stays open.
            this.rbAll.Checked = true;
        }

    }
}
