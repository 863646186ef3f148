/*
 * Exposes the face service as one static entry point that forwards every call to the IFaceApi
 * instance returned by FaceApiFactory. Each method fetches that instance anew through GetFaceApi
 * and passes its arguments straight on, so the class holds no state and imposes no call order of
 * its own. The first region awaits the interface's asynchronous methods and the second calls its
 * synchronous counterparts. Results come back unchanged, except that the two person-creation
 * methods rebuild a failed result. Detection and identification each come in a Bitmap form for
 * image data and a string form for image URLs.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using Velraren.OnsiteClient.FaceIdentify.Model;
using Velraren.OnsiteClient.FaceIdentify.Model.Results;
using static Velraren.OnsiteClient.FaceIdentify.Extensions.AsyncHelpers;

namespace Velraren.OnsiteClient.FaceIdentify
{
    public static class FaceApiProxy
    {
        /// <summary>
        /// Resolved on every call rather than cached in a field, so whichever implementation the
        /// factory hands out at that moment serves the request. A null from the factory would
        /// surface as a NullReferenceException in the calling method.
        /// </summary>
        private static IFaceApi GetFaceApi()
        {
            return FaceApiFactory.GetFaceApi();
        }

        #region 异步方法
        /// <summary>
        /// 异步人脸识别
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="bitmap"></param>
        /// <returns></returns>
        public static async Task<WarpedResult<List<FaceInfo>>> DetectFaceImgAsync(string groupId,Bitmap bitmap)
        {
            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context; nothing follows the await, so the interface's result is
            // simply passed through.
            return await GetFaceApi().FaceDetectAsync(groupId, bitmap).ConfigureAwait(false);
        }
        /// <summary>
        /// 根据URL地址进行人脸识别(远程人脸识别)
        /// 异步的
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="url">图片URL</param>
        /// <returns></returns>
        public static async Task<WarpedResult<List<FaceInfo>>> DetectFaceUrlAsync(string groupId, string url)
        {
            // Same forwarding as the Bitmap variant, but routed to the string overload of
            // FaceDetectAsync, which receives the image location instead of pixel data.
            return await GetFaceApi().FaceDetectAsync(groupId, url).ConfigureAwait(false);
        }
        /// <summary>
        /// 获取指定人员的详细信息
        /// </summary>
        /// <param name="groupId">人员组的ID</param>
        /// <param name="personId">人员的ID</param>
        /// <returns></returns>
        public static async Task<WarpedResult<Person>> GetPersonAsync(string groupId, string personId)
        {
            return await GetFaceApi().GetPersonAsync(groupId, personId).ConfigureAwait(false);
        }
        /// <summary>
        /// 删除指定人员
        /// </summary>
        /// <param name="groupId">人员组的ID</param>
        /// <param name="personId">人员的ID</param>
        /// <returns></returns>
        public static async Task<ActionResult> DelPersonAsync(string groupId, string personId)
        {
            return await GetFaceApi().DeletePersonAsync(groupId, personId).ConfigureAwait(false);
        }
        /// <summary>
        /// 新增人员,并同步调用训练,本地模型可用
        /// </summary>
        /// <param name="groupId">人员组的ID</param>
        /// <param name="name">人员的名称（最大长度：128 个字符）</param>
        /// <param name="url">员的头像，url</param>
        /// <param name="userData">人员的用户自定义数据，建议保存一些人员相关的信息。（最大长度：16 KB）</param>
        /// <returns></returns>
        public static async Task<WarpedResult<Person>> CreatePersonAsync(string groupId, string name, string url,
            string userData = "")
        {
            // No null or length checks on name, url or userData happen in this method; userData
            // defaults to an empty string rather than null.
            var result = await GetFaceApi().CreatePersonAsync(groupId, name, url, userData).ConfigureAwait(false);
            if (!result.IsSuccessed)
            {
                // On failure a fresh WarpedResult is built that copies only the error message.
                // ErrorCode therefore falls back to its enum default, Data stays null, and Total
                // and ProcessTimeMillseconds are zero. On success the interface's object is
                // returned as-is.
                return new WarpedResult<Person>() { IsSuccessed = false, ErrorMessage = result.ErrorMessage };
            }
            return result;
        }
        /// <summary>
        /// 从（微软）云端（多个）查询可能的候选人员，
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="url">图片URL</param>
        /// <param name="confidenceThreshold">（可选、默认0.2）引用时，置信度必须超过的最低置信度阈值（范围：0-1）</param>
        /// <param name="maxNumOfCandidatesReturned">（可选，默认为5）引用时返回的多达候选项的最大数量，将最相似的候选项优先返回（范围：1-10）</param>
        /// <returns></returns>
        public static async Task<WarpedResult<List<PersonFaceIdentifyResult>>> FaceIdentifyAsync(string groupId, string url, float confidenceThreshold = 0.2f,
            int maxNumOfCandidatesReturned = 5)
        {
            // The interface takes the URL first and the group id second, the reverse of this
            // method's own parameters. The threshold (default 0.2) and candidate cap (default 5)
            // are forwarded without range checks.
            return await GetFaceApi().FaceIdentifyAsync(url, groupId, confidenceThreshold, maxNumOfCandidatesReturned).ConfigureAwait(false);
        }
        /// <summary>
        /// 从（本地）人脸模型查询可能的候选人员
        /// 注意：系统目前（20170306）特征化系数是不明确的。系统仍需调试团队川和可以用来更好地隔离真正的阳性和当选政策，调整默认ConfidenceThreshold阈值
        /// 不得用于任何用户报告的ConfidenceThreshold：不要让用户从UI调整的置信度阈值或阈值检测默认值大幅落后的基础
        /// 如果任何由用户设置的置信度阈值，他们应该默认为置信度阈值，你是相当有信心的，个人身份识别系统工作
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="bitmap"></param>
        /// <param name="confidenceThreshold">引用时，置信度必须超过的最低置信度阈值（范围：0-1）</param>
        /// <param name="maxNumOfCandidatesReturned">引用时返回的多达候选项的最大数量，将最相似的候选项优先返回（范围：1-10）</param>
        /// <returns></returns>
        public static async Task<WarpedResult<List<PersonFaceIdentifyResult>>> FaceIdentifyAsync(string groupId, Bitmap bitmap, float confidenceThreshold = 0.2f,
            int maxNumOfCandidatesReturned = 5)
        {
            // The compiler picks this overload by the Bitmap type of the second argument, so a
            // bare null literal there is ambiguous with the URL overload unless cast. The bitmap
            // again goes first and the group id second.
            return await GetFaceApi().FaceIdentifyAsync(bitmap, groupId, confidenceThreshold, maxNumOfCandidatesReturned).ConfigureAwait(false);
        }
        /// <summary>
        /// 训练指定人员组的模型
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public static async Task<ActionResult> TrainPersonGroupAsync(string groupId)
        {
            // Training and its status are separate calls. This returns whatever ActionResult the
            // training call reports; reading the state goes through
            // GetPersonGroupTrainStatusAsync, which this method does not call.
            return await GetFaceApi().TrainAsync(groupId).ConfigureAwait(false);
        }
        /// <summary>
        /// 查询 人脸训练的最新状态
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public static async Task<WarpedResult<GetPersonGroupTrainStatusResult>> GetPersonGroupTrainStatusAsync(string groupId)
        {
            return await GetFaceApi().GetPersonTrainStatusAsync(groupId).ConfigureAwait(false);
        }
        /// <summary>
        /// 更新人员照片
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="personId"></param>
        /// <returns></returns>
        public static async Task<ActionResult> RefreshPersonFaceAsync(string groupId, string personId)
        {
            return await GetFaceApi().RefreshPersonFaceAsync(groupId, personId).ConfigureAwait(false);
        }
        #endregion
        #region 同步方法

        /// <summary>
        /// 人脸识别
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="bitmap"></param>
        /// <returns></returns>
        public static WarpedResult<List<FaceInfo>> DetectFaceImg(string groupId, Bitmap bitmap)
        {
            // The interface's FaceDetect returns its result directly, so the calling thread waits
            // until detection finishes.
            return GetFaceApi().FaceDetect(groupId, bitmap);
        }
        /// <summary>
        /// 根据URL地址进行人脸识别(远程人脸识别)
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="url">图片URL</param>
        /// <returns></returns>
        public static WarpedResult<List<FaceInfo>> DetectFaceUrl(string groupId, string url)
        {
            return GetFaceApi().FaceDetect(groupId, url);
        }
        /// <summary>
        /// 获取指定人员的详细信息
        /// </summary>
        /// <param name="groupId">人员组的ID</param>
        /// <param name="personId">人员的ID</param>
        /// <returns></returns>
        public static WarpedResult<Person> GetPerson(string groupId, string personId)
        {
            return GetFaceApi().GetPerson(groupId, personId);
        }
        /// <summary>
        /// 删除指定人员
        /// </summary>
        /// <param name="groupId">人员组的ID</param>
        /// <param name="personId">人员的ID</param>
        /// <returns></returns>
        public static ActionResult DelPerson(string groupId, string personId)
        {
            return GetFaceApi().DeletePerson(groupId, personId);
        }
        /// <summary>
        /// 新增人员,并同步调用训练
        /// </summary>
        /// <param name="groupId">人员组的ID</param>
        /// <param name="name">人员的名称（最大长度：128 个字符）</param>
        /// <param name="url">员的头像，url</param>
        /// <param name="userData">人员的用户自定义数据，建议保存一些人员相关的信息。（最大长度：16 KB）</param>
        /// <returns></returns>
        public static WarpedResult<Person> CreatePerson(string groupId, string name, string url,
            string userData = "")
        {
            var result = GetFaceApi().CreatePerson(groupId, name, url, userData);
            if (!result.IsSuccessed)
            {
                // Same failure handling as CreatePersonAsync: only IsSuccessed and ErrorMessage
                // carry over into the returned object.
                return new WarpedResult<Person>() { IsSuccessed = false, ErrorMessage = result.ErrorMessage };
            }
            return result;
        }
        /// <summary>
        /// 从（微软）云端（多个）查询可能的候选人员，
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="url">图片URL</param>
        /// <param name="confidenceThreshold">（可选、默认0.2）引用时，置信度必须超过的最低置信度阈值（范围：0-1）</param>
        /// <param name="maxNumOfCandidatesReturned">（可选，默认为5）引用时返回的多达候选项的最大数量，将最相似的候选项优先返回（范围：1-10）</param>
        /// <returns></returns>
        public static WarpedResult<List<PersonFaceIdentifyResult>> FaceIdentify(string groupId, string url, float confidenceThreshold = 0.2f,
            int maxNumOfCandidatesReturned = 5)
        {
            // URL first, group id second when calling the interface, as in the asynchronous
            // version.
            return GetFaceApi().FaceIdentify(url, groupId, confidenceThreshold, maxNumOfCandidatesReturned);
        }
        /// <summary>
        /// 从（本地）人脸模型查询可能的候选人员
        /// 一定必须先训练,现在是自动训练之后才继续人脸比对
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="bitmap"></param>
        /// <param name="confidenceThreshold">（可选、默认0.2）引用时，置信度必须超过的最低置信度阈值（范围：0-1）</param>
        /// <param name="maxNumOfCandidatesReturned">（可选，默认为5）引用时返回的多达候选项的最大数量，将最相似的候选项优先返回（范围：1-10）</param>
        /// <returns></returns>
        public static Task<WarpedResult<List<PersonFaceIdentifyResult>>> FaceIdentify(string groupId, Bitmap bitmap, float confidenceThreshold = 0.2f,
            int maxNumOfCandidatesReturned = 5)
        {
            // Although it sits among the synchronous methods, this overload returns the unawaited
            // Task from FaceIdentifyAsync. Callers must await it or read Result to get the
            // candidates, and exceptions raised inside the task appear only at that point.
            return GetFaceApi().FaceIdentifyAsync(bitmap, groupId, confidenceThreshold, maxNumOfCandidatesReturned);
        }
        /// <summary>
        /// 训练指定人员组的模型
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public static ActionResult TrainPersonGroup(string groupId)
        {
            return GetFaceApi().Train(groupId);
        }

        /// <summary>
        /// 查询 人脸训练的最新状态
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public static WarpedResult<GetPersonGroupTrainStatusResult> GetPersonGroupTrainStatus(string groupId)
        {
            return GetFaceApi().GetPersonTrainStatus(groupId);
        }
        /// <summary>
        /// 更新人员照片
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="personId"></param>
        /// <returns></returns>
        public static ActionResult RefreshPersonFace(string groupId, string personId)
        {
            return GetFaceApi().RefreshPersonFace(groupId, personId);
        }
        #endregion

    }
}
