// Stands in for the cloud face search client (IAI). It keeps the groups, persons and faces it is given
// in process memory (one store for the whole process, as one cloud account) and answers SearchFaces
// by comparing the query picture with every stored face (FaceImage). There is no face detector:
// the whole picture stands for the face.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using TencentCloud.Common;
using TencentCloud.Common.Profile;
using TencentCloud.Iai.V20180301.Models;

namespace TencentCloud.Iai.V20180301
{
    public class IaiClient
    {
        /// <summary>A stored face is a candidate when the pictures correlate at least this much (score 90).</summary>
        private const double MatchThreshold = 0.9;

        private class StoredPerson
        {
            public string Name;
            public HashSet<string> GroupIds = new HashSet<string>();
            public List<KeyValuePair<string, FaceImage>> Faces = new List<KeyValuePair<string, FaceImage>>();
        }

        private static readonly object Sync = new object();
        private static readonly HashSet<string> Groups = new HashSet<string>();
        private static readonly Dictionary<string, StoredPerson> Persons = new Dictionary<string, StoredPerson>();

        /// <summary>
        /// The credential, region and profile are all ignored here, unlike the SDK's client, which
        /// uses them to sign and address its requests, so any values, null included, give a working
        /// client.
        /// </summary>
        public IaiClient(Credential credential, string region, ClientProfile profile)
        {
        }

        public Task<CreateGroupResponse> CreateGroup(CreateGroupRequest req)
        {
            return Call(() =>
            {
                if (!Groups.Add(req.GroupId))
                {
                    throw Error("InvalidParameterValue.GroupIdAlreadyExist", "group " + req.GroupId + " exists");
                }
                return new CreateGroupResponse();
            });
        }

        public Task<CreatePersonResponse> CreatePerson(CreatePersonRequest req)
        {
            return Call(() =>
            {
                if (!Groups.Contains(req.GroupId))
                {
                    throw Error("InvalidParameterValue.GroupIdNotExist", "group " + req.GroupId + " does not exist");
                }
                if (Persons.ContainsKey(req.PersonId))
                {
                    throw Error("InvalidParameterValue.PersonIdAlreadyExist", "person " + req.PersonId + " exists");
                }
                var face = LoadFace(req.Image, req.Url);
                var person = new StoredPerson { Name = req.PersonName };
                person.GroupIds.Add(req.GroupId);
                var faceId = AddFace(person, face);
                Persons[req.PersonId] = person;
                return new CreatePersonResponse { FaceId = faceId };
            });
        }

        public Task<CreateFaceResponse> CreateFace(CreateFaceRequest req)
        {
            return Call(() =>
            {
                var person = GetStoredPerson(req.PersonId);
                var ids = new List<string>();
                foreach (var image in req.Images ?? new string[0])
                {
                    ids.Add(AddFace(person, LoadFace(image, null)));
                }
                foreach (var url in req.Urls ?? new string[0])
                {
                    ids.Add(AddFace(person, LoadFace(null, url)));
                }
                return new CreateFaceResponse { SucFaceNum = (ulong)ids.Count, SucFaceIds = ids.ToArray() };
            });
        }

        public Task<DeletePersonResponse> DeletePerson(DeletePersonRequest req)
        {
            return Call(() =>
            {
                GetStoredPerson(req.PersonId);
                Persons.Remove(req.PersonId);
                return new DeletePersonResponse();
            });
        }

        public Task<DeleteFaceResponse> DeleteFace(DeleteFaceRequest req)
        {
            return Call(() =>
            {
                var person = GetStoredPerson(req.PersonId);
                var deleted = person.Faces.RemoveAll(f => req.FaceIds != null && req.FaceIds.Contains(f.Key));
                return new DeleteFaceResponse { SucDeletedNum = (ulong)deleted };
            });
        }

        public Task<DetectFaceResponse> DetectFace(DetectFaceRequest req)
        {
            return Call(() =>
            {
                var face = LoadFace(req.Image, req.Url);
                return new DetectFaceResponse
                {
                    FaceInfos = new[] { new FaceInfo { X = 0, Y = 0, Width = face.Width, Height = face.Height } }
                };
            });
        }

        public Task<SearchFacesResponse> SearchFaces(SearchFacesRequest req)
        {
            return Call(() =>
            {
                var groupIds = req.GroupIds ?? new string[0];
                foreach (var groupId in groupIds)
                {
                    if (!Groups.Contains(groupId))
                    {
                        throw Error("InvalidParameterValue.GroupIdNotExist", "group " + groupId + " does not exist");
                    }
                }
                var stored = Persons.Where(p => p.Value.GroupIds.Overlaps(groupIds) && p.Value.Faces.Count > 0).ToList();
                if (stored.Count == 0)
                {
                    throw Error("InvalidParameterValue.NoFaceInGroups", "no face in the groups");
                }
                var query = LoadFace(req.Image, req.Url);
                var candidates = new List<Candidate>();
                foreach (var person in stored)
                {
                    var best = person.Value.Faces
                        .Select(f => new { FaceId = f.Key, Similarity = query.Similarity(f.Value) })
                        .OrderByDescending(f => f.Similarity).First();
                    if (best.Similarity >= MatchThreshold)
                    {
                        candidates.Add(new Candidate { PersonId = person.Key, FaceId = best.FaceId, Score = (float)(best.Similarity * 100) });
                    }
                }
                var max = (int)(req.MaxPersonNum ?? 5);
                return new SearchFacesResponse
                {
                    Results = new[]
                    {
                        new Result
                        {
                            FaceRect = new FaceRect { X = 0, Y = 0, Width = query.Width, Height = query.Height },
                            Candidates = candidates.OrderByDescending(c => c.Score).Take(max).ToArray()
                        }
                    }
                };
            });
        }

        public Task<GetPersonBaseInfoResponse> GetPersonBaseInfo(GetPersonBaseInfoRequest req)
        {
            return Call(() =>
            {
                var person = GetStoredPerson(req.PersonId);
                return new GetPersonBaseInfoResponse { PersonName = person.Name, FaceIds = person.Faces.Select(f => f.Key).ToArray() };
            });
        }

        public Task<GetPersonListResponse> GetPersonList(GetPersonListRequest req)
        {
            return Call(() =>
            {
                if (!Groups.Contains(req.GroupId))
                {
                    throw Error("InvalidParameterValue.GroupIdNotExist", "group " + req.GroupId + " does not exist");
                }
                var infos = Persons.Where(p => p.Value.GroupIds.Contains(req.GroupId))
                    .Skip((int)(req.Offset ?? 0)).Take((int)(req.Limit ?? 10))
                    .Select(p => new PersonInfo { PersonId = p.Key, PersonName = p.Value.Name, FaceIds = p.Value.Faces.Select(f => f.Key).ToArray() })
                    .ToArray();
                return new GetPersonListResponse { PersonInfos = infos };
            });
        }

        /// <summary>
        /// Each call runs on the thread pool against this process's static store, under one lock,
        /// instead of sending a request to the service, so the task waits on nothing remote apart
        /// from a URL download in LoadFace.
        /// </summary>
        private static Task<T> Call<T>(Func<T> action)
        {
            return Task.Run(() =>
            {
                lock (Sync)
                {
                    return action();
                }
            });
        }

        private static StoredPerson GetStoredPerson(string personId)
        {
            StoredPerson person;
            if (personId == null || !Persons.TryGetValue(personId, out person))
            {
                throw Error("InvalidParameterValue.PersonIdNotExist", "person " + personId + " does not exist");
            }
            return person;
        }

        private static string AddFace(StoredPerson person, FaceImage face)
        {
            var faceId = Guid.NewGuid().ToString("N");
            person.Faces.Add(new KeyValuePair<string, FaceImage>(faceId, face));
            return faceId;
        }

        /// <summary>The picture given as Base64 data, else the one downloaded from the URL.</summary>
        private static FaceImage LoadFace(string base64Image, string url)
        {
            byte[] data;
            try
            {
                if (!string.IsNullOrEmpty(base64Image))
                {
                    data = Convert.FromBase64String(base64Image);
                }
                else if (!string.IsNullOrEmpty(url))
                {
                    // The URL is downloaded by this process, whereas the real service fetches it
                    // on its own side; a failed download is reported as
                    // FailedOperation.ImageDownloadError.
                    using (var web = new WebClient())
                    {
                        data = web.DownloadData(url);
                    }
                }
                else
                {
                    throw Error("InvalidParameter.ImageEmpty", "no image given");
                }
            }
            catch (WebException ex)
            {
                throw Error("FailedOperation.ImageDownloadError", ex.Message);
            }
            catch (FormatException ex)
            {
                throw Error("FailedOperation.ImageDecodeFailed", ex.Message);
            }
            var face = FaceImage.FromBytes(data);
            if (face == null)
            {
                throw Error("FailedOperation.ImageDecodeFailed", "the image cannot be decoded");
            }
            return face;
        }

        private static TencentCloudSDKException Error(string code, string message)
        {
            var answer = new Exception(code + ": " + message);
            return new TencentCloudSDKException(answer.Message, answer);
        }
    }
}
