/*
 * One attendee search condition bound to a BventField. It takes a value, can switch to between
 * mode, and either yields an AttendeeFieldCondition or is removed.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
    using System;

    public interface IAttendeeConditionDesgin
    {
        BventField Field { get; set; }

        void SetValue(Object v);

        bool IsBetweenSearch { get; set; }

        void InitDefaultCondition();

        AttendeeFieldCondition GetAttendeeFieldCondition();

        void Remove();
    }
}
