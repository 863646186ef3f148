namespace Velraren.OnsiteClient.LocalServicesCore.Interfaces
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Entity;

    /// <summary>
    /// 活动绑定的一对多数据，数据ID在线下载
    /// <para>举例：报名路径表单表是托管在本地的，但该表单项和报名路径的对应关系是存储在线的</para>
    /// </summary>
    /// <typeparam name="TEntity">类型实体</typeparam>
    public interface IBventDataDownloadService<TEntity> where TEntity : IEntity
    {
        /// <summary>
        /// 完全同步增量日期之后的活动数据
        /// </summary>
        /// <param name="bventId">活动Id</param>
        Task<List<TEntity>> FullDownloadAsync(string bventId);

        /// <summary>
        /// 增量更新同步活动的附加数据
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <param name="lastUpdatedDate">上次数据更新的时间</param>
        /// <returns>返回最近更新的数据集合</returns>
        Task<PaginatedItemsBody<TEntity>> DiffDownloadAsync(string bventId, System.DateTime? lastUpdatedDate = null);
    }
}
