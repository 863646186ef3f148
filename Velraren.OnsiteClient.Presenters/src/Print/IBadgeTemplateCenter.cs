/*
 * Defines a store of badge templates keyed by bvent id. Its members initialise a bvent, refresh,
 * reset or remove templates, and look templates up all at once, by id, or for a given attendee.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;

namespace Velraren.OnsiteClient.Presenters.Print
{
    /// <summary>
    /// 卡片核心接口
    /// </summary>
    public interface IBadgeTemplateCenter
    {
        Task InitializeAsync(string bventId);

        void Refresh(string bventId, IList<BadgeTemplate> templates);

        void ResetAll(string bventId, IList<BadgeTemplate> templates);

        void Refresh(string bventId, BadgeTemplate template);

        List<BadgeTemplate> GetAttendeeTemplates(string bventId, Attendee join);

        IList<BadgeTemplate> GetAllCardDesigns(string bventId);

        BadgeTemplate GetBadgeTemplateById(string bventId, string templateId);

        void Remove(string bventId, string templateId);
    }
}
