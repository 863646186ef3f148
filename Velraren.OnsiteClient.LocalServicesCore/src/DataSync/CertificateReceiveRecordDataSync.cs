/*
 * Periodically pulls certificate receive records for one BventId and reports them as a pull-only
 * DataSyncResult. The constructor wires a CertificateReceiveRecordPuller into an
 * AggregatePullExecuter that shares the status repository. InternalDataSync reaches that executer
 * through PullCertificateReceiveRecordsAsync, and ResetStatusAsync hands the reset to the same
 * executer.
 */
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull;
using Velraren.OnsiteClient.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync;

public class CertificateReceiveRecordDataSync : BaseIntervalDataSync
{
    private readonly AggregatePullExecuter<CertificateReceiveRecord> _certificateReceiveRecordPullExecuter;

    public string BventId { get; }

    public CertificateReceiveRecordDataSync(string bventId, IDataTransferStatusRepository statusRepository, ICertificateReceiveRecordRepository certificateReceiveRecordRepository)
    {
        this.BventId = bventId;
        this._certificateReceiveRecordPullExecuter = new AggregatePullExecuter<CertificateReceiveRecord>(bventId, statusRepository, new CertificateReceiveRecordPuller(certificateReceiveRecordRepository));
        // Sync interval handed to the base class: 60 seconds.
        this.IntervalSeconds = 60;
    }

    public async Task<List<CertificateReceiveRecord>> PullCertificateReceiveRecordsAsync(DateTime? lastUpdateTime = null)
    {
        var result = await this._certificateReceiveRecordPullExecuter.PullAsync(lastUpdateTime);

        return result;
    }

    public override async Task ResetStatusAsync()
    {
        await this._certificateReceiveRecordPullExecuter.ResetStatusAsync();
    }

    protected override async Task<DataSyncResult> InternalDataSync(DateTime? lastUpdateTime = null)
    {
        var result = new DataSyncResult
        {
            PullResults = [],
            PushResults = [],
        };

        var pullResult = result.PullResults;

        var resultScreens = await this.PullCertificateReceiveRecordsAsync(lastUpdateTime);
        // A null pull is stored as an empty list, so consumers always find a list under the
        // CertificateReceiveRecord key; PushResults stays empty because this sync only pulls.
        pullResult.Add(typeof(CertificateReceiveRecord), resultScreens ?? []);

        return result;
    }
}
