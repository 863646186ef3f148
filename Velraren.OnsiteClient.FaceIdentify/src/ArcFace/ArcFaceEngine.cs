/*
 * Wraps one ArcFace FaceEngine for local feature extraction and comparison. The constructor
 * activates the SDK online with the app id and key from resources, then initialises the engine for
 * still images with up to 15 faces; both steps log failures instead of throwing. ExtractFeature
 * shrinks oversized images and trims the width to a multiple of 4 before handing the image to the
 * SDK. FeatureCompare turns the SDK's score into a value that is never below zero. Instances are
 * shared through the Arcsoft_Face_Action pool.
 */
using System;
using System.Drawing;
using ArcFaceSDK;
using ArcFaceSDK.Entity;
using ArcFaceSDK.SDKModels;
using ArcFaceSDK.Utils;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Infrastructure;

namespace Velraren.OnsiteClient.FaceIdentify.ArcFace
{
    public class ArcFaceEngine
    {
        readonly int maxWidth = 1536;//最大图片宽度，1536只是参考值
        readonly int maxHeight = 1536;//最大图片高度，1536只是参考值

        FaceEngine faceEngine = new FaceEngine();

        public ArcFaceEngine()
        {
            InitEngines();
        }

        private void InitEngines()
        {

            try
            {
                string APP_ID = ResourceVisitor.GetString("ArcFaceAppId", "");
                string SDK_KEY = ResourceVisitor.GetString("ArcFaceSDKKey", "");

                int retCode = 0;
                //在线激活引擎  如果文件拷贝不正确，可能会报缺少dll错误，重新拷贝一份engines下的dll到Debug文件夹即可（现象与激活失败是一样的）
                try
                {
                    // A failed activation is only logged, and initialisation below still runs.
                    retCode = faceEngine.ASFOnlineActivation(APP_ID, SDK_KEY);
                    Logger.Info("激活SDK结果:" + retCode.ToString());
                    //0：激活成功，90114：已经激活过
                    if (retCode != 0 && retCode != 90114)
                    {
                        Logger.Info("激活SDK失败,错误码:" + retCode.ToString());
                    }
                }
                catch (Exception e)
                {
                    Logger.Error("在线激活人脸识别引擎", e);
                }

                //初始化引擎
                DetectionMode detectModel = DetectionMode.ASF_DETECT_MODE_IMAGE;
                //检测脸部的角度优先值
                ASF_OrientPriority videoDetectFaceOrientPriority = ASF_OrientPriority.ASF_OP_ALL_OUT;
                //人脸在图片中所占比例，如果需要调整检测人脸尺寸请修改此值，有效数值为 2～32
                int detectFaceScaleVal = 16;
                //初始化FaceEngine
                int detectFaceMaxNum = 15;
                //用于识别的模块集合
                int combinedMask = FaceEngineMask.ASF_FACE_DETECT | FaceEngineMask.ASF_FACE_RECOGNITION | FaceEngineMask.ASF_AGE | FaceEngineMask.ASF_GENDER | FaceEngineMask.ASF_FACE3DANGLE;
                //初始化引擎，正常值必须大于0，否则初始化失败
                retCode = faceEngine.ASFInitEngine(detectModel, videoDetectFaceOrientPriority, detectFaceScaleVal, detectFaceMaxNum, combinedMask);
                if (retCode != 0)
                {
                    Logger.Info("初始化引擎失败,错误码:" + retCode.ToString());
                }
            }
            catch (Exception ex)
            {
                Logger.Error("FaceEngine", ex);
            }
        }
        
        /// <summary>
        /// 提取特征
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public FaceFeature ExtractFeature(Image image)
        {
            Image original = image;
            CheckImageWidthAndHeight(ref image);
            if (image == null)
            {
                return null;
            }

            // The width is rounded down to a multiple of 4 with the height unchanged, so 1023
            // becomes 1020. This runs after the size check, so it applies to the already scaled
            // image.
            if (image.Width % 4 != 0)
            {
                Image trimmed = ImageUtil.ScaleImage(image, image.Width - image.Width % 4, image.Height);
                if (image != original)
                {
                    image.Dispose();
                }
                image = trimmed;
            }

            int retCode = -1;
            SingleFaceInfo face = new SingleFaceInfo();
            // retCode and face receive SDK outputs that this method discards; only the feature is
            // returned.
            var feature = FaceUtil.ExtractFeature(this.faceEngine, image, out face, ref retCode, 0);
            if (image != original)
            {
                image.Dispose();
            }

            return feature;
        }

        public float FeatureCompare(FaceFeature tempFaceFeature, FaceFeature feature)
        {
            float result = 0;
            float max = 0.0f;
            faceEngine.ASFFaceFeatureCompare(tempFaceFeature, feature, out result, ASF_CompareModel.ASF_LIFE_PHOTO);
            // A score whose string form contains E, meaning one printed in exponent notation such
            // as 1E-05, is treated as 0.
            if (result.ToString().IndexOf("E") > -1)//out unkonw  
            {
                result = 0;
            }
            // Comparing against 0 floors the score, so a negative result such as -0.1 returns 0.
            if (result > max)
            {
                max = result;
            }

            return max;
        }

        /// <summary>
        /// 检查图像的分辨率（宽高）是否超过指定值，超过则进行缩放
        /// </summary>
        private void CheckImageWidthAndHeight(ref Image image)//超过一定像素的照片 会导致识别错误
        {
            if (image == null)
            {
                return;
            }

            try
            {
                // A width or height over 1536 triggers scaling to the 1536 by 1536 limit; on an
                // exception the image is left as it was.
                if (image.Width > maxWidth || image.Height > maxHeight)
                {
                    image = ImageUtil.ScaleImage(image, maxWidth, maxHeight);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("ArcFaceEngine", ex);
            }
        }
    }
}
