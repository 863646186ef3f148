/*
 * Event data wrapping one CheckinCodeInfo; unlike the other argument classes here, its property
 * has a public setter, so a handler can replace it.
 */
namespace Velraren.OnsiteClient.Views.EventArgs
{
    using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
    using System;

    public class ImproveAttendeeEventArgs : EventArgs
    {
        public CheckinCodeInfo CheckinCodeInfo { get; set; }
        public ImproveAttendeeEventArgs(CheckinCodeInfo checkinCodeInfo)
        {
            CheckinCodeInfo = checkinCodeInfo;
        }

    }
}
