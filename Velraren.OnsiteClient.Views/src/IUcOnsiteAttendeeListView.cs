/*
 * Paged onsite attendee list view with display fields, a search query string and a Type string.
 */
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Views
{
    public interface IUcOnsiteAttendeeListView : IPagedListOperationView
    {
        List<BventField> ShowFields { set; get; }
        string SearchQuery { set; get; }
        string Type { set; get; }


    }
}
