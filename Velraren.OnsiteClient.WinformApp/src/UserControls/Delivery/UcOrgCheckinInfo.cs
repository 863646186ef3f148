/*
 * Shows an exhibitor's check-in name, phone and time as three white labels on a docked rounded
 * panel; the constructor keeps the exhibitor and the Load handler fills the labels with resource
 * captions.
 */
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using System;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure.Resource;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    public partial class UcOrgCheckinInfo : BaseControls.UcBase
    {
        private Exhibitor _exhibitor;

        /// <summary>
        /// A null exhibitor leaves the labels with the designer's default texts.
        /// </summary>
        public UcOrgCheckinInfo(Exhibitor exhibitor)
        {
            _exhibitor = exhibitor;
            InitializeComponent();
        }

        private void UcOrgCheckinInfo_Load(object sender, EventArgs e)
        {
            if (_exhibitor != null)
            {
                lblCheckinName.Text = ResourceVisitor.GetString("SetExhibitorCheckinInfoView_Lable_CheckinName", "") + "：" + _exhibitor.CheckinName;
                lblCheckinPhone.Text = ResourceVisitor.GetString("SetExhibitorCheckinInfoView_Lable_CheckinPhone", "") + "：" + _exhibitor.CheckinPhone;
                // A null CheckinTime makes the ?. yield null, which concatenates as empty, so the
                // label shows only the caption and colon.
                lblCheckinTime.Text = ResourceVisitor.GetString("SetExhibitorCheckinInfoView_Lable_CheckinTime", "") + "：" + _exhibitor.CheckinTime?.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
    }
}
