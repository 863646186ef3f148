/*
 * Converts Tencent Cloud IAI response arrays into this client's model types. Identify results
 * become PersonFaceIdentifyResult objects with the face rectangle and a filtered, sorted candidate
 * list. Tencent scores on a 0–100 scale are compared against the threshold times 100, then divided
 * by 100 into the 0–1 confidence range. Null or empty input gives an empty list here, unlike the
 * null returned by the other extension class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Velraren.OnsiteClient.FaceIdentify.Model;
using Velraren.OnsiteClient.FaceIdentify.Model.Results;
using TencentCloud.Iai.V20180301.Models;
using FaceInfo = Velraren.OnsiteClient.FaceIdentify.Model.FaceInfo;
using Candidate = Velraren.OnsiteClient.FaceIdentify.Model.Candidate;

namespace Velraren.OnsiteClient.FaceIdentify.Extensions
{
    internal static class TencentFaceApiExtensions
    {
        public static List<PersonFaceIdentifyResult> GetFaceIdentifyResults(this Result[] results, float confidenceThreshold = 0.2f, int maxNumOfCandidatesReturned = 5)
        {
            var identifyResults = new List<PersonFaceIdentifyResult>();
            if (results != null && results.Any())
            {
                foreach (var tencentIdentifyResult in results)
                {
                    // Rectangle coordinates are read through .Value and cast to int. A missing
                    // coordinate makes Nullable.Value throw InvalidOperationException.
                    var result = new PersonFaceIdentifyResult()
                    {
                        Face = new Model.FaceInfo()
                        {
                            FaceRectangle = new Model.FaceRectangle()
                            {
                                Left = (int)tencentIdentifyResult.FaceRect.X.Value,
                                Top = (int)tencentIdentifyResult.FaceRect.Y.Value,
                                Width = (int)tencentIdentifyResult.FaceRect.Width.Value,
                                Height = (int)tencentIdentifyResult.FaceRect.Height.Value,
                            },
                            FaceId = "0"
                        },
                        Candidates = new List<Candidate>(),
                        IdentifyMilliseconds = 0
                    };
                    // Example: with threshold 0.2, scores 85, 40 and 15 keep 85 and 40, which
                    // become 0.85 and 0.4. At most maxNumOfCandidatesReturned survive, highest
                    // first.
                    foreach (var candidate in tencentIdentifyResult.Candidates.Where(t => t.Score >= confidenceThreshold * 100).OrderByDescending(t => t.Score).Take(maxNumOfCandidatesReturned).ToList())
                    {
                        // Takes the segment after the first underscore, so "x_123" gives "123" and
                        // "a_b_c" gives "b". An id with no underscore throws
                        // IndexOutOfRangeException.
                        var personId = candidate.PersonId.Split('_')[1];
                        result.Candidates.Add(new Candidate() {PersonId = personId, Confidence = candidate.Score.Value/ 100, FaceId = candidate.FaceId});
                    }
                    // The result is added even if no candidate passed. The GetMatch/GetBest
                    // methods later drop such empty entries.
                    identifyResults.Add(result);
                }
                return identifyResults;
            }
            return identifyResults;
        }

        public static List<FaceInfo> GetFaceInfos(this TencentCloud.Iai.V20180301.Models.FaceInfo[] result)
        {
            var list = new List<FaceInfo>();
            if (result != null && result.Any())
            {
                foreach (var r in result)
                {
                    // Maps X to Left and Y to Top; FaceId is left empty.
                    var faceInfo = new Model.FaceInfo()
                        {FaceId = "", FaceRectangle = new FaceRectangle()
                        {Top = (int)r.Y.Value, Left = (int)r.X.Value, Width = (int)r.Width.Value, Height = (int)r.Height.Value}};
                    list.Add(faceInfo);
                }
            }
            return list;
        }
    }

}
