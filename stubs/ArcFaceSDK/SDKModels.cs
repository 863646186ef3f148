// Stands in for the vendor face SDK's option enums and engine mask values.
namespace ArcFaceSDK.SDKModels
{
    public enum DetectionMode
    {
        ASF_DETECT_MODE_VIDEO = 0,
        ASF_DETECT_MODE_IMAGE = 1,
    }

    public enum ASF_OrientPriority
    {
        ASF_OP_0_ONLY = 1,
        ASF_OP_ALL_OUT = 5,
    }

    public enum ASF_CompareModel
    {
        ASF_LIFE_PHOTO = 1,
        ASF_ID_PHOTO = 2,
    }

    public static class FaceEngineMask
    {
        public const int ASF_FACE_DETECT = 0x1;
        public const int ASF_FACE_RECOGNITION = 0x4;
        public const int ASF_AGE = 0x8;
        public const int ASF_GENDER = 0x10;
        public const int ASF_FACE3DANGLE = 0x20;
    }
}
