/*
 * Picks and filters face identification results by their candidates' confidence. Each result is
 * scored by its highest candidate confidence, and results with no candidates are dropped. The two
 * best-match methods group results by that score and take the top group. Within that group they
 * break ties by the largest face rectangle area, but only when every member has a rectangle. The
 * filter methods return the whole surviving list, sorted by score. Null or empty input yields null
 * rather than an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using Velraren.OnsiteClient.FaceIdentify.Model;
using Velraren.OnsiteClient.FaceIdentify.Model.Results;

namespace Velraren.OnsiteClient.FaceIdentify.Extensions
{
    public static class PersonFaceIdentifyResultsExtensions
    {
        /// <summary>
        /// 获取匹配到的最佳识别结果（分组后返回置信度最大的结果项，如果置信度一样，则返回人脸区域最大项）
        /// </summary>
        /// <param name="results">原始结果集</param>
        /// <param name="confidenceThreshold">置信度阈值，如果最匹配的结果项小于此阈值，则返回空</param>
        /// <returns>最匹配人员结果项</returns>
        public static PersonFaceIdentifyResult GetBestMatchIdentifyResult(
            this IList<PersonFaceIdentifyResult> results, float confidenceThreshold)
        {
            if (results == null || results.Count <= 0) return null;
            // Example: A and B have max confidence 0.9 and C has 0.7, with threshold 0.8. C is
            // dropped, and the group keyed 0.9 holds A then B in input order. Keys match only on
            // exactly equal float values.
            var temp = (from t in results
                            //确保候选人列表非空
                        where t.Candidates != null && t.Candidates.Any() && 
                        //确保候选人列表中最高置信度超过置信度阈值
                        t.Candidates.Max(x => x.Confidence) >= confidenceThreshold
                        group t by t.Candidates.Max(x => x.Confidence) into g//按照置信度进行分组
                        orderby g.Key descending//分组置信度降序排列
                        select g)//取得质心度最高的分组
                .ToList().FirstOrDefault();
            if (temp != null)
            {
                //如果更佳匹配结果项包含了人脸信息（即人脸质量计算）
                if (temp.All(t => t.Face != null && t.Face.FaceRectangle != null))
                {
                    //则混合选取人脸质量最高的返回
                    return temp.OrderByDescending(t => t.Face.FaceRectangle.Area).FirstOrDefault();
                }
                // Fallback: the first member of the top group in original order.
                return temp.FirstOrDefault();
            }
            // Reached when no result has candidates or none reaches the threshold.
            return null;
        }

        /// <summary>
        /// 获取匹配到的最佳识别结果（分组后返回置信度最大的结果项）
        /// </summary>
        /// <param name="results">原始结果集</param>
        /// <returns>最匹配人员结果项</returns>
        public static PersonFaceIdentifyResult GetTop1MatchIdentifyResult(
            this IList<PersonFaceIdentifyResult> results)
        {
            if (results == null || results.Count <= 0) return null;
            // Same selection as the method above but with no threshold. Null here means no result
            // had any candidate.
            var temp = (from t in results
                //确保候选人列表非空
                where t.Candidates != null && t.Candidates.Any()
                group t by t.Candidates.Max(x => x.Confidence)  into g//按照置信度进行分组
                orderby g.Key descending//分组置信度降序排列
                select g)//取得质心度最高的分组
                .ToList().FirstOrDefault();
            if (temp != null)
            {
                //如果更佳匹配结果项包含了人脸信息（即人脸质量计算）
                if (temp.All(t => t.Face != null && t.Face.FaceRectangle != null))
                {
                    //则混合选取人脸质量最高的返回
                    return temp.OrderByDescending(t => t.Face.FaceRectangle.Area).FirstOrDefault();
                }
                return temp.FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// 获取匹配到的识别结果（过滤无效结果项）
        /// </summary>
        /// <param name="results">结果集合</param>
        /// <param name="confidenceThreshold">置信度阈值</param>
        /// <returns>返回置信度大于阈值的识别结果集合</returns>
        public static List<PersonFaceIdentifyResult> GetMatchIdenifyResults(this IList<PersonFaceIdentifyResult> results,float confidenceThreshold)
        {
            if (results == null || results.Count <= 0) return null;
            // Null or empty input gives null, but if nothing passes the threshold the result is an
            // empty list.
            return results.Where(t => t.Candidates != null && t.Candidates.Any() && t.Candidates.Max(x => x.Confidence) >= confidenceThreshold).OrderByDescending(t => t.Candidates.Max(x => x.Confidence)).ToList();
        }

        /// <summary>
        /// 获取匹配到的识别结果（过滤无效结果项）
        /// </summary>
        /// <param name="results">结果集合</param>
        /// <returns>返回包含候选人的识别结果集合</returns>
        public static List<PersonFaceIdentifyResult> GetMatchIdenifyResults(this IList<PersonFaceIdentifyResult> results)
        {
            if (results == null || results.Count <= 0) return null;
            // Keeps every result with at least one candidate, highest max confidence first.
            return results.Where(t => t.Candidates != null && t.Candidates.Any()).OrderByDescending(t => t.Candidates.Max(x => x.Confidence)).ToList();
        }
    }
}
