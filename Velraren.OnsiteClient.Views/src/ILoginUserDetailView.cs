using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;

namespace Velraren.OnsiteClient.Views
{
    /// <summary>
    ///     登录用户详情视图
    /// </summary>
    public interface ILoginUserDetailView : ISingleEntityOperationView<LoginUser>
    {
    }
}
