/*
 * Exposes system-level operations: network status checks, switching a user's run model or
 * organization in the in-memory user center, and fetching planner organizations from the remote
 * API. Constructing it starts the network connection monitor and image downloader singletons, and
 * switching to online mode also starts data sync for the user's active BventId.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.LocalServicesCore.DataSync;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using System.Collections.Generic;
using System.Threading.Tasks;
using WebApiClient;

namespace Velraren.OnsiteClient.LocalServicesCore.Services;

public class SystemService : ISystemService
{
    private readonly IBventDiffDataSyncManager _dataSyncManager;

    public SystemService(IBventDiffDataSyncManager dataSyncManager)
    {
        NetConnectionMonitor.Instance.Start();

        ImageDownloader.Instance.Start();

        this._dataSyncManager = dataSyncManager;
    }

    public async Task<bool> IsNetConnecttedAsync()
    {
        // Both status checks wrap synchronous monitor flags in completed tasks; they only read the
        // monitor singleton's flags.
        return await Task.FromResult(NetConnectionMonitor.Instance.IsConnected);
    }

    public async Task<bool> IsConnectedToInternetAsync()
    {
        return await Task.FromResult(NetConnectionMonitor.Instance.IsConnectedToInternet);
    }

    public async Task<bool> SwitchRunModelAsync(string localUserId, RunModel model)
    {
        var result = await InMemoryUserCenter.Default.SwitchRunModelAsync(localUserId, model);
        if (result == null) return false;
        // Data sync starts only for Online with an active BventId; a null result from the user
        // center means the switch failed and returns false.
        if (model == RunModel.Online && !string.IsNullOrWhiteSpace(result.ActiveBventId))
        {
            var dataSync = await _dataSyncManager.GetOrInitializeDataSyncAsync(result.ActiveBventId, false);
            dataSync.StartAll();
        }

        return true;
    }

    public async Task<bool> SwitchOrganizationAsync(string localUserId, string orgId)
    {
        var result = await InMemoryUserCenter.Default.SwitchOrganizationAsync(localUserId, orgId);
        if (result == null) return false;
        return true;
    }

    public async Task<List<Organization>> GetPlannerOrgsAsync()
    {
        return await HttpApi.Resolve<IBventApi>().GetPlannerOrgsAsync();
    }
}
