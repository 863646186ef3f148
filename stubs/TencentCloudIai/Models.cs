// Stands in for the cloud face search SDK's request and response models (the fields the callers use).
namespace TencentCloud.Iai.V20180301.Models
{
    public class CreateGroupRequest
    {
        public string GroupId { get; set; }
        public string GroupName { get; set; }
    }

    /// <summary>
    /// This response is empty in this stub, while every response model in the Tencent Cloud SDK
    /// carries at least a RequestId string set by the service.
    /// </summary>
    public class CreateGroupResponse
    {
    }

    public class PersonExDescriptionInfo
    {
        public ulong? PersonExDescriptionIndex { get; set; }
        public string PersonExDescription { get; set; }
    }

    public class CreatePersonRequest
    {
        public string GroupId { get; set; }
        public string PersonName { get; set; }
        public string PersonId { get; set; }
        public PersonExDescriptionInfo[] PersonExDescriptionInfos { get; set; }
        public string Image { get; set; }
        public string Url { get; set; }
    }

    public class CreatePersonResponse
    {
        public string FaceId { get; set; }
    }

    public class CreateFaceRequest
    {
        public string PersonId { get; set; }
        public string[] Images { get; set; }
        public string[] Urls { get; set; }
    }

    public class CreateFaceResponse
    {
        public ulong? SucFaceNum { get; set; }
        public string[] SucFaceIds { get; set; }
    }

    public class DeletePersonRequest
    {
        public string PersonId { get; set; }
    }

    public class DeletePersonResponse
    {
    }

    public class DeleteFaceRequest
    {
        public string PersonId { get; set; }
        public string[] FaceIds { get; set; }
    }

    public class DeleteFaceResponse
    {
        public ulong? SucDeletedNum { get; set; }
    }

    public class DetectFaceRequest
    {
        public string Image { get; set; }
        public string Url { get; set; }
    }

    public class FaceInfo
    {
        public long? X { get; set; }
        public long? Y { get; set; }
        public long? Width { get; set; }
        public long? Height { get; set; }
    }

    public class DetectFaceResponse
    {
        public FaceInfo[] FaceInfos { get; set; }
    }

    public class SearchFacesRequest
    {
        public string[] GroupIds { get; set; }
        public string Image { get; set; }
        public string Url { get; set; }
        public ulong? MaxPersonNum { get; set; }
        public ulong? MinFaceSize { get; set; }
    }

    public class FaceRect
    {
        public long? X { get; set; }
        public long? Y { get; set; }
        public long? Width { get; set; }
        public long? Height { get; set; }
    }

    public class Candidate
    {
        public string PersonId { get; set; }
        public string FaceId { get; set; }
        /// <summary>0 to 100.</summary>
        public float? Score { get; set; }
    }

    public class Result
    {
        public FaceRect FaceRect { get; set; }
        public Candidate[] Candidates { get; set; }
    }

    public class SearchFacesResponse
    {
        public Result[] Results { get; set; }
    }

    public class GetPersonBaseInfoRequest
    {
        public string PersonId { get; set; }
    }

    public class GetPersonBaseInfoResponse
    {
        public string PersonName { get; set; }
        public string[] FaceIds { get; set; }
    }

    public class GetPersonListRequest
    {
        public string GroupId { get; set; }
        public ulong? Offset { get; set; }
        public ulong? Limit { get; set; }
    }

    public class PersonInfo
    {
        public string PersonName { get; set; }
        public string PersonId { get; set; }
        public string[] FaceIds { get; set; }
    }

    public class GetPersonListResponse
    {
        public PersonInfo[] PersonInfos { get; set; }
    }
}
