/*
 * Pulls exhibitor aggregates for one BventId on a 60-second interval. One AggregatePullExecuter,
 * built with an ExhibitorPuller over the exhibitor repository, serves the public pull method, the
 * InternalDataSync override and ResetStatusAsync.
 */
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull;
using Velraren.OnsiteClient.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync;

public class ExhibitorAggregateDataSync : BaseIntervalDataSync
{
    private readonly AggregatePullExecuter<Exhibitor> _exhibitorExecuter;

    public string BventId { get; }

    public ExhibitorAggregateDataSync(string bventId, IDataTransferStatusRepository statusRepository, IExhibitorRepository exhibitorRepository)
    {
        this.BventId = bventId;
        this._exhibitorExecuter = new AggregatePullExecuter<Exhibitor>(bventId, statusRepository, new ExhibitorPuller(exhibitorRepository));
        this.IntervalSeconds = 60;
    }

    public async Task<List<Exhibitor>> PullExhibitorsAsync(DateTime? lastUpdateTime = null)
    {
        var result = await this._exhibitorExecuter.PullAsync(lastUpdateTime);

        return result;
    }

    public override async Task ResetStatusAsync()
    {
        // Delegates to the executer, which was built with this BventId and the shared status
        // repository, so its pull status is what gets reset.
        await this._exhibitorExecuter.ResetStatusAsync();
    }

    protected override async Task<DataSyncResult> InternalDataSync(DateTime? lastUpdateTime = null)
    {
        var result = new DataSyncResult
        {
            PullResults = [],
            PushResults = [],
        };

        var pullResult = result.PullResults;

        var resultExhibitors = await this.PullExhibitorsAsync(lastUpdateTime);
        // Results are keyed by entity type; null becomes an empty list so the Exhibitor entry is
        // always present, and nothing is pushed.
        pullResult.Add(typeof(Exhibitor), resultExhibitors ?? []);



        return result;
    }
}
