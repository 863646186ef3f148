using System;

namespace Velraren.OnsiteClient.Launcher.Upgrader
{
    public class AppUpgradeVersion
    {
        /// <summary>
        /// Id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Type
        /// </summary>
        public String Type { get; set; }

        /// <summary>
        /// Version
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Upgrade Package Url
        /// </summary>
        public string UpgradePackageUrl { get; set; }

        /// <summary>
        /// Install File Size
        /// </summary>
        public long InstallFileSize { get; set; }

        /// <summary>
        /// Upgrade File Size
        /// </summary>
        public long? UpgradeFileSize { get; set; }

        /// <summary>
        /// Md5
        /// </summary>
        public string InstallMd5 { get; set; }

        /// <summary>
        /// UpdatePackageMd5
        /// </summary>
        public string UpgradeMd5 { get; set; }

        /// <summary>
        /// Whether the upgarde is required
        /// </summary>
        public bool IsRequired { get; set; }

        /// <summary>
        /// Descrption
        /// </summary>
        public string Descrption { get; set; }

        /// <summary>
        /// InstallPackageUrl
        /// </summary>
        public string InstallPackageUrl { get; set; }

        /// <summary>
        /// 数据库是否需要删除
        /// </summary>
        public bool IsDbRequireDelete { get; set; }
    }
}
