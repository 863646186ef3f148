namespace Velraren.OnsiteClient.FaceIdentify.Model.Results
{
    /// <summary>
    /// 操作结果
    /// </summary>
    public class ActionResult
    {
        /// <summary>
        /// 操作是否成功
        /// </summary>
        public bool IsSuccessed { get; set; }
        /// <summary>
        /// 错误信息(仅在=:IsSuccessed= 是false时有用)
        /// </summary>
        public string ErrorMessage { get; set; }
        /// <summary>
        /// 错误码
        /// </summary>
        public ErrorCode ErrorCode { get; set; }
    }

    /// <summary>
    /// 获取人脸训练模型的最新状态完成后的结果
    /// </summary>
    public class GetPersonGroupTrainStatusResult
    {
        /// <summary>
        /// 状态:已初始化(成功等服务器内部状态)
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 创建的系统时间
        /// </summary>
        public System.DateTime CreatedDateTime { get; set; }
        /// <summary>
        /// 最新活动的系统时间
        /// </summary>
        public System.DateTime LastActionDateTime { get; set; }
        /// <summary>
        /// 最新训练的系统时间
        /// </summary>
        public System.DateTime? LastSuccessfulTrainingDateTime { get; set; }

        /// <summary>
        /// 错误或者状态信息
        /// </summary>
        public string Message { get; set; }
    }
}
