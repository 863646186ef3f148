/*
 * Counts recognition failures since the last success for the single-person engine, storing each
 * failed result and its image with the time it was recorded. Records are added and cleared under a
 * lock on the list.
 */
using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.FaceIdentify.Engines
{
    class FaceIdentifyFailedMonitor
    {
        readonly IList<FailedRecordInfo> _failedRecords = new List<FailedRecordInfo>();

        class FailedRecordInfo
        {
            public FailedRecordInfo()
            {
                RecordTime = DateTime.Now;
            }
            
            public DateTime RecordTime { get; private set; }
            public FaceIdentifyResult IdentifyResult { get; set; }
            public string Base64ImageData { get; set; }
        }

        internal FaceIdentifyFailedMonitor()
        {
            
        }

        /// <summary>
        /// 记录失败识别结果
        /// </summary>
        /// <param name="result"></param>
        public void RecordFailedCompareResult(string base64ImageData, FaceIdentifyResult result)
        {
            // Only failures are accepted: a null or Success result throws, so callers must branch
            // on ResultType first, as the single-person engine does.
            if (result == null || result.ResultType == FaceIdentifyResultType.Success)
                throw new ArgumentException("无效的人脸识别失败结果！");

            var recordInfo = new FailedRecordInfo
            {
                IdentifyResult = result,
                Base64ImageData = base64ImageData,
            };
            lock (_failedRecords)
            {
                _failedRecords.Add(recordInfo);
            }
        }

        /// <summary>
        /// This is the number of failures since the last Reset, so three failed frames in a row
        /// give 3.
        /// </summary>
        public int GetFailedCount()
        {
            return _failedRecords.Count;
        }

        public void Reset()
        {
            lock (_failedRecords)
            {
                _failedRecords.Clear();
            }
        }
    }
}
