/*
 * Shows three clickable icons. Each click builds a new badge-handling view and passes it to
 * MainContainer.ShowView, so this control keeps no state between choices.
 */
namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    using Velraren.OnsiteClient.BaseControls;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// 选择胸卡打印操作方式
    /// </summary>
    [DesignTimeVisible(true)]
    public partial class UcSelectBadgeOperateType : UcBase
    {
        /// <summary>
        /// The click handlers for the three icons are wired in InitializeComponent, not here.
        /// </summary>
        public UcSelectBadgeOperateType()
        {
            InitializeComponent();
        }

        #region 主要方法

        private void picPrint_Click(object sender, EventArgs e)
        {
            // A new list view is created on every click, so nothing from an earlier visit carries
            // over.
            var ucPrintAttendeeList = new UcPrintAttendeeList();
            MainContainer.ShowView(ucPrintAttendeeList);
        }

        private void picPrintRfid_Click(object sender, EventArgs e)
        {
            var ucPrintRfidView = new UcPrintRfidView("", "");
            MainContainer.ShowView(ucPrintRfidView);
        }

        private void picBindRfid_Click(object sender, EventArgs e)
        {
            var ucBindRfidAttendeeList = new UcPrintRfidAttendeeList();
            MainContainer.ShowView(ucBindRfidAttendeeList);
        }

        #endregion
    }
}
