/*
 * 批量匹配 RFID 卡完成后的结果提示：显示匹配人数，确定以 OK 关闭。
 */
using Velraren.OnsiteClient.BaseControls;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    public partial class FrmBindRfidCodesResult : FrmBase
    {
        /// <summary>
        /// count is shown unchanged; for example, 12 gives 已为12人匹配RFID卡.
        /// </summary>
        public FrmBindRfidCodesResult(int count)
        {
            InitializeComponent();
            // Set after InitializeComponent, which creates the label.
            lblMessage.Text = string.Format("已为{0}人匹配RFID卡", count);
        }
    }
}
