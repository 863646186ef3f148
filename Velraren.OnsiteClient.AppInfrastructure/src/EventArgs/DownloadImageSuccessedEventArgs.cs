/*
 * Typed event data for an entity whose image finished downloading; a null entity throws, the
 * entity is fixed at construction, and RemoteFileName is an optional value set separately
 * afterwards.
 */
using Velraren.OnsiteClient.Entity.Aggregates;
using System;

namespace Velraren.OnsiteClient.AppInfrastructure.EventArgs
{
    /// <summary>
    /// 下载图片成功之后发出的事件通知这个实体图片下载成功了
    /// </summary>
    public class DownloadImageSuccessedEventArgs<TEntity> : System.EventArgs where TEntity : BaseEntity, new()
    {
        public DownloadImageSuccessedEventArgs(TEntity entity)
        {
            if (entity == null)
                throw new ArgumentNullException(nameof(entity));
            Entity = entity;
        }

        public TEntity Entity { get; private set; }
        public string RemoteFileName { get; set; }
    }
}
