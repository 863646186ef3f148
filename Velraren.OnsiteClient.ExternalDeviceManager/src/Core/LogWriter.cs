/*
 * Buffers log lines in memory and writes them to one file from a BackgroundWorker. WriteLog only
 * enqueues under a lock, so callers do no file I/O themselves. The worker wakes once a second,
 * takes the whole queue in one locked swap and appends it with a flush. On application exit the
 * worker is asked to cancel, and the completion handler writes whatever is still queued and then
 * disposes the stream.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.ExternalDeviceManager.Core
{
    public class LogWriter
    {
        private readonly StreamWriter _writer;
        public string LogPath { get; private set; }
        private readonly BackgroundWorker _writeWorker = new BackgroundWorker();
        private readonly object _lockHelper = new object();
        private readonly Queue<string> _waittingLogsQueue = new Queue<string>();

        public LogWriter(string path)
        {
            if (String.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException(nameof(path));
            }
            this.LogPath = path;
            // Subscribes to the Windows Forms exit event so that the background loop is asked to
            // stop when the application shuts down.
            Application.ApplicationExit += Application_ApplicationExit;
            _writer = new StreamWriter(path, true);

            _writeWorker.WorkerSupportsCancellation = true;
            _writeWorker.DoWork += _writeWorker_DoWork;
            _writeWorker.RunWorkerCompleted += _writeWorker_RunWorkerCompleted;
            _writeWorker.RunWorkerAsync();
        }

        private void Application_ApplicationExit(object sender, EventArgs e)
        {
            try
            {
                _writeWorker.CancelAsync();
            }
            catch
            {

            }
        }

        private void _writeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Runs after the worker loop ends. It writes the remaining queue under the lock so
                // that a concurrent WriteLog cannot change the queue mid-drain, then closes the
                // stream. Entries enqueued after this point are not written.
                lock (_lockHelper)
                {
                    foreach (var log in _waittingLogsQueue)
                    {
                        _writer.WriteLine(log);
                    }
                    _writer.Flush();
                    _writer.Dispose();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog($"写入日志文件{this.LogPath}出错！", ex);
            }
        }

        private void _writeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                while (!_writeWorker.CancellationPending)
                {
                    List<string> waittingLogs = null;
                    try
                    {
                        // Lines are written outside the lock, so WriteLog callers are not held up
                        // by disk writes during a drain.
                        if (TryGetWaittingLogs(out waittingLogs))
                        {
                            foreach (var log in waittingLogs)
                            {
                                _writer.WriteLine(log);
                            }
                            _writer.Flush();
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine($"写入内容[{(waittingLogs != null ? string.Join("||", waittingLogs.ToArray()) : "")}]到日志文件{this.LogPath}出错！{ex}");
                        if (waittingLogs != null && waittingLogs.Count > 0)
                        {
                            lock (_lockHelper)
                            {
                                var pending = _waittingLogsQueue.ToList();
                                _waittingLogsQueue.Clear();
                                foreach (var log in waittingLogs)
                                {
                                    _waittingLogsQueue.Enqueue(log);
                                }
                                foreach (var log in pending)
                                {
                                    _waittingLogsQueue.Enqueue(log);
                                }
                            }
                        }
                    }

                    // The one-second pause between drains means a line can sit in the queue for
                    // about a second before it reaches the file.
                    Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"写入日志文件{LogPath}出错！{ex}");
            }
        }

        private bool TryGetWaittingLogs(out List<string> logs)
        {
            logs = new List<string>();
            // Waits at most 500 ms for the lock. On timeout it returns false with an empty list,
            // and the entries stay queued for the next pass.
            if (Monitor.TryEnter(_lockHelper, 500))
            {
                try
                {
                    if (_waittingLogsQueue.Any())
                    {
                        // The copy and the clear happen inside the same lock, so each queued line
                        // is handed out exactly once.
                        logs = _waittingLogsQueue.ToList();
                        _waittingLogsQueue.Clear();
                        return true;
                    }
                }
                finally
                {
                    Monitor.Exit(_lockHelper);
                }

            }

            return false;
        }



        public void WriteLog(string log)
        {
            if (!string.IsNullOrEmpty(log))
            {
                lock (_lockHelper)
                {
                    _waittingLogsQueue.Enqueue(log);
                }
            }
        }
    }
}
