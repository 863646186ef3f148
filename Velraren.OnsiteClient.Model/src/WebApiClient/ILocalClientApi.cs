using WebApiClient;

namespace Velraren.OnsiteClient.Model.WebApiClient
{
    /// <summary>
    /// 本地 Web API 接口的标记接口（ModelContainer 按它注册）
    /// </summary>
    public interface ILocalClientApi : IHttpApi
    {
    }
}
