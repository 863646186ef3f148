/*
 * Builds one IFaceApi when the class is first used, with credentials from Builtin.Application and
 * a 10-second timeout, and returns that same instance to every caller.
 */
using Velraren.OnsiteClient.AppInfrastructure;

namespace Velraren.OnsiteClient.FaceIdentify
{
    /// <summary>
    /// 人脸识别API工厂（腾讯优图）
    /// </summary>
    public static class FaceApiFactory
    {
        /// <summary>
        /// 请求超时（秒）
        /// </summary>
        private const int TimeoutSeconds = 10;

        private static readonly IFaceApi faceApi = new TencentFaceApi(Builtin.Application.YoutuSecretId, Builtin.Application.YoutuSecretKey, TimeoutSeconds);

        public static IFaceApi GetFaceApi()
        {
            return faceApi;
        }
    }
}
