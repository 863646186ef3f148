/*
 * Event payload pairing a base64 image string with the face feature extracted from it. Both values
 * are set once in the constructor and can only be read afterwards.
 */
using ArcFaceSDK.Entity;
using System;

namespace Velraren.OnsiteClient.FaceIdentify.Engines
{
    public class ExtractFeatureCompletedEventArgs : EventArgs
    {
        public ExtractFeatureCompletedEventArgs(string base64ImageData,FaceFeature faceFeature)
        {
            Base64ImageData = base64ImageData;
            FaceFeature = faceFeature;
        }
        public string Base64ImageData { get; private set; }
        public FaceFeature FaceFeature { get; private set; }
    }
}
