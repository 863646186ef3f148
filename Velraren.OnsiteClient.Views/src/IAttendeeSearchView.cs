/*
 * Search form contract holding lookup tables for attendee types, exhibitor types and tickets, the
 * lists that decide which BventFields appear, grouped search fields, and the resulting
 * AttendeeCondition.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
    using System.Collections.Generic;

    public interface IAttendeeSearchView : IViewBase
    {

        string BventId { get; set; }

        Dictionary<string, string> AttendeeTypes { get; set; }

        Dictionary<string, string> ExhibitorTypes { get; set; }

        Dictionary<string, string> Tickets { get; set; }

        /// <summary>
        /// IncludeFieldType and ExcludeFieldName are both string lists; the first is keyed by field
        /// type and the second by field name.
        /// </summary>
        List<string> IncludeFieldType { get; set; }

        List<string> ExcludeFieldName { get; set; }

        List<BventField> AllFields { get; set; }

        Dictionary<string, List<BventField>> SearchFields { get; set; }

        Dictionary<string, string> FieldGroups { get; set; }

        AttendeeCondition SearchCondition { get; set; }

        /// <summary>
        /// This returns void, so callers get no task to await for its completion.
        /// </summary>
        void InitSearchViewAsync();

        void InitSearchViewData();

        void BuildCondition();

        void SaveConditionTemplate();

        void Search();
    }
}
