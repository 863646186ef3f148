namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.CheckinPoint
{
    /// <summary>
    /// 签到点的签到员设置（创建/编辑组织签到点时随请求提交，本客户端不填写其内容）
    /// </summary>
    public class CheckinClerk
    {
    }

    /// <summary>
    /// 【查本】签到对象的条件字段（本客户端不填写其内容）
    /// </summary>
    public class SelfCheckInFieldObject
    {
    }
}
