namespace Velraren.OnsiteClient.FaceIdentify.Model
{
    /// <summary>
    /// 人脸数据
    /// </summary>
    public class FaceInfo
    {
        /// <summary>
        /// 人脸唯一id
        /// </summary>
        public string FaceId { get; set; }

        /// <summary>
        /// 人脸在原图中的位置
        /// </summary>
        public FaceRectangle FaceRectangle { get; set; }

       
    }
}
