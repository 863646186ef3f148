/*
 * Shows a picture code fetched through the presenter and checks what the user types against it,
 * closing as OK or Cancel. The first code is fetched when the form is shown. A new one is fetched
 * on the link click and after every failed check. The check sends the trimmed input, the RandStr
 * and Ticket of currentAuthCode, and the account passed to the constructor. currentAuthCode is the
 * state both paths share: RefreshAuthCode replaces it only after the picture decodes.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp
{
    public partial class FrmAuthCode : FrmBase, IUserLoginView
    {
        private readonly UserLoginPresenter _presenter;
        /// <summary>
        /// Last code whose picture loaded; its RandStr and Ticket go with every check.
        /// </summary>
        private AuthCode currentAuthCode;
        public string TenantId { get; set; }
        public string LoginMode { get; set; }
        /// <summary>
        /// Set only by the constructor; the check sends this value, not the Account property.
        /// </summary>
        private string _account;
        public string Account { get; set; }
        public string Password { get; set; }
        public string Code { get; set; }
        public bool AutoLogin { get; set; }
        public List<LoginRecord> AutoCompletedSource { get; set; }
        public string ErrorMsg { get; set; }
        public LoginErrorType ErrorType { get; set; }
        /// <summary>
        /// Left empty: this dialog reports errors through message boxes in its handlers.
        /// </summary>
        public void RenderErrorMsg()
        {
        }
        public void ClearErrorMsg()
        {

        }
        public bool IsMobile { get; set; }
        public string AppServiceType { get; set; }
        public bool LoginByTenantId { get; set; }
        public string AppCultureName { get; set; }

        /// <summary>
        /// Border colour of the input panel while the text box has focus; textBoxNormalColor
        /// replaces it on leave.
        /// </summary>
        private readonly Color textBoxActiveColor = Color.FromArgb(75, 101, 175);
        private readonly Color textBoxNormalColor = Color.FromArgb(227, 227, 227);
        private readonly Color textBoxErrorColor = Color.FromArgb(237, 64, 20);


        public FrmAuthCode(string account, bool isMobile)
        {
            InitializeComponent();
            _presenter = new UserLoginPresenter(this);
            _account=account;
            IsMobile = isMobile;
        }

        /// <summary>
        /// Each lookup falls back to the designer's own text when the resource key is missing.
        /// </summary>
        private void FrmAuthCode_Load(object sender, EventArgs e)
        {
            this.lblTitle.Text = ResourceVisitor.GetString("AuthCodeView_Lable_Title", "请完成安全验证");
            this.lblAuthCode.Text = ResourceVisitor.GetString("AuthCodeView_Lable_Code", "验证码");
            this.to_ChangeAuthCode.Text = ResourceVisitor.GetString("AuthCodeView_Btn_ChangeCode", "换一张");
            this.btnCheck.Text = ResourceVisitor.GetString("AuthCodeView_Btn_VerifyCode", "验证"); 
        }
        private void FrmAuthCode_Shown(object sender, EventArgs e)
        {
            // Runs on Shown, so the first request starts once the form is visible.
            RefreshAuthCode();
        }

        private async void to_ChangeAuthCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RefreshAuthCode();
        }

        private async void btnCheck_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input warns without calling the server and leaves the
            // dialog open.
            if(string.IsNullOrEmpty(this.txtAuthCode.Text.Trim()))
            {
                MessageBoxEx.ShowWarning(ResourceVisitor.GetString("AuthCodeView_Tips_Error_CodeIsNull","验证码不能为空"), "");
                return;
            }
            if (currentAuthCode == null)
            {
                this.RefreshAuthCode();
                return;
            }
            using (LoadingLayer loadingapp = new LoadingLayer(ResourceVisitor.GetString("AuthCodeView_Tips_SendCode", "正在发送验证码..."), this, false))
            {
                AuthCodeRequest codeRequest=new AuthCodeRequest() { businessType= "VerificationCode",code=this.txtAuthCode.Text.Trim(),randStr=currentAuthCode.RandStr,ticket= currentAuthCode.Ticket };
                var result=await _presenter.SendVerificationCode(codeRequest,_account);
                // Outcomes: a failure with SysCode other than "1000" shows SysMessage. A failure
                // with "1000" and a false ReturnObj, or a success with a false ReturnObj, shows
                // BusinessMessage. Each warning fetches a fresh picture, so the user must type a
                // new code. A failure with SysCode "1000" and a true ReturnObj falls through and
                // accepts, as does a success with a true ReturnObj.
                if (!result.IsSuccess)
                {
                    if (result.SysCode != "1000")
                    {
                        MessageBoxEx.ShowWarning(result.SysMessage,"");
                        this.RefreshAuthCode();
                        return;
                    }
                    if (!result.ReturnObj)
                    {
                        // The key lookup falls back to BusinessMessage when the resource has no
                        // entry.
                        MessageBoxEx.ShowWarning(ResourceVisitor.GetString("AuthCodeView_Tips_Error_CodeIsNotValid",result.BusinessMessage),"");
                        this.RefreshAuthCode();
                        return;
                    }
                }
                else
                {
                    if (!result.ReturnObj)
                    {
                        MessageBoxEx.ShowWarning(result.BusinessMessage, "");
                        this.RefreshAuthCode();
                        return;
                    }
                }
            }
            // Reached only on accepted results; every early return leaves DialogResult unset, so
            // the dialog stays open.
            this.DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes without accepting; the caller sees Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 刷新验证码
        /// </summary>
        private async void RefreshAuthCode()
        {
            using (LoadingLayer loadingapp = new LoadingLayer(ResourceVisitor.GetString("AuthCodeView_Tips_RefreshCode", "正在刷新验证码..."), this, false))
            {
                // Clears the old picture so it is not shown while the new one loads.
                this.pbAuthCode.Image = null;
                this.txtAuthCode.Focus();
                var authCodeResult = await _presenter.GeAuthCode();
                // Message priority is BusinessMessage, then SysMessage, then a fixed text. The
                // picture stays empty and currentAuthCode keeps its previous value.
                if (!authCodeResult.IsSuccess)
                {
                    if (!string.IsNullOrEmpty(authCodeResult.BusinessMessage))
                    {
                        MessageBoxEx.ShowWarning(authCodeResult.BusinessMessage, "");
                        return;
                    }
                    if (!string.IsNullOrEmpty(authCodeResult.SysMessage))
                    {
                        MessageBoxEx.ShowWarning(authCodeResult.SysMessage, "");
                        return;
                    }
                    MessageBoxEx.ShowWarning("网络异常", "");
                    return;
                }
                try
                { 
                    // Decodes only the text after the first comma, so "prefix,payload" decodes
                    // "payload". With no comma, IndexOf gives -1, and -1 + 1 = 0 decodes the whole
                    // string.
                    using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(authCodeResult.ReturnObj.Url.Substring(authCodeResult.ReturnObj.Url.IndexOf(",") + 1))))
                    using (Image decoded = Image.FromStream(stream))
                    {
                        this.pbAuthCode.Image = new Bitmap(decoded);
                    }
                    // Assigned only after the image decodes, so a bad payload never replaces the
                    // previous code.
                    this.currentAuthCode = authCodeResult.ReturnObj;
                }
                catch (Exception ex)
                {
                    // Any decode or image failure is rethrown wrapped in AppException.
                    throw new AppException("操作异常", ex);
                }
            }
        }
  
        private void txtAuthCode_Enter(object sender, EventArgs e)
        {
            this.autoPanel.BorderColor = this.textBoxActiveColor;
        }
        /// <summary>
        /// Restores the grey border when focus leaves the text box.
        /// </summary>
        private void txtAuthCode_Leave(object sender, EventArgs e)
        {
            this.autoPanel.BorderColor = this.textBoxNormalColor;
        }
    }
}
