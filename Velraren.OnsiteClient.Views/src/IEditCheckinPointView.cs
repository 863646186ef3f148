/*
 * Edit form for a CheckinPoint covering left and right display field lists, attendee types, a
 * selected BadgeTemplate, name and password, and permission flags. Print settings are given as a
 * flag, a mode, a template id and a template type, and RenderView draws it all.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
    using System.Collections.Generic;
    
    
    public interface IEditCheckinPointView : ISingleEntityOperationView<CheckinPoint>, IViewBase
    {
        List<BventField> LeftDisplayFields { get; set; }

        List<BventField> RightDisplayFields { get; set; }

        List<AttendeeType> AttendeeTypes { get; set; }

        BadgeTemplate SelectedTemplate { get; set; }

        /// <summary>
        /// The type is read-only here, while the name and every other setting are settable.
        /// </summary>
        string CheckinPointType { get; }
        string CheckinPointName { get; set; }
        string Password { get; set; }
        bool RequirePersonalInfo { get; set; }
        bool CanViewAttendeeInfo { get; set; }
        bool CanAddAttendee { get; set; }
        /// <summary>
        /// 打印机
        /// </summary>
        bool IsPrint { get; set; }
        string PrintMode { get; set; }
        string PrintTemplateId { get; set; }
        string PrintTemplateType { get; set; }

        void RenderView();
    }
    
}
