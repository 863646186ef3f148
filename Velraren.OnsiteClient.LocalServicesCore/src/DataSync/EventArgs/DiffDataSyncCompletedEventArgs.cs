/*
 * Carries the DataSyncResult of a finished diff sync to event handlers and rejects a null result
 * when constructed.
 */
using System;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.EventArgs
{
	public class DiffDataSyncCompletedEventArgs : System.EventArgs
	{
		public DiffDataSyncCompletedEventArgs(DataSyncResult dataSyncResult)
		{
			Result = dataSyncResult ?? throw new ArgumentNullException(nameof(dataSyncResult));
		}

		public DataSyncResult Result { get; }

	}
}
