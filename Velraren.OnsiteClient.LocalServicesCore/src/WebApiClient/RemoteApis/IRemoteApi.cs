using WebApiClient;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis
{
    /// <summary>
    /// 云平台接口的标记接口（RemoteApiFactory 按它注册）
    /// </summary>
    public interface IRemoteApi : IHttpApi
    {
    }
}
