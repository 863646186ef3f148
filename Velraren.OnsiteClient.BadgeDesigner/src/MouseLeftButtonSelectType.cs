namespace Velraren.OnsiteClient.BadgeDesigner
{
    /// <summary>
    /// 鼠标左键点击操作
    /// </summary>
    public enum MouseLeftButtonSelectType
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 移动
        /// </summary>
        Move = 1,
        /// <summary>
        /// 尺寸
        /// </summary>
        Size = 2,
        /// <summary>
        /// 创建矩形
        /// </summary>
        Rectangle = 3,
    }
}
