/*
 * Holds the outcome of one face check-in attempt: the image id, the face identification results, a
 * status, the best candidate person id and the check-in search result.
 */
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.FaceIdentify.Model.Results;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Presenters.ExternalScreen.FaceCheckin
{
    public class FaceCheckinResult
    {
        public string ImageId { get; set; }

        public WarpedResult<List<PersonFaceIdentifyResult>> FaceIdentifyResult { get; set; }

        public string Status { get; set; }

        public string BestCandidatePersonId { get; set; }
        public SearchCheckinResult CheckinResult { get; set; }
    }
}
