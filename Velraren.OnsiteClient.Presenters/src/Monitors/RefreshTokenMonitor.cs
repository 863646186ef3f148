/*
 * Every 30 seconds, when NetworkStatusMonitor reports an external network, renews the logged-in
 * user's token if it is about to expire and saves the renewed user into the client settings. The
 * tick uses Monitor.TryEnter on the timer object, so a tick that finds a refresh still running is
 * skipped rather than queued. Refresh takes the same lock, so a direct call and a tick never run
 * at the same time.
 */
using System;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.LocalServicesCore;
using System.Threading;

namespace Velraren.OnsiteClient.Presenters.Monitors
{
    public class RefreshTokenMonitor
    {
        public static readonly RefreshTokenMonitor Default = new RefreshTokenMonitor();
        private readonly System.Timers.Timer _refreshTimer;
        private RefreshTokenMonitor()
        {
            _refreshTimer = new System.Timers.Timer(30_000);
            _refreshTimer.Elapsed += _refreshTimer_Elapsed;

        }

        private void _refreshTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (NetworkStatusMonitor.HasExtranet)
            {
                if (System.Threading.Monitor.TryEnter(_refreshTimer))
                {
                    //正常触发
                    _refreshTimer.Interval = 30 * 1000;
                    try
                    {
                        this.Refresh();
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex);
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(_refreshTimer);
                    }
                }
            }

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
            // Monitor is re-entrant, so taking this lock again inside a tick that already holds it
            // does not block.
            lock(_refreshTimer)
            {
                var user = ClientRuntimes.Settings?.CurrentLoginUser;

                if (user != null && user.TokenWillExpired)
                {
                    // .Result blocks the calling thread for the network round trip; a faulted task
                    // throws an AggregateException, and the tick handler logs it.
                    var r = InMemoryUserCenter.Default.RefreshTokenAsync(user).Result;
                    if (r)
                    {
                        var newUser = InMemoryUserCenter.Default.GetCurrentUserAsync(false).Result;
                        // The user is replaced and saved only when the returned user's token is no
                        // longer near expiry; otherwise the old user stays and the next tick
                        // checks again.
                        if (newUser != null && newUser.TokenWillExpired == false)
                        {
                            ClientRuntimes.Settings.CurrentLoginUser = newUser;
                            ClientRuntimes.SaveCurrentSettings();

                        }
                    }

                }
            }
        }

    }
}
