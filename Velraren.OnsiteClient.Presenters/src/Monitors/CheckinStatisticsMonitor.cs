/*
 * Polls the check-in statistics API on a timer and caches the latest results in public fields for
 * other code to read. The singleton's System.Timers.Timer first fires after 1 s and uses 10 s for
 * every tick after that. Reset clears the caches and captures the selected check-in point. When a
 * point is selected, Reset also shortens the next tick to 100 ms, then starts the timer. Each tick
 * calls Refresh, which fetches three statistics at once and keeps the old value whenever a result
 * comes back null or empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.Entity.Aggregates.StatisticsAggregate;
using Velraren.OnsiteClient.Entity.Statistics;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Model.WebApiClient;

namespace Velraren.OnsiteClient.Presenters.Monitors
{
    /// <summary>
    /// 签到统计信数据监测器
    /// </summary>
    public class CheckinStatisticsMonitor

    {

        public static readonly CheckinStatisticsMonitor Default=new CheckinStatisticsMonitor();
        /// <summary>
        /// Also the lock object shared by the tick handler and Refresh.
        /// </summary>
        private readonly System.Timers.Timer _refreshTimer;

        public string MonitoringCheckinPointId { get; private set; }

        public BventCheckinStatistics BventCheckinStatistics = new BventCheckinStatistics();

        public List<CheckinPointCheckinStatistics> CheckinPointCheckinStatistics = new List<CheckinPointCheckinStatistics>();

        public BventCheckinStatistics BventAttendStatistics = new BventCheckinStatistics();

        private CheckinStatisticsMonitor()
        {
            _refreshTimer = new System.Timers.Timer(1000);
            _refreshTimer.Elapsed += _refreshTimer_Elapsed;
        }

        private void _refreshTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (!NetworkStatusMonitor.HasExtranet) return;
            // TryEnter makes an overlapping tick skip, rather than wait, while a refresh is still
            // running. Monitor locks are re-entrant, so Refresh can lock the same object again on
            // this thread.
            if (System.Threading.Monitor.TryEnter(_refreshTimer))
            {
                // Every tick after the first uses a 10 s period, replacing the 1 s start interval
                // or the 100 ms interval set by Reset.
                _refreshTimer.Interval = 10000;
                try
                {
                    Refresh();
                }
                catch (Exception ex)
                {
                    // Failures are logged so the timer keeps ticking. A failed request reaches
                    // here as the AggregateException thrown by Task.WaitAll in Refresh.
                    Logger.Error(ex);
                }
                finally { System.Threading.Monitor.Exit(_refreshTimer); }
            }
        }

        public async Task<BventStatistics> GetAllStatisticsAsync()
        {
            return  await WebApiClient.HttpApi.Resolve<ICheckinStatisticsClientApi>().GetAllStatisticsAsync(new GetOnsiteStatisticsRequest());
        }

        public async Task<BventCheckinStatistics> GetBventCheckinAttendeeCountAsync()
        {
            return await WebApiClient.HttpApi.Resolve<ICheckinStatisticsClientApi>().GetBventCheckinStatisticsAsync();
        }

        public async Task<BventCheckinStatistics> GetBventAttendStatistics()
        {
            return await WebApiClient.HttpApi.Resolve<ICheckinStatisticsClientApi>().GetBventAttendStatisticsAsync();
        }

        public async Task<List<CheckinPointCheckinStatistics>> CheckinPointCheckinProgressStatisticsAsync()
        { 
                // Passes an empty check-in point id to the API.
                return await WebApiClient.HttpApi.Resolve<ICheckinStatisticsClientApi>().GetCheckinPointCheckinProgressStatisticsAsync("");
        }

        public void Reset()
        {
            MonitoringCheckinPointId = Settings.SelectedCheckPointId;
            BventCheckinStatistics = new BventCheckinStatistics();
            BventAttendStatistics = new BventCheckinStatistics();
            CheckinPointCheckinStatistics = new List<CheckinPointCheckinStatistics>();
            // With a check-in point selected, the first poll comes after about 100 ms instead of
            // the current interval.
            if (!MonitoringCheckinPointId.IsNullOrWhiteSpace())
                _refreshTimer.Interval = 100;
            Start();
        }

        public void Start()
        {
            _refreshTimer.Start();
        }

        public void Stop()
        {
            _refreshTimer.Stop();
        }

        public void Refresh()
        {
            // Refresh can also be called outside the timer, and this lock serialises those calls
            // with the ticks.
            lock (_refreshTimer)
            {
                if (Settings.SelectedBventId.IsNullOrWhiteSpace()) return;
                List<Task> tasks=new List<Task>();
                // All three requests start before any wait, so they run at the same time. WaitAll
                // blocks this thread until all finish and throws if any failed, which leaves every
                // cache unchanged.
                var getAttendStatis = GetBventAttendStatistics();
                tasks.Add(getAttendStatis);
                var checkinStatis = GetBventCheckinAttendeeCountAsync();
                tasks.Add(checkinStatis);
                var getCheckinPointStatis = CheckinPointCheckinProgressStatisticsAsync();
                tasks.Add(getCheckinPointStatis);
                Task.WaitAll(tasks.ToArray());
                if (getAttendStatis.Result != null)
                    BventAttendStatistics = getAttendStatis.Result;
                if (checkinStatis.Result!=null)
                    BventCheckinStatistics = checkinStatis.Result;
                // An empty list does not replace the cached one.
                if (!getCheckinPointStatis.Result.IsEmpty())
                    CheckinPointCheckinStatistics = getCheckinPointStatis.Result;
            }
        }
    }
}
