/*
 * Adapts a face-recognition interface onto the Tencent Cloud IAI SDK. Each operation comes in an
 * awaitable form and a blocking form, and the blocking form runs the same SDK call through
 * AsyncHelpers.RunSync. The constructor builds one IaiClient, and all remote calls go through it.
 * SDK responses are mapped into the model types Person, FaceInfo and PersonFaceIdentifyResult, and
 * exceptions become ErrorMessage and sometimes ErrorCode on ActionResult or WarpedResult instead
 * of propagating. Person creation goes through an inner helper that creates a missing group and
 * retries once, and face searches treat an empty or missing group as a successful answer with no
 * data.
 */
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.FaceIdentify.Extensions;
using Velraren.OnsiteClient.FaceIdentify.Model;
using Velraren.OnsiteClient.FaceIdentify.Model.Results;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using TencentCloud.Common;
using TencentCloud.Common.Profile;
using TencentCloud.Iai.V20180301;
using TencentCloud.Iai.V20180301.Models;
using FaceInfo = Velraren.OnsiteClient.FaceIdentify.Model.FaceInfo;

namespace Velraren.OnsiteClient.FaceIdentify
{
    /// <summary>
    /// 腾讯人脸识别API实现类（全异步）
    /// <![CDATA[
    /// https://cloud.tencent.com/document/product/867/32623
    /// ]]>
    /// </summary>
    public class TencentFaceApi : IFaceApi
    {
        /// <summary>
        /// The single SDK client for this instance. It is assigned only in the constructor and
        /// shared by every awaitable and blocking method that contacts the service, so all of them
        /// use the same credentials and timeout.
        /// </summary>
        IaiClient iaiClient;
        /// <summary>
        /// Builds the client in three steps. The timeout goes into an HttpProfile, the id and key
        /// go into a Credential, and the HttpProfile is attached to a ClientProfile before the
        /// IaiClient is created from the Credential and the ClientProfile.
        /// </summary>
        public TencentFaceApi(string secretId, string secretKey, int timeoutSeconds)
        {
            HttpProfile httpProfile = new HttpProfile();
            // The value is passed through unchanged, so timeoutSeconds 30 gives each request
            // thirty seconds before the SDK gives up.
            httpProfile.Timeout = timeoutSeconds;

            Credential cred = new Credential
            {
                SecretId = secretId,
                SecretKey = secretKey
            };

            ClientProfile clientProfile = new ClientProfile();
            clientProfile.HttpProfile = httpProfile;
            iaiClient = new IaiClient(cred, "", clientProfile);
        }

        /// <summary>
        /// 增加人脸到已存在的人员里
        /// </summary>
        /// <param name="personId">人员编号</param>
        /// <param name="faceUrl">图片额地址</param>
        /// <param name="userData">用户数据，最大长度512字节</param>
        /// <param name="targetFace">指定人脸区域</param>
        /// <returns></returns>
        public async Task<Model.Results.WarpedResult<string>> AddPersonFaceAsync(string groupId, string personId, string faceUrl, string userData = "", FaceRectangle targetFace = null)
        {
            // Adds one face to an existing person by image URL. The request carries the person id
            // and a one-element Urls array, and success is decided from the response counts rather
            // than from the absence of an exception alone.
            var returnvalue = new Model.Results.WarpedResult<string>();
            try
            {
                CreateFaceResponse face = await iaiClient.CreateFace(new CreateFaceRequest()
                {
                    PersonId = personId,
                    Urls = new string[] { faceUrl }
                });

                // A null response or a SucFaceNum of zero or less counts as failure. When a
                // response exists, it is serialized to JSON and appended to the failure text, so
                // the service's per-face details stay visible to the caller.
                if (face == null || face.SucFaceNum <= 0)
                {
                    returnvalue.ErrorMessage = "添加人脸失败！" + (face != null ? JsonConvert.SerializeObject(face) : "");
                    return returnvalue;
                }

                // This is reached only when SucFaceNum is at least 1, and the first successful
                // face id becomes Data.
                returnvalue.Data = face.SucFaceIds[0];
                returnvalue.IsSuccessed = true;
            }
            catch (System.Exception exp)
            {
                // Any exception, including SDK errors and timeouts, is reported only as its
                // Message. No ErrorCode is set on this path, and IsSuccessed is not set by this
                // method.
                returnvalue.ErrorMessage = exp.Message;
            }

            return returnvalue;
        }

        /// <summary>
        /// 增加人脸到已存在的人员里
        /// </summary>
        /// <param name="personId">人员编号</param>
        /// <param name="bitmap">图像</param>
        /// <param name="userData">用户数据，最大长度512字节</param>
        /// <param name="targetFace">指定人脸区域</param>
        /// <returns></returns>
        public async Task<Model.Results.WarpedResult<string>> AddPersonFaceAsync(string groupId, string personId, Bitmap bitmap, string userData = "", FaceRectangle targetFace = null)
        {
            // Follows the same flow as the URL overload, except that ImageHelper converts the
            // bitmap to bytes. Those bytes are encoded as Base64 and sent in Images instead of
            // Urls.
            var returnvalue = new Model.Results.WarpedResult<string>();
            try
            {
                CreateFaceResponse face = await iaiClient.CreateFace(new CreateFaceRequest()
                {
                    PersonId = personId,
                    Images = new string[] { Convert.ToBase64String(ImageHelper.BitMapToBytes(bitmap)) }
                });

                // Uses the same failure rule as the URL overload: a null response or SucFaceNum at
                // or below zero produces the prefixed message with the serialized response.
                if (face == null || face.SucFaceNum <= 0)
                {
                    returnvalue.ErrorMessage = "添加人脸失败！" + (face != null ? JsonConvert.SerializeObject(face) : "");
                    return returnvalue;
                }

                returnvalue.Data = face.SucFaceIds[0];
                returnvalue.IsSuccessed = true;
            }
            catch (System.Exception exp)
            {
                returnvalue.ErrorMessage = exp.Message;
            }

            return returnvalue;
        }

        /// <summary>
        /// 添加人员组
        /// </summary>
        /// <param name="groupId">人员组编号</param>
        /// <param name="groupName">人员组名称</param>
        /// <param name="userData">用户数据</param>
        /// <returns></returns>
        public async Task<ActionResult> AddPersonGroupAsync(string groupId, string groupName, string userData = "")
        {
            // Creates a person group. The service-side name is the group id, an underscore and the
            // given name, so groupId "g1" with groupName "Lobby" is stored as "g1_Lobby". Success
            // means only that CreateGroup completed without throwing, because the response is not
            // inspected.
            var result = new ActionResult();

            try
            {
                await iaiClient.CreateGroup(new CreateGroupRequest()
                {
                    GroupId = groupId,
                    GroupName = groupId + "_" + groupName                    
                });

                result.IsSuccessed = true;
            }
            catch (Exception ex)
            {
                // Prefers the inner exception's full ToString text, which includes type, message
                // and stack, over the outer one. InnerCreatePersonAsync copies this text into its
                // own exception when automatic group creation fails.
                result.ErrorMessage = ex.InnerException != null ? ex.InnerException.ToString() : ex.ToString();
            }

            return result;
        }

        /// <summary>
        /// Builds and sends a CreatePerson request and creates the group first if the service
        /// reports it as missing. The caller's userData is used both as the PersonId and as the
        /// extended description at index 0. Exceptions are left to the caller: the public
        /// CreatePersonAsync overloads turn them into results.
        /// </summary>
        private async Task<CreatePersonResponse> InnerCreatePersonAsync(string groupId, string name, string url = "", string base64Image = "", string userData = "")
        {
            CreatePersonResponse result = null;

            CreatePersonRequest createPersonRequest = new CreatePersonRequest
            {
                GroupId = groupId,
                PersonId = userData,
                PersonName = name,
                PersonExDescriptionInfos = new TencentCloud.Iai.V20180301.Models.PersonExDescriptionInfo[] {
                    new TencentCloud.Iai.V20180301.Models.PersonExDescriptionInfo
                    {
                        PersonExDescription = userData,
                        PersonExDescriptionIndex = 0
                    }
                }
            };

            // Url and Image are each set only when non-empty. The public overloads always pass one
            // of them as empty, so a request carries either a URL or Base64 image data, not both.
            if (!string.IsNullOrEmpty(url))
            {
                createPersonRequest.Url = url;
            }

            if (!string.IsNullOrEmpty(base64Image))
            {
                createPersonRequest.Image = base64Image;
            }

            try
            {
                result = await iaiClient.CreatePerson(createPersonRequest);
            }
            catch (Exception ex)
            {
                // The missing group is detected by text. Only an inner exception message
                // containing the InvalidParameterValue.GroupIdNotExist code leads to group
                // creation. Any other failure, or one with no inner exception, is rethrown with a
                // bare throw, which keeps the original stack trace.
                if (ex.InnerException != null && ex.InnerException.Message.Contains("InvalidParameterValue.GroupIdNotExist"))
                {
                    //尝试先创建分组
                    var groupResult = await AddPersonGroupAsync(groupId, "添加人员" + name + "时自动创建分组");
                    // The group name built above embeds the person's name, and AddPersonGroupAsync
                    // prefixes it with the group id and an underscore. After the group is created,
                    // the unchanged request is sent once more. If this second call throws, the
                    // exception leaves the catch block and reaches the caller without another
                    // attempt.
                    if (groupResult.IsSuccessed)
                    {
                        //重新添加
                         result = await iaiClient.CreatePerson(createPersonRequest);
                    }
                    else
                    {
                        // Replaces the original exception with one whose message carries the group
                        // failure text. The new exception has no inner exception, so
                        // CreatePersonAsync reports its own Message.
                        throw new Exception("无效的分组，自动创建分组失败，原因：" + groupResult.ErrorMessage);
                    }
                }
                else
                {
                    throw;
                }
            }
            // Holds the response of whichever CreatePerson call completed: the first attempt, or
            // the retry after the group was created.
            return result;

        }
        /// <summary>
        /// Creates a person from an image URL. The returned Person is assembled from the inputs
        /// rather than read back from the service. The only entry in its face list is the FaceId
        /// that the CreatePerson response returns.
        /// </summary>
        public async Task<Model.Results.WarpedResult<Person>> CreatePersonAsync(string groupId, string name, string url, string userData = "")
        {
            var result = new Model.Results.WarpedResult<Person>();
            try
            {
                CreatePersonResponse person = await InnerCreatePersonAsync(groupId, name, url, "", userData);

                result.Data = new Person
                {
                    GroupId = groupId,
                    Name = name,
                    UserData = userData,
                    PersonId = userData, /* 腾讯API创建人的时候，把用户数据指定为人员ID，让两个保持一致 */
                    PersistedFaceIds = new List<string> { person.FaceId } /* 腾讯创建人的同时将照片也添加成功了，所以这里放入编号 */
                };

                result.IsSuccessed = true;
            }
            catch (Exception exp)
            {
                // The inner exception's message is preferred when present, and the outer message
                // is used otherwise. For example, the group-creation failure thrown by
                // InnerCreatePersonAsync has no inner exception, so its own Message is reported.
                if (exp.InnerException != null)
                {
                    result.ErrorMessage = exp.InnerException.Message;
                }
                else
                {
                    result.ErrorMessage = exp.Message;
                }
            }

            return result;
        }
        /// <summary>
        /// The bitmap is encoded to Base64 here and passed as base64Image with an empty URL, so
        /// only Image is set on the request. An encoding exception occurs inside the try and
        /// becomes an ErrorMessage like a service error.
        /// </summary>
        public async Task<Model.Results.WarpedResult<Person>> CreatePersonAsync(string groupId, string name, Bitmap bitmap, string userData = "")
        {
            var result = new Model.Results.WarpedResult<Person>();
            try
            {
                CreatePersonResponse person = await InnerCreatePersonAsync(groupId, name, "", Convert.ToBase64String(ImageHelper.BitMapToBytes(bitmap)), userData);

                result.Data = new Person
                {
                    GroupId = groupId,
                    Name = name,
                    UserData = userData,
                    PersonId = userData, /* 腾讯API创建人的时候，把用户数据指定为人员ID，让两个保持一致 */
                    PersistedFaceIds = new List<string> { person.FaceId } /* 腾讯创建人的同时将照片也添加成功了，所以这里放入编号 */
                };

                result.IsSuccessed = true;
            }
            catch (Exception exp)
            {
                if (exp.InnerException != null)
                {
                    result.ErrorMessage = exp.InnerException.Message;
                }
                else
                {
                    result.ErrorMessage = exp.Message;
                }
            }

            return result;
        }

        /// <summary>
        /// 删除人
        /// </summary>
        /// <param name="personId"></param>
        /// <returns></returns>
        public async Task<Model.Results.ActionResult> DeletePersonAsync(string groupId, string personId)
        {
            // Deletes a person by person id alone. The response is not examined, so finishing
            // without an exception is treated as success.
            var result = new Model.Results.ActionResult();
            try
            {
                var result2 = await iaiClient.DeletePerson(new DeletePersonRequest()
                {
                    PersonId = personId
                });

                result.IsSuccessed = true;
            }
            catch (AggregateException exp)
            {
                // An AggregateException whose inner exception is a TaskCanceledException is coded
                // TimeOut, and any other aggregate is coded Exception. The aggregate's own Message
                // is stored in both cases.
                if (exp.InnerException != null && exp.InnerException is TaskCanceledException)
                {
                    result.ErrorCode = Model.Results.ErrorCode.TimeOut;
                }
                else
                {
                    result.ErrorCode = Model.Results.ErrorCode.Exception;
                }
                result.ErrorMessage = exp.Message;
            }
            catch (System.Exception exp)
            {
                // This catch must follow the AggregateException catch, because C# rejects a
                // specific catch placed after a general one. Here only a TimeoutException is coded
                // TimeOut, and everything else, including SDK errors, is coded Exception.
                result.ErrorMessage = exp.Message;
                if (exp is TimeoutException)
                {
                    result.ErrorCode = Model.Results.ErrorCode.TimeOut;
                }
                else
                {
                    result.ErrorCode = Model.Results.ErrorCode.Exception;
                }
            }

            return result;
        }

        /// <summary>
        /// 删除人员里的人脸
        /// </summary>
        /// <param name="persistedFaceId">人脸ID</param>
        /// <returns></returns>
        public async Task<Model.Results.ActionResult> DeletePersonFaceAsync(string groupId, string personId, string persistedFaceId)
        {
            // Removes one face from a person by sending a one-element FaceIds array. A failure
            // stores the full exception text, including the stack trace, and sets no ErrorCode.
            var actionResult = new Model.Results.ActionResult();
            try
            {
                await iaiClient.DeleteFace(new DeleteFaceRequest()
                {
                    PersonId = personId,
                    FaceIds = new string[] { persistedFaceId }
                });

                actionResult.IsSuccessed = true;
            }
            catch (System.Exception exp)
            {
                actionResult.ErrorMessage = exp.ToString();
            }

            return actionResult;
        }

        /// <summary>
        /// 删除一个人员组
        /// </summary>
        /// <param name="groupId">人员组编号</param>
        /// <returns></returns>
        public async Task<Model.Results.ActionResult> DeletePersonGroupAsync(string groupId)
        {
            // Reports success without any remote call, so the group on the service side stays as
            // it was.
            return await Task.FromResult(new Model.Results.ActionResult { IsSuccessed = true });
        }

        /// <summary>
        /// 人脸检测
        /// </summary>
        /// <param name="url">图片地址</param>
        /// <returns></returns>
        public async Task<Model.Results.WarpedResult<List<FaceInfo>>> FaceDetectAsync(string groupId, string url)
        {
            // Detects faces in the image at the URL. The GetFaceInfos extension converts the SDK's
            // FaceInfos array into the model's FaceInfo list.
            var ret = new Model.Results.WarpedResult<List<FaceInfo>>();
            try
            {
                DetectFaceResponse result = await iaiClient.DetectFace(new DetectFaceRequest() { Url = url });

                ret.Data = result.FaceInfos.GetFaceInfos();
                ret.IsSuccessed = true;

            }
            catch (System.Exception ex)
            {
                // Only the inner exception's message is recorded. An exception without an inner
                // exception leaves ErrorMessage unset, and IsSuccessed is never set on this path,
                // so callers must check IsSuccessed rather than rely on ErrorMessage.
                if (ex.InnerException != null)
                {
                    ret.ErrorMessage = ex.InnerException.Message;
                }
            }

            return ret;
        }

        /// <summary>
        /// 人脸检测
        /// </summary>
        /// <param name="imageData">图片</param>
        /// <returns></returns>
        public async Task<Model.Results.WarpedResult<List<FaceInfo>>> FaceDetectAsync(string groupId, Bitmap img)
        {
            // Encodes the bitmap to Base64 and sends it in Image instead of Url. Encoding runs
            // inside the try, so an encoding failure is handled by the same catch as a service
            // failure.
            var ret = new Model.Results.WarpedResult<List<FaceInfo>>();
            try
            {
                DetectFaceResponse result = await iaiClient.DetectFace(new DetectFaceRequest() { Image = Convert.ToBase64String(ImageHelper.BitMapToBytes(img)) });

                ret.Data = result.FaceInfos.GetFaceInfos();
                ret.IsSuccessed = true;

            }
            catch (System.Exception ex)
            {
                // Handles errors like the URL overload: only an inner exception's message is
                // recorded.
                if (ex.InnerException != null)
                {
                    ret.ErrorMessage = ex.InnerException.Message;
                }
            }

            return ret;
        }

        /// <summary>
        /// 人脸验证
        /// </summary>
        /// <param name="url">图片地址</param>
        /// <param name="confidenceThreshold">置信度阀值，大于这个值算成功</param>
        /// <param name="maxNumOfCandidatesReturned">最大返回值</param>
        /// <returns></returns>
        public async Task<Model.Results.WarpedResult<List<Model.Results.PersonFaceIdentifyResult>>> FaceIdentifyAsync(string url, string groupId, float confidenceThreshold = .2f, int maxNumOfCandidatesReturned = 5)
        {
            // Searches the single given group using the image URL and delegates all result and
            // error handling to SearchFacesAsync. MaxPersonNum is the candidate limit cast to
            // ulong, so the default 5 is sent as 5. The count must be non-negative, because the
            // unchecked cast turns -1 into 18446744073709551615.
            return await SearchFacesAsync(new SearchFacesRequest()
            {
                GroupIds = new string[] { groupId },
                Url = url,
                MaxPersonNum = (ulong)maxNumOfCandidatesReturned
            }, confidenceThreshold, maxNumOfCandidatesReturned);
        }

        /// <summary>
        /// 人脸验证
        /// </summary>
        /// <param name="imageData">图片</param>
        /// <param name="confidenceThreshold">置信度阀值，大于这个值算成功</param>
        /// <param name="maxNumOfCandidatesReturned">最大返回值</param>
        /// <returns></returns>
        public async Task<Model.Results.WarpedResult<List<Model.Results.PersonFaceIdentifyResult>>> FaceIdentifyAsync(Bitmap img, string groupId, float confidenceThreshold = .2f, int maxNumOfCandidatesReturned = 5)
        {
            // Encoding happens before any try block in this call chain begins. An exception from
            // ImageHelper or Convert therefore propagates to the caller instead of becoming a
            // failed result.
            var base64Image = Convert.ToBase64String(ImageHelper.BitMapToBytes(img));

            return await FaceIdentifyBase64Async(base64Image, groupId, confidenceThreshold, maxNumOfCandidatesReturned);
        }

        /// <summary>
        /// 人脸验证
        /// </summary>
        /// <param name="base64Image">Base64的图片</param>
        /// <param name="groupId"></param>
        /// <param name="confidenceThreshold"></param>
        /// <param name="maxNumOfCandidatesReturned"></param>
        /// <returns></returns>
        public async Task<Model.Results.WarpedResult<List<Model.Results.PersonFaceIdentifyResult>>> FaceIdentifyBase64Async(string imgBase64Data, string groupId, float confidenceThreshold = .2F,
            int maxNumOfCandidatesReturned = 5)
        {
            // Builds the same request as the URL overload, but Image carries the caller's Base64
            // text. The candidate limit is sent as MaxPersonNum, and both the threshold and the
            // limit are also passed to GetFaceIdentifyResults when the response is converted.
            return await SearchFacesAsync(new SearchFacesRequest()
            {
                GroupIds = new string[] { groupId },
                Image = imgBase64Data,
                MaxPersonNum = (ulong)maxNumOfCandidatesReturned
            }, confidenceThreshold, maxNumOfCandidatesReturned);
        }

        /// <summary>
        /// 人脸搜索：没有人脸或人员组时算成功且无数据，超时和其他错误记入结果
        /// </summary>
        private async Task<Model.Results.WarpedResult<List<Model.Results.PersonFaceIdentifyResult>>> SearchFacesAsync(SearchFacesRequest request, float confidenceThreshold, int maxNumOfCandidatesReturned)
        {
            // The shared search path for the awaitable identify methods. On success, the SDK
            // Results are converted by GetFaceIdentifyResults using the threshold and limit, and
            // ProcessTimeMillseconds is set to 0 rather than measured. Failures are split by
            // exception type: SDK exceptions, aggregates and all others each have their own catch.
            var ret = new Model.Results.WarpedResult<List<Model.Results.PersonFaceIdentifyResult>>();
            try
            {
                SearchFacesResponse result = await iaiClient.SearchFaces(request);

                ret.Data = result.Results.GetFaceIdentifyResults(confidenceThreshold, maxNumOfCandidatesReturned);
                ret.ProcessTimeMillseconds = 0;
                ret.IsSuccessed = true;
            }
            catch (TencentCloudSDKException exp)
            {
                //没有数据的时候
                if (exp.InnerException != null &&
                    (exp.InnerException.Message.Contains("InvalidParameterValue.NoFaceInGroups") ||
                    exp.InnerException.Message.Contains("InvalidParameterValue.GroupIdNotExist")))
                {
                    // An empty group or a missing group is treated as no match. The result is
                    // successful with Data left unset, so a search against a new or empty group is
                    // not reported as an error. Detection relies on the error code text appearing
                    // in the inner exception's message.
                    ret.ProcessTimeMillseconds = 0;
                    ret.IsSuccessed = true;
                }
                else
                {
                    // Any other SDK error is coded Exception and carries the full exception text.
                    ret.ErrorCode = Model.Results.ErrorCode.Exception;
                    ret.ErrorMessage = exp.ToString();
                }
            }
            catch (AggregateException exp)
            {
                // A TaskCanceledException inside the aggregate is taken as the request running out
                // of time.
                if (exp.InnerException != null && exp.InnerException is TaskCanceledException)
                {
                    ret.ErrorCode = Model.Results.ErrorCode.TimeOut;
                }
                else
                {
                    //没有数据的时候
                    if (exp.InnerException != null &&
                        (exp.InnerException.Message.Contains("InvalidParameterValue.NoFaceInGroups") ||
                        exp.InnerException.Message.Contains("InvalidParameterValue.GroupIdNotExist")))
                    {
                        // Applies the same no-data rule as the SDK catch to the aggregate's inner
                        // exception: a missing or empty group becomes a successful empty answer.
                        ret.ProcessTimeMillseconds = 0;
                        ret.IsSuccessed = true;
                    }
                    else
                    {
                        ret.ErrorCode = Model.Results.ErrorCode.Exception;
                    }
                }

                // This runs on every aggregate path, including the no-data success above. A
                // successful result from this branch can therefore still carry ErrorMessage text.
                ret.ErrorMessage = exp.ToString();
            }
            catch (System.Exception exp)
            {
                ret.ErrorMessage = exp.ToString();
                // Outside the two earlier catches, only a TimeoutException is coded TimeOut, and
                // every other exception is coded Exception with its full text.
                if (exp is TimeoutException)
                {
                    ret.ErrorCode = Model.Results.ErrorCode.TimeOut;
                }
                else
                {
                    ret.ErrorCode = Model.Results.ErrorCode.Exception;
                }
            }

            return ret;
        }
        /// <summary>
        /// 获取人员信息
        /// </summary>
        /// <param name="personId">人员编号</param>
        /// <returns></returns>
        public async Task<Model.Results.WarpedResult<Person>> GetPersonAsync(string groupId, string personId)
        {
            // Reads a person's base information by person id. Name and face ids come from the
            // service, UserData is set to empty, and GroupId is not filled. ToList copies FaceIds
            // into a new list; if that array is null, ToList throws and the catch below records
            // the exception text.
            var ret = new Model.Results.WarpedResult<Person>();
            try
            {
                var result = await iaiClient.GetPersonBaseInfo(new GetPersonBaseInfoRequest()
                {
                    PersonId = personId
                });

                var person = new Person
                {
                    PersonId = personId,
                    Name = result.PersonName,
                    UserData = "",
                    PersistedFaceIds = result.FaceIds.ToList()
                };

                ret.Data = person;
                ret.IsSuccessed = true;
            }
            catch (System.Exception exp)
            {
                ret.ErrorMessage = exp.ToString();
            }

            return ret;
        }

        /// <summary>
        /// 获取人员组
        /// </summary>
        /// <param name="groupId">人员组编号</param>
        /// <returns></returns>
        public async Task<Model.Results.WarpedResult<PersonGroup>> GetPersonGroupAsync(string groupId)
        {
            // Makes no remote lookup. It returns a group holding only the requested id and reports
            // success, so any id passed in appears to exist.
            return await Task.FromResult(new Model.Results.WarpedResult<PersonGroup>()
            {
                Data = new PersonGroup()
                {
                    PersonGroupId = groupId,
                },
                IsSuccessed = true
            }); //腾讯文档里面还没有提供类似的接口，返回空先
        }

        /// <summary>
        /// 获取所有人员组列表
        /// </summary>
        /// <param name="top">获取上限</param>
        /// <param name="startGroupId">从指定编号开始获取</param>
        /// <returns></returns>
        public async Task<Model.Results.WarpedResult<List<PersonGroup>>> GetPersonGroupsAsync(int top = 10, string startGroupId = "")
        {
            // Returns an empty list with success whatever top and startGroupId are.
            return await Task.FromResult(new Model.Results.WarpedResult<List<PersonGroup>>() { IsSuccessed = true, Data = new List<PersonGroup>() });
        }

        /// <summary>
        /// 获取人员列表
        /// </summary>
        /// <param name="top">读取数量上限</param>
        /// <param name="start">从指定的人员编号开始读</param>
        /// <returns></returns>
        public async Task<Model.Results.WarpedResult<List<Person>>> GetPersonsAsync(string groupId, int top = 10, string start = "")
        {
            // Pages through a group's persons, treating start as a numeric offset rather than a
            // person id. An empty start gives Offset 0, and start "20" with top 10 asks for Offset
            // 20 and Limit 10. A non-numeric start makes ulong.Parse throw inside the try, so the
            // call returns a failed result with the exception text.
            var ret = new Model.Results.WarpedResult<List<Person>>();
            try
            {
                var result = await iaiClient.GetPersonList(new GetPersonListRequest()
                {
                    GroupId = groupId,
                    Offset = string.IsNullOrEmpty(start) ? 0 : ulong.Parse(start),
                    Limit = (ulong)top

                });

                var persons = new List<Person>();
                // Each SDK PersonInfo becomes a Person with its id, name and copied face ids and
                // an empty UserData, in the order the service returned them.
                foreach (var p in result.PersonInfos)
                {
                    var person = new Person
                    {
                        PersonId = p.PersonId,
                        Name = p.PersonName,
                        UserData = "",
                        PersistedFaceIds = p.FaceIds.ToList()
                    };
                    persons.Add(person);
                }

                ret.Data = persons;
                ret.IsSuccessed = true;
            }
            catch (System.Exception exp)
            {
                ret.ErrorMessage = exp.ToString();
            }

            return ret;
        }

        /// <summary>
        /// 获取人员组训练状态
        /// </summary>
        /// <param name="groupId">人员组编号</param>
        /// <returns></returns>
        public async Task<Model.Results.WarpedResult<GetPersonGroupTrainStatusResult>> GetPersonTrainStatusAsync(string groupId)
        {
            // The training status is fixed at "Succeeded", and both timestamps are set to the
            // current local time. Any caller waiting for training to finish sees completion on its
            // first check.
            return await Task.FromResult(new Model.Results.WarpedResult<GetPersonGroupTrainStatusResult>()
            {
                Data = new GetPersonGroupTrainStatusResult()
                {
                    Status = "Succeeded",/*根据腾讯的情况，直接返回成功*/
                    CreatedDateTime = DateTime.Now,
                    LastActionDateTime = DateTime.Now
                },
                IsSuccessed = true
            });
        }

        /// <summary>
        /// 刷新人脸
        /// </summary>
        /// <param name="personId">人员ID</param>
        /// <returns></returns>
        public async Task<Model.Results.ActionResult> RefreshPersonFaceAsync(string groupId, string personId)
        {
            // Reports success without a remote call, whatever groupId and personId are.
            return await Task.FromResult(new Model.Results.ActionResult { IsSuccessed = true });
        }

        /// <summary>
        /// 训练组
        /// </summary>
        /// <returns></returns>
        public async Task<Model.Results.ActionResult> TrainAsync(string groupId)
        {
            // Reports success without a remote call, so a caller's train-then-poll sequence
            // completes at once together with GetPersonTrainStatusAsync.
            return await Task.FromResult(new Model.Results.ActionResult { IsSuccessed = true });
        }

        /// <summary>
        /// 修改人员信息
        /// </summary>
        /// <param name="personId">人员编号</param>
        /// <param name="name">名称</param>
        /// <param name="userData">用户数据</param>
        /// <returns></returns>
        public async Task<Model.Results.ActionResult> UpdatePersonAsync(string groupId, string personId, string name, string userData)
        {
            // Reports success without a remote call, so the stored name and data are unchanged.
            return await Task.FromResult(new Model.Results.ActionResult { IsSuccessed = true });
        }

        /// <summary>
        /// 修改人员指定的人脸信息
        /// </summary>
        /// <param name="personId">人员编号</param>
        /// <param name="persistedFaceId">人脸编号</param>
        /// <param name="userData">用户数据</param>
        /// <returns></returns>
        public async Task<Model.Results.ActionResult> UpdatePersonFaceAsync(string groupId, string personId, string persistedFaceId, string userData = "")
        {
            // Reports success without a remote call, whatever face id and data are passed.
            return await Task.FromResult(new Model.Results.ActionResult { IsSuccessed = true });
        }

        /// <summary>
        /// 修改人员组
        /// </summary>
        /// <param name="groupId">人员组编号</param>
        /// <param name="name">人员组名称</param>
        /// <param name="userData">用户数据</param>
        /// <returns></returns>
        public async Task<Model.Results.ActionResult> UpdatePersonGroupAsync(string groupId, string groupName, string userData = "")
        {
            // Reports success without a remote call, so the group name on the service keeps the
            // id-underscore form from creation.
            return await Task.FromResult(new Model.Results.ActionResult { IsSuccessed = true });
        }
        /// <summary>
        /// 增加人脸到已存在的人员里
        /// </summary>
        /// <param name="personId">人员编号</param>
        /// <param name="faceUrl">图片额地址</param>
        /// <param name="userData">用户数据，最大长度512字节</param>
        /// <param name="targetFace">指定人脸区域</param>
        /// <returns></returns>
        public Model.Results.WarpedResult<string> AddPersonFace(string groupId, string personId, string faceUrl, string userData = "", FaceRectangle targetFace = null)
        {
            // The blocking counterpart of the URL AddPersonFaceAsync. The same CreateFace request
            // runs through AsyncHelpers.RunSync, and an if/else replaces the early return with the
            // same outcomes.
            var returnvalue = new Model.Results.WarpedResult<string>();
            try
            {
                var face = AsyncHelpers.RunSync(() => iaiClient.CreateFace(new CreateFaceRequest()
                {
                    PersonId = personId,
                    Urls = new string[] { faceUrl }
                }));

                if (face == null || face.SucFaceNum <= 0)
                {
                    returnvalue.ErrorMessage = "添加人脸失败！" + (face != null ? JsonConvert.SerializeObject(face) : "");
                }
                else
                {
                    returnvalue.Data = face.SucFaceIds[0];
                    returnvalue.IsSuccessed = true;
                }
            }
            catch (System.Exception exp)
            {
                returnvalue.ErrorMessage = exp.Message;
            }

            return returnvalue;
        }

        /// <summary>
        /// 增加人脸到已存在的人员里
        /// </summary>
        /// <param name="personId">人员编号</param>
        /// <param name="bitmap">图像</param>
        /// <param name="userData">用户数据，最大长度512字节</param>
        /// <param name="targetFace">指定人脸区域</param>
        /// <returns></returns>
        public Model.Results.WarpedResult<string> AddPersonFace(string groupId, string personId, Bitmap bitmap, string userData = "", FaceRectangle targetFace = null)
        {
            // The blocking counterpart of the bitmap AddPersonFaceAsync, with the same success
            // rule based on SucFaceNum and the first id in SucFaceIds.
            var returnvalue = new Model.Results.WarpedResult<string>();
            try
            {

                // The bitmap is encoded inside the lambda and inside the try, so an encoding
                // exception is caught below like a service error.
                var face = AsyncHelpers.RunSync(() => iaiClient.CreateFace(new CreateFaceRequest()
                {
                    PersonId = personId,
                    Images = new string[] { Convert.ToBase64String(ImageHelper.BitMapToBytes(bitmap)) }
                }));

                if (face == null || face.SucFaceNum <= 0)
                {
                    returnvalue.ErrorMessage = "添加人脸失败！" + (face != null ? JsonConvert.SerializeObject(face) : "");
                }
                else
                {
                    returnvalue.Data = face.SucFaceIds[0];
                    returnvalue.IsSuccessed = true;
                }
            }
            catch (System.Exception exp)
            {
                returnvalue.ErrorMessage = exp.Message;
            }

            return returnvalue;
        }

        /// <summary>
        /// 添加人员组
        /// </summary>
        /// <param name="groupId">人员组编号</param>
        /// <param name="groupName">人员组名称</param>
        /// <param name="userData">用户数据</param>
        /// <returns></returns>
        public Model.Results.ActionResult AddPersonGroup(string groupId, string groupName, string userData = "")
        {
            // The blocking counterpart of AddPersonGroupAsync. It uses the same naming, so "g1"
            // and "Lobby" give "g1_Lobby", and error text again prefers the inner exception's full
            // ToString.
            var result = new Model.Results.ActionResult();

            try
            {
                AsyncHelpers.RunSync(() => iaiClient.CreateGroup(new CreateGroupRequest()
                {
                    GroupId = groupId,
                    GroupName = groupId + "_" + groupName
                }));

                result.IsSuccessed = true;
            }
            catch (Exception ex)
            {
                result.ErrorMessage = ex.InnerException != null ? ex.InnerException.ToString() : ex.ToString();
            }

            return result;
        }

        /// <summary>
        /// The blocking counterpart of InnerCreatePersonAsync. It builds the same request, with
        /// userData as both PersonId and the index-0 description, and applies the same rule of
        /// creating the group and retrying once. The group name built with string.Format matches
        /// the text of the async path.
        /// </summary>
        private CreatePersonResponse InnerCreatePerson(string groupId, string name, string url = "", string base64Image = "", string userData = "")
        {
            CreatePersonResponse result = null;

            CreatePersonRequest createPersonRequest = new CreatePersonRequest
            {
                GroupId = groupId,
                PersonId = userData,
                PersonName = name,
                PersonExDescriptionInfos = new TencentCloud.Iai.V20180301.Models.PersonExDescriptionInfo[] {
                    new TencentCloud.Iai.V20180301.Models.PersonExDescriptionInfo
                    {
                        PersonExDescription = userData,
                        PersonExDescriptionIndex = 0
                    }
                }
            };

            if (!string.IsNullOrEmpty(url))
            {
                createPersonRequest.Url = url;
            }

            if (!string.IsNullOrEmpty(base64Image))
            {
                createPersonRequest.Image = base64Image;
            }

            try
            {
                result = AsyncHelpers.RunSync(() => iaiClient.CreatePerson(createPersonRequest));
            }
            catch (Exception ex)
            {
                // As in the async helper, only the GroupIdNotExist code in the inner message leads
                // to group creation through the blocking AddPersonGroup, and every other failure
                // is rethrown unchanged.
                if (ex.InnerException != null && ex.InnerException.Message.Contains("InvalidParameterValue.GroupIdNotExist"))
                {
                    //尝试先创建分组
                    var groupResult = AddPersonGroup(groupId, string.Format("添加人员{0}时自动创建分组", name));
                    if (groupResult.IsSuccessed)
                    {
                        //重新添加
                        result = AsyncHelpers.RunSync(() => iaiClient.CreatePerson(createPersonRequest));
                    }
                    else
                    {
                        // The replacement exception has no inner exception, so the blocking
                        // CreatePerson overloads report its Message.
                        throw new Exception("无效的分组，自动创建分组失败，原因：" + groupResult.ErrorMessage);
                    }
                }
                else
                {
                    throw;
                }
            }
            return result;

        }
        /// <summary>
        /// The blocking URL counterpart of CreatePersonAsync. The Person is built from the inputs,
        /// and its single face id comes from the CreatePerson response.
        /// </summary>
        public Model.Results.WarpedResult<Person> CreatePerson(string groupId, string name, string url, string userData = "")
        {
            var result = new Model.Results.WarpedResult<Person>();
            try
            {
                CreatePersonResponse person = InnerCreatePerson(groupId, name, url, "", userData);

                result.Data = new Person
                {
                    GroupId = groupId,
                    Name = name,
                    UserData = userData,
                    PersonId = userData, /* 腾讯API创建人的时候，把用户数据指定为人员ID，让两个保持一致 */
                    PersistedFaceIds = new List<string> { person.FaceId } /* 腾讯创建人的同时将照片也添加成功了，所以这里放入编号 */
                };

                result.IsSuccessed = true;
            }
            catch (Exception exp)
            {
                // The inner message is used when present, and the outer message otherwise,
                // matching the awaitable overloads.
                if (exp.InnerException != null)
                {
                    result.ErrorMessage = exp.InnerException.Message;
                }
                else
                {
                    result.ErrorMessage = exp.Message;
                }
            }

            return result;
        }
        /// <summary>
        /// The blocking bitmap counterpart. It encodes to Base64 inside the try and passes an empty
        /// URL so that only Image is set on the request.
        /// </summary>
        public Model.Results.WarpedResult<Person> CreatePerson(string groupId, string name, Bitmap bitmap, string userData = "")
        {
            var result = new Model.Results.WarpedResult<Person>();
            try
            {
                var person = InnerCreatePerson(groupId, name, "", Convert.ToBase64String(ImageHelper.BitMapToBytes(bitmap)), userData);

                result.Data = new Person
                {
                    GroupId = groupId,
                    Name = name,
                    UserData = userData,
                    PersonId = userData, /* 腾讯API创建人的时候，把用户数据指定为人员ID，让两个保持一致 */
                    PersistedFaceIds = new List<string> { person.FaceId } /* 腾讯创建人的同时将照片也添加成功了，所以这里放入编号 */
                };

                result.IsSuccessed = true;
            }
            catch (Exception exp)
            {
                if (exp.InnerException != null)
                {
                    result.ErrorMessage = exp.InnerException.Message;
                }
                else
                {
                    result.ErrorMessage = exp.Message;
                }
            }

            return result;
        }

        /// <summary>
        /// 删除人
        /// </summary>
        /// <param name="personId"></param>
        /// <returns></returns>
        public Model.Results.ActionResult DeletePerson(string groupId, string personId)
        {
            // The blocking counterpart of DeletePersonAsync. It deletes by person id alone and
            // treats completion without an exception as success.
            var result = new Model.Results.ActionResult();
            try
            {
                var result2 = AsyncHelpers.RunSync(() => iaiClient.DeletePerson(new DeletePersonRequest()
                {
                    PersonId = personId
                }));

                result.IsSuccessed = true;
            }
            catch (AggregateException exp)
            {
                // Uses the same timeout classification as the async version: a
                // TaskCanceledException inside an AggregateException is coded TimeOut, and other
                // aggregates are coded Exception.
                if (exp.InnerException != null && exp.InnerException is TaskCanceledException)
                {
                    result.ErrorCode = Model.Results.ErrorCode.TimeOut;
                }
                else
                {
                    result.ErrorCode = Model.Results.ErrorCode.Exception;
                }
                result.ErrorMessage = exp.Message;
            }
            catch (System.Exception exp)
            {
                result.ErrorMessage = exp.Message;
                // Only a TimeoutException is coded TimeOut here, and all other exceptions are
                // coded Exception with their Message stored.
                if (exp is TimeoutException)
                {
                    result.ErrorCode = Model.Results.ErrorCode.TimeOut;
                }
                else
                {
                    result.ErrorCode = Model.Results.ErrorCode.Exception;
                }
            }

            return result;
        }

        /// <summary>
        /// 删除人员里的人脸
        /// </summary>
        /// <param name="persistedFaceId">人脸ID</param>
        /// <returns></returns>
        public Model.Results.ActionResult DeletePersonFace(string groupId, string personId, string persistedFaceId)
        {
            // The blocking counterpart of DeletePersonFaceAsync. It sends a one-element FaceIds
            // array and records the full exception text on failure.
            var actionResult = new Model.Results.ActionResult();
            try
            {
                var result2 = AsyncHelpers.RunSync(() => iaiClient.DeleteFace(new DeleteFaceRequest()
                {
                    PersonId = personId,
                    FaceIds = new string[] { persistedFaceId }
                }));

                actionResult.IsSuccessed = true;
            }
            catch (System.Exception exp)
            {
                actionResult.ErrorMessage = exp.ToString();
            }

            return actionResult;
        }

        /// <summary>
        /// 删除一个人员组
        /// </summary>
        /// <param name="groupId">人员组编号</param>
        /// <returns></returns>
        public Model.Results.ActionResult DeletePersonGroup(string groupId)
        {
            // Reports success without contacting the service.
            return new Model.Results.ActionResult { IsSuccessed = true };
        }

        /// <summary>
        /// 人脸检测
        /// </summary>
        /// <param name="url">图片地址</param>
        /// <returns></returns>
        public Model.Results.WarpedResult<List<FaceInfo>> FaceDetect(string groupId, string url)
        {
            // The blocking URL face detection, converting results through the same GetFaceInfos
            // extension.
            var ret = new Model.Results.WarpedResult<List<FaceInfo>>();
            try
            {
                DetectFaceResponse result = AsyncHelpers.RunSync(() => iaiClient.DetectFace(new DetectFaceRequest() { Url = url }));

                ret.Data = result.FaceInfos.GetFaceInfos();
                ret.IsSuccessed = true;
            }
            catch (System.Exception ex)
            {
                // As in the async version, an exception without an inner exception leaves
                // ErrorMessage unset.
                if (ex.InnerException != null)
                {
                    ret.ErrorMessage = ex.InnerException.Message;
                }
            }

            return ret;
        }

        /// <summary>
        /// 人脸检测
        /// </summary>
        /// <param name="imageData">图片</param>
        /// <returns></returns>
        public Model.Results.WarpedResult<List<FaceInfo>> FaceDetect(string groupId, Bitmap img)
        {
            // The blocking bitmap face detection. Encoding happens inside the lambda within the
            // try, so an encoding failure is handled by the same catch.
            var ret = new Model.Results.WarpedResult<List<FaceInfo>>();
            try
            {
                DetectFaceResponse result = AsyncHelpers.RunSync(() => iaiClient.DetectFace(new DetectFaceRequest() { Image = Convert.ToBase64String(ImageHelper.BitMapToBytes(img)) }));

                ret.Data = result.FaceInfos.GetFaceInfos();
                ret.IsSuccessed = true;
            }
            catch (System.Exception ex)
            {
                if (ex.InnerException != null)
                {
                    ret.ErrorMessage = ex.InnerException.Message;
                }
            }

            return ret;
        }

        /// <summary>
        /// 人脸验证
        /// </summary>
        /// <param name="url">图片地址</param>
        /// <param name="confidenceThreshold">置信度阀值，大于这个值算成功</param>
        /// <param name="maxNumOfCandidatesReturned">最大返回值</param>
        /// <returns></returns>
        public Model.Results.WarpedResult<List<Model.Results.PersonFaceIdentifyResult>> FaceIdentify(string url, string groupId, float confidenceThreshold = .2f, int maxNumOfCandidatesReturned = 5)
        {
            // Repeats the logic of SearchFacesAsync inline instead of calling it. The two must be
            // changed together to keep the same no-data, timeout and error rules for URL searches.
            var ret = new Model.Results.WarpedResult<List<Model.Results.PersonFaceIdentifyResult>>();
            try
            {
                var result = AsyncHelpers.RunSync(() => iaiClient.SearchFaces(new SearchFacesRequest()
                {
                    GroupIds = new string[] { groupId },
                    Url = url,
                    MaxPersonNum = (ulong)maxNumOfCandidatesReturned
                }));

                ret.Data = result.Results.GetFaceIdentifyResults(confidenceThreshold, maxNumOfCandidatesReturned);
                ret.ProcessTimeMillseconds = 0;
                ret.IsSuccessed = true;
            }
            catch (TencentCloudSDKException exp)
            {
                //没有数据的时候
                if (exp.InnerException != null &&
                    (exp.InnerException.Message.Contains("InvalidParameterValue.NoFaceInGroups") ||
                    exp.InnerException.Message.Contains("InvalidParameterValue.GroupIdNotExist")))
                {
                    // An empty or missing group gives a successful result with Data unset, the
                    // same as in SearchFacesAsync.
                    ret.ProcessTimeMillseconds = 0;
                    ret.IsSuccessed = true;
                }
                else
                {
                    ret.ErrorCode = Model.Results.ErrorCode.Exception;
                    ret.ErrorMessage = exp.ToString();
                }
            }
            catch (AggregateException exp)
            {
                // A TaskCanceledException inside the aggregate is coded TimeOut, and the other
                // aggregate cases fall through to the no-data check.
                if (exp.InnerException != null && exp.InnerException is TaskCanceledException)
                {
                    ret.ErrorCode = Model.Results.ErrorCode.TimeOut;
                }
                else
                {
                    //没有数据的时候
                    if (exp.InnerException != null &&
                        (exp.InnerException.Message.Contains("InvalidParameterValue.NoFaceInGroups") ||
                        exp.InnerException.Message.Contains("InvalidParameterValue.GroupIdNotExist")))
                    {
                        ret.ProcessTimeMillseconds = 0;
                        ret.IsSuccessed = true;
                    }
                    else
                    {
                        ret.ErrorCode = Model.Results.ErrorCode.Exception;
                    }
                }

                // Runs on every aggregate path, so even the no-data success carries the
                // aggregate's full text in ErrorMessage.
                ret.ErrorMessage = exp.ToString();
            }
            catch (System.Exception exp)
            {
                ret.ErrorMessage = exp.ToString();
                // The general catch codes a TimeoutException as TimeOut and everything else as
                // Exception.
                if (exp is TimeoutException)
                {
                    ret.ErrorCode = Model.Results.ErrorCode.TimeOut;
                }
                else
                {
                    ret.ErrorCode = Model.Results.ErrorCode.Exception;
                }
            }

            return ret;
        }

        /// <summary>
        /// 人脸验证
        /// </summary>
        /// <param name="imageData">图片</param>
        /// <param name="confidenceThreshold">置信度阀值，大于这个值算成功</param>
        /// <param name="maxNumOfCandidatesReturned">最大返回值</param>
        /// <returns></returns>
        public Model.Results.WarpedResult<List<Model.Results.PersonFaceIdentifyResult>> FaceIdentify(Bitmap img, string groupId, float confidenceThreshold = .2f, int maxNumOfCandidatesReturned = 5)
        {
            // Blocking bitmap identification, which differs from the other search paths. It sends
            // MinFaceSize 20, has no separate TencentCloudSDKException catch, and in the aggregate
            // branch also counts the NoFaceInPhoto code as a successful empty answer. An SDK
            // exception that arrives directly falls into the general catch and is coded Exception.
            var ret = new Model.Results.WarpedResult<List<Model.Results.PersonFaceIdentifyResult>>();
            try
            {
                var result = AsyncHelpers.RunSync(() => iaiClient.SearchFaces(new SearchFacesRequest()
                {
                    GroupIds = new string[] { groupId },
                    Image = Convert.ToBase64String(ImageHelper.BitMapToBytes(img)),
                    MaxPersonNum = (ulong)maxNumOfCandidatesReturned,
                    MinFaceSize = 20
                }));

                ret.Data = result.Results.GetFaceIdentifyResults(confidenceThreshold, maxNumOfCandidatesReturned);
                ret.ProcessTimeMillseconds = 0;
                ret.IsSuccessed = true;
            }
            catch (AggregateException exp)
            {
                if (exp.InnerException != null && exp.InnerException is TaskCanceledException)
                {
                    ret.ErrorCode = Model.Results.ErrorCode.TimeOut;
                }
                else
                {
                    //没有数据的时候
                    if (exp.InnerException != null &&
                        (exp.InnerException.Message.Contains("InvalidParameterValue.NoFaceInGroups") ||
                        exp.InnerException.Message.Contains("InvalidParameterValue.GroupIdNotExist") ||
                        exp.InnerException.Message.Contains("InvalidParameterValue.NoFaceInPhoto"))) //"没有脸或者脸的尺寸太小"
                    {
                        // Three codes count as no match here: no faces in the groups, a missing
                        // group, or no usable face in the photo. Each gives success with Data
                        // unset, but ErrorMessage is still set below.
                        ret.ProcessTimeMillseconds = 0;
                        ret.IsSuccessed = true;
                    }
                    else
                    {
                        ret.ErrorCode = Model.Results.ErrorCode.Exception;
                    }
                }

                ret.ErrorMessage = exp.ToString();
            }
            catch (System.Exception exp)
            {
                // This handles every non-aggregate exception, including SDK errors, because this
                // overload has no dedicated SDK catch.
                ret.ErrorMessage = exp.ToString();
                if (exp is TimeoutException)
                {
                    ret.ErrorCode = Model.Results.ErrorCode.TimeOut;
                }
                else
                {
                    ret.ErrorCode = Model.Results.ErrorCode.Exception;
                }
            }

            return ret;
        }

        /// <summary>
        /// 获取人员信息
        /// </summary>
        /// <param name="personId">人员编号</param>
        /// <returns></returns>
        public Model.Results.WarpedResult<Person> GetPerson(string groupId, string personId)
        {
            // The blocking counterpart of GetPersonAsync. UserData is set to empty, GroupId is not
            // filled, and the face ids are copied with ToList.
            var ret = new Model.Results.WarpedResult<Person>();
            try
            {
                var result = AsyncHelpers.RunSync(() => iaiClient.GetPersonBaseInfo(new GetPersonBaseInfoRequest()
                {
                    PersonId = personId
                }));

                var person = new Person
                {
                    PersonId = personId,
                    Name = result.PersonName,
                    UserData = "",
                    PersistedFaceIds = result.FaceIds.ToList()
                };

                ret.Data = person;
                ret.IsSuccessed = true;
            }
            catch (System.Exception exp)
            {
                ret.ErrorMessage = exp.ToString();
            }

            return ret;
        }

        /// <summary>
        /// 获取人员组
        /// </summary>
        /// <param name="groupId">人员组编号</param>
        /// <returns></returns>
        public Model.Results.WarpedResult<PersonGroup> GetPersonGroup(string groupId)
        {
            // Returns a group holding only the requested id and reports success without contacting
            // the service.
            return new Model.Results.WarpedResult<PersonGroup>()
            {
                Data = new PersonGroup()
                {
                    PersonGroupId = groupId,
                },
                IsSuccessed = true
            }; //腾讯文档里面还没有提供类似的接口，返回空先
        }

        /// <summary>
        /// 获取所有人员组列表
        /// </summary>
        /// <param name="top">获取上限</param>
        /// <param name="startGroupId">从指定编号开始获取</param>
        /// <returns></returns>
        public Model.Results.WarpedResult<List<PersonGroup>> GetPersonGroups(int top = 10, string startGroupId = "")
        {
            // Returns an empty list with success regardless of the arguments.
            return new Model.Results.WarpedResult<List<PersonGroup>>() { IsSuccessed = true, Data = new List<PersonGroup>() };
        }

        /// <summary>
        /// 获取人员列表
        /// </summary>
        /// <param name="top">读取数量上限</param>
        /// <param name="start">从指定的人员编号开始读</param>
        /// <returns></returns>
        public Model.Results.WarpedResult<List<Person>> GetPersons(string groupId, int top = 10, string start = "")
        {
            // The blocking counterpart of GetPersonsAsync. start is parsed as a numeric offset, so
            // "20" with top 10 asks for Offset 20 and Limit 10, and a non-numeric start becomes a
            // failed result.
            var ret = new Model.Results.WarpedResult<List<Person>>();
            try
            {
                var result = AsyncHelpers.RunSync(() => iaiClient.GetPersonList(new GetPersonListRequest()
                {
                    GroupId = groupId,
                    Offset = string.IsNullOrEmpty(start) ? 0 : ulong.Parse(start),
                    Limit = (ulong)top
                }));

                var persons = new List<Person>();
                // Each returned PersonInfo maps to a Person with an empty UserData, keeping the
                // service's order.
                foreach (var p in result.PersonInfos)
                {
                    var person = new Person
                    {
                        PersonId = p.PersonId,
                        Name = p.PersonName,
                        UserData = "",
                        PersistedFaceIds = p.FaceIds.ToList()
                    };
                    persons.Add(person);
                }

                ret.Data = persons;
                ret.IsSuccessed = true;
            }
            catch (System.Exception exp)
            {
                ret.ErrorMessage = exp.ToString();
            }

            return ret;
        }

        /// <summary>
        /// 获取人员组训练状态
        /// </summary>
        /// <param name="groupId">人员组编号</param>
        /// <returns></returns>
        public Model.Results.WarpedResult<GetPersonGroupTrainStatusResult> GetPersonTrainStatus(string groupId)
        {
            // Always reports "Succeeded", with both timestamps set to the current local time.
            return new Model.Results.WarpedResult<GetPersonGroupTrainStatusResult>()
            {
                Data = new GetPersonGroupTrainStatusResult()
                {
                    Status = "Succeeded", /*根据腾讯的情况，直接返回成功*/
                    CreatedDateTime = DateTime.Now,
                    LastActionDateTime = DateTime.Now
                },
                IsSuccessed = true
            };
        }

        /// <summary>
        /// 刷新人脸
        /// </summary>
        /// <param name="personId">人员ID</param>
        /// <returns></returns>
        public Model.Results.ActionResult RefreshPersonFace(string groupId, string personId)
        {
            // Reports success without a remote call.
            return new Model.Results.ActionResult { IsSuccessed = true };
        }

        /// <summary>
        /// 训练组
        /// </summary>
        /// <returns></returns>
        public Model.Results.ActionResult Train(string groupId)
        {
            // Reports success without a remote call, so training is complete as soon as it is
            // requested.
            return new Model.Results.ActionResult { IsSuccessed = true };
        }

        /// <summary>
        /// 修改人员信息
        /// </summary>
        /// <param name="personId">人员编号</param>
        /// <param name="name">名称</param>
        /// <param name="userData">用户数据</param>
        /// <returns></returns>
        public Model.Results.ActionResult UpdatePerson(string groupId, string personId, string name, string userData)
        {
            // Reports success without a remote call, so stored person details are unchanged.
            return new Model.Results.ActionResult { IsSuccessed = true };
        }

        /// <summary>
        /// 修改人员指定的人脸信息
        /// </summary>
        /// <param name="personId">人员编号</param>
        /// <param name="persistedFaceId">人脸编号</param>
        /// <param name="userData">用户数据</param>
        /// <returns></returns>
        public Model.Results.ActionResult UpdatePersonFace(string groupId, string personId, string persistedFaceId, string userData = "")
        {
            // Reports success without a remote call, whatever face data is passed.
            return new Model.Results.ActionResult { IsSuccessed = true };
        }

        /// <summary>
        /// 修改人员组
        /// </summary>
        /// <param name="groupId">人员组编号</param>
        /// <param name="name">人员组名称</param>
        /// <param name="userData">用户数据</param>
        /// <returns></returns>
        public Model.Results.ActionResult UpdatePersonGroup(string groupId, string groupName, string userData = "")
        {
            // Reports success without a remote call, so the group keeps the name given at
            // creation.
            return new Model.Results.ActionResult { IsSuccessed = true };
        }
    }
}
