using System;

namespace Velraren.OnsiteClient.AppInfrastructure.BventImages.Download
{
    /// <summary>
    /// 图片类型字段保存数据类
    /// </summary>
    [Serializable]
    public class ImageFieldValue
    {
        /// <summary>
        /// 绝对路径
        /// </summary>
        public string AbsoluteUrl { get; set; }
    }
}
