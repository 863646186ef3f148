/*
 * Asks a web API in the background whether a newer application package exists, and raises an event
 * when one is found. StartDetectNewVersion runs a BackgroundWorker only when the extranet is
 * reachable and the worker is idle. DoWork blocks on the async API call, which logs any failure
 * and returns null. RunWorkerCompleted then filters the answer: only a version that parses, is
 * strictly above the entry assembly's version and has a non-blank package URL reaches
 * DetectNewVersionCompleted, with its Version string shortened to two, three or four parts.
 */
using System;
using System.Configuration;
using System.Reflection;
using System.Threading.Tasks;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Model.WebApiClient;
using Velraren.OnsiteClient.Presenters.Print;

namespace Velraren.OnsiteClient.Presenters.Monitors
{
    /// <summary>
    /// App版本升级监视器
    /// </summary>
    public class AppVerionMonitor
    {
        public static readonly AppVerionMonitor Default = new AppVerionMonitor();

        public Version CurrentVersion => Assembly.GetEntryAssembly().GetName().Version;

        /// <summary>
        /// Upgrade channel key sent to the server: the UpgradeKey app setting joined by an
        /// underscore to the SystemHelper.Detect3264 result.
        /// </summary>
        public string Type => ConfigurationManager.AppSettings["UpgradeKey"] + "_" + SystemHelper.Detect3264();

        private readonly System.ComponentModel.BackgroundWorker _checkUpgradeWorker = new System.ComponentModel.BackgroundWorker();

        private AppVerionMonitor()
        {
            _checkUpgradeWorker.DoWork += _checkUpgradeWorker_DoWork;
            _checkUpgradeWorker.RunWorkerCompleted += _checkUpgradeWorker_RunWorkerCompleted;
        }

        private void _checkUpgradeWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
           // Blocks the worker thread until the request finishes. GetNewVersionInfoAsync catches
           // its own exceptions, so Result holds either the server's answer or null.
           var v = GetNewVersionInfoAsync();
            e.Result = v.Result;
        }

        private async Task<AppUpgradeVersion> GetNewVersionInfoAsync()
        {
            try
            {
                // The running version is always sent in four-part form, for example 1.2.0.0.
                return await WebApiClient.HttpApi.Resolve<IDeviceClientApi>().CheckUpgradePackageAsync(Type, CurrentVersion.ToString(4)).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return null;
        }

        private void _checkUpgradeWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            var v = (e.Result as AppUpgradeVersion);
            if (v !=null && !string.IsNullOrWhiteSpace(v.Version) )
            {
                var vp = Version.TryParse(v.Version, out var version);
                // Returns silently when the string does not parse, is not newer than the running
                // build, or has no download URL.
                if(!vp || version <= CurrentVersion || string.IsNullOrWhiteSpace(v.UpgradePackageUrl)) return;
                if (version.Build < 0)
                    v.Version = version.ToString(2);
                else if (version.Revision <= 0)
                    v.Version = version.ToString(3);
                else
                    v.Version = version.ToString(4);
                // BackgroundWorker raises RunWorkerCompleted on the starting thread's
                // synchronization context when there is one, so handlers usually run on the UI
                // thread.
                DetectNewVersionCompleted?.Invoke(this, new DetecteNewVersionCompletedEventArgs(CurrentVersion, v));
            }
        }

        public event EventHandler<DetecteNewVersionCompletedEventArgs> DetectNewVersionCompleted;

        public void StartDetectNewVersion()
        {
            // When a check is already running, the call is ignored rather than queued, because
            // RunWorkerAsync throws on a busy worker.
            if (NetworkStatusMonitor.HasExtranet && !_checkUpgradeWorker.IsBusy)
                _checkUpgradeWorker.RunWorkerAsync();
        }
    }

    /// <summary>
    /// 检测新版本完成事件参数
    /// </summary>
    public class DetecteNewVersionCompletedEventArgs : EventArgs
    {
        public DetecteNewVersionCompletedEventArgs(Version currentVersion, AppUpgradeVersion appNewVersion)
        {
            CurrentVersion = currentVersion;
            AppNewVersion = appNewVersion;
        }

        public Version CurrentVersion { get; private set; }

        public AppUpgradeVersion AppNewVersion { get; private set; }

        /// <summary>
        /// Re-parses the already shortened Version string. It is true only for a non-null package
        /// whose version is above CurrentVersion.
        /// </summary>
        public bool HasNewVersion => AppNewVersion != null && Version.TryParse(AppNewVersion.Version, out var newVersion) && newVersion > CurrentVersion;
    }
}
