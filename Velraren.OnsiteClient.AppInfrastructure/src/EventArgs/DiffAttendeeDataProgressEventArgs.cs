/*
 * Progress notice for attendee data comparison: the enum value is reduced to its Code string, and
 * both message and type stay publicly settable afterwards.
 */
using Velraren.OnsiteClient.Entity.Aggregates;

namespace Velraren.OnsiteClient.AppInfrastructure.EventArgs
{
    public class DiffAttendeeDataProgressEventArgs:System.EventArgs
    {
        public DiffAttendeeDataProgressEventArgs(DiffAttendeeProgressEnum progressType,string progressMsg)
        {
            ProgressType = progressType.Code;
            ProgressMsg = progressMsg;
        }
        public string ProgressMsg { get; set; }
        public string ProgressType { get; set; }
    }
}
