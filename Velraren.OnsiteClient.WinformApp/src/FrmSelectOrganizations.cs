/*
 * 选择组织：列出当前账号可管理的组织（UserLoginPresenter.GetPlannerOrgsAsync），当前组织预先选中。
 * 选中一项并确定后以 OK 关闭，调用方读 SelectOrganization 完成切换。
 * 视图接口只为借用登录 Presenter 取组织列表，登录相关的成员不使用。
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
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp
{
    public partial class FrmSelectOrganizations : FrmBase, IUserLoginView
    {
        /// <summary>
        /// The presenter takes this form as its view, so it reads and writes the interface
        /// properties below for as long as the form lives.
        /// </summary>
        private readonly UserLoginPresenter _presenter;

        /// <summary>
        /// 选中的组织
        /// </summary>
        public Organization SelectOrganization { get; private set; }

        /// <summary>
        /// These are plain auto-properties with no logic behind them, so whatever the presenter
        /// assigns is only stored.
        /// </summary>
        public string LoginMode { get; set; }
        public bool LoginByTenantId { get; set; }
        public string TenantId { get; set; }
        public string AppServiceType { get; set; }
        public string AppCultureName { get; set; }
        public string Account { get; set; }
        public string Password { get; set; }
        public string Code { get; set; }
        public bool IsMobile { get; set; }
        public bool AutoLogin { get; set; }
        public List<LoginRecord> AutoCompletedSource { get; set; }
        public string ErrorMsg { get; set; }
        public LoginErrorType ErrorType { get; set; }

        /// <summary>
        /// Left empty, so error reports made through the view show nothing here; exceptions from
        /// loading reach the user through HandleException in the Load handler.
        /// </summary>
        public void RenderErrorMsg()
        {
        }

        public void ClearErrorMsg()
        {
        }

        public FrmSelectOrganizations()
        {
            InitializeComponent();
            _presenter = new UserLoginPresenter(this);
        }

        /// <summary>
        /// Exceptions are caught inside this async void handler because nothing outside it could
        /// receive them; after the await, WinForms resumes on the UI thread where the list box can
        /// be touched.
        /// </summary>
        private async void FrmSelectOrganizations_Load(object sender, EventArgs e)
        {
            lblTitle.Text = ResourceVisitor.GetString("SelectOrganizationView_Title", "切换组织");
            btnEnter.Text = ResourceVisitor.GetString("BtnOk", "确定");
            try
            {
                // A null result becomes an empty list, so the binding and FirstOrDefault below
                // never see null and the list just shows no items.
                var orgs = await _presenter.GetPlannerOrgsAsync() ?? new List<Organization>();
                // Set before DataSource so items are labelled by Name as soon as they are bound.
                lstOrganizations.DisplayMember = nameof(Organization.Name);
                lstOrganizations.DataSource = orgs;
                // Example: orgs with Id 3 and 7 and a stored TopOrgId of 7 select the second
                // entry; if no Id matches, SelectedItem is assigned null.
                lstOrganizations.SelectedItem = orgs.FirstOrDefault(o => o.Id == ClientRuntimes.Settings.TopOrgId);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            // The pattern test rejects both an empty selection and any item that is not an
            // Organization, warns, and keeps the dialog open.
            if (!(lstOrganizations.SelectedItem is Organization org))
            {
                ShowWarning(ResourceVisitor.GetString("SelectOrganizationView_Tips_NotSelected", "请选择组织"), "");
                return;
            }
            SelectOrganization = org;
            // SelectOrganization is set first so that the caller can read it as soon as ShowDialog
            // returns OK.
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // SelectOrganization is left as it was, which is null on a fresh form.
            DialogResult = DialogResult.Cancel;
        }
    }
}
