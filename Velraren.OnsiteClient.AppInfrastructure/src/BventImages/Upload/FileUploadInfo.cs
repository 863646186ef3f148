using Velraren.OnsiteClient.Infrastructure;
using System.IO;

namespace Velraren.OnsiteClient.AppInfrastructure.BventImages.Upload
{
    /// <summary>
    /// 文件信息Dto
    /// </summary>
    public class FileUploadInfo
    {
        /// <summary>
        /// 文件Id,
        /// 若传入该值，则更新文件目录，否则按照生成规则生成新的Id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 关联数据ID
        /// </summary>
        public string RefId { get; set; }

        /// <summary>
        /// 关联数据类型
        /// </summary>
        public string RefType { get; set; }

        /// <summary>
        /// 展会ID，上传图片时用于创建不同的图片保存目录
        /// </summary>
        public string BventId { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }

        /// <summary>
        /// 是否使用原文件名:true:使用原文件名，同名文件被覆盖；false：避免冲突风险，使用数据ID命名。
        /// </summary>
        public bool UseOriginName { get; set; }

        public FileInfo File { get; set; }
    }

    /// <summary>
    /// 文件信息Dto
    /// </summary>
    public class FileUploadResultInfo
    {
        /// <summary>
        /// 文件Id,
        /// 若传入该值，则更新文件目录，否则按照生成规则生成新的Id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 关联数据ID
        /// </summary>
        public string RefId { get; set; }

        /// <summary>
        /// 关联数据类型
        /// </summary>
        public string RefType { get; set; }

        /// <summary>
        /// 展会ID，上传图片时用于创建不同的图片保存目录
        /// </summary>
        public string BventId { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }

        /// <summary>
        /// 是否使用原文件名:true:使用原文件名，同名文件被覆盖；false：避免冲突风险，使用数据ID命名。
        /// </summary>
        public bool UseOriginName { get; set; }

        public string AbsoluteUrl { get; set; }
        public string RelativeUrl { get; set; }
        public long Length { get; set; }
        public string FullName { get; set; }
        public string Mime { get; set; }
        public string UploadedBy { get; set; }
    }
}
