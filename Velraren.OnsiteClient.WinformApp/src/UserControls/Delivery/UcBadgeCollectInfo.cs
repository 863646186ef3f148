/*
 * Shows who collected a badge, their mobile number and when, from one receive record given to the
 * constructor. The Load handler swaps the designer's placeholder captions for localized ones and
 * fills the value labels, and the close icon disposes the control.
 */
using System;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Resource = Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    public partial class UcBadgeCollectInfo : UcBase
    {
        private readonly CertificateReceiveRecord _collectedInfo;

        public UcBadgeCollectInfo(CertificateReceiveRecord collectedInfo)
        {
            InitializeComponent();
            // The record is only read at Load, so a null record fails there, not here.
            _collectedInfo = collectedInfo;
        }

        private void UcBarcode_Load(object sender, EventArgs e)
        {
            lblCollector.Text = Resource.ResourceVisitor.GetString("Badge_CollectBadge_Collector") + @" :";
            lblCollectorMobile.Text = Resource.ResourceVisitor.GetString("Badge_CollectBadge_CollectorMobile") + @" :";
            lblCollectedTime.Text = Resource.ResourceVisitor.GetString("Badge_CollectBadge_CollectedTime") + @" :";

            collectorName.Text = _collectedInfo.ReceiveName;
            collectorMobile.Text = _collectedInfo.ReceiveMobile;
            // With no ReceiveTime the null-conditional yields null, so the label shows nothing;
            // otherwise it shows 24-hour time with seconds.
            collectedTime.Text = _collectedInfo.ReceiveTime?.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Skips disposal if the control is already disposed.
            if (!IsDisposed)
            {
                Dispose();
            }
        }
    }
}
