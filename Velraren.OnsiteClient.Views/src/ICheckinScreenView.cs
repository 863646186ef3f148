/*
 * Check-in screen view that combines a ScreenStyleTemplate with a fixed check-in point id and
 * direction. It tracks face-identify results, keeping the active attendee and the latest
 * successful one, and it also holds the latest reprinted attendee.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
    using System;
    
    public interface ICheckinScreenView : IScreenTemplateView, ISingleEntityOperationView<ScreenStyleTemplate>, IViewBase
    {
        String CheckinPointId { get; }
        String CheckinDirection { get; }

        bool IsMultipleFaceCheckin { get; }

        /// <summary>
        /// 从人脸识别设备得到的人脸识别结果。
        /// </summary>
        SimpleAttendee ActiveAttendeeOfFaceIdentify { get; set;}

        SimpleAttendee LatestAttendeeOfFaceIdentifySuccessed { get; set; }

        /// <summary>
        /// This holds a full Attendee, unlike the two SimpleAttendee face results.
        /// </summary>
        Attendee LatestRePrintAttendee { get; set; }
    }
    
}
