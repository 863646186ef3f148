/*
 * Pulls two kinds of templates for one BventId, screen style templates and badge templates, each
 * through its own AggregatePullExecuter sharing the same status repository. InternalDataSync runs
 * the screen pull and then the badge pull one after the other and files both lists under their
 * entity types in one DataSyncResult. ResetStatusAsync resets both executers in the same order.
 */
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull;
using Velraren.OnsiteClient.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync;

public class TemplateAggregateDataSync : BaseIntervalDataSync
{
    private readonly AggregatePullExecuter<ScreenStyleTemplate> _screenTemplateExecuter;
    private readonly AggregatePullExecuter<BadgeTemplate> _badgeTemplateExecuter;

    public string BventId { get; }

    public TemplateAggregateDataSync(string bventId,
        IDataTransferStatusRepository statusRepository,
        IExternalScreenRepository externalScreenRepository,
        IBadgeRepository badgeRepository)
    {
        this.BventId = bventId;
        this._screenTemplateExecuter = new AggregatePullExecuter<ScreenStyleTemplate>(bventId, statusRepository, new ScreenStyleTemplatePuller(externalScreenRepository));
        this._badgeTemplateExecuter = new AggregatePullExecuter<BadgeTemplate>(bventId, statusRepository, new BadgeTemplatePuller(badgeRepository));
        this.IntervalSeconds = 60;
    }

    public async Task<List<ScreenStyleTemplate>> PullScreenTemplatesAsync(DateTime? lastUpdateTime = null)
    {
        var result = await this._screenTemplateExecuter.PullAsync(lastUpdateTime);

        return result;
    }

    public async Task<List<BadgeTemplate>> PullBadgeTemplatesAsync(DateTime? lastUpdateTime = null)
    {
        var result = await this._badgeTemplateExecuter.PullAsync(lastUpdateTime);

        return result;
    }

    public override async Task ResetStatusAsync()
    {
        await this._screenTemplateExecuter.ResetStatusAsync();
        // Both resets are awaited in turn; if the screen reset throws, the badge reset is not
        // reached.
        await this._badgeTemplateExecuter.ResetStatusAsync();
    }

    protected override async Task<DataSyncResult> InternalDataSync(DateTime? lastUpdateTime = null)
    {
        var result = new DataSyncResult
        {
            PullResults = [],
            PushResults = [],
        };

        var pullResult = result.PullResults;

        var resultScreens = await this.PullScreenTemplatesAsync(lastUpdateTime);
        pullResult.Add(typeof(ScreenStyleTemplate), resultScreens ?? []);

        // The badge pull goes to the executer directly, which is the same call
        // PullBadgeTemplatesAsync makes.
        var resultBadges = await this._badgeTemplateExecuter.PullAsync(lastUpdateTime);
        // Each type key is added once per result, and null pulls become empty lists, so both keys
        // are always present.
        pullResult.Add(typeof(BadgeTemplate), resultBadges ?? []);

        return result;
    }
}
