namespace Velraren.OnsiteClient.LocalServicesCore.Interfaces
{
    using System.Threading.Tasks;
    using Entity;

    /// <summary>
    /// 活动绑定的独立资源数据服务
    /// </summary>
    /// <typeparam name="TEntity">实体/聚合类型</typeparam>
    public interface IBventBaseService<TEntity> : IBaseService<TEntity> where TEntity : IBventEntity
    {
        /// <summary>
        /// 全量更新同步活动数据
        /// </summary>
        /// <param name="bventId">活动id</param>
        /// <returns>是否成功</returns>
        Task<bool> FullRefreshAsync(string bventId);

        /// <summary>
        /// 增量更新同步活动数据
        /// </summary>
        /// <param name="bventId">活动id</param>
        /// <returns>是否成功</returns>
        Task<bool> DiffRefreshAsync(string bventId);
    }
}
