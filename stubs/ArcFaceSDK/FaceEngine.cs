// Stands in for the vendor face SDK's engine. Its licence is activated online by a licence server
// that cannot be had here: activation always refuses, and an engine that is not activated does not
// initialise, extract or compare (each call returns a failure code).
using ArcFaceSDK.Entity;
using ArcFaceSDK.SDKModels;

namespace ArcFaceSDK
{
    public class FaceEngine
    {
        /// <summary>Returned by ASFOnlineActivation: the licence server refused (always, here).</summary>
        internal const int ActivationRefused = 90118;
        /// <summary>Returned by the other calls: the SDK is not activated.</summary>
        internal const int NotActivated = 90115;

        public int ASFOnlineActivation(string appId, string sdkKey)
        {
            return ActivationRefused;
        }

        public int ASFInitEngine(DetectionMode detectMode, ASF_OrientPriority orientPriority, int detectFaceScaleVal, int detectFaceMaxNum, int combinedMask)
        {
            return NotActivated;
        }

        public int ASFFaceFeatureCompare(FaceFeature feature1, FaceFeature feature2, out float similarity, ASF_CompareModel compareModel)
        {
            similarity = 0;
            return NotActivated;
        }
    }
}
