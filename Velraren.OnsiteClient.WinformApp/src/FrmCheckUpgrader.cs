/*
 * 发现新版本：显示新版本号与说明。点“立即更新”时下载升级包到程序目录的 update_file.zip，
 * 再把版本信息以 JSON 写入 upgrade.flag（启动器读取它，按 UpgradeFileSize 校验升级包后解压），
 * 完成后以 OK 关闭；调用方随后输出“Start Upgrade：”并退出，由启动器执行升级并重新启动。
 * 升级包地址不是完整网址时取文件站点下的相对路径。强制升级时不提供“稍后再说”。
 */
using Newtonsoft.Json;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Infrastructure;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp
{
    public partial class FrmCheckUpgrader : FrmBase
    {
        /// <summary>
        /// Both paths are built from the application base directory, so they do not depend on the
        /// current working directory.
        /// </summary>
        private readonly string _upgradePackageFullPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update_file.zip");
        private readonly string _upgradeFlagFullPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "upgrade.flag");

        /// <summary>
        /// The version to install; after a successful download it is serialized as-is into the flag
        /// file.
        /// </summary>
        public AppUpgradeVersion AppNewVersion { get; }

        public FrmCheckUpgrader(AppUpgradeVersion appNewVersion)
        {
            // Null is rejected up front because OnLoad and the download both read its members.
            AppNewVersion = appNewVersion ?? throw new ArgumentNullException(nameof(appNewVersion));
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lblTitle.Text = ResourceVisitor.GetString("UpgradeView_Title", "发现新版本");
            lblVersion.Text = ResourceVisitor.GetString("UpgradeView_NewVersion", "新版本：") + AppNewVersion.Version;
            txtDescription.Text = AppNewVersion.Descrption ?? "";
            btnUpgrade.Text = ResourceVisitor.GetString("UpgradeView_Btn_Upgrade", "立即更新");
            btnLater.Text = ResourceVisitor.GetString("UpgradeView_Btn_Later", "稍后再说");
            // Because btnClose is hidden as well, a required upgrade leaves the dialog with no way
            // to cancel.
            btnLater.Visible = !AppNewVersion.IsRequired;
            btnClose.Visible = !AppNewVersion.IsRequired;
        }

        private string GetPackageUrl()
        {
            var url = AppNewVersion.UpgradePackageUrl;
            if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                return url;
            }
            // Example: a site root ending in '/' plus url '/pkg/a.zip' gives the root, one '/',
            // then 'pkg/a.zip'. Trimming both sides avoids a doubled or missing slash.
            return Builtin.Application.GetFileSiteUri().TrimEnd('/') + "/" + url.TrimStart('/');
        }

        private async void btnUpgrade_Click(object sender, EventArgs e)
        {
            // Both buttons are disabled during the download so that a second click cannot start an
            // overlapping download to the same file.
            btnUpgrade.Enabled = false;
            btnLater.Enabled = false;
            progressBar.Visible = true;
            try
            {
                using (var client = new WebClient())
                {
                    // ProgressPercentage runs from 0 to 100, which matches the ProgressBar's
                    // default range.
                    client.DownloadProgressChanged += (s, args) => progressBar.Value = args.ProgressPercentage;
                    await client.DownloadFileTaskAsync(new Uri(GetPackageUrl()), _upgradePackageFullPath);
                }
                // The flag is written only after the download completes, so a partial package is
                // never flagged by this dialog.
                File.WriteAllText(_upgradeFlagFullPath, JsonConvert.SerializeObject(AppNewVersion), Encoding.UTF8);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // A partly downloaded package is deleted on failure so that a later attempt starts
                // without a stale file at that path.
                if (File.Exists(_upgradePackageFullPath)) File.Delete(_upgradePackageFullPath);
                ShowWarning(ResourceVisitor.GetString("UpgradeView_Tips_DownloadFailed", "下载升级包失败，请稍后重试"), "");
                // The controls are restored so the user can retry; for a required upgrade this is
                // the only way forward.
                btnUpgrade.Enabled = true;
                btnLater.Enabled = true;
                progressBar.Visible = false;
            }
        }

        private void btnLater_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
