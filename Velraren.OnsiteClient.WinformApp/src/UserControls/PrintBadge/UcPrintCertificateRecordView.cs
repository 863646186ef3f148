/*
 * 制证记录：展商制证记录分页列表，数据由 PrintRecordDetailPersenter 提供。
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using System;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    /// <summary>
    /// A paged list of badge print records fed by PrintRecordDetailPersenter. It exposes KeyWords
    /// through the same list-view interface as the certificate-receive page.
    /// </summary>
    public class UcPrintCertificateRecordView : UcRecordGridViewBase, ICertificateReceiveRecordListView
    {
        private readonly PrintRecordDetailPersenter _persenter;

        public string KeyWords { get; set; }

        public UcPrintCertificateRecordView()
        {
            _persenter = new PrintRecordDetailPersenter(this);
            Title = "制证记录";
        }

        /// <summary>
        /// InitView runs on load, after the base setup, so the grid already exists when the
        /// presenter starts.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _persenter.InitView();
        }

        /// <summary>
        /// Clearing first means a repeated call rebuilds the six columns instead of duplicating
        /// them.
        /// </summary>
        public void RenderView()
        {
            dgv.Columns.Clear();
            AddColumn<PrintRecordDetail>(nameof(PrintRecordDetail.CertificateNo));
            AddColumn<PrintRecordDetail>(nameof(PrintRecordDetail.CertificateType));
            AddColumn<PrintRecordDetail>(nameof(PrintRecordDetail.PrintTaskName));
            AddColumn<PrintRecordDetail>(nameof(PrintRecordDetail.DeviceName));
            AddColumn<PrintRecordDetail>(nameof(PrintRecordDetail.PreparationName));
            AddColumn<PrintRecordDetail>(nameof(PrintRecordDetail.PreparationTime));
        }

        /// <summary>
        /// A payload that is not a PrintRecordDetail page casts to null and shows an empty grid
        /// with a total of 0.
        /// </summary>
        protected override void DoBindData(object entites)
        {
            BindRows(entites as PaginatedItemsBody<PrintRecordDetail>);
        }
    }
}
