/*
 * Declares what a presenter exposes: a way to initialise its view from string arguments, plus its
 * current view and a model typed to an entity with a parameterless constructor.
 */
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;

namespace Velraren.OnsiteClient.Presenters
{
    /// <summary>
    /// 展示器基类接口
    /// </summary>
    /// <typeparam name="T">参与者类型</typeparam>
    public interface IPresenterBase<T>
        where T : BaseEntity, new()
    {
        void InitView(params string[] args);

        IViewBase CurrentView { get; }

        IModelBase<T> CurrentModel { get; }
    }
}
