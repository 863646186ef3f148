namespace Velraren.OnsiteClient.FaceIdentify.Model
{
    /// <summary>
    /// 微软人员头像
    /// </summary>
    public class PersonFace
    {
        /// <summary>
        /// 微软人员ID
        /// </summary>
        public string PersonId { get; set; }

        /// <summary>
        /// 头像地址
        /// </summary>
        public string PersonFaceImg { get; set; }
    }
}
