/*
 * Defines four fixed attendee sync stages as shared static instances, each built from a code and a
 * display name passed to BaseEnumeration.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates
{
    public class DiffAttendeeProgressEnum : BaseEnumeration
    {
        public DiffAttendeeProgressEnum(string code, string name) : base(code, name)
        {
        }
        /// <summary>
        /// Stages come in processing and completed pairs: this pair covers downloading attendees
        /// remotely, the SaveStore pair covers saving them.
        /// </summary>
        public static readonly DiffAttendeeProgressEnum DiffProcessing = new DiffAttendeeProgressEnum("DiffProcessing", "远程下载参会人");
        public static readonly DiffAttendeeProgressEnum DiffCompleted = new DiffAttendeeProgressEnum("DiffCompleted", "下载完成");

        public static readonly DiffAttendeeProgressEnum SaveStoreProcessing = new DiffAttendeeProgressEnum("SaveStoreProcessing", "保存参会人");
        public static readonly DiffAttendeeProgressEnum SaveStoreCompleted = new DiffAttendeeProgressEnum("SaveStoreCompleted", "保存参会人完成");
    }
}
