using System.Drawing;
using System.Windows.Forms;

using Velraren.OnsiteClient.WinformApp.UserControls.Delivery;

namespace Velraren.OnsiteClient.WinformApp.UserControls {
    public static class MessageBoxEx {
        public static DialogResult ShowWarning(string message, string descrption = "") {
            // The using block disposes the form once ShowDialog returns, since a modal form is
            // hidden rather than disposed when it closes.
            using (FrmWarnMessageBox frmWarnMessageBox = new FrmWarnMessageBox() {
                Message = message,
                Descrption = descrption
            }) {
                return frmWarnMessageBox.ShowDialog();
            }
        }

        /// <summary>
        /// "确定" is the default OK button text.
        /// </summary>
        public static DialogResult ShowQuestion(string message, string description = "", string okButtonText = "确定", Size? okButtonSize = default) {
            using (FrmQuestionMessageBox frm = new FrmQuestionMessageBox() {
                Message = message,
                Descrption = description,
                OkButtonText = okButtonText
            }) {
                // Without a size, the form's own OK button size is left unchanged.
                if (okButtonSize.HasValue) {
                    frm.OKButtonSize = okButtonSize.Value;
                }

                return frm.ShowDialog();
            }
        }
    }
}
