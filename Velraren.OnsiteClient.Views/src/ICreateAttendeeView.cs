/*
 * On-site registration form. The view exposes each attendee field, a CheckinCodeInfo and the
 * allowed attendee types, and it can be filled from an IdCardInfo. It raises
 * CreateAttendeeSuccessed with the new id and check-in code.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;
    using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
    using Velraren.OnsiteClient.Views.EventArgs;
    using System;
    using System.Collections.Generic;

    public interface ICreateAttendeeView : ISingleEntityOperationView<Attendee>, IViewBase
    {
        /// <summary>
        /// 注册新的参会者成功
        /// </summary>
        event EventHandler<CreateAttendeeSuccessedEventArgs> CreateAttendeeSuccessed;

        /// <summary>
        /// 注册的可选参会者类型
        /// </summary>
        List<AttendeeType> AttendeeTypes { get; set; }

        CheckinCodeInfo CheckinCodeInfo { get; set; }

        string FullName { get; set; }
       
        string FirstName { get; set; }

        string MiddleName { get; set; }

        string LastName { get; set; }

        string Mobile { get; set; }

        string Email { get; set; }

        string Company { get; set; }

        string Position { get; set; }

        string Remark { get; set; }

        /// <summary>
        /// Ticket, attendee type, country, province and id type are read-only, while the name,
        /// contact and id number fields can also be set from outside the view.
        /// </summary>
        string TicketId { get;}

        string AttendeeTypeId { get; }

        string Country { get; }

        string Province { get; }

        string IdType { get; }
        string IdNumber { get; set; }

        bool IsSpiltFullName { get; set; }




        void RenderView();

        /// <summary>
        /// Takes an IdCardInfo from AppInfrastructure.ExternalDevice and returns nothing.
        /// </summary>
        void RenderIdCardInf(IdCardInfo cardInfo);
    }

    
}
