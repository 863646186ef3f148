/*
 * Shows a borderless progress window that applies update_file.zip from the application folder on a
 * BackgroundWorker. DoWork checks the package length against the expected upgrade size and creates
 * a timestamped backup folder. DoUpgrade then extracts each entry over the installed files, first
 * copying any existing file into the backup and recording every file it opens for writing. On an
 * error or a cancel, RestoreOldFiles deletes those files and copies the backups back; the package
 * and the backup folder are deleted in either case. ProgressChanged and RunWorkerCompleted carry
 * progress and the outcome to the controls, and the buttons close the dialog with Abort or OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Velraren.OnsiteClient.BaseControls.SkinForm;
using ICSharpCode.SharpZipLib.Zip;
using Velraren.OnsiteClient.AppInfrastructure.Win32;

namespace Velraren.OnsiteClient.Launcher.Upgrader
{
    public class FrmUpgrader : FrmSkinBase
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblProgressMessage;
        private System.Windows.Forms.Button btnRestart;

        /// <summary>
        /// All file work runs in this worker's DoWork. Its progress reports drive the bar, and
        /// cancellation is polled between chunks and between entries.
        /// </summary>
        private readonly BackgroundWorker _upgradeWorker = new BackgroundWorker();

        /// <summary>
        /// 重命名的文件路径
        /// </summary>
        public string RenameAppFile { get; private set; }

        /// <summary>
        /// 升级版本
        /// </summary>
        public AppUpgradeVersion UpgradeVersion { get; private set; }

        public FrmUpgrader(AppUpgradeVersion version)
        {
            // This call runs before the argument check, so it happens even when version is null.
            // OnLoad starts the worker whose handlers are attached below.
            Program.TryKill31Assist();

            if (version == null)
                throw new ArgumentNullException("version");

            UpgradeVersion = version;
            InitializeComponent();

            _upgradeWorker.WorkerReportsProgress = true;
            _upgradeWorker.WorkerSupportsCancellation = true;
            _upgradeWorker.DoWork += _upgradeWorker_DoWork;
            _upgradeWorker.ProgressChanged += _upgradeWorker_ProgressChanged;
            _upgradeWorker.RunWorkerCompleted += _upgradeWorker_RunWorkerCompleted;
        }

        private void _upgradeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // get update file and unzip directory
                string rootDir = AppDomain.CurrentDomain.BaseDirectory;
                string zipFilePath = Path.Combine(rootDir, "update_file.zip");
                // Each run gets its own folder because the name includes a millisecond timestamp.
                // The trailing separator added next keeps paths well formed when RestoreOldFiles
                // swaps the root folder string for this one.
                string backupDirPath = Path.Combine(rootDir, "backup" + DateTime.Now.ToString("yyyyMMddHHmmssfff"));

                if (!backupDirPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    backupDirPath += Path.DirectorySeparatorChar;

                _upgradeWorker.ReportProgress(5, "正在启动升级进程...");
                System.Threading.Thread.Sleep(2000);
                if (zipFilePath == string.Empty || !File.Exists(zipFilePath))
                    throw new FileNotFoundException("更新包不存在！");

                _upgradeWorker.ReportProgress(10, "正在验证服务器文件...");
                // A size mismatch deletes the package before throwing, and the exception becomes
                // e.Result and the displayed failure text.
                if (!CheckFile(zipFilePath))
                {
                    File.Delete(zipFilePath);
                    throw new Exception("文件验证失败，更新包无效，已删除无效更新包！");
                }

                // A non-empty BackupDirPath makes IsNeedBackup true, so DoUpgrade backs up every
                // existing file it overwrites.
                UpgradeResult result = new UpgradeResult
                {
                    ZipFilePath = zipFilePath,
                    UnzipDirPath = rootDir,
                    BackupDirPath = backupDirPath
                };

                _upgradeWorker.ReportProgress(20, "正在创建还原点...");
                if (!Directory.Exists(backupDirPath))
                    Directory.CreateDirectory(backupDirPath);

                DoUpgrade(result);

                // IsSucceed is false after both an exception and a cancel, and both cases undo the
                // extraction before cleanup.
                if (!result.IsSucceed)
                {
                    RestoreOldFiles(result);
                }

                // On success the bar reports 80, 90 and 100. After a rollback it runs down through
                // 40, 20 and 0.
                _upgradeWorker.ReportProgress(result.IsSucceed ? 80 : 40, "正在删除更新包...");
                if (File.Exists(zipFilePath))
                    File.Delete(zipFilePath);

                _upgradeWorker.ReportProgress(result.IsSucceed ? 90 : 20, "正在删除还原点...");
                // The backup folder is deleted only after any restore has copied from it, so on
                // success the backups are discarded too.
                if (Directory.Exists(backupDirPath))
                    Directory.Delete(backupDirPath, true);

                _upgradeWorker.ReportProgress(result.IsSucceed ? 100 : 0, result.IsSucceed ? "更新成功！" : "取消成功！");
                e.Result = result;
            }
            catch (Exception ex)
            {
                // Every exception ends here, so the worker never completes with Error set, and
                // RunWorkerCompleted tells the outcomes apart by the type of e.Result.
                e.Result = ex;
            }
        }

        private void DoUpgrade(UpgradeResult result)
        {
            try
            {
                using (ZipInputStream stream = new ZipInputStream(File.OpenRead(result.ZipFilePath)))
                {
                    ZipEntry entry;
                    while ((entry = stream.GetNextEntry()) != null)
                    {
                        // create directory
                        string dirName = Path.GetDirectoryName(entry.Name);
                        string fileName = Path.GetFileName(entry.Name);

                        // Directories in the entry path are created under the install folder and
                        // mirrored under the backup folder, so the later backup File.Copy finds
                        // its parent directory.
                        if (!string.IsNullOrEmpty(dirName) && dirName.Length > 0)
                        {
                            string dir = CombineWithinBase(result.UnzipDirPath, dirName);
                            if (!Directory.Exists(dir))
                                Directory.CreateDirectory(dir);

                            if (result.IsNeedBackup)
                            {
                                string backDir = CombineWithinBase(result.BackupDirPath, dirName);
                                if (!Directory.Exists(backDir))
                                    Directory.CreateDirectory(backDir);
                            }
                        }

                        // create file
                        if (fileName != string.Empty)
                        {
                            _upgradeWorker.ReportProgress(60, string.Format("正在解压文件{0}...", fileName));
                            string originFilePath = CombineWithinBase(result.UnzipDirPath, entry.Name);

                            // backup origin file
                            if (result.IsNeedBackup)
                            {
                                if (File.Exists(originFilePath))
                                {
                                    string backupFilePath = CombineWithinBase(result.BackupDirPath, entry.Name);
                                    File.Copy(originFilePath, backupFilePath, true);
                                }
                            }
                            // An entry aimed at the running launcher's own file is written beside
                            // it as name_new.ext, and that path is exposed through RenameAppFile.
                            // The original file has already been backed up above.
                            if (originFilePath.Equals(Assembly.GetExecutingAssembly().Location, StringComparison.OrdinalIgnoreCase))
                            {
                                originFilePath = Path.Combine(Path.GetDirectoryName(originFilePath),
                                    Path.GetFileNameWithoutExtension(originFilePath) + "_new" + Path.GetExtension(originFilePath));
                                RenameAppFile = originFilePath;
                            }
                            try
                            {
                                // update file
                                using (FileStream fileStream = File.Create(originFilePath))
                                {
                                    // 从清空原文件起就记下，写到一半失败时还原也会恢复它
                                    result.SucceedFileNames.Add(originFilePath);
                                    // Data is copied in chunks of up to 4096 bytes until Read
                                    // returns 0 at the end of the entry. The first Read overwrites
                                    // the 2048.
                                    int size = 2048;
                                    byte[] data = new byte[4096];
                                    do
                                    {
                                        size = stream.Read(data, 0, data.Length);
                                        if (size <= 0)
                                            break;

                                        fileStream.Write(data, 0, size);

                                        // Cancellation is checked after each chunk and can leave
                                        // the current file partly written. That file is already
                                        // recorded, so the rollback deletes it and restores its
                                        // backup.
                                        if (_upgradeWorker.CancellationPending)
                                        {
                                            result.Cancelled = true;
                                            break;
                                        }
                                    } while (true);
                                }
                            }
                            catch (Exception ex1)
                            {
                                Logger.WriteLog("更新文件" + originFilePath + "失败！", ex1);
                                // The rethrow ends the whole entry loop. The outer catch then
                                // records the message and leaves IsSucceed false.
                                throw;
                            }
                        }

                        // A cancel requested after a file's last chunk is caught here, so no
                        // further entries are extracted.
                        if (result.Cancelled || _upgradeWorker.CancellationPending)
                        {
                            result.Cancelled = true;
                            break;
                        }
                    }
                }
                if (!result.Cancelled)
                    result.IsSucceed = true;
            }
            catch (Exception ex)
            {
                result.IsSucceed = false;
                result.FailedMessage = ex.Message;
                Logger.WriteLog("更新失败", ex);
            }
        }

        /// <summary>
        /// Works in two passes over the recorded files: first every one is deleted, then each one
        /// with a backup is copied back. Files that are new in this package, and the launcher's
        /// _new copy, have no backup and therefore stay deleted.
        /// </summary>
        private void RestoreOldFiles(UpgradeResult result)
        {
            _upgradeWorker.ReportProgress(60, "正在删除已更新的文件...");
            foreach (var fileName in result.SucceedFileNames)
            {
                if (File.Exists(fileName))
                {
                    _upgradeWorker.ReportProgress(60, string.Format("正在删除文件{0}...", Path.GetFileName(fileName)));
                    File.Delete(fileName);
                }
            }

            if (result.IsNeedBackup)
            {
                _upgradeWorker.ReportProgress(50, "正在还原原版本文件...");
                foreach (var fileName in result.SucceedFileNames)
                {
                    _upgradeWorker.ReportProgress(50, string.Format("正在还原文件{0}...", Path.GetFileName(fileName)));

                    // The backup path is built by replacing the install root with the backup
                    // folder, so root\lib\a.dll maps to root\backup<timestamp>\lib\a.dll, the
                    // place DoUpgrade copied it to.
                    var backupFile = fileName.Replace(result.UnzipDirPath, result.BackupDirPath);
                    if (File.Exists(backupFile))
                    {
                        File.Copy(backupFile, fileName, true);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the combined path only if its full form stays inside baseDir. The base gets a
        /// trailing separator first, so a sibling such as app2 cannot pass as app. An entry such as
        /// ..\x.dll resolves outside the base and throws InvalidDataException, which ends the
        /// upgrade through DoUpgrade's catch.
        /// </summary>
        private static string CombineWithinBase(string baseDir, string relativePath)
        {
            string combined = Path.Combine(baseDir, relativePath);
            string basePath = Path.GetFullPath(baseDir);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(combined);
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                throw new InvalidDataException("更新包中的文件路径无效：" + relativePath);
            return combined;
        }

        private bool CheckFile(string filename)
        {
            var fileInfo = new FileInfo(filename);
            // Only the byte length is compared. When UpgradeFileSize is null, the lifted
            // comparison is false and the package is rejected.
            if (fileInfo.Length == UpgradeVersion.UpgradeFileSize)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 复制文件，如果目标文件存在是否覆盖
        /// </summary>
        private void CopyDirectory(string sPath, string dPath)
        {
            // Recursively copies sPath into dPath, overwriting existing files. Destination names
            // are built by replacing the sPath string in each full name, so sPath must have the
            // same form as the paths DirectoryInfo returns.
            if (!Directory.Exists(dPath))
                Directory.CreateDirectory(dPath);

            DirectoryInfo sourcePath = new DirectoryInfo(sPath);
            DirectoryInfo[] sourceDirs = sourcePath.GetDirectories();

            CopyFile(sourcePath, dPath);

            if (sourceDirs.Length > 0)
            {
                foreach (var t in sourceDirs)
                {
                    string currentDir = t.FullName;
                    string desDir = currentDir.Replace(sPath, dPath);

                    if (!Directory.Exists(desDir))
                        Directory.CreateDirectory(desDir);
                    CopyFile(t, desDir);
                    CopyDirectory(currentDir, desDir);
                }
            }
        }

        /// <summary>
        /// 复制文件到指定的文件夹
        /// </summary>
        private void CopyFile(DirectoryInfo path, string desPath)
        {
            string currSourcePath = path.FullName;
            FileInfo[] files = path.GetFiles();
            foreach (FileInfo file in files)
            {
                // A file's target is its full name with the source folder prefix swapped for
                // desPath; an existing file at that name is overwritten.
                var targetFileName = file.FullName.Replace(currSourcePath, desPath);
                file.CopyTo(targetFileName, true);
            }
        }

        private void _upgradeWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // This handler is raised on the thread that started the worker, so controls are set
            // directly. Every percentage DoWork reports lies within the bar's default 0-100 range.
            progressBar.Value = e.ProgressPercentage;
            if (e.UserState != null)
                lblProgressMessage.Text = e.UserState.ToString();
        }

        private void _upgradeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The progress area is hidden and only one way out is shown: btnRestart after success,
            // or lblClose after a cancel or a failure.
            ThreadSafeRun(() =>
            {
                lblProgressMessage.Visible = false;
                progressBar.Visible = false;
                lblMessage.AutoSize = true;
                lblClose.Visible = false;
                if (e.Result is Exception)
                {
                    lblMessage.Text = "更新失败：" + ((Exception)e.Result).Message;
                    lblClose.Visible = true;
                }
                else
                {
                    // DoWork sets e.Result to an exception or to an UpgradeResult on every path,
                    // so any other value here is an UpgradeResult.
                    var result = e.Result as UpgradeResult;
                    if (result.IsSucceed)
                    {
                        lblMessage.Text = "更新完成，重启后生效！";
                        btnRestart.Visible = true;
                    }
                    else if (result.Cancelled)
                    {
                        lblMessage.Text = "取消更新完成！";
                        lblClose.Visible = true;
                    }
                    else
                    {
                        lblMessage.Text = "更新失败！" + result.FailedMessage;
                        lblClose.Visible = true;
                    }
                }
                // Recentres the auto-sized message, so a form width of 600 with a label width of
                // 240 gives an X of 180.
                lblMessage.Location = new System.Drawing.Point((this.Width - lblMessage.Width) / 2, lblMessage.Location.Y);
            });
        }

        private void ThreadSafeRun(Action action)
        {
            MethodInvoker invoker = new MethodInvoker(action);
            // Control.Invoke runs the action on the form's UI thread and blocks until it returns.
            this.Invoke(invoker);
        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // When the version requires it, the Data folder under the application directory is
                // deleted with its contents before the upgrade starts. Any failure, including a
                // missing folder, is ignored.
                if (UpgradeVersion.IsDbRequireDelete)
                {
                    DirectoryInfo di = new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"));
                    di.Delete(true);
                }
            }
            catch
            { }

            // A required upgrade hides lblClose for the whole run, so it cannot be cancelled.
            // RunWorkerCompleted shows the label again after a failure or a cancel.
            lblClose.Visible = !UpgradeVersion.IsRequired;
            _upgradeWorker.RunWorkerAsync();
            Win32Methods.ShowWindowByHandle(this.Handle);
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            CancelUpgrade();
        }

        private void CancelUpgrade()
        {
            // While the worker runs, closing asks for confirmation and then requests cancellation,
            // and the rollback and final message follow from that. Once the worker is idle,
            // setting DialogResult to Abort closes the modal dialog.
            if (_upgradeWorker.IsBusy)
            {
                if (MessageBox.Show("确定要取消升级吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    != DialogResult.Yes)
                {
                    return;
                }
                // Checked again because the worker may have finished while the message box was
                // open.
                if (_upgradeWorker.IsBusy)
                {
                    _upgradeWorker.CancelAsync();
                }
            }
            else
            {
                //直接关闭窗口
                this.DialogResult = DialogResult.Abort;
            }
        }

        private void btnRestart_Click(object sender, EventArgs e)
        {
            // This button becomes visible only after a successful run, so OK reaches the caller
            // only after success.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the 600x340 borderless window. btnRestart starts hidden, and the
        /// shadow image and thickness are set on FrmSkinBase's properties.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpgrader));
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblClose = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblProgressMessage = new System.Windows.Forms.Label();
            this.btnRestart = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(99, 20);
            this.lblTitle.TabIndex = 10003;
            this.lblTitle.Text = "更新会议助手";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Velraren.OnsiteClient.Launcher.Properties.Resources.logo_189x40;
            this.pictureBox1.Location = new System.Drawing.Point(205, 70);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(190, 40);
            this.pictureBox1.TabIndex = 10005;
            this.pictureBox1.TabStop = false;
            // 
            // lblClose
            // 
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblClose.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.lblClose.Image = Velraren.OnsiteClient.Launcher.Properties.Resources.icon_close;
            this.lblClose.Location = new System.Drawing.Point(568, 9);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(20, 20);
            this.lblClose.TabIndex = 10004;
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(49, 50, 57);
            this.lblMessage.Location = new System.Drawing.Point(201, 155);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(132, 27);
            this.lblMessage.TabIndex = 10006;
            this.lblMessage.Text = "更新会议助手";
            // 
            // progressBar
            // 
            this.progressBar.ForeColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.progressBar.Location = new System.Drawing.Point(100, 226);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(400, 14);
            this.progressBar.TabIndex = 10007;
            // 
            // lblProgressMessage
            // 
            this.lblProgressMessage.AutoSize = true;
            this.lblProgressMessage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblProgressMessage.ForeColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.lblProgressMessage.Location = new System.Drawing.Point(96, 203);
            this.lblProgressMessage.Name = "lblProgressMessage";
            this.lblProgressMessage.Size = new System.Drawing.Size(93, 20);
            this.lblProgressMessage.TabIndex = 10008;
            this.lblProgressMessage.Text = "更新会议助手";
            // 
            // btnRestart
            // 
            this.btnRestart.BackColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.btnRestart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRestart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRestart.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRestart.ForeColor = System.Drawing.Color.White;
            this.btnRestart.Location = new System.Drawing.Point(160, 257);
            this.btnRestart.Name = "btnRestart";
            this.btnRestart.Size = new System.Drawing.Size(256, 40);
            this.btnRestart.TabIndex = 10009;
            this.btnRestart.Text = "立即重启";
            this.btnRestart.UseVisualStyleBackColor = false;
            this.btnRestart.Visible = false;
            this.btnRestart.Click += new System.EventHandler(this.btnRestart_Click);
            // 
            // FrmUpgrader
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 340);
            this.ControlBox = false;
            this.Controls.Add(this.btnRestart);
            this.Controls.Add(this.lblProgressMessage);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUpgrader";
            this.ShadowStyleImage = Velraren.OnsiteClient.Launcher.Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Carries the paths and the outcome between DoWork, DoUpgrade and RestoreOldFiles.
        /// Cancelled and IsSucceed start false, and FailedMessage is set only when DoUpgrade
        /// catches an exception.
        /// </summary>
        private class UpgradeResult
        {
            public UpgradeResult()
            {
                SucceedFileNames = new List<string>();
            }

            public string ZipFilePath { get; set; }
            public string UnzipDirPath { get; set; }
            public string BackupDirPath { get; set; }

            public bool IsNeedBackup
            {
                get { return !string.IsNullOrEmpty(BackupDirPath); }
            }

            /// <summary>
            /// Records, in order, every file opened for writing, including the launcher's _new
            /// copy, and serves as the rollback list.
            /// </summary>
            public List<string> SucceedFileNames { get; private set; }

            public bool Cancelled { get; set; }

            public bool IsSucceed { get; set; }
            public string FailedMessage { get; set; }
        }
    }
}
