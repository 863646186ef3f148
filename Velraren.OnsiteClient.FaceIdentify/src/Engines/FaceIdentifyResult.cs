/*
 * Outcome of one recognition attempt: its classification, any per-person results, an error message
 * and the service-side and client-side times in milliseconds.
 */
using System.Collections.Generic;
using Velraren.OnsiteClient.FaceIdentify.Model.Results;

namespace Velraren.OnsiteClient.FaceIdentify.Engines
{
    public class FaceIdentifyResult
    {
        public FaceIdentifyResultType ResultType { get; set; }

        public List<PersonFaceIdentifyResult> Results { get; set; }

        public string ErrorMsg { get; set; }

        public long IdentifyTimeMs { get; set; } //服务端耗时
        public long RequestTimeMs { get; set; }  //客户端耗时
    }
}
