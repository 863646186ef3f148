namespace Velraren.OnsiteClient.FaceIdentify.Model
{
    /// <summary>
    /// 人脸对角线信息
    /// </summary>
    public class FaceRectangle
    {
        /// <summary>
        /// 宽度
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 高度
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// 左边X坐标
        /// </summary>
        public int Left { get; set; }
        /// <summary>
        /// 上边Y坐标
        /// </summary>
        public int Top { get; set; }
        /// <summary>
        /// 面积大小
        /// </summary>
        public int Area
        {
            get { return Width * Height; }
        }
    }
}
