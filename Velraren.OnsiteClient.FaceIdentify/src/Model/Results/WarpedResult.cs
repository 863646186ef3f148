namespace Velraren.OnsiteClient.FaceIdentify.Model.Results
{
    /// <summary>
    /// 带错误信息和数据,集合包含总共有几个
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class WarpedResult<T> : ActionResult
    {
        /// <summary>
        /// 人脸识别所花费的毫秒数
        /// </summary>
        public long ProcessTimeMillseconds { get; set; }
        /// <summary>
        /// 返回总数，如果T不是集合,则此值也没有意义
        /// </summary>
        public int Total { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public T Data { get; set; }
    }
}
