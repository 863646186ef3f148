/*
 * Static helpers that each build one of three modal dialog forms, set its text properties, show it
 * and dispose it once it closes. Because of the using blocks, a form is never reused between
 * calls.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls {
    public static class MessageBoxEx {
        public static DialogResult ShowWarning(string message, string descrption = "") {
            using (FrmWarnMessageBox frmWarnMessageBox = new FrmWarnMessageBox() {
                Message = message,
                Descrption = descrption
            }) {
                // Blocks until the dialog closes, then passes on whatever DialogResult the form
                // set.
                return frmWarnMessageBox.ShowDialog();
            }
        }

        public static DialogResult ShowQuestion(string message, string description = "", string btnOkText = "确定", Size? okButtonSize = default) {
            using (FrmQuestionMessageBox frm = new FrmQuestionMessageBox() {
                Message = message,
                Descrption = description,
                OkButtonText = btnOkText
            }) {
                // Without a size the form keeps its own OK button size.
                if (okButtonSize.HasValue) {
                    frm.OKButtonSize = okButtonSize.Value;
                }

                return frm.ShowDialog();
            }
        }

        /// <summary>
        /// 信息提示，提示框1.6秒后自动关闭
        /// </summary>
        public static void ShowMessage(IWin32Window owner, string message) {
            using (FrmInfoMessageBox frm = new FrmInfoMessageBox() {
                Message = message
            }) {
                // Modal to owner; the dialog result is discarded.
                frm.ShowDialog(owner);
            }
        }
    }
}
