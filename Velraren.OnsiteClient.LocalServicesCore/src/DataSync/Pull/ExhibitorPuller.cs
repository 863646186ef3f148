/*
 * Pulls exhibitor records for an event from the remote exhibitor API through a field-based search
 * query and stores them locally. PullPageAsync does not use its pageNo. It calls GetExhibitorList
 * for pages of 500 from page 1 until an empty page returns, then wraps every exhibitor in one page
 * body. GetExhibitorList asks only for rows whose industryType matches "Exhibition", sorted
 * ascending on latestUpdatedDate. It requests the columns named by the keys of
 * ConstDictionarys.ExhibitorColumns and maps each returned field onto an Exhibitor through that
 * same dictionary. SavePullResultAsync sorts the result by LatestUpdatedDate and saves it in one
 * batch with a full-sync flag.
 */
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.Exhibitor;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.ResponseMessage;
using Velraren.OnsiteClient.Repository.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using WebApiClient;
using Logger = Velraren.OnsiteClient.Infrastructure.Logger;
namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull
{
    /// <summary>
    /// 用来从服务端拉取展商信息
    /// </summary>
    public sealed class ExhibitorPuller : AbstractDataPuller<Exhibitor>
    {
        private readonly IExhibitorRepository _exhibitorRepository;
        private readonly IExhibitorApi _exhibitorApi;
        public ExhibitorPuller(IExhibitorRepository exhibitorRepository)
        {
            _exhibitorRepository = exhibitorRepository;
            // Only the repository is injected; the API client is resolved through WebApiClient's
            // HttpApi.
            _exhibitorApi = HttpApi.Resolve<IExhibitorApi>();
        }

        protected override string DataTypeDescrption => $"[{ResourceVisitor.GetString("SyncDataView_Lable_Data_Base", "展商")}]";

        protected override string DataType => "Exhibitor";

        protected override async Task<PaginatedItemsBody<Exhibitor>> PullPageAsync(string bventId, int pageNo, int pageSize, DateTime? lastUpdateTime)
        {
            try
            {
                List<Exhibitor> totalRecords = new List<Exhibitor>();

                Stopwatch sw = Stopwatch.StartNew();
                // The server page counter starts at 1 on every call regardless of pageNo, so a
                // single call collects all pages.
                int pageNumber = 1;

                while (true)
                {
                    var list = await GetExhibitorList(bventId, pageNumber, lastUpdateTime).ConfigureAwait(continueOnCapturedContext: false);
                    // An empty page ends the loop, and GetExhibitorList also returns an empty list
                    // for a null or empty response. For 1,100 exhibitors the pages hold 500, 500
                    // and 100, and page 4 comes back empty and stops the loop.
                    if (list.IsEmpty())
                        break;

                    totalRecords.AddRange(list);
                    pageNumber++;
                }


                if (totalRecords.IsEmpty())
                {
                    // With nothing found, the body carries page 1, the caller's pageSize and a
                    // total of 0.
                    PaginatedItemsBody<Exhibitor> paginatedItemsBody = new PaginatedItemsBody<Exhibitor>(1, pageSize, 0, new List<Exhibitor>());
                    return paginatedItemsBody;
                }
                else
                {
                    // The size and total both equal the count, so 1,100 exhibitors are reported as
                    // one page of 1,100 out of 1,100.
                    PaginatedItemsBody<Exhibitor> paginatedItemsBody = new PaginatedItemsBody<Exhibitor>(1, totalRecords.Count, totalRecords.Count, totalRecords);
                    return paginatedItemsBody;
                }
            }
            catch (Exception ex)
            {
                // Mapping failures that GetExhibitorList has already logged are caught and logged
                // again here before being rethrown.
                Logger.Error<ExhibitorPuller>("GetExhibitorsByDifferentialTime", ex);
                throw;
            }
        }

        protected override async Task<List<Exhibitor>> SavePullResultAsync(string bventId, PaginatedItemsBody<Exhibitor> paginatedItems, DateTime? lastUpdateTime = null)
        {
            // A null body, null list or empty list returns a new empty list and skips the
            // repository.
            if (paginatedItems == null || paginatedItems.List == null || paginatedItems.List.Count == 0) return new List<Exhibitor>();

            // The save uses ascending LatestUpdatedDate order, while the returned list keeps the
            // original order.
            var exhibitors = paginatedItems.List.OrderBy(p => p.LatestUpdatedDate).ToList();

            if (exhibitors.Any())
            {
                // A missing last update time, or one equal to DateTime.MinValue, marks a full
                // sync; any other value is passed as incremental.
                bool isFullSync = !lastUpdateTime.HasValue || lastUpdateTime.Value == DateTime.MinValue;
                var sw = Stopwatch.StartNew();
                await _exhibitorRepository.BatchSaveExhibitorsAsync(bventId, exhibitors, isFullSync).ConfigureAwait(false);
                sw.Stop();
            }
            return paginatedItems.List.ToList();
        }

        #region private


        private async Task<List<Exhibitor>> GetExhibitorList(string bventId, int pageNo, DateTime? lastUpdateTime)
        {
            // This result list stays empty when the response has no rows, and that empty list is
            // the signal that ends the paging loop.
            var attendees = new List<Exhibitor>();

            // The returnFields are the server-side field names used as keys of ExhibitorColumns,
            // the same keys the mapping loop below checks. Sorting ascending on latestUpdatedDate
            // keeps the server's paging order tied to update time.
            var queryParam = new EsAttendeeQuery
            {
                andOr = "1",
                bventId = bventId,
                pageIndex = pageNo,
                pageSize = 500,
                sortField = "latestUpdatedDate",
                sortOrder = "ASC",
                returnFields = ConstDictionarys.ExhibitorColumns.Keys.ToList(),
                conditionGroups = new List<ConditionGroups>
                                {
                                    new ConditionGroups
                                    {
                                        andOr = "1",
                                        conditions = new List<EsCondition>
                                        {
                                            new EsCondition
                                            {
                                                fieldName = "industryType",
                                                fieldType =  "1",
                                                fieldValue = "Exhibition",
                                                fieldAction = "1"
                                            }
                                        }
                                    }
                                }
            };

            if (lastUpdateTime.HasValue)
            {
                // For an incremental pull, the condition groups are replaced by one group that
                // keeps the same industryType condition and adds a latestUpdatedDate condition.
                // The time is sent as text in "yyyy-MM-dd HH:mm:ss" form, so fractions of a second
                // are dropped.
                queryParam.conditionGroups = new List<ConditionGroups>
                                {
                                    new ConditionGroups
                                    {
                                        andOr = "1",
                                        conditions = new List<EsCondition>
                                        {
                                            new EsCondition
                                            {
                                                fieldName = "industryType",
                                                fieldType = "1",
                                                fieldValue = "Exhibition",
                                                fieldAction = "1"
                                            },
                                            new EsCondition
                                            {
                                                fieldName = "latestUpdatedDate",
                                                fieldType = "3",
                                                fieldValue = lastUpdateTime.Value.ToString("yyyy-MM-dd HH:mm:ss"),
                                                fieldAction = "13"
                                            }
                                        }
                                    }
                                };
            }

            var response = await _exhibitorApi.QueryExhibitorsAsync(bventId, queryParam);

            // A null response, or a null or empty ReturnObj, skips mapping and returns the empty
            // list.
            if (response != null && response.ReturnObj != null && response.ReturnObj.Any())
            {
                try
                {
                    foreach (var item in response.ReturnObj)
                    {
                        var attendee = new Exhibitor();

                        // Fields with a null value are skipped, as are field names that are not
                        // keys of ExhibitorColumns. Each known name is translated to the
                        // dictionary value and set through SetExhibitorFieldValue.
                        foreach (var pair in item.Fields)
                        {
                            if (pair.FieldValue == null) continue;

                            if (ConstDictionarys.ExhibitorColumns.ContainsKey(pair.FieldName))
                            {
                                var name = ConstDictionarys.ExhibitorColumns[pair.FieldName];
                                attendee.SetExhibitorFieldValue(name, pair.FieldValue);
                            }
                        }

                        // Every returned row is added, even one where no field could be mapped.
                        attendees.Add(attendee);
                    }
                }
                catch (Exception ex)
                {
                    // The full exception text is logged here and rethrown into PullPageAsync,
                    // which logs it a second time.
                    Logger.Error<ExhibitorPuller>(ex.ToString());
                    throw;
                }
            }

            return attendees;
        }

        #endregion
    }
}
