/*
 * Shows a loading spinner at the left of a white 260×30 strip, with a message label beside it
 * whose text SetLoadingMessage replaces.
 */
using System;



namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    public partial class UcLoadingStatusBar : BaseControls.UcBase
    {
        public UcLoadingStatusBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置加载中文字
        /// </summary>
        /// <param name="msg"></param>
        public void SetLoadingMessage(string msg)
        {
            // Replaces the designer's "loading..." text; the label is AutoSize, so it widens to
            // fit.
            this.lblMessage.Text = msg;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
    }
}
