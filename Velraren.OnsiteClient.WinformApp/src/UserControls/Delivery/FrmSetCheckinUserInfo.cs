/*
 * Collects the name and phone of the person checking in, for a check-in point that may be null.
 * The point's two flags decide which red asterisks show and which fields the OK handler requires.
 * The canCheckIn flag can disable the OK button. Confirming either leaves the dialog open with a
 * warning or returns OK, after which the caller reads CheckinName and CheckinPhone.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using System;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    public partial class FrmSetCheckinUserInfo : BaseControls.FrmBase
    {
        /// <summary>
        /// Reads are trimmed, so surrounding spaces never reach the caller, while the setter stores
        /// text as given.
        /// </summary>
        public string CheckinName
        {
            get { return txtCheckinName.Text.Trim(); }
            set { this.txtCheckinName.Text = value; }
        }
        public string CheckinPhone
        {
            get { return txtCheckinPhone.Text.Trim(); }
            set { this.txtCheckinPhone.Text = value; }
        }

        /// <summary>
        /// When null, neither field is required and both asterisks are hidden.
        /// </summary>
        private CheckinPoint _checkinPoint;

        public FrmSetCheckinUserInfo(CheckinPoint checkinPoint, bool canCheckIn)
        {
            InitializeComponent();
            _checkinPoint = checkinPoint;
            // label3 and label4 are the red asterisks placed left of each field label.
            label3.Visible = NeedCheckinName;
            label4.Visible = NeedCheckinPhone;
            // Only the OK button is disabled, so Cancel and close still end the dialog.
            if (!canCheckIn)
            {
                btnEnter.Enabled = false;
                btnEnter.BackColor = System.Drawing.Color.Silver;
            }

            lblTitle.Text = ResourceVisitor.GetString("SetExhibitorCheckinInfoView_Title");
            lblCheckinName.Text = ResourceVisitor.GetString("SetExhibitorCheckinInfoView_Lable_CheckinName");
            lblCheckinPhone.Text = ResourceVisitor.GetString("SetExhibitorCheckinInfoView_Lable_CheckinPhone");
            txtCheckinName.TipText = ResourceVisitor.GetString("SetExhibitorCheckinInfoView_Tips_CheckinName");
            txtCheckinPhone.TipText = ResourceVisitor.GetString("SetExhibitorCheckinInfoView_Tips_CheckinPhone");
            btnEnter.Text = ResourceVisitor.GetString("BtnOk");
            btnCancel.Text = ResourceVisitor.GetString("System_Btn_Cancel");
        }

        private bool NeedCheckinName
        {
            get
            {
                if (_checkinPoint != null)
                {
                    return _checkinPoint.IsNeededCheckinName;
                }
                return false;
            }
        }

        private bool NeedCheckinPhone
        {
            get
            {
                if (_checkinPoint != null)
                {
                    return _checkinPoint.IsNeededCheckinPhone;
                }
                return false;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnEnter_Click(object sender, System.EventArgs e)
        {
            // Name is checked before phone, so with both empty only the name warning appears.
            // Returning leaves DialogResult unset, which keeps the dialog open.
            if (string.IsNullOrWhiteSpace(CheckinName) && NeedCheckinName)
            {
                BaseControls.MessageBoxEx.ShowWarning(ResourceVisitor.GetString("SetExhibitorCheckinInfoView_Tips_CheckinName"));
                return;
            }
            if (NeedCheckinPhone && string.IsNullOrWhiteSpace(CheckinPhone))
            {
                BaseControls.MessageBoxEx.ShowWarning(ResourceVisitor.GetString("SetExhibitorCheckinInfoView_Tips_CheckinPhone"));
                return;
            }
            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void FrmSetCheckinUserInfo_Shown(object sender, System.EventArgs e)
        {
            // Runs on every show and replaces the two different border colors set at design time.
            autoPanelName.BorderColor = Builtin.DefaultPanelBorderColor;
            autoPanelMobile.BorderColor = Builtin.DefaultPanelBorderColor;
        }
    }
}
