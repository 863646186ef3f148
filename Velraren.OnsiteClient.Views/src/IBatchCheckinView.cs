/*
 * Declares the batch checkin view: an attendee list view that also exposes progress state, namely
 * the current index, total count and status text, plus three title strings for the form and its
 * progress stages.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;

namespace Velraren.OnsiteClient.Views
{
    /// <summary>
    ///     批量签到视图
    /// </summary>
    public interface IBatchCheckinView : IEntityListOperationView<Attendee>
    {
        /// <summary>
        ///     当前处理的索引
        /// </summary>
        int CurrentIndex { get; set; }

        /// <summary>
        ///     总数
        /// </summary>
        int TotalCount { get; set; }

        /// <summary>
        ///     进度文字
        /// </summary>
        string StrPgbStatus { get; set; }

        string FormTitle { get; set; }

        string ProgressingTitle { get; set; }

        string ProcessingTitle { get; set; }
    }
}
