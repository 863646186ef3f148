namespace Velraren.OnsiteClient.LocalServicesCore.Interfaces
{
    using System.Threading.Tasks;
    using Entity;

    /// <summary>
    /// 基础服务
    /// </summary>
    /// <typeparam name="TEntity">实体/聚合类型</typeparam>
    public interface IBaseService<TEntity> where TEntity : IEntity
    {
        /// <summary>
        /// 得到指定ID的实体/聚合对象
        /// <para>注：不在数据服务中使用，因不方便在其中调用业务相关服务，如上传附件，上传日志，增加积分，记录操作等</para>
        /// </summary>
        /// <param name="id">实体/聚合id</param>
        /// <returns>实体/聚合</returns>
        TEntity Get(string id);

        /// <summary>
        /// 得到指定ID的实体/聚合对象
        /// <para>注：不在数据服务中使用，因不方便在其中调用业务相关服务，如上传附件，上传日志，增加积分，记录操作等</para>
        /// </summary>
        /// <param name="id">实体/聚合id</param>
        /// <returns>实体/聚合</returns>
        Task<TEntity> GetAsync(string id);

        /// <summary>
        /// 得到指定ID实体/聚合的详细信息
        /// <para>注：不在数据服务中使用，因不方便在其中调用业务相关服务，如上传附件，上传日志，增加积分，记录操作等</para>
        /// </summary>
        /// <param name="id">实体/聚合ID</param>
        /// <returns>详细信息实体/聚合</returns>
        Task<TEntity> GetDetailAsync(string id);

        /// <summary>
        /// 新增实体/聚合
        /// <para>注：不在数据服务中使用，因不方便在其中调用业务相关服务，如上传附件，上传日志，增加积分，记录操作等</para>
        /// </summary>
        /// <param name="aggregate">实体/聚合实例</param>
        /// <returns>已新增的实体/聚合</returns>
        Task<TEntity> InsertAsync(TEntity aggregate);
    }
}
