/*
 * Specialises the group engine for single-person check-in: images are always compressed to half
 * height, and each completed event carries how many recognitions in a row have failed.
 */
using System.Drawing;

namespace Velraren.OnsiteClient.FaceIdentify.Engines
{
    public class SinglePersonFaceIdentifyEngine:ManyPersonFaceIdentifyEngine
    {
        readonly FaceIdentifyFailedMonitor _faceIdentityFailedMonitor = new FaceIdentifyFailedMonitor();
         
        public SinglePersonFaceIdentifyEngine(string groupId):base(groupId)
        {
            AutoCompressImage = true;
        }
        
        protected override void IdentifyCompletedProcess(string base64ImageData, Bitmap bitmap, FaceIdentifyResult result)
        {
            #region 根据识别结果决定发布的事件类型
            // A success clears the count before the event, so it reports 0; any other result type
            // is recorded first, so the first failure reports 1.
            if (result.ResultType == FaceIdentifyResultType.Success)
            {
                //重置人脸识别连续失败次数
                _faceIdentityFailedMonitor.Reset();
            }
            else
                _faceIdentityFailedMonitor.RecordFailedCompareResult(base64ImageData, result);
            
            #endregion

            OnFaceIdentityCompleted(new FaceIdentifyCompletedEventArgs(base64ImageData, bitmap, result, _faceIdentityFailedMonitor.GetFailedCount()));
        }
    }
}
