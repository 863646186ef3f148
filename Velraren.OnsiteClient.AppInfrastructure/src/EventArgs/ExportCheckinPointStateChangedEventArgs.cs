/*
 * Export status notice for check-in points: the status enum is stored as its Code string in the
 * inherited ExportDataStatus, next to the message.
 */
using Velraren.OnsiteClient.Entity.Aggregates;

namespace Velraren.OnsiteClient.AppInfrastructure.EventArgs
{
    public class ExportCheckinPointStateChangedEventArgs : ExportDataChangedEventArgs
    {
        public ExportCheckinPointStateChangedEventArgs(ExportDataStatusEnum exportDataStatus, string message)
        {
            ExportDataStatus = exportDataStatus.Code;
            Message = message;
        }
    }
}
