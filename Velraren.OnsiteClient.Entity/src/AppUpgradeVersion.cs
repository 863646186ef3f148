namespace Velraren.OnsiteClient.Entity
{
    /// <summary>
    /// 应用升级版本信息
    /// </summary>
    public class AppUpgradeVersion
    {
        /// <summary>
        /// 版本记录Id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 升级类型
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 升级补丁包的下载地址(.zip文件的下载地址)
        /// </summary>
        public string UpgradePackageUrl { get; set; }

        /// <summary>
        /// 安装包的文件大小
        /// </summary>
        public long InstallFileSize { get; set; }

        /// <summary>
        /// 补丁文件大小
        /// </summary>
        public long? UpgradeFileSize { get; set; }

        /// <summary>
        /// md5验证（安装包）
        /// </summary>
        public string InstallMd5 { get; set; }

        /// <summary>
        /// md5验证（升级包）
        /// </summary>
        public string UpgradeMd5 { get; set; }

        /// <summary>
        /// 是否强制要求升级
        /// </summary>
        public bool IsRequired { get; set; }

        /// <summary>
        /// 版本说明
        /// </summary>
        public string Descrption { get; set; }

        /// <summary>
        /// 完整安装包
        /// </summary>
        public string InstallPackageUrl { get; set; }

        /// <summary>
        /// 是否需要重新安装完整的版本
        /// </summary>
        public bool IsReinstall { get; set; }

        /// <summary>
        /// 是否需要删除重建数据库
        /// </summary>
        public bool IsDbRequireDelete { get; set; }
    }
}
