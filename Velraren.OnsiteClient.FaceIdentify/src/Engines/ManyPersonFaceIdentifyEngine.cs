/*
 * Buffers text-encoded camera frames from AddNew and processes them one at a time on a
 * long-running background task. Each pass of DoWork takes everything queued and keeps only the
 * newest frame. It then either extracts face features locally through a pooled ArcFaceEngine or
 * sends the bitmap to FaceApiProxy for recognition against GroupId. Outcomes leave only through
 * events: FaceIdentifying before a remote call, FaceIdentityCompleted after it, and
 * ExtractFeatureCompleted for local features. The queue, _stopped, the suspension deadline and
 * IsFaceIdentify are shared between the caller's thread and the worker, and Stop and Suspend make
 * later passes drop whatever is queued.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.FaceIdentify.ArcFace;
using Velraren.OnsiteClient.FaceIdentify.Extensions;
using Velraren.OnsiteClient.FaceIdentify.Model.Results;
using Velraren.OnsiteClient.Infrastructure;

namespace Velraren.OnsiteClient.FaceIdentify.Engines
{
    public class ManyPersonFaceIdentifyEngine : IFaceIdentifyEngine
    {
        readonly Task _workTask;

        System.Timers.Timer _backgroundTaskTimer;
        bool _stopped;
        /// <summary>
        /// GetAndResetWaitImages drains frames one by one and Stop swaps in a new
        /// collection, so anything queued at that moment is discarded.
        /// </summary>
        BlockingCollection<string> _waitTaskQueue = new BlockingCollection<string>();
        BlockingCollection<ArcFaceSDK.Entity.FaceFeature> _waitCompareFaceFeatures = new BlockingCollection<ArcFaceSDK.Entity.FaceFeature>();
        /// <summary>
        /// Deadline before which queued frames are thrown away; starting at construction time means
        /// the engine is not suspended at first.
        /// </summary>
        DateTime _suspendoffTime = DateTime.Now;

        public ManyPersonFaceIdentifyEngine(string groupId)
        {
            if (string.IsNullOrWhiteSpace(groupId))
                throw new ArgumentNullException("groupId");

            // Starts as stopped so that the Start call below takes the enabling path and clears
            // the flag.
            _stopped = true;
            GroupId = groupId;
            
            _workTask = Task.Factory.StartNew(DoWork);

            Start();
        }

        public virtual void Start()
        {
            if (_stopped)
            {
                _stopped = false;
                if (_workTask.Status == TaskStatus.Created)
                    _workTask.Start();
            }
        }

        /// <summary>
        /// Sets an absolute deadline counted from now, so Suspend(3) makes IsSuspended true for the
        /// next three seconds and a zero or negative value leaves it false. Each call replaces the
        /// previous deadline rather than extending it.
        /// </summary>
        public virtual void Suspend(double seconds)
        {
            _suspendoffTime = DateTime.Now.AddSeconds(seconds);
        }

        public virtual bool IsSuspended
        {
            get  { return _suspendoffTime > DateTime.Now; }
        }

        public bool AutoCompressImage { get; set; }

        public bool IsFaceIdentify { get; set; }

        public virtual void Stop()
        {
            _stopped = true;
            // Swapping in an empty collection drops frames already queued, and AddNew ignores new
            // ones until Start runs again.
            _waitTaskQueue = new BlockingCollection<string>();
        }

        public string GroupId { get; private set; }

        public virtual void AddNew(string base64ImageData, bool isFaceIdentify)
        {
            // The flag is set before the stopped check, so even an ignored call changes which path
            // the worker takes for the next frame it processes.
            IsFaceIdentify = isFaceIdentify;
            if (_stopped)
                return;

            if (!string.IsNullOrWhiteSpace(base64ImageData))
            {
                _waitTaskQueue.Add(base64ImageData);
            }
        }

        protected virtual async void DoWork()
        {
            while (true)
            {
                try
                {
                    // Only the newest frame is handled: if three frames arrived since the last
                    // pass, the first two are discarded along with the queue.
                    var imageData = GetAndResetWaitImages().LastOrDefault();
                    if (!string.IsNullOrWhiteSpace(imageData))
                    {
                        // True means local feature extraction through the engine pool; false means
                        // a remote recognition call.
                        if (IsFaceIdentify)
                            ExtractFeature(imageData);
                        else
                            await DoFaceIdentify(imageData);
                    }
                    else
                    {
                        // Polls every 50 ms when nothing is queued, and also while stopped or
                        // suspended.
                        Thread.Sleep(50);
                    }
                }
                catch (Exception ex)
                {
                    // Catching here keeps the loop alive after any failure, including a frame
                    // string with no comma.
                    Logger.Error("DoWork Exception", ex);
                }
            }
        }

        private async void _backgroundTaskTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                _backgroundTaskTimer.Stop();
                var imageData = GetAndResetWaitImages().LastOrDefault();
                if (!string.IsNullOrWhiteSpace(imageData))
                {
                    await DoFaceIdentify(imageData);
                }

                _backgroundTaskTimer.Start();
            }
            catch (Exception ex)
            {
                Logger.Error("_backgroundTaskTimer Exception", ex);
            }
        }

        protected virtual List<string> GetAndResetWaitImages()
        {
            var results = new List<string>();
            // While stopped or suspended nothing is returned, yet the queue is still drained
            // below, so those frames are lost rather than held for later.
            var queue = _waitTaskQueue;
            string item;
            while (queue.TryTake(out item))
            {
                if (!_stopped && !IsSuspended)
                    results.Add(item);
            }

            return results;
        }

        protected virtual List<ArcFaceSDK.Entity.FaceFeature> GetAndResetWaitFaceFeatures()
        {
            var results = new List<ArcFaceSDK.Entity.FaceFeature>();
            if (!_stopped && !IsSuspended && _waitCompareFaceFeatures.Any())
                results.AddRange(_waitCompareFaceFeatures.ToList());

            _waitCompareFaceFeatures = new BlockingCollection<ArcFaceSDK.Entity.FaceFeature>();

            return results;
        }

        protected virtual async Task DoFaceIdentify(string imageData)
        {
            // Expects the form prefix,payload and keeps the text after the first comma; a string
            // with no comma throws here, outside the try, so no events are raised for it.
            var base64ImageData = imageData.Split(',')[1];
            if (!string.IsNullOrWhiteSpace(base64ImageData))
            {
                // Raised before decoding, so listeners see it even when decoding then fails.
                OnFaceIdentifying(new EventArgs());

                FaceIdentifyResult identifyResult = null;
                Bitmap bitmap = null;
                try
                {
                    byte[] imgBytes = Convert.FromBase64String(base64ImageData);

                    var ms = new MemoryStream(imgBytes);
                    {
                        bitmap = new Bitmap(ms);
                        if (AutoCompressImage)
                        {
                            // The target is half the original height, so 720 pixels becomes 360
                            // before the bitmap goes to the compression helper.
                            var compHeight = bitmap.Height/2;
                            var original = bitmap;
                            bitmap = new CompressImageHelper().GetCompressBitmap(original, compHeight);
                            if (!ReferenceEquals(bitmap, original))
                                original.Dispose();
                        }

                        identifyResult = await GetFaceIdentifyResult(bitmap);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("DoFaceIdentify Exception:", ex);
                    // Failures still produce a result: TimeoutException maps to Timeout and
                    // anything else to FaceException, with an empty list as Results. bitmap stays
                    // null if decoding failed before it was assigned.
                    identifyResult = new FaceIdentifyResult
                    {
                        ErrorMsg = ex.ToString(),
                        ResultType = ex is TimeoutException
                            ? FaceIdentifyResultType.Timeout
                            : FaceIdentifyResultType.FaceException,
                        Results = new List<PersonFaceIdentifyResult>(),
                    };
                }

                // Runs for every decoded payload, success or failure, which is what lets the
                // single-person subclass count consecutive failures.
                IdentifyCompletedProcess(base64ImageData, bitmap, identifyResult);
            }
        }

        protected virtual void ExtractFeature(string imageData)
        {
            var base64ImageData = imageData.Split(',')[1];
            if (!string.IsNullOrWhiteSpace(base64ImageData))
            {
                using (Image img = ImageHelper.Base64StringToImage(base64ImageData))
                if (img != null)
                {
                    var engine = Arcsoft_Face_Action.GetEngine();
                    if (engine != null)
                    {
                        // An empty featureSize means no feature was obtained, and then no event is
                        // raised.
                        var feature = engine.ExtractFeature(img);
                        if (feature.featureSize > 0)
                        {
                            ExtractFeatureCompleted?.Invoke(this,
                                new ExtractFeatureCompletedEventArgs(imageData, feature));
                        }
                        else
                        {
                            Logger.Info("未提取到人脸特征");
                        }
                        // Handing the engine back lets the next call reuse it instead of building
                        // a new one.
                        Arcsoft_Face_Action.PutEngine(engine);
                    }
                }
            }

        }

        protected virtual async Task<FaceIdentifyResult> GetFaceIdentifyResult(Bitmap bitmap)
        {
            // The stopwatch covers the whole remote round trip, so RequestTimeMs includes network
            // time, while IdentifyTimeMs is the service's reported time truncated to whole
            // milliseconds.
            var sw = Stopwatch.StartNew();
            
            //进行人脸识别
            var warpedResult = await FaceApiProxy.FaceIdentify(GroupId, bitmap, 0.2f, 5);

            sw.Stop();
            var result = new FaceIdentifyResult
            {
                RequestTimeMs = sw.ElapsedMilliseconds,
                IdentifyTimeMs = warpedResult.ProcessTimeMillseconds,
            };

            if (warpedResult.IsSuccessed)
            {
                // Success with no entries means no face was found; Results stays null here and on
                // the failure branch below.
                if (warpedResult.Data == null || warpedResult.Data.Count <= 0)
                {
                    result.ResultType = FaceIdentifyResultType.FaceIsNot;
                }
                else
                {
                    result.Results = warpedResult.Data;

                    //提取匹配结果
                    var matchResults = warpedResult.Data.GetMatchIdenifyResults();
                    // Faces found but none matched gives FaceNoMatch rather than a failure type.
                    result.ResultType = matchResults.Any()
                        ? FaceIdentifyResultType.Success
                        : FaceIdentifyResultType.FaceNoMatch;
                }
            }
            else
            {
                // Service error codes map onto result types, and any code other than TimeOut and
                // Exception becomes FaceIdentifyFail.
                if (warpedResult.ErrorCode == ErrorCode.TimeOut)
                {
                    result.ResultType = FaceIdentifyResultType.Timeout;
                }
                else if (warpedResult.ErrorCode == ErrorCode.Exception)
                {
                    result.ResultType = FaceIdentifyResultType.FaceException;
                }
                else
                {
                    result.ResultType = FaceIdentifyResultType.FaceIdentifyFail;
                }

                result.ErrorMsg = warpedResult.ErrorMessage;
            }

            return result;
        }

        /// <summary>
        /// Hook for subclasses; the base version reports ContinuousFailedCount as 0.
        /// </summary>
        protected virtual void IdentifyCompletedProcess(string base64ImageData, Bitmap bitmap, FaceIdentifyResult result)
        {
            OnFaceIdentityCompleted(new FaceIdentifyCompletedEventArgs(base64ImageData, bitmap, result));
        }
        
        /// <summary>
        /// Handlers are invoked from the background worker, not from the thread that called AddNew.
        /// </summary>
        public event EventHandler FaceIdentifying;
        public event EventHandler<FaceIdentifyCompletedEventArgs> FaceIdentityCompleted;
        public event EventHandler<ExtractFeatureCompletedEventArgs> ExtractFeatureCompleted;

        protected virtual void OnFaceIdentifying(EventArgs args)
        {
            if (FaceIdentifying != null) FaceIdentifying(this, args);
        }

        protected virtual void OnFaceIdentityCompleted(FaceIdentifyCompletedEventArgs args)
        {
            if (FaceIdentityCompleted != null) FaceIdentityCompleted(this, args);
        }
    }
}
