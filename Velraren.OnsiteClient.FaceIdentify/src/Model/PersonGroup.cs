namespace Velraren.OnsiteClient.FaceIdentify.Model
{
    /// <summary>
    /// 微软的人员组
    /// </summary>
    public class PersonGroup
    {
        /// <summary>
        ///  人员组编号
        /// </summary>
        public string PersonGroupId { get; set; }
        /// <summary>
        /// 群组名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 自定义信息
        /// </summary>
        public string UserData { get; set; }
    }
}
