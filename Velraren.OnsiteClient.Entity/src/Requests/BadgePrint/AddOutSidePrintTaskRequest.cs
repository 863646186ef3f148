/*
 * Request and response pair: the request names a meeting and an attendee, and the response carries
 * back a task identifier.
 */
namespace Velraren.OnsiteClient.Entity.Requests.BadgePrint
{
    public class AddOutSidePrintTaskRequest
    {
        /// <summary>
        /// 会议Id
        /// </summary>
        public string BventId { get; set; }

        /// <summary>
        /// 打印的人员Id
        /// </summary>
        public string AttendeeId { get; set; }
    }

    public class AddOutSidePrintTaskResponse
    {
        public string TaskId { get; set; }
    }
}
