namespace Velraren.OnsiteClient.AppInfrastructure.Resource
{
    /// <summary>资源定义</summary>
    public static class ResourceDefinition
    {
        /// <summary>应用程序常量</summary>
        public static class Application
        {
            /// <summary>签到机型的AppKey</summary>
            public const string AppKey = "AppKey";
            /// <summary>签到机型的AppSecret</summary>
            public const string AppSecret = "AppSecret";
            /// <summary>网络服务根地址</summary>
            public const string ApiServerBaseUri = "ApiServerBaseUri";
            /// <summary>文件上传地址</summary>
            public const string FileApiServerBaseUri = "FileApiServerBaseUri";
            /// <summary>短信验证码内部设备接口密钥</summary>
            public const string SmsPriKey = "SmsPriKey";

            /// <summary>优图AI人像识别 - AppId</summary>
            public const string YoutuAppId = "YoutuAppId";
            /// <summary>优图AI人像识别 - SecretId</summary>
            public const string YoutuSecretId = "YoutuSecretId";
            /// <summary>优图AI人像识别 -  SecretKey</summary>
            public const string YoutuSecretKey = "YoutuSecretKey";
            /// <summary>优图AI人像识别 - UserId</summary>
            public const string YoutuUserId = "YoutuUserId";
            /// <summary>人脸识别可信度</summary>
            public const string Confidence = "Confidence";
            /// <summary>人脸图片最小尺寸</summary>
            public const string FaceMinWidth = "FaceMinWidth";
            /// <summary>人脸检测最小邻近数</summary>
            public const string MinNeighbors = "MinNeighbors";
            /// <summary>人脸采集</summary>
            public const string IsOpenFaceUpload = "IsOpenFaceUpload";
            /// <summary>闸机机型</summary>
            public const string IsOpenGateMachine = "IsOpenGateMachine";

            /// <summary>签到机的文件服务器地址</summary>
            public const string ImgServerBaseUri = "ImgServerBaseUri";

            /// <summary>微软人脸识别服务地址</summary>
            public const string MicrosoftFaceApiUri = "MicrosoftFaceApiUri";
            /// <summary>微软人脸识别服务连接密钥</summary>
            public const string MicrosoftFaceApiSubscriptionKey = "MicrosoftFaceApiSubscriptionKey";

            /// <summary>使用的人脸服务类型</summary>
            public const string UsedFaceApiType = "UsedFaceApiType";
            /// <summary>人脸接口代理服务地址</summary>
            public const string FaceProxyApiUrl = "FaceProxyApiUrl";
            /// <summary>启用人脸接口代理服务</summary>
            public const string EnableFaceProxy = "EnableFaceProxy";
        }
    }
}
