/*
 * Runs a derived class's sync step on a repeating timer and also lets callers run it on demand.
 * The timer fires first after 3 seconds and then every IntervalSeconds; each run disables the
 * timer until it finishes. A run is skipped when there is no internet connection or an on-demand
 * run is in progress. Stop waits for both kinds of run to end before halting the timer.
 */
using Velraren.OnsiteClient.Infrastructure;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync
{
    public abstract class BaseIntervalDataSync : IDisposable
    {
        /// <summary>
        /// Set only while DataSync runs; the timer callback skips its tick and Stop waits while it
        /// is true.
        /// </summary>
        private bool _executing = false;
        private readonly System.Timers.Timer _excuteThread;
        /// <summary>
        /// Changed only by DataSync, so timer-driven runs do not add to it.
        /// </summary>
        private int _succeedCount = 0;

        /// <summary>
        /// 间隔时间,以秒为单位
        /// </summary>
        public int IntervalSeconds { get; set; } = 10;


        protected abstract Task<DataSyncResult> InternalDataSync(DateTime? lastUpdateTime = null);



        public bool Enabled
        {
            get { return _excuteThread.Enabled; }
        }

        public int ExecuteSucceedCount
        {
            get { return this._succeedCount; }
        }

        protected BaseIntervalDataSync()
        {
            _excuteThread = new System.Timers.Timer();
            // 系统启动3秒后执行,后面通过IntervalSecond属性进行调整
            _excuteThread.Interval = 3 * 1000;
            _excuteThread.Elapsed += _excuteThread_Elapsed;
        }

        private void _excuteThread_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // A skipped tick leaves the timer enabled, so with the first 3000 ms interval an
            // offline client retries every 3 seconds.
            if (NetConnectionMonitor.Instance.IsConnectedToInternet && _executing == false)
            {
                // Fails if another Elapsed callback still holds the timer lock, and that callback
                // then drops its tick instead of queueing behind the other run.
                if (Monitor.TryEnter(_excuteThread))
                {
                    // The first run switches to the configured period: IntervalSeconds 10 gives
                    // 10000 ms.
                    _excuteThread.Interval = this.IntervalSeconds * 1000;
                    _excuteThread.Enabled = false;
                    try
                    {
                        // Blocks the timer thread; failures arrive wrapped in an
                        // AggregateException and are only logged.
                        InternalDataSync().Wait();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                        Logger.Error(ex);
                    }
                    finally
                    {
                        try
                        {
                            _excuteThread.Enabled = true;
                        }
                        catch
                        {
                            //ignore
                        }
                        // Stop takes this same lock, so it cannot halt the timer until the
                        // re-enable above is done.
                        Monitor.Exit(_excuteThread);
                    }

                }
            }
        }


        public virtual async Task<DataSyncResult> DataSync(DateTime? lastUpdateTime = null)
        {
            if (_executing)
            {
                throw new InvalidOperationException("数据同步已经在执行中...");
            }

            _executing = true;

            try
            {
                var result = await InternalDataSync(lastUpdateTime);
                // Reached only when InternalDataSync completes without throwing.
                Interlocked.Increment(ref _succeedCount);
                return result;
            }
            finally
            {
                _executing = false;
            }

        }

        public virtual void Start()
        {
            _excuteThread.Start();
        }

        public virtual void Stop()
        {
            // Polls every 50 ms until an on-demand run ends.
            while (_executing)
            {
                Thread.Sleep(50);
            }
            // 等待定时触发的同步结束，它在结束时会重新启用定时器
            lock (_excuteThread)
            {
                _excuteThread.Stop();
            }
            Console.WriteLine($"{this.GetType().Name} Stopped... _excuteThread.Enable:{_excuteThread.Enabled}");
        }

        public virtual Task ResetStatusAsync()
        {
            return Task.CompletedTask;
        }

        public virtual void Dispose()
        {
            // Stops first so no run is still using the timer when it is disposed.
            this.Stop();
            _excuteThread.Dispose();
        }
    }
}
