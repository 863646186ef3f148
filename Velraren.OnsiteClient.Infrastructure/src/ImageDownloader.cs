/*
 * Downloads images into local files in the background through one process-wide instance.
 * AddNewImage drops entries that lack a local path or URL and queues the rest. Until Start creates
 * the DispatchEngine, images stay in _waiting, and each Dispatch moves them into the engine and
 * reports how many are unfinished. Download skips files that already exist, writes to a temporary
 * file before moving it into place and logs failures. After every image it raises
 * ImageDownLoadStateChanged with the remaining count, on the worker thread.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;

namespace Velraren.OnsiteClient.Infrastructure
{
    /// <summary>
    /// 待下载的图片
    /// </summary>
    public class SynImage
    {
        public string BventId { get; set; }

        public string ImageKey { get; set; }

        /// <summary>
        /// 本地保存路径
        /// </summary>
        public string LocalPath { get; set; }

        public string RemoteUrl { get; set; }
    }

    /// <summary>
    /// 图片下载状态变化参数
    /// </summary>
    public class ImageDownloadEventArgs : EventArgs
    {
        public ImageDownloadEventArgs(int downloadingQueueCount)
        {
            this.DownloadingQueueCount = downloadingQueueCount;
        }

        /// <summary>
        /// 未下载完的图片数
        /// </summary>
        public int DownloadingQueueCount { get; }
    }

    /// <summary>
    /// 图片后台下载: Start 之后按队列下载到各图片的 LocalPath, 本地已有的图片不再下载
    /// </summary>
    public class ImageDownloader
    {
        private const int MaxThreadCount = 3;

        private static readonly Lazy<ImageDownloader> LazyInstance = new Lazy<ImageDownloader>(() => new ImageDownloader());

        private readonly ConcurrentQueue<SynImage> _waiting = new ConcurrentQueue<SynImage>();

        private readonly object _lock = new object();

        private DispatchEngine<SynImage> _engine;

        private ImageDownloader()
        {
        }

        public static ImageDownloader Instance => LazyInstance.Value;

        /// <summary>
        /// 下载队列变化(ImageDownloadEventArgs)
        /// </summary>
        public event EventHandler ImageDownLoadStateChanged;

        public void Start()
        {
            lock (this._lock)
            {
                // The lock ensures that concurrent Start calls create only one engine; later calls
                // just dispatch whatever is waiting.
                if (this._engine == null)
                {
                    this._engine = new DispatchEngine<SynImage>(this.Download, MaxThreadCount, 100);
                }
            }

            this.Dispatch();
        }

        public void AddNewImage(SynImage image)
        {
            if (image == null || string.IsNullOrWhiteSpace(image.LocalPath) || string.IsNullOrWhiteSpace(image.RemoteUrl))
            {
                return;
            }

            this._waiting.Enqueue(image);
            this.Dispatch();
        }

        private void Dispatch()
        {
            // The field is read once into a local; a null engine means Start has not run, so
            // images stay queued in _waiting.
            var engine = this._engine;
            if (engine == null)
            {
                return;
            }

            while (this._waiting.TryDequeue(out var image))
            {
                engine.AddNewTask(image);
            }

            // The event is raised even when nothing new was moved; for example, Start with an
            // empty queue reports the current count.
            this.OnStateChanged(engine.NotFinishedTaskCount);
        }

        private void Download(SynImage image)
        {
            try
            {
                if (!File.Exists(image.LocalPath))
                {
                    var dir = Path.GetDirectoryName(Path.GetFullPath(image.LocalPath));
                    if (!string.IsNullOrEmpty(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }

                    // Downloading under a .tmp name keeps a partial file from appearing at
                    // LocalPath, so the File.Exists check does not skip an image whose download
                    // failed.
                    var tempPath = image.LocalPath + ".tmp";
                    using (var client = new WebClient())
                    {
                        client.DownloadFile(image.RemoteUrl, tempPath);
                    }

                    File.Move(tempPath, image.LocalPath);
                }
            }
            catch (Exception ex)
            {
                // A failed image is only logged and is not queued again.
                Logger.Error("下载图片失败:" + image.RemoteUrl, ex);
            }
            finally
            {
                // 当前这张仍计在未完成数中
                this.OnStateChanged(this._engine.NotFinishedTaskCount - 1);
            }
        }

        private void OnStateChanged(int downloadingQueueCount)
        {
            this.ImageDownLoadStateChanged?.Invoke(this, new ImageDownloadEventArgs(downloadingQueueCount));
        }
    }
}
