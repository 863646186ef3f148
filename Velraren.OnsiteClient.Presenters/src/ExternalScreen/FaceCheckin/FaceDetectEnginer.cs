/*
 * Detects faces locally with OpenCV in a base64 data-URL image and reports only the largest face
 * under a fresh GUID image id. When constructed with storeCache, it keeps the base64 payload keyed
 * by that id so GetDetectedImage can return the image later. Each engine instance has its own
 * in-memory cache.
 */
using Velraren.OnsiteClient.FaceIdentify.Model;
using Velraren.OnsiteClient.FaceIdentify.OpenCV;
using Velraren.OnsiteClient.Infrastructure.Cache;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Velraren.OnsiteClient.Presenters.ExternalScreen.FaceCheckin
{
    public class FaceDetectEnginer
    {
        private readonly bool _storeCache;

        private readonly ICache _imageCaches;

        public FaceDetectEnginer(bool storeCache = false)
        {
            _imageCaches = new InMemoryCache();
            _storeCache = storeCache;
        }

        /// <summary>
        /// The input must contain a comma, as a data URL does. The text after the first comma is
        /// the base64 payload, and input without a comma makes the [1] index throw.
        /// </summary>
        public FaceDetectResult LocalDectect(string base64ImageData)
        {
            FaceDetectResult result = new FaceDetectResult() { ImageId = Guid.NewGuid().ToString() };
            var imageData = base64ImageData.Split(',')[1];
            var bytes = System.Convert.FromBase64String(imageData);

            using (var detector = new OpenCvFaceDetector())
            {
                var faceRectangles = detector.Detect(bytes);
                if (faceRectangles == null)
                {
                    faceRectangles = new List<Rectangle>();
                }
                result.FaceRectangles = new List<FaceRectangle>();
                if (faceRectangles != null && faceRectangles.Any())
                {
                    // Keeps only the face with the largest area; for example, 100x80 (8000) beats
                    // 60x60 (3600). On a tie, the first rectangle found is kept.
                    var rect = faceRectangles.OrderByDescending(x => x.Width * x.Height).FirstOrDefault();
                    result.FaceRectangles.Add(new FaceRectangle
                    {
                        Left = rect.X,
                        Top = rect.Y,
                        Height = rect.Height,
                        Width = rect.Width
                    });
                }

                // Images with no detected face are never cached, so their ids later return an
                // empty string from GetDetectedImage.
                if (_storeCache && result.FaceRectangles.Any())
                {
                    var cache = new FaceDetectResultCache(imageData, result);
                    _imageCaches.AddOrUpdate(cache.Key, cache);
                }

                return result;
            }
        }

        /// <summary>
        /// Returns the stored base64 payload without its data-URL prefix, or an empty string for an
        /// unknown id.
        /// </summary>
        public string GetDetectedImage(string imgId)
        {
            if (_imageCaches.TryGetValue(imgId, out FaceDetectResultCache data))
            {
                return data.Base64ImageData;
            }

            return "";
        }

        class FaceDetectResultCache
        {
            public FaceDetectResultCache(string base64ImageData, FaceDetectResult detectResult)
            {
                Base64ImageData = base64ImageData;
                DetectResult = detectResult;
            }

            public string Base64ImageData { get; }

            public FaceDetectResult DetectResult { get; }

            public string Key
            {
                get { return DetectResult.ImageId; }
            }
        }
    }
}
