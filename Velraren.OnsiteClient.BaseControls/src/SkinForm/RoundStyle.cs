namespace Velraren.OnsiteClient.BaseControls.SkinForm
{
    /// <summary>
    /// 圆角样式：哪些角为圆角
    /// </summary>
    public enum RoundStyle
    {
        None,
        All,
        Left,
        Right,
        Top,
        Bottom,
        BottomLeft,
        BottomRight
    }
}
