/*
 * Collects log text from any thread into a locked queue and writes it to one file from a
 * BackgroundWorker loop that drains the queue about once a second. The constructor opens the file
 * for appending and starts the loop at once, so entries written before the first drain wait in the
 * queue. When the application exits, the loop is asked to stop. The completion handler then writes
 * whatever is still queued, flushes and closes the file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.Launcher
{
    /// <summary>
    /// 使用后台线程写入日志
    /// </summary>
    public class LogWriter
    {
        public string LogPath { get; private set; }
        /// <summary>
        /// Used by the worker loop and finally disposed in the completion handler.
        /// </summary>
        private readonly StreamWriter _writer;
        private readonly BackgroundWorker _writeWorker = new BackgroundWorker();
        /// <summary>
        /// Guards _waittingLogsQueue and the final write-out; the worker loop holds it only for the
        /// brief drain.
        /// </summary>
        private readonly object _lockHelper = new object();
        private readonly Queue<string> _waittingLogsQueue = new Queue<string>();
        private readonly ManualResetEvent _workerStopped = new ManualResetEvent(false);

        public LogWriter(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path");
            }
            LogPath = path;
            // Subscribed before the worker starts, so application shutdown can request
            // cancellation of the loop below.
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
                _workerStopped.WaitOne();
                lock (_lockHelper)
                {
                    foreach (var log in _waittingLogsQueue)
                    {
                        _writer.WriteLine(log);
                    }
                    _writer.Flush();
                    _waittingLogsQueue.Clear();
                }
            }
            catch
            {
            }
        }

        private void _writeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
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
                Logger.WriteLog("写入日志文件" + this.LogPath + "出错！", ex);
            }
        }

        private void _writeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Cancellation is checked only between rounds, so after exit is requested the loop
                // may run one more drain and a sleep of up to one second.
                while (!_writeWorker.CancellationPending)
                {
                    List<string> logs = null;
                    try
                    {
                        if (TryGetWaittingLogs(out logs))
                        {
                            foreach (var log in logs)
                            {
                                _writer.WriteLine(log);
                            }
                            _writer.Flush();
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(string.Format("写入内容[{0}]到日志文件{1}出错！{2}", logs != null ? string.Join("||", logs.ToArray()) : "", LogPath, ex));
                    }
                    // This pause sets the write cadence: entries queued in between go out together
                    // in the next round.
                    Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("写入日志文件" + LogPath + "出错！" + ex);
            }
            finally
            {
                _workerStopped.Set();
            }
        }


        private bool TryGetWaittingLogs(out List<string> logs)
        {
            logs = new List<string>();
            // Waits at most 500 ms for the lock. If a writer or the final flush holds it, this
            // round writes nothing and the entries stay for the next round.
            if (Monitor.TryEnter(_lockHelper, 500))
            {
                try
                {
                    if (_waittingLogsQueue.Any())
                    {
                        // The queue is copied and cleared inside the lock, so file writes happen
                        // outside it and callers of WriteLog never wait on disk I/O.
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
            // Null or empty text is dropped; everything else is queued and reaches the file only
            // on the next drain.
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
