using Velraren.OnsiteClient.Entity.Aggregates;

namespace Velraren.OnsiteClient.Model.Interfaces
{
    /// <summary>
    /// 所有 Model 的基接口（ModelContainer 按它注册）
    /// </summary>
    public interface IModelBase<TEntity> where TEntity : BaseEntity, new()
    {
    }
}
