namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery
{
    public class GetAuthQrCodeRequest
    {
        /// <summary>
        /// 签到点ID
        /// </summary>
        public string CheckinPointId { get; set; }
        /// <summary>
        /// 登入授权页面
        /// </summary>
        public string Page { get; set; }
        /// <summary>
        /// 二维码宽度
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 小程序ID
        /// </summary>
        public string AppId { get; set; }
    }

    public class GetAuthQrCodeResponse
    {
        /// <summary>
        /// 签到点ID
        /// </summary>
        public string Id { get; set; }
    }
}
