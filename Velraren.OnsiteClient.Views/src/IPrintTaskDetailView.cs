/*
 * Single-entity view over a PrintTask that also carries a settable list of AttendeeType from the
 * BventAggregate namespace.
 */
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Views
{
    public interface IPrintTaskDetailView : ISingleEntityOperationView<PrintTask>
    {
        List<AttendeeType> AttendeeTypes { get; set; }
    }
}
