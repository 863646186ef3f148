namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery
{
    /// <summary>
    /// 权限枚举 且或交集
    /// </summary>
    public enum PermissionAndOr
    {
        And=1,
        Or=2
    }
}
