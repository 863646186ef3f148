/*
 * Read-only filter inputs for an AttendeeStatistics view, which RenderView draws: a check-in point
 * type, three keyword strings, an optional time range and a query-all flag.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Statistics;
    using System;

    public interface IAttendeeStatisticsView : ISingleEntityOperationView<AttendeeStatistics>, IViewBase
    {
        string CheckinPointType { get; }
        string SearchKeywords { get; }
        string SearchAttendeeTypeKeywords { get; }
        string SearchAccessKeywords { get; }
        void RenderView();
        DateTime? TimeFrom { get;  }
        DateTime? TimeTo { get; }
        bool IsQueryAll { get;  }
    }
}
