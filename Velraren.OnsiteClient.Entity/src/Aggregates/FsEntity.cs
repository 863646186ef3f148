using Velraren.OnsiteClient.Entity.Attributes;

namespace Velraren.OnsiteClient.Entity.Aggregates
{
    /// <summary>
    /// 头像图片
    /// </summary>
    public class FsEntity
    {
        /// <summary>
        /// fs文件的Id
        /// </summary>
        public string FsId { get; set; }

        /// <summary>
        /// 完整文件的下载路径
        /// </summary>
        public string FullUrl { get; set; }
    }
}
