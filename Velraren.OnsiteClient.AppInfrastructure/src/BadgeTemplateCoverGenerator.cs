/*
 * Renders badge template cover images one at a time on a background worker, first downloading any
 * remote background and layer images the template needs. Callers hand templates to
 * GenerateCoverImage, which enqueues them and starts the worker. The DoWork loop dequeues under a
 * lock, copies the template's BventId onto styles that lack one, then downloads and renders.
 * Progress and completion go through ReportProgress, and the ProgressChanged handler turns
 * percentage 0 into Generating and 100 into GenerateSuccessed. Failures raise GenerateFailed
 * straight from the worker thread. The _queue lock also guards the cover cache and file deletion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Velraren.OnsiteClient.AppInfrastructure.EventArgs;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.EventDispatch;
using Velraren.OnsiteClient.Infrastructure.Extensions;

namespace Velraren.OnsiteClient.AppInfrastructure
{
    /// <summary>
    /// 胸卡设计封面图片生成器。
    /// </summary>
    public class BadgeTemplateCoverGenerator
    {
        #region Pulbic Events:

        /// <summary>
        /// 生成完成后发生。
        /// </summary>
        public event EventHandler<GenerateCoverImageSuccessedEventArgs> GenerateSuccessed;
        /// <summary>
        /// 生成过程中。
        /// </summary>
        public event EventHandler<GeneratingCoverImageEventArgs> Generating;
        /// <summary>
        /// 生成失败时发生。
        /// </summary>
        public event EventHandler<GenerateCoverImageFailedEventArgs> GenerateFailed;

        #endregion

        #region Private fields:

        /// <summary>
        /// Percentage passed to ReportProgress for every intermediate report. Any value below
        /// GenerateComplateProgress is routed to the Generating event, and the real progress number
        /// travels inside the event args.
        /// </summary>
        private const int StartGenerateProgress = 0;

        /// <summary>
        /// Percentage that marks a finished cover: _worker_ProgressChanged raises GenerateSuccessed
        /// only for exactly this value. The worker loop also reuses it as its 100 ms pause.
        /// </summary>
        private const int GenerateComplateProgress = 100;

        /// <summary>
        /// WorkerReportsProgress must stay true, because ReportProgress throws
        /// InvalidOperationException without it, and every notification in DoGenerate goes through
        /// ReportProgress.
        /// </summary>
        private readonly BackgroundWorker _worker = new BackgroundWorker
        {
            WorkerReportsProgress = true,
            WorkerSupportsCancellation = true
        };

        /// <summary>
        /// Templates waiting to be rendered. GenerateCoverImage enqueues them on the caller's
        /// thread and the worker dequeues them, so every access sits inside lock (_queue).
        /// </summary>
        private readonly Queue<BadgeTemplate> _queue = new Queue<BadgeTemplate>();
        /// <summary>
        /// Rendered covers keyed by GetCacheKey. DoGenerate writes entries and
        /// RemoveDesignCoverImage removes them, both under the _queue lock rather than a lock of
        /// its own.
        /// </summary>
        private readonly IDictionary<string, Image> _cachedImages = new Dictionary<string, Image>();

        /// <summary>
        /// One WebClient serves every download; it is used only from the worker thread, where
        /// downloads run one after another.
        /// </summary>
        private readonly WebClient _downloadWebClient = new WebClient();

        #endregion

        #region Public fields:

        /// <summary>
        /// 默认的封面图片生成器。
        /// </summary>
        public static readonly BadgeTemplateCoverGenerator DefaultGenerator = new BadgeTemplateCoverGenerator();

        #endregion

        #region Constructors:

        /// <summary>
        /// Private, so DefaultGenerator is the only instance and all callers share one queue, one
        /// worker and one cache. The worker handlers are attached once, here.
        /// </summary>
        private BadgeTemplateCoverGenerator()
        {
            _worker.DoWork += _worker_DoWork;
            _worker.ProgressChanged += _worker_ProgressChanged;
        }

        #endregion

        #region Private methods:

        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The loop ends only when e.Cancel is set. When the queue is empty,
            // currentGenerateItem stays null, the iteration sleeps and the loop checks again.
            while (!e.Cancel)
            {
                // Declared outside the try so the catch block can report which template failed; it
                // is still null if the failure happens before a dequeue.
                BadgeTemplate currentGenerateItem = null;

                try
                {
                    lock (_queue)
                    {
                        // Dequeue throws on an empty Queue, so the emptiness check and the Dequeue
                        // share one lock.
                        if (_queue.Any())
                        {
                            currentGenerateItem = _queue.Dequeue();
                        }
                    }

                    if (currentGenerateItem != null)
                    {
                        // A style with a blank BventId takes the template's own. For example, a
                        // template with BventId "b1" whose FrontStyle has "" gets "b1" before the
                        // downloads and rendering run.
                        if (currentGenerateItem.FrontStyle != null && currentGenerateItem.FrontStyle.BventId.IsNullOrWhiteSpace())
                        {
                            currentGenerateItem.FrontStyle.BventId = currentGenerateItem.BventId;
                        }
                        if (currentGenerateItem.SideStyle != null && currentGenerateItem.SideStyle.BventId.IsNullOrWhiteSpace())
                        {
                            currentGenerateItem.SideStyle.BventId = currentGenerateItem.BventId;
                        }

                        DoGenerate(currentGenerateItem);
                    }
                }
                catch (Exception ex)
                {
                    // Raised directly on the worker thread, not through ReportProgress, so
                    // GenerateFailed handlers do not run on the UI thread. After logging, the loop
                    // carries on with the next template.
                    OnGenerateFailed(new GenerateCoverImageFailedEventArgs(currentGenerateItem, ex.Message));
                    Logger.Error(ex);
                }
                finally
                {
                    // Pauses 100 ms after every iteration, whether an item was rendered, failed or
                    // the queue was empty, which keeps the idle loop from spinning.
                    Thread.Sleep(GenerateComplateProgress);
                }
            }
        }

        private string GetCacheKey(BadgeTemplate design)
        {
            // Joins event id and template id, e.g. BventId "b1" and Id "7" give "b1_7".
            return string.Format("{0}_{1}", design.BventId, design.Id);
        }

        /// <summary>
        /// Runs on the worker thread. Both download steps finish before GetDesignCoverImage is
        /// called. Generating reports carry progress 0 at start, 10 for the background and 21–90
        /// for layers; the final 100 report carries the image.
        /// </summary>
        private void DoGenerate(BadgeTemplate design)
        {
            _worker.ReportProgress(StartGenerateProgress, new GeneratingCoverImageEventArgs(design, 0));

            DownloadBackgroundImage(design);
            DownloadCustomeImage(design);

            var coverImage = design.GetDesignCoverImage(true);

            lock (_queue)
            {
                // Indexer assignment replaces an earlier cover stored under the same key instead
                // of throwing on a duplicate.
                _cachedImages[GetCacheKey(design)] = coverImage;
            }
            // Percentage 100 routes this report to GenerateSuccessed, and the rendered image
            // travels in UserState.
            _worker.ReportProgress(GenerateComplateProgress, new GenerateCoverImageSuccessedEventArgs(design, coverImage));
        }

        private void DownloadBackgroundImage(BadgeTemplate design)
        {
            // The whole step is skipped when the template reports that no background download is
            // needed.
            if (design.IsNeedDownloadCoverBackgroundImage())
            {
                _worker.ReportProgress(0, new GeneratingCoverImageEventArgs(design, 10, "正在下载背景图..."));

                string localpath = design.GetDesignCoverBackgroundImagePath();

                // Path.GetDirectoryName yields null or empty for a path without a directory part,
                // and that case ends in the exception below.
                string localdirectory = Path.GetDirectoryName(localpath);

                if (!string.IsNullOrEmpty(localdirectory))
                {
                    if (!Directory.Exists(localdirectory))
                    {
                        Directory.CreateDirectory(localdirectory);
                    }


                    // The front background is fetched only when the local file is missing, so an
                    // earlier download is reused.
                    if (!File.Exists(localpath))
                    {
                        string remoteBackgroundImageUri = design.FrontStyle.BgImagePath.GetRemoteFromPart(0);
                        _downloadWebClient.DownloadFile(new Uri(remoteBackgroundImageUri), localpath);

                        EventBus.Publish("ChestCardDesignLayerImageDownloadSuccessed",
                                         new DownloadImageSuccessedEventArgs<BadgeTemplate>(design)
                                         {
                                             RemoteFileName = design.FrontStyle.BgImagePath
                                         });
                    }

                    // The side style's background is optional. When present, it is saved to its
                    // own cover path, again only if that file does not exist yet.
                    if (design.SideStyle != null && !string.IsNullOrWhiteSpace(design.SideStyle.BgImagePath))
                    {
                        string remoteBackgroundImageUri = design.SideStyle.BgImagePath.GetRemoteFromPart(0);
                        string coverbackgourndImagePath = design.SideStyle.GetCanvasCoverBackgourndImagePath();
                        if (!File.Exists(coverbackgourndImagePath))
                        {
                            _downloadWebClient.DownloadFile(new Uri(remoteBackgroundImageUri), coverbackgourndImagePath);

                            EventBus.Publish("ChestCardDesignLayerImageDownloadSuccessed",
                                             new DownloadImageSuccessedEventArgs<BadgeTemplate>(design)
                                             {
                                                 RemoteFileName = design.SideStyle.BgImagePath
                                             });
                        }
                    }
                }
                else
                {
                    throw new Exception("无效的本地背景图片路径");
                }
            }
        }

        private void DownloadCustomeImage(BadgeTemplate design)
        {
            // Layers whose images have to be fetched; with none, the method does nothing.
            var customImages = design.GetDesignNeedDownloadImageLayers();

            if (customImages.Any())
            {
                for (var i = 0; i < customImages.Count; i++)
                {
                    // Spreads layer progress over 70 points on top of a base of 20. With 4 layers,
                    // i=0 gives 1/4*70 = 17.5, truncated to 17 and reported as 37; the last layer
                    // reports 90. The float cast stops integer division from rounding each
                    // fraction down to 0.
                    var currentProgress = (float)(i + 1) / customImages.Count * 70;

                    _worker.ReportProgress(0, new GeneratingCoverImageEventArgs(design, 20 + (int)currentProgress, "正在下载自定义图片..."));

                    var design_image = customImages[i];

                    string remoteDesignImageUri = design_image.ImagePath.GetRemoteFromPart(0);

                    // The local target is built from the template's event id and the layer's image
                    // path.
                    string localpath = BadgeTemplateExt.GetDesignImage(design.BventId, design_image.ImagePath);
                    var localdirectory = Path.GetDirectoryName(localpath);

                    if (!string.IsNullOrEmpty(localdirectory))
                    {
                        if (!Directory.Exists(localdirectory))
                        {
                            Directory.CreateDirectory(localdirectory);
                        }

                        // Unlike the backgrounds, there is no File.Exists check here, so each
                        // layer is fetched again on every generation.
                        _downloadWebClient.DownloadFile(new Uri(remoteDesignImageUri), localpath);

                        EventBus.Publish("ChestCardDesignLayerImageDownloadSuccessed",
                                         new DownloadImageSuccessedEventArgs<BadgeTemplate>(design)
                                         {
                                             RemoteFileName = design_image.ImagePath
                                         });
                    }
                    else
                    {
                        throw new Exception("无效的本地背景图片路径");
                    }
                }
            }
        }

        /// <summary>
        /// BackgroundWorker raises ProgressChanged through the SynchronizationContext captured by
        /// RunWorkerAsync. When that call came from a WinForms UI thread, Generating and
        /// GenerateSuccessed handlers run there. The as casts give null if UserState holds the
        /// other args type.
        /// </summary>
        private void _worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage < GenerateComplateProgress)
            {
                OnGenerating(e.UserState as GeneratingCoverImageEventArgs);
            }

            if (e.ProgressPercentage == GenerateComplateProgress)
            {
                OnGenerateSuccessed(e.UserState as GenerateCoverImageSuccessedEventArgs);
            }
        }

        private void OnGenerateSuccessed(GenerateCoverImageSuccessedEventArgs args)
        {
            if (GenerateSuccessed != null)
            {
                GenerateSuccessed(this, args);
            }

            // After local subscribers run, the same args are published on EventBus so listeners
            // without a reference to this instance also learn of the new cover.
            EventBus.Publish("ChestCardCoverGenerateSuccessed", args);
        }

        private void OnGenerating(GeneratingCoverImageEventArgs e)
        {
            if (Generating != null)
            {
                Generating(this, e);
            }
        }

        private void OnGenerateFailed(GenerateCoverImageFailedEventArgs args)
        {
            if (GenerateFailed != null)
            {
                GenerateFailed(this, args);
            }
        }

        #endregion

        #region Public methods:

        /// <summary>
        /// 将给定设计加入封面图片生成队列。
        /// </summary>
        /// <param name="design">要生成封面图片的设计。</param>
        public void GenerateCoverImage(BadgeTemplate design)
        {
            // A null template is ignored without notice.
            if (design == null)
            {
                return;
            }
            lock (_queue)
            {
                var cacheKey = GetCacheKey(design);

                // The duplicate check compares Id only: a template whose Id is already waiting is
                // not added again, and the instance queued first is the one rendered. ToList
                // copies the queue because Queue has no Exists method.
                if (!_queue.ToList().Exists(t => t.Id == design.Id))
                {
                    _queue.Enqueue(design);
                }

                // Starts the worker only when it is idle, since RunWorkerAsync on a busy worker
                // throws InvalidOperationException. While the DoWork loop is running, later calls
                // just enqueue.
                if (!_worker.IsBusy)
                {
                    _worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// 移除给定设计的封面图片。
        /// </summary>
        /// <param name="design">要移除封面图片的设计。</param>
        public void RemoveDesignCoverImage(BadgeTemplate design)
        {
            if (design == null)
            {
                return;
            }

            // Uses the same lock as the worker's cache write, so a removal cannot interleave with
            // DoGenerate storing the same key. The queue is left untouched, so a waiting template
            // is still rendered afterwards.
            lock (_queue)
            {
                var key = GetCacheKey(design);

                if (_cachedImages.ContainsKey(key))
                {
                    _cachedImages.Remove(key);
                }

                var coverImagePath = design.GetDesignCoverImageFilePath();

                // The cover file is deleted only if it exists, so removing a template with no
                // saved cover does nothing on disk.
                if (File.Exists(coverImagePath))
                {
                    File.Delete(coverImagePath);
                }
            }
        }

        #endregion

        #region Public classes:

        /// <summary>
        /// 生成成功事件的参数列表。
        /// </summary>
        public class GenerateCoverImageSuccessedEventArgs : System.EventArgs
        {
            /// <summary>
            /// 初始化 <see cref="GenerateCoverImageSuccessedEventArgs"/> 实例。
            /// </summary>
            /// <param name="design">成功生成封面图片的设计对象。</param>
            /// <param name="coverImage">生成的封面图片。</param>
            public GenerateCoverImageSuccessedEventArgs(BadgeTemplate design, Image coverImage)
            {
                Design = design;
                CoverImage = coverImage;
            }

            /// <summary>
            /// 成功生成封面图片的设计对象。
            /// </summary>
            public BadgeTemplate Design { get; private set; }

            /// <summary>
            /// 生成的封面图片。
            /// </summary>
            public Image CoverImage { get; private set; }
        }

        /// <summary>
        /// 生成失败事件的参数列表。
        /// </summary>
        public class GenerateCoverImageFailedEventArgs : System.EventArgs
        {
            /// <summary>
            /// 初始化 <see cref="GenerateCoverImageFailedEventArgs"/> 实例。
            /// </summary>
            /// <param name="design">生成封面图片失败的设计。</param>
            /// <param name="failedMessage">生成封面图片失败的原因。</param>
            public GenerateCoverImageFailedEventArgs(BadgeTemplate design, string failedMessage)
            {
                Design = design;
                FailedMessage = failedMessage;
            }

            /// <summary>
            /// 生成封面图片失败的设计。
            /// </summary>
            public BadgeTemplate Design { get; private set; }

            /// <summary>
            /// 生成封面图片失败的原因。
            /// </summary>
            public string FailedMessage { get; private set; }
        }

        /// <summary>
        /// 正在生成事件的参数列表。
        /// </summary>
        public class GeneratingCoverImageEventArgs : System.EventArgs
        {
            /// <summary>
            /// 初始化 <see cref="GeneratingCoverImageEventArgs"/> 实例。
            /// </summary>
            /// <param name="design">正在生成封面图片的设计对象。</param>
            /// <param name="progress">当前进度。</param>
            /// <param name="useState">数据状态。</param>
            public GeneratingCoverImageEventArgs(BadgeTemplate design, int progress, object useState = null)
            {
                Design = design;
                Progress = progress;
                // In this file UseState receives the status text from the download steps; it is
                // null on the first report from DoGenerate.
                UseState = useState;
            }

            /// <summary>
            /// 正在生成封面图片的设计对象。
            /// </summary>
            public BadgeTemplate Design { get; private set; }

            /// <summary>
            /// 当前进度。
            /// </summary>
            public int Progress { get; private set; }
            /// <summary>
            /// 数据状态。
            /// </summary>
            public object UseState { get; private set; }
        }

        #endregion
    }
}
