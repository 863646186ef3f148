// Stands in for the vendor face SDK's result types: a face's feature and one detected face.
using System.Drawing;

namespace ArcFaceSDK.Entity
{
    public class FaceFeature
    {
        public byte[] feature;
        public int featureSize;
    }

    public class SingleFaceInfo
    {
        public Rectangle faceRect;
        public int faceOrient;
    }
}
