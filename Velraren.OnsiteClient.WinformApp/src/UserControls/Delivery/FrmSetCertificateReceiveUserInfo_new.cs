/*
 * Collects a recipient's name, phone area code, mobile number and company in a modal dialog, and
 * remembers the last accepted entry in a shared cache. OnLoad sets the localized texts, binds the
 * area-code list and reads the cached entry into _latestCertificateReciveInfo. If that entry has a
 * non-blank name, a link is shown that refills the fields from it. The confirm button checks name
 * and mobile, writes the new entry to the cache, and closes with OK. Callers read the public
 * properties after that.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity.Aggregates.Certificate;
using Velraren.OnsiteClient.Infrastructure.Cache;
using static Velraren.OnsiteClient.Infrastructure.Regexs;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    public partial class FrmSetCertificateReceiveUserInfo_new : BaseControls.FrmBase
    {
        /// <summary>
        /// Set only in OnLoad from the cache, and read by btnReset_Click to refill the fields.
        /// </summary>
        private CertificateReciveInfo _latestCertificateReciveInfo;

        /// <summary>
        /// Getters trim the text, so a name of only spaces reads as empty and fails the check in
        /// btnEnter_Click.
        /// </summary>
        public string ReceiveName
        {
            get
            {
                return txtReceiveName.Text.Trim();
            }

            set
            {
                txtReceiveName.Text = value;
            }
        }

        public string ReceiveMobile
        {
            get
            {
                return txtReceiveMobile.Text.Trim();
            }

            set
            {
                txtReceiveMobile.Text = value;
            }
        }

        public string ReceiveCompany
        {
            get
            {
                return txtReceiveCompany.Text.Trim();
            }

            set
            {
                txtReceiveCompany.Text = value;
            }
        }

        /// <summary>
        /// Joins area code and number with one space: code "X" and number "123" give "X 123". With
        /// no matching code the result starts with the space, as in " 123".
        /// </summary>
        public string FullReceiveMobile
        {
            get
            {
                return $"{MobileArearCodeValue} {ReceiveMobile}";
            }
        }

        /// <summary>
        /// Turns the combo's selected key (an entry's Code) into that entry's AreaCode. It returns
        /// an empty string when nothing is selected or no entry has that Code.
        /// </summary>
        private string MobileArearCodeValue
        {
            get
            {
                var code = cbxMobile.SelectedValue?.ToString();

                if (!string.IsNullOrWhiteSpace(code))
                {
                    var item = ResourceVisitor.MobileAreaCodes.FirstOrDefault(x => x.Code == code);

                    if (item != null)
                    {
                        return item.AreaCode;
                    }
                }

                return "";
            }
        }

        public FrmSetCertificateReceiveUserInfo_new()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            lblTitle.Text = ResourceVisitor.GetString("CollectBadge_Lable_Title");
            lblContactName.Text = ResourceVisitor.GetString("CollectBadge_Lable_CollectorName");
            lblContactMobile.Text = ResourceVisitor.GetString("CollectBadge_Lable_CollectorMobile");
            lblContactCompany.Text = ResourceVisitor.GetString("CollectBadge_Lable_CollectorCompany");
            lblErrorFullName.Text = ResourceVisitor.GetString("CollectBadge_Error_CollectorName");
            lblErrorMobile.Text = ResourceVisitor.GetString("CollectBadge_Error_CollectorMobile");
            txtReceiveName.TipText = ResourceVisitor.GetString("CollectBadge_Tips_CollectorName");
            txtReceiveMobile.TipText = ResourceVisitor.GetString("CollectBadge_Tips_CollectorMobile");
            txtReceiveCompany.TipText = ResourceVisitor.GetString("CollectBadge_Tips_CollectorCompany");
            btnReset.Text = ResourceVisitor.GetString("CollectBadge_Btn_FillPrevCollector", "填写上一个领证人：");
            btnEnter.Text = ResourceVisitor.GetString("BtnOk");
            btnCancel.Text = ResourceVisitor.GetString("System_Btn_Cancel");

            // ToDictionary throws if two area-code entries share a Code. English mode shows
            // NameEn, otherwise Name, and a null name shows as an empty string.
            if (ResourceVisitor.MobileAreaCodes != null && ResourceVisitor.MobileAreaCodes.Any())
            {
                var source = ClientRuntimes.Settings.IsEnglish ?
                    ResourceVisitor.MobileAreaCodes.ToDictionary(x => x.Code, x => x.NameEn ?? "") :
                    ResourceVisitor.MobileAreaCodes.ToDictionary(x => x.Code, x => x.Name ?? "");
                // A BindingSource over a dictionary yields KeyValuePair items, hence "Value" for
                // display and "Key" for the selected value.
                cbxMobile.DataSource = new BindingSource(source, null);
                cbxMobile.DisplayMember = "Value";
                cbxMobile.ValueMember = "Key";
            }

            // The link stays hidden unless a cached entry exists and has a non-blank name, so
            // btnReset_Click only runs when there is data to copy.
            if (CacheHelper<CertificateReciveInfo>.TryGetValue(ConstantCacheKey.KeyOfNewestReciveInfo, out _latestCertificateReciveInfo)
                && _latestCertificateReciveInfo != null
                && !string.IsNullOrWhiteSpace(_latestCertificateReciveInfo.ReceiveName))
            {
                btnReset.Text = $"{ResourceVisitor.GetString("CollectBadge_Btn_FillPrevCollector", "填写上一个领证人：")}{_latestCertificateReciveInfo.ReceiveName}";
                btnReset.Visible = true;
            }
        }

        /// <summary>
        /// When the form is shown modally, setting DialogResult closes it.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            // The entry is built before validation from the trimmed property values. It stores the
            // AreaCode, not the combo's Code.
            var info = new CertificateReciveInfo()
            {
                MobileArearCodeValue = MobileArearCodeValue,
                ReceiveCompany = ReceiveCompany,
                ReceiveMobile = ReceiveMobile,
                ReceiveName = ReceiveName,
            };

            // Clears the marks from an earlier failed attempt, so only the current errors show.
            // Both checks run before returning, so name and mobile errors can appear together.
            lblErrorFullName.Visible = false;
            lblErrorMobile.Visible = false;
            autoPanel.BorderColor = Color.FromArgb(227, 227, 227);
            autoPanel2.BorderColor = Color.FromArgb(227, 227, 227);

            var validated = true;

            if (string.IsNullOrWhiteSpace(info.ReceiveName))
            {
                autoPanel.BorderColor = Color.Red;
                lblErrorFullName.Visible = true;
                validated = false;
            }

            // The mobile must be non-blank and match NumberRegex, whose pattern lives elsewhere.
            if (string.IsNullOrWhiteSpace(info.ReceiveMobile) || !NumberRegex.IsMatch(info.ReceiveMobile))
            {
                autoPanel2.BorderColor = Color.Red;
                lblErrorMobile.Visible = true;
                validated = false;
            }

            if (!validated)
            {
                return;
            }

            CertificateReciveInfo reciveInfo = default;
            // Only a valid entry is cached. It replaces the previous one, with an expiry 300
            // seconds after now, and the next dialog's OnLoad offers it. The out value is not
            // used.
            CacheHelper<CertificateReciveInfo>.TryAddOrUpdate(ConstantCacheKey.KeyOfNewestReciveInfo, info, DateTime.Now.AddSeconds(300), out reciveInfo);

            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Sets all four field borders to the same grey, overriding the lighter grey set in the
        /// designer for the name and company panels.
        /// </summary>
        private void FrmSetCertificateReceiveUserInfo_new_Shown(object sender, EventArgs e)
        {
            autoPanel.BorderColor = Color.FromArgb(227, 227, 227);
            autoPanel1.BorderColor = Color.FromArgb(227, 227, 227);
            autoPanel2.BorderColor = Color.FromArgb(227, 227, 227);
            autoPanel3.BorderColor = Color.FromArgb(227, 227, 227);

            // The name box gets focus once the form is visible.
            txtReceiveName.Focus();
        }

        /// <summary>
        /// Also clears any shown error marks, since the refilled values came from an entry that had
        /// passed validation.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (_latestCertificateReciveInfo != null)
            {
                lblErrorFullName.Visible = false;
                lblErrorMobile.Visible = false;
                autoPanel.BorderColor = Color.FromArgb(227, 227, 227);
                autoPanel2.BorderColor = Color.FromArgb(227, 227, 227);

                txtReceiveCompany.Text = _latestCertificateReciveInfo.ReceiveCompany;
                txtReceiveMobile.Text = _latestCertificateReciveInfo.ReceiveMobile;
                txtReceiveName.Text = _latestCertificateReciveInfo.ReceiveName;

                if (!string.IsNullOrWhiteSpace(_latestCertificateReciveInfo.MobileArearCodeValue))
                {
                    // The cache holds the AreaCode, so the matching entry is found by AreaCode and
                    // its Code is selected. If several entries share an AreaCode, the first wins,
                    // and that may not be the country originally picked.
                    var item = ResourceVisitor.MobileAreaCodes.FirstOrDefault(x => x.AreaCode == _latestCertificateReciveInfo.MobileArearCodeValue);

                    if (item != null)
                    {
                        cbxMobile.SelectedValue = item.Code;
                    }
                }
            }
        }
    }
}
