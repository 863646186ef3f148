/*
 * Carries one recognition outcome to FaceIdentityCompleted handlers: the payload after the prefix
 * comma, the decoded bitmap, the result and a running failure count.
 */
using System;
using System.Drawing;

namespace Velraren.OnsiteClient.FaceIdentify.Engines
{
    public class FaceIdentifyCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// Image is null when decoding failed, and the many-person engine leaves the count at its
        /// default of 0.
        /// </summary>
        public FaceIdentifyCompletedEventArgs(string base64ImageData, Bitmap image, FaceIdentifyResult result, int continuousFailedCount = 0)
        {
            Base64ImageData = base64ImageData;
            Image = image;
            IdentifyResult = result;
            ContinuousFailedCount = continuousFailedCount;
        }

        public string Base64ImageData { get; private set; }
        public Bitmap Image { get; private set; }
        public FaceIdentifyResult IdentifyResult { get; private set; }
        /// <summary>
        /// 连续识别失败的次数
        /// </summary>
        public int ContinuousFailedCount { get; private set; }
    }
}
