/*
 * The non-generic part reports save success or failure without naming the entity type. The generic
 * part adds that contract to single-entity views of a BaseEntity type and raises an add-or-update
 * success event.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates;
    using System;

    using Velraren.OnsiteClient.AppInfrastructure.EventArgs;

    public interface IAddOrUpdateView
    {
        void SaveSuccessed();
        void SaveFailed(string failedMessage);
    }

    public interface IAddOrUpdateView<T> : ISingleEntityOperationView<T>, IAddOrUpdateView, IViewBase
           where T : BaseEntity , new()
    {
        event EventHandler<AddOrUpdateSuccessedEventArgs> OnAddOrUpdateSuccessed;

    }
}
