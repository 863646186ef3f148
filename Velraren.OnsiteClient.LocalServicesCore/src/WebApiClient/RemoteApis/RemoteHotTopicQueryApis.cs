/*
 * Request bodies for hot-topic calls: listing topics for a BventId, liking or unliking a topic,
 * creating an AI bvent from a topic, and filtering analysis tasks. They carry data only and share
 * no state.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis
{
    public class QueryHotTopicsRequest
    {
        public string BventId { get; set; }
    }

    public class LikeHotTopicRequest
    {
        public string HotTopicId { get; set; }
        public bool IsLike { get; set; }
    }

    public class CreateAiBventByHotTopicRequest
    {
        public string HotTopicId { get; set; }
        public string FromType { get; set; }
    }



    public class GetHotTopicAnalysisTasksRequest
    {
        public string TopOrgId { get; set; }
        public string BventId { get; set; }
        public DateTime? CreatedDateFrom { get; set; }
        public DateTime? CreatedDateTo { get; set; }
        /// <summary>
        /// These two counts are non-nullable, so an unset bound goes out as 0, unlike the nullable
        /// dates and TaskStatus, which can be left null.
        /// </summary>
        public int AggTopicCountFrom { get; set; }
        public int AggTopicCountTo { get; set; }
        public List<string> ViewPointTypes { get; set; }
        public List<string> MaterialLibRang { get; set; }
        public int? TaskStatus { get; set; }
    }

}
