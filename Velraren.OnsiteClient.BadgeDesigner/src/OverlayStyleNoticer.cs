namespace Velraren.OnsiteClient.BadgeDesigner
{
    //覆盖打印样式级别标志
    public enum OverlayStyleLevel
    {
        //不覆盖
        None = 1,
        //局部覆盖
        Part = 2,
        //全量覆盖
        Full = 3,
        //警示
        Warning = 4
    }

    /// <summary>
    /// 获取覆盖打印样式级别的委托，返回OverlayStyleLevel类型
    /// </summary>
    /// <returns></returns>
    public delegate OverlayStyleLevel OverlayStyleNoticer();
}
