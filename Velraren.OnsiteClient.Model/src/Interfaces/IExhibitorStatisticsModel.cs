/*
 * Declares the exhibitor statistics queries for one event, each taking an optional time window.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Statistics;
using System;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Model.Interfaces
{
    public interface IExhibitorStatisticsModel : IModelBase<ExhibitorStatistics>
    {
        /// <summary>
        /// Both time bounds are nullable, so a caller may pass null for either end of the window.
        /// </summary>
        Task<CategStatsOfExhibitor> GetCategStatsOfExhibitorAsync(string bventId, DateTime? timeFrom, DateTime? timeTo);
        Task<OnsiteExhibitorStatistics> GetOnsiteExhibitorStatisticsAsync(string bventId, DateTime? timeFrom, DateTime? timeTo);
    }
}
