/*
 * Describes the face recognition operations the client uses: person groups, persons within a
 * group, faces attached to a person, group training, face detection and identification. Nearly
 * every operation comes both as an awaitable Async method and as a blocking one with the same
 * parameters; FaceIdentifyBase64Async has no blocking counterpart. Calls without a payload return
 * ActionResult, and calls that return data wrap it in WarpedResult of the payload type.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Velraren.OnsiteClient.FaceIdentify.Model.Results;
using Velraren.OnsiteClient.FaceIdentify.Model;
using System.Drawing;
using Velraren.OnsiteClient.Infrastructure;
using Emgu.CV;

namespace Velraren.OnsiteClient.FaceIdentify
{
    public interface IFaceApi
    {
        Task<ActionResult> AddPersonGroupAsync(string groupId, string groupName, string userData = "");

        Task<ActionResult> UpdatePersonGroupAsync(string groupId, string groupName, string userData = "");

        Task<ActionResult> DeletePersonGroupAsync(string groupId);

        Task<WarpedResult<PersonGroup>> GetPersonGroupAsync(string groupId);

        Task<WarpedResult<List<PersonGroup>>> GetPersonGroupsAsync(int top = 10, string startGroupId = "");

        Task<WarpedResult<GetPersonGroupTrainStatusResult>> GetPersonTrainStatusAsync(string groupId);

        Task<ActionResult> TrainAsync(string groupId);

        /// <summary>
        /// A person can be created from an image URL or a Bitmap, and both overloads return the
        /// created Model.Person.
        /// </summary>
        Task<WarpedResult<Model.Person>> CreatePersonAsync(string groupId, string name, string url, string userData = "");

        Task<WarpedResult<Model.Person>> CreatePersonAsync(string groupId, string name, Bitmap bitmap, string userData = "");

        Task<ActionResult> DeletePersonAsync(string groupId, string personId);

        /// <summary>
        /// Unlike the group and face update methods, userData has no default here, so callers must
        /// always pass it.
        /// </summary>
        Task<ActionResult> UpdatePersonAsync(string groupId, string personId, string name, string userData);

        Task<ActionResult> RefreshPersonFaceAsync(string groupId, string personId);

        /// <summary>
        /// The face comes from a URL or a Bitmap. targetFace is an optional Model.FaceRectangle
        /// that defaults to null, and the result carries a string.
        /// </summary>
        Task<WarpedResult<string>> AddPersonFaceAsync(string groupId, string personId, string faceUrl, string userData = "", Model.FaceRectangle targetFace = null);

        Task<WarpedResult<string>> AddPersonFaceAsync(string groupId, string personId, Bitmap bitmap, string userData = "", Model.FaceRectangle targetFace = null);

        /// <summary>
        /// persistedFaceId selects which of the person's faces to remove or update.
        /// </summary>
        Task<ActionResult> DeletePersonFaceAsync(string groupId, string personId, string persistedFaceId);

        Task<ActionResult> UpdatePersonFaceAsync(string groupId, string personId, string persistedFaceId, string userData = "");

        Task<WarpedResult<Person>> GetPersonAsync(string groupId, string personId);

        Task<WarpedResult<List<Person>>> GetPersonsAsync(string groupId, int top = 10, string start="");

        /// <summary>
        /// Detection takes groupId first and the image second, while the identify methods take the
        /// image first. Because both parameters are strings in the URL overloads, swapping them
        /// still compiles.
        /// </summary>
        Task<WarpedResult<List<FaceInfo>>> FaceDetectAsync(string groupId, string url);

        Task<WarpedResult<List<FaceInfo>>> FaceDetectAsync(string groupId, Bitmap img);

        /// <summary>
        /// confidenceThreshold defaults to 0.2 and maxNumOfCandidatesReturned to 5. The image can
        /// be given as a URL, a Bitmap or, in the Async form only, Base64 text.
        /// </summary>
        Task<WarpedResult<List<PersonFaceIdentifyResult>>> FaceIdentifyAsync(string url, string groupId, float confidenceThreshold = 0.2f, int maxNumOfCandidatesReturned = 5);

        Task<WarpedResult<List<PersonFaceIdentifyResult>>> FaceIdentifyAsync(Bitmap img, string groupId, float confidenceThreshold = 0.2f, int maxNumOfCandidatesReturned = 5);

        Task<WarpedResult<List<PersonFaceIdentifyResult>>> FaceIdentifyBase64Async(string imgBase64Data, string groupId, float confidenceThreshold = 0.2f, int maxNumOfCandidatesReturned = 5);

        /// <summary>
        /// The blocking methods from here on mirror the Async ones above, with the same parameter
        /// lists and defaults.
        /// </summary>
        ActionResult AddPersonGroup(string groupId, string groupName, string userData = "");

        ActionResult UpdatePersonGroup(string groupId, string groupName, string userData = "");

        ActionResult DeletePersonGroup(string groupId);

        WarpedResult<PersonGroup> GetPersonGroup(string groupId);

        WarpedResult<List<PersonGroup>> GetPersonGroups(int top = 10, string startGroupId = "");

        WarpedResult<GetPersonGroupTrainStatusResult> GetPersonTrainStatus(string groupId);

        ActionResult Train(string groupId);

        WarpedResult<Model.Person> CreatePerson(string groupId, string name, string url, string userData = "");

        WarpedResult<Model.Person> CreatePerson(string groupId, string name, Bitmap bitmap, string userData = "");

        ActionResult DeletePerson(string groupId, string personId);

        ActionResult UpdatePerson(string groupId, string personId, string name, string userData);

        ActionResult RefreshPersonFace(string groupId, string personId);

        WarpedResult<string> AddPersonFace(string groupId, string personId, string faceUrl, string userData = "", Model.FaceRectangle targetFace = null);

        WarpedResult<string> AddPersonFace(string groupId, string personId, Bitmap bitmap, string userData = "", Model.FaceRectangle targetFace = null);

        ActionResult DeletePersonFace(string groupId, string personId, string persistedFaceId);

        ActionResult UpdatePersonFace(string groupId, string personId, string persistedFaceId, string userData="");

        WarpedResult<Person> GetPerson(string groupId, string personId);

        WarpedResult<List<Person>> GetPersons(string groupId, int top = 10, string start = "");

        WarpedResult<List<FaceInfo>> FaceDetect(string groupId, string url);

        WarpedResult<List<FaceInfo>> FaceDetect(string groupId, Bitmap img);

        WarpedResult<List<PersonFaceIdentifyResult>> FaceIdentify(string url, string groupId, float confidenceThreshold = 0.2f, int maxNumOfCandidatesReturned = 5);

        WarpedResult<List<PersonFaceIdentifyResult>> FaceIdentify(Bitmap img, string groupId, float confidenceThreshold = 0.2f, int maxNumOfCandidatesReturned = 5);

    }
}
