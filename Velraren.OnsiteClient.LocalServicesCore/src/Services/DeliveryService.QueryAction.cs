/*
 * Builds the attendee list for a checkin point by grouping its field settings by group name,
 * reducing any comma-separated TicketId values to bare ticket ids, and fetching one attendee list
 * per group through GetAttendeeListAsync. The per-group lists are then merged by CombineList using
 * the overall group action. Ticket id rewriting changes the checkin point's own settings, so the
 * caller sees the normalized values afterwards.
 */
using VelrarenTicket.TicketCodeHelper;
using Velraren.OnsiteClient.AppInfrastructure.BayTicketHelper.DataTrans;
using Velraren.OnsiteClient.AppInfrastructure.Config;
using Velraren.OnsiteClient.AppInfrastructure.Constant;
using Velraren.OnsiteClient.AppInfrastructure.Global;
using Velraren.OnsiteClient.AppInfrastructure.Global.DBTableSync;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
using Velraren.OnsiteClient.Repository;
using Velraren.OnsiteClient.Repository.CompositeSqlTransaction;
using Velraren.OnsiteClient.Repository.Criteria;
using Velraren.OnsiteClient.SemesterAppClient.Sync.DataTrans;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.LocalServicesCore.Services
{
    public partial class DeliveryService : AbstractBaseService<DeliveryRecord>, IDeliveryService
    {
        public async Task<List<string>> QueryActionAsync(CheckinPoint checkinPoint,string bventId)
        {
            List<List<string>> groupDataList = new List<List<string>>();
            // The overall action is read from the first setting only, so ObjFieldSetting must hold
            // at least one entry, since First() throws on an empty sequence.
            string groupAction = GetGroupAction(checkinPoint.ObjFieldSetting.First().GroupAction);
            foreach (var gp in from g in checkinPoint.ObjFieldSetting
                               group g by g.GroupName into gp
                               select gp)
            {
                List<CheckinObjFieldSetting> fieldSettingList = gp.ToList();
                if (fieldSettingList.IsEmpty())
                {
                    continue;
                }
                foreach (CheckinObjFieldSetting item in fieldSettingList)
                {
                    if (item.FieldName == "TicketId" && !string.IsNullOrWhiteSpace(item.FieldValue))
                    {
                        List<string> newTicketIdList = new List<string>();
                        // Empty entries are dropped, so "A,,B" yields two values, not three.
                        string[] fieldValueArray = item.FieldValue.Split(new char[1] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        if (fieldValueArray != null && fieldValueArray.Any())
                        {
                            foreach (string fieldTicketId in fieldValueArray)
                            {
                                // Only the ticket id part is kept; the review code parsed
                                // alongside it is not used here.
                                CheckinInputHelper.AnalyzeTicketIdWithCode(fieldTicketId, out string ticketId, out string onlineTicketReviewCode);
                                if (!string.IsNullOrWhiteSpace(ticketId))
                                {
                                    newTicketIdList.Add(ticketId);
                                }
                            }
                            // If no value yields a ticket id, the original FieldValue is left as
                            // it was rather than being set to an empty string.
                            if (newTicketIdList.Any())
                            {
                                item.FieldValue= string.Join(",", newTicketIdList);
                            }
                        }
                    }
                }
                // Each group's in-action comes from its first setting, which decides how
                // GetAttendeeListAsync applies that group's conditions.
                string groupInAction = GetGroupAction(gp.First().GroupInAction);
                List<string> groupData = await GetAttendeeListAsync(bventId, fieldSettingList, groupInAction);
                groupDataList.Add(groupData);
            }
            // Group results are combined in the order the groups were produced.
            List<string> data = CombineList(groupDataList, groupAction);
            return data;
        }
    }
}
