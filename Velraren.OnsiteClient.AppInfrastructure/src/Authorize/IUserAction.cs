namespace Velraren.OnsiteClient.AppInfrastructure.Authorize
{
    /// <summary>
    ///  所有用户对数据库的操作接口
    /// </summary>
    public interface IUserAction
    {
        /// <summary>
        /// 操作名称
        /// </summary>
        string ActionName { get; set; }
        /// <summary>
        /// 操作描述
        /// </summary>
        string ActionDescription { get; set; }
        /// <summary>
        /// 操作行为全名
        /// </summary>
        string ActionBehavior { get; set; }
        /// <summary>
        ///  操作数据类型(Category)
        /// </summary>
        string ActionDataType { get; set; }
        /// <summary>
        /// 是否是联机操作
        /// </summary>
        bool IsOnlineOperation { get; set; }
    }

}
