/*
 * 领证记录：领证记录分页列表，数据由 CertificateReceiveRecordPersenter 提供。
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using System;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    /// <summary>
    /// A paged list of certificate-receive records. CertificateReceiveRecordPersenter drives it
    /// through the list-view interface.
    /// </summary>
    public class UcCertificateReceiveRecordView : UcRecordGridViewBase, ICertificateReceiveRecordListView
    {
        private readonly CertificateReceiveRecordPersenter _persenter;

        public string KeyWords { get; set; }

        public UcCertificateReceiveRecordView()
        {
            _persenter = new CertificateReceiveRecordPersenter(this);
            Title = "领证记录";
        }

        /// <summary>
        /// The presenter is initialised only on load, once the base control and its grid exist.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _persenter.InitView();
        }

        /// <summary>
        /// The columns are cleared first, so a repeated RenderView rebuilds the five columns
        /// instead of appending duplicates. The order here is the cell order BindRows fills.
        /// </summary>
        public void RenderView()
        {
            dgv.Columns.Clear();
            AddColumn<CertificateReceiveRecord>(nameof(CertificateReceiveRecord.CertificateNo));
            AddColumn<CertificateReceiveRecord>(nameof(CertificateReceiveRecord.ReceiveName));
            AddColumn<CertificateReceiveRecord>(nameof(CertificateReceiveRecord.ReceiveMobile));
            AddColumn<CertificateReceiveRecord>(nameof(CertificateReceiveRecord.ReceiveEmail));
            AddColumn<CertificateReceiveRecord>(nameof(CertificateReceiveRecord.ReceiveTime));
        }

        /// <summary>
        /// A payload that is not a CertificateReceiveRecord page casts to null and binds as an
        /// empty grid with a total of 0.
        /// </summary>
        protected override void DoBindData(object entites)
        {
            BindRows(entites as PaginatedItemsBody<CertificateReceiveRecord>);
        }
    }
}
