namespace Velraren.OnsiteClient.FaceIdentify.Model
{
    /// <summary>
    /// 候选	描述
    /// Candidate {
    ///     personId: String
    ///     confidence: Number
    /// }	personId：要确定的候选人
    /// confidence：置信参数，置信度较高的是人的决定
    /// </summary>
    public class Candidate
    {
        /// <summary>
        /// 人员ID
        /// </summary>
        public string PersonId { get; set; }
        /// <summary>
        /// 置信度
        /// </summary>
        public double Confidence { get; set; }
        /// <summary>
        /// 人脸检测后的FaceId
        /// </summary>
        public string FaceId { set; get; }
    }
}
