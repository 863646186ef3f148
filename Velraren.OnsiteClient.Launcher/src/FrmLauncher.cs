/*
 * Hides itself, applies any pending update package found beside the executable through the upgrade
 * dialog, then either hands off to a newly written launcher file or starts the main app
 * executable. The main app is watched through its redirected output and its exit. An output line
 * announcing an upgrade sets _startUpgrade, and when the app then exits with a code from -1 to 1,
 * the upgrade pass and the app start run again. Every other path ends by exiting the launcher's
 * message loop.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velraren.OnsiteClient.BaseControls.SkinForm;
using Velraren.OnsiteClient.Launcher.Upgrader;
using Newtonsoft.Json;

namespace Velraren.OnsiteClient.Launcher
{
    public class FrmLauncher : FrmSkinBase
    {
        /// <summary>
        /// Set only in the branch of StartAppProcess that starts the main app, and read by the
        /// Exited handler to get the exit code.
        /// </summary>
        private Process _appProcess;
        /// <summary>
        /// Set while the app's output is being read, when the app announces an upgrade; consumed
        /// and reset in _appProcess_Exited.
        /// </summary>
        private bool _startUpgrade = false;
        /// <summary>
        /// 升级自身程序的新文件名
        /// </summary>
        private string _updateSelfAppFile;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The package's presence is what triggers an upgrade pass, and the flag file beside it
        /// carries the JSON version info handed to the dialog.
        /// </summary>
        private readonly string _upgradePackageFullPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update_file.zip");
        private readonly string _upgradeFlagFullPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "upgrade.flag");
        public FrmLauncher()
        {
            InitializeComponent();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The form only hosts the message loop and dialogs, so it is never shown.
            Hide();
            //更新过程报错
            if (!StartUpgrade())
            {
                Application.Exit();
            }
            else
            {
                StartAppProcess();
            }
        }

        /// <summary>
        /// Returns false only when the upgrade dialog closes with something other than OK. No
        /// package, or a package whose flag is missing, empty or unreadable, counts as success, and
        /// the app starts as usual.
        /// </summary>
        private bool StartUpgrade()
        {
            if (File.Exists(_upgradePackageFullPath))
            {
                try
                {
                    if (TryReadUpgradeFlag(out AppUpgradeVersion version))
                    {
                        FrmUpgrader frm = new FrmUpgrader(version);
                        var ret = frm.ShowDialog() == DialogResult.OK;
                        if (ret) _updateSelfAppFile = frm.RenameAppFile;
                        return ret;
                    }
                }
                finally
                {
                    // Runs whatever the dialog result, and also when it throws, so both files are
                    // gone before the next pass or launch and a package is offered only once.
                    File.Delete(_upgradePackageFullPath);
                    DeleteUpgradeFlag();
                }
            }
            return true;
        }

        /// <summary>
        /// Succeeds only when the flag file exists, holds non-whitespace text and deserializes
        /// without throwing; any read or parse error is logged and reported as false, with version
        /// left null.
        /// </summary>
        private bool TryReadUpgradeFlag(out AppUpgradeVersion version)
        {
            version = null;
            try
            {
                if (File.Exists(_upgradeFlagFullPath))
                {
                    using (StreamReader reader = new StreamReader(_upgradeFlagFullPath, System.Text.Encoding.UTF8))
                    {
                        var flag = reader.ReadToEnd();
                        if (!string.IsNullOrWhiteSpace(flag))
                        {
                            version = JsonConvert.DeserializeObject<AppUpgradeVersion>(flag);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog("读取升级标志失败", ex);
            }
            return false;
        }

        private void DeleteUpgradeFlag()
        {
            if (File.Exists(_upgradeFlagFullPath))
            {
                File.Delete(_upgradeFlagFullPath);
            }
        }

        private void StartAppProcess()
        {
            // A self-update hands off. The new file gets this launcher's own path as its argument,
            // which Program.Main treats as the copy target, and this launcher exits so that path
            // is no longer in use.
            if (!string.IsNullOrWhiteSpace(_updateSelfAppFile))
            {
                Process process = new Process
                {
                    StartInfo = new ProcessStartInfo
                    {
                        FileName = _updateSelfAppFile,
                        Arguments = Assembly.GetExecutingAssembly().Location
                    },
                    EnableRaisingEvents = true
                };
                if (process.Start())
                {
                    Application.Exit();
                    return;
                }
            }
            else
            {
                Process current = Process.GetCurrentProcess();
                current.EnableRaisingEvents = true;
                var fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "31会议助手.exe");
                _appProcess = new Process();
                // The launcher's process ID is passed as the app's only argument.
                _appProcess.StartInfo = new ProcessStartInfo
                {
                    UseShellExecute = false,
                    FileName = fileName,
                    Arguments = current.Id.ToString(),
                    RedirectStandardOutput = true
                };
                _appProcess.EnableRaisingEvents = true;
                // Exited is raised only because EnableRaisingEvents is set above; it drives the
                // re-upgrade loop.
                _appProcess.Exited += _appProcess_Exited;
                _appProcess.ErrorDataReceived += _appProcess_ErrorDataReceived;
                _appProcess.OutputDataReceived += _appProcess_OutputDataReceived;
                if (!_appProcess.Start())
                {
                    MessageBox.Show("App启动失败");
                    Application.Exit();
                    return;
                }
                // BeginOutputReadLine needs the output redirected and UseShellExecute false, as
                // set above; each line then reaches _appProcess_OutputDataReceived.
                _appProcess.BeginOutputReadLine();
            }
        }

        private void _appProcess_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // Data is null at the end of the stream, hence the fallback to an empty string. The
            // marker ends in a full-width colon, so a line with an ASCII colon does not match.
            if ((e.Data ?? "").StartsWith("Start Upgrade："))
            {
                _startUpgrade = true;
            }
        }

        private void _appProcess_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {

        }

        private void _appProcess_Exited(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                // Lets the redirected output be delivered first, then continues on the UI thread. The
                // wait is bounded: processes the app started may keep its output open after it exits.
                Task.Run(() => ((Process)sender).WaitForExit()).Wait(5000);
                BeginInvoke(new EventHandler(_appProcess_Exited), sender, e);
                return;
            }
            // Exit codes -1, 0 and 1 count as normal. Anything else, for example 2 or -5, ends the
            // launcher even if an upgrade was requested.
            if (_appProcess.ExitCode < -1 || _appProcess.ExitCode > 1)
            {
                Application.Exit();
                return;
            }
            if (_startUpgrade)
            {
                // Cleared before the pass so the restarted app begins with no pending request.
                _startUpgrade = false;
                //更新过程报错
                if (!StartUpgrade())
                {
                    Application.Exit();
                    return;
                }
                // If the dialog produced a new launcher file, this call hands off to it instead of
                // restarting the app.
                StartAppProcess();
            }
            else
            {
                Application.Exit();
            }

        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adjusts the extended window style taken from the base form, clearing one bit and
                // setting another before the window is created.
                cp.ExStyle &= (~0x00040000);
                cp.ExStyle |= 0x80;
                return cp;
            }
        }


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmLauncher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmLauncher";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "31会议助手启动程序";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
