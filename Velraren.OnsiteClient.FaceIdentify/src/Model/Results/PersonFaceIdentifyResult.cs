/*
 * Pairs one detected face with the candidate persons proposed for it, plus a millisecond value for
 * the identification.
 */
using System.Collections.Generic;

namespace Velraren.OnsiteClient.FaceIdentify.Model.Results
{
    public class PersonFaceIdentifyResult
    {
        /// <summary>
        /// 人脸（人脸ID和位置信息）
        /// </summary>
        public FaceInfo Face { get; set; }
        /// <summary>
        /// 候选列表（可能的候选人员）
        /// </summary>
        public List<Candidate> Candidates { get; set; }

        public long IdentifyMilliseconds { get; set; }
    }
}
