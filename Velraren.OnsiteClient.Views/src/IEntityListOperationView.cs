/*
 * Base list view contract: a settable IList of T, where T is a BaseEntity with a public
 * parameterless constructor.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates;
    using System.Collections.Generic;

    public interface IEntityListOperationView<T> : IViewBase
        where T : BaseEntity, new()
    {
        IList<T> Entites { get; set; }
    }
    
}
