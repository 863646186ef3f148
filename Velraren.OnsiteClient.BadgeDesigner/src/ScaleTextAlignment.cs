namespace Velraren.OnsiteClient.BadgeDesigner
{
    /// <summary>
    /// 标尺显示数值的位置类型
    /// </summary>
    public enum ScaleTextAlignment
    {
        /// <summary>
        /// 中间
        /// </summary>
        Center = 0,
        /// <summary>
        /// 左侧或上侧
        /// </summary>
        Left = 1,
        /// <summary>
        /// 右侧或下侧
        /// </summary>
        Right = 2
    }
}
