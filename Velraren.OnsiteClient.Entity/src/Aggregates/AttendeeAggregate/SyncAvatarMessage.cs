namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    public class SyncAvatarMessage
    {
      
        /// <summary>
        /// 返回业务code
        /// </summary>
        public long BusinessCode { get; set; }

        /// <summary>
        /// 返回业务消息
        /// </summary> 
        public string BusinessMessage { get; set; }

        /// <summary>
        /// 是否成功
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// 返回系统code
        /// </summary>
        public long SysCode { get; set; }

        /// <summary>
        /// 返回系统消息
        /// </summary>
        public string SysMessage { get; set; }
    }
}
